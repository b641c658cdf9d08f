using System.Collections.Generic;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='RangeNotifier']"
	[Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/RangeNotifier", "", "Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IRangeNotifierInvoker")]
	public interface IRangeNotifier : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/interface[@name='RangeNotifier']/method[@name='didRangeBeaconsInRegion' and count(parameter)=2 and parameter[1][@type='java.util.Collection']]"
		[Register ("didRangeBeaconsInRegion", "(Ljava/util/Collection;Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/Region;)V", "GetDidRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_Handler:Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IRangeNotifierInvoker, Solnetra.Xamarin.Droid")]
		void DidRangeBeaconsInRegion (ICollection<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon> p0, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p1);

	}
}
