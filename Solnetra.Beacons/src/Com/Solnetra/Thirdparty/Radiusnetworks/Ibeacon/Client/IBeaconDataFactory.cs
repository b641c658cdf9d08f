using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Client
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon.client']/interface[@name='IBeaconDataFactory']"
	[Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/client/IBeaconDataFactory", "", "Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Client.IBeaconDataFactoryInvoker")]
	public interface IBeaconDataFactory : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon.client']/interface[@name='IBeaconDataFactory']/method[@name='requestIBeaconData' and count(parameter)=2 and parameter[1][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.IBeacon'] and parameter[2][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.IBeaconDataNotifier']]"
		[Register ("requestIBeaconData", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/IBeacon;Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconDataNotifier;)V", "GetRequestIBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Client.IBeaconDataFactoryInvoker, Solnetra.Xamarin.Droid")]
		void RequestIBeaconData (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon p0, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier p1);

	}
}
