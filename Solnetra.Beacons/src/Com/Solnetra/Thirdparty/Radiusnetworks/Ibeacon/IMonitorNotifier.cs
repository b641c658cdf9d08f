using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='MonitorNotifier']"
	[Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/MonitorNotifier", "", "Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifierInvoker")]
	public interface IMonitorNotifier : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='MonitorNotifier']/method[@name='didDetermineStateForRegion' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.Region']]"
		[Register ("didDetermineStateForRegion", "(ILcom/solnetra/thirdparty/radiusnetworks/ibeacon/Region;)V", "GetDidDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifierInvoker, Solnetra.Xamarin.Droid")]
		void DidDetermineStateForRegion (int p0, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='MonitorNotifier']/method[@name='didEnterRegion' and count(parameter)=1 and parameter[1][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.Region']]"
		[Register ("didEnterRegion", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/Region;)V", "GetDidEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifierInvoker, Solnetra.Xamarin.Droid")]
		void DidEnterRegion (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='MonitorNotifier']/method[@name='didExitRegion' and count(parameter)=1 and parameter[1][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.Region']]"
		[Register ("didExitRegion", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/Region;)V", "GetDidExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifierInvoker, Solnetra.Xamarin.Droid")]
		void DidExitRegion (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p0);

	}
}
