using System;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	[global::Android.Runtime.Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconDataNotifier", DoNotGenerateAcw=true)]
	internal class IBeaconDataNotifierInvoker : global::Java.Lang.Object, global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconDataNotifier");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBeaconDataNotifierInvoker); }
		}

		IntPtr class_ref;

		public static global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.thirdparty.radiusnetworks.ibeacon.IBeaconDataNotifier"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBeaconDataNotifierInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_iBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_;
#pragma warning disable 0169
		static Delegate GetIBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_Handler ()
		{
			if (cb_iBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_ == null)
				cb_iBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_IBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_);
			return cb_iBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_;
		}

		static void n_IBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon p0 = global::Java.Lang.Object.GetObject<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData p1 = global::Java.Lang.Object.GetObject<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (native_p1, JniHandleOwnership.DoNotTransfer);
			Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Client.DataProviderException p2 = global::Java.Lang.Object.GetObject<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Client.DataProviderException> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.IBeaconDataUpdate (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_iBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_;
		public unsafe void IBeaconDataUpdate (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeacon p0, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData p1, Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.Client.DataProviderException p2)
		{
			if (id_iBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_ == IntPtr.Zero)
				id_iBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_ = JNIEnv.GetMethodID (class_ref, "iBeaconDataUpdate", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/IBeacon;Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconData;Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/client/DataProviderException;)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_iBeaconDataUpdate_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeacon_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconData_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_client_DataProviderException_, __args);
		}

	}
}
