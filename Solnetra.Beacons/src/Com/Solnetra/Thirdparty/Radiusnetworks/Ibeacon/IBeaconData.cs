/*
 * Binds a Java interface to .NET so managed code can call a Java object through it and Java code
 * can call a managed implementation. Each member's Register attribute gives the Java method name,
 * its JNI signature, and a connector naming a handler on IBeaconDataInvoker in the
 * Solnetra.Xamarin.Droid assembly. String values are read and written by key through Get and Set,
 * and IsDirty reports a flag. Sync takes an IBeaconDataNotifier, whose IBeaconDataUpdate callback
 * receives a beacon, an IBeaconData and a DataProviderException. Latitude and Longitude are
 * read-write coordinates.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconData']"
	[Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconData", "", "Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker")]
	public interface IBeaconData : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconData']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker, Solnetra.Xamarin.Droid")]
		string Get (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconData']/method[@name='isDirty' and count(parameter)=0]"
		bool IsDirty {
			// The signature ()Z marks a Java method with no arguments that returns a primitive
			// boolean, so this property has only a getter, mapped to isDirty, and no setter.
			[Register ("isDirty", "()Z", "GetIsDirtyHandler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker, Solnetra.Xamarin.Droid")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconData']/method[@name='set' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker, Solnetra.Xamarin.Droid")]
		void Set (string p0, string p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconData']/method[@name='sync' and count(parameter)=1 and parameter[1][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.IBeaconDataNotifier']]"
		[Register ("sync", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconDataNotifier;)V", "GetSync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker, Solnetra.Xamarin.Droid")]
		void Sync (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconData']/method[@name='getLatitude' and count(parameter)=0]"
		Java.Lang.Double Latitude {
			// Each accessor carries its own Register attribute, so the getter maps to getLatitude
			// and the setter to setLatitude: two separate Java methods behind one property.
			[Register ("getLatitude", "()Ljava/lang/Double;", "GetGetLatitudeHandler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker, Solnetra.Xamarin.Droid")]
			get;
			// The setter takes a java.lang.Double object, (Ljava/lang/Double;)V, rather than a
			// primitive double. The property type is therefore the reference type
			// Java.Lang.Double, which can hold null where a C# double could not.
			[Register ("setLatitude", "(Ljava/lang/Double;)V", "GetSetLatitude_Ljava_lang_Double_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker, Solnetra.Xamarin.Droid")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconData']/method[@name='getLongitude' and count(parameter)=0]"
		Java.Lang.Double Longitude {
			// Mirrors Latitude: getLongitude returns a java.lang.Double object rather than a
			// primitive.
			[Register ("getLongitude", "()Ljava/lang/Double;", "GetGetLongitudeHandler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker, Solnetra.Xamarin.Droid")]
			get;
			[Register ("setLongitude", "(Ljava/lang/Double;)V", "GetSetLongitude_Ljava_lang_Double_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataInvoker, Solnetra.Xamarin.Droid")]
			set;
		}

	}
}
