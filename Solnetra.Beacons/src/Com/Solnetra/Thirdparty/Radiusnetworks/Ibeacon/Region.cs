/*
 * Managed wrapper for a Java region class with no members of its own. The protected constructor
 * only wraps a Java reference, and its ownership transfer says who releases the handle.
 */
using System;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.solnetra.thirdparty.radiusnetworks.ibeacon']/class[@name='Region']"
	[global::Android.Runtime.Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/Region", DoNotGenerateAcw=true)]
	public class Region : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/solnetra/thirdparty/radiusnetworks/ibeacon/Region", ref java_class_handle);
			}
		}

		/// <summary>
		/// Identifies this wrapper's Java class to the base object through the cached class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Region); }
		}

		protected Region (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
