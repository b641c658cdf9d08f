using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	[global::Android.Runtime.Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/RangeNotifier", DoNotGenerateAcw=true)]
	internal class IRangeNotifierInvoker : global::Java.Lang.Object, global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IRangeNotifier {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/thirdparty/radiusnetworks/ibeacon/RangeNotifier");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRangeNotifierInvoker); }
		}

		IntPtr class_ref;

		public static global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IRangeNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IRangeNotifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.thirdparty.radiusnetworks.ibeacon.RangeNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRangeNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_Handler ()
		{
			if (cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ == null)
				cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_);
			return cb_didRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
		}

		static void n_DidRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IRangeNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IRangeNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			ICollection<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon> p0 = global::Android.Runtime.JavaCollection<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p1 = global::Java.Lang.Object.GetObject<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DidRangeBeaconsInRegion (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_didRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
		public unsafe void DidRangeBeaconsInRegion (ICollection<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon> p0, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p1)
		{
			if (id_didRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ == IntPtr.Zero)
				id_didRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ = JNIEnv.GetMethodID (class_ref, "didRangeBeaconsInRegion", "(Ljava/util/Collection;Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/Region;)V");
			IntPtr native_p0 = global::Android.Runtime.JavaCollection<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didRangeBeaconsInRegion_Ljava_util_Collection_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
