/*
 * Managed wrapper for a Java exception class, registered under its Java name with no Android
 * callable wrapper generated. Java code creates the instances, and this type only wraps their
 * references.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Client
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon.client']/class[@name='DataProviderException']"
	[global::Android.Runtime.Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/client/DataProviderException", DoNotGenerateAcw=true)]
	public class DataProviderException : global::Java.Lang.Exception {
		/// <summary>
		/// Cached class handle. class_ref fills it through JNIEnv.FindClass on first use and reuses
		/// it afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/thirdparty/radiusnetworks/ibeacon/client/DataProviderException", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DataProviderException); }
		}

		protected DataProviderException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
