/*
 * Binds the Java BeaconSimulator interface, whose one member returns a list of beacons; calls from
 * managed code go through IBeaconSimulatorInvoker, as named in the Register attribute.
 */
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Simulator
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon.simulator']/interface[@name='BeaconSimulator']"
	[Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/simulator/BeaconSimulator", "", "Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Simulator.IBeaconSimulatorInvoker")]
	public interface IBeaconSimulator : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon.simulator']/interface[@name='BeaconSimulator']/method[@name='getBeacons' and count(parameter)=0]"
		IList<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon> Beacons {
			// getBeacons has the signature ()Ljava/util/List;, a raw java.util.List, which the
			// binding surfaces as an IList of IBeacon.
			[Register ("getBeacons", "()Ljava/util/List;", "GetGetBeaconsHandler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Simulator.IBeaconSimulatorInvoker, Solnetra.Xamarin.Droid")]
			get;
		}

	}
}
