using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconDataNotifier']"
	[Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconDataNotifier", "", "Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifierInvoker")]
	public interface IBeaconDataNotifier : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='IBeaconDataNotifier']/method[@name='iBeaconDataUpdate' and count(parameter)=3 and parameter[1][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.IBeacon'] and parameter[2][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.IBeaconData'] and parameter[3][@type='com.solnetra.thirdparty.radiusnetworks.ibeacon.client.DataProviderException']]"
		[Register ("iBeaconDataUpdate", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/IBeacon;Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconData;Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/client/DataProviderException;)V", "GetIBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifierInvoker, Solnetra.Xamarin.Droid")]
		void IBeaconDataUpdate (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon p0, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData p1, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Client.DataProviderException p2);

	}
}
