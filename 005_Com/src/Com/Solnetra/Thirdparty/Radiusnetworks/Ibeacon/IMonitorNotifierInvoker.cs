using System;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	[global::Android.Runtime.Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/MonitorNotifier", DoNotGenerateAcw=true)]
	internal class IMonitorNotifierInvoker : global::Java.Lang.Object, global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/thirdparty/radiusnetworks/ibeacon/MonitorNotifier");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMonitorNotifierInvoker); }
		}

		IntPtr class_ref;

		public static global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.thirdparty.radiusnetworks.ibeacon.MonitorNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMonitorNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_didDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_Handler ()
		{
			if (cb_didDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ == null)
				cb_didDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_DidDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_);
			return cb_didDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
		}

		static void n_DidDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p1 = global::Java.Lang.Object.GetObject<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.DidDetermineStateForRegion (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_didDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
		public unsafe void DidDetermineStateForRegion (int p0, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p1)
		{
			if (id_didDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ == IntPtr.Zero)
				id_didDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ = JNIEnv.GetMethodID (class_ref, "didDetermineStateForRegion", "(ILcom/solnetra/thirdparty/radiusnetworks/ibeacon/Region;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didDetermineStateForRegion_ILcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_, __args);
		}

		static Delegate cb_didEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_Handler ()
		{
			if (cb_didEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ == null)
				cb_didEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DidEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_);
			return cb_didEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
		}

		static void n_DidEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p0 = global::Java.Lang.Object.GetObject<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DidEnterRegion (p0);
		}
#pragma warning restore 0169

		IntPtr id_didEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
		public unsafe void DidEnterRegion (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p0)
		{
			if (id_didEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ == IntPtr.Zero)
				id_didEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ = JNIEnv.GetMethodID (class_ref, "didEnterRegion", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didEnterRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_, __args);
		}

		static Delegate cb_didExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
#pragma warning disable 0169
		static Delegate GetDidExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_Handler ()
		{
			if (cb_didExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ == null)
				cb_didExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_DidExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_);
			return cb_didExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
		}

		static void n_DidExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IMonitorNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p0 = global::Java.Lang.Object.GetObject<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DidExitRegion (p0);
		}
#pragma warning restore 0169

		IntPtr id_didExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_;
		public unsafe void DidExitRegion (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Region p0)
		{
			if (id_didExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ == IntPtr.Zero)
				id_didExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_ = JNIEnv.GetMethodID (class_ref, "didExitRegion", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/Region;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_didExitRegion_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_Region_, __args);
		}

	}
}
