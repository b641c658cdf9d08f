using System;
using Android.Runtime;

namespace Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon
{
	[global::Android.Runtime.Register ("com/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconData", DoNotGenerateAcw=true)]
	internal class IBeaconDataInvoker : global::Java.Lang.Object, global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconData");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IBeaconDataInvoker); }
		}

		IntPtr class_ref;

		public static global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.thirdparty.radiusnetworks.ibeacon.IBeaconData"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBeaconDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_get_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Get_Ljava_lang_String_);
			return cb_get_Ljava_lang_String_;
		}

		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Get (p0));
		}
#pragma warning restore 0169

		IntPtr id_get_Ljava_lang_String_;
		public unsafe string Get (string p0)
		{
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			string __ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_get_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static Delegate cb_isDirty;
#pragma warning disable 0169
		static Delegate GetIsDirtyHandler ()
		{
			if (cb_isDirty == null)
				cb_isDirty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDirty);
			return cb_isDirty;
		}

		static bool n_IsDirty (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDirty;
		}
#pragma warning restore 0169

		IntPtr id_isDirty;
		public bool IsDirty {
			get {
				if (id_isDirty == IntPtr.Zero)
					id_isDirty = JNIEnv.GetMethodID (class_ref, "isDirty", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isDirty);
			}
		}

		static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_Set_Ljava_lang_String_Ljava_lang_String_);
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}

		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		public unsafe void Set (string p0, string p1)
		{
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_set_Ljava_lang_String_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_;
#pragma warning disable 0169
		static Delegate GetSync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_Handler ()
		{
			if (cb_sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_ == null)
				cb_sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_);
			return cb_sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_;
		}

		static void n_Sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier p0 = global::Java.Lang.Object.GetObject<Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Sync (p0);
		}
#pragma warning restore 0169

		IntPtr id_sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_;
		public unsafe void Sync (Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconDataNotifier p0)
		{
			if (id_sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_ == IntPtr.Zero)
				id_sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_ = JNIEnv.GetMethodID (class_ref, "sync", "(Lcom/solnetra/thirdparty/radiusnetworks/ibeacon/IBeaconDataNotifier;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_sync_Lcom_solnetra_thirdparty_radiusnetworks_ibeacon_IBeaconDataNotifier_, __args);
		}

		static Delegate cb_getLatitude;
#pragma warning disable 0169
		static Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude == null)
				cb_getLatitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLatitude);
			return cb_getLatitude;
		}

		static IntPtr n_GetLatitude (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Latitude);
		}
#pragma warning restore 0169

		IntPtr id_getLatitude;

		static Delegate cb_setLatitude_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetLatitude_Ljava_lang_Double_Handler ()
		{
			if (cb_setLatitude_Ljava_lang_Double_ == null)
				cb_setLatitude_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLatitude_Ljava_lang_Double_);
			return cb_setLatitude_Ljava_lang_Double_;
		}

		static void n_SetLatitude_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Double value = global::Java.Lang.Object.GetObject<Java.Lang.Double> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Latitude = value;
		}
#pragma warning restore 0169

		IntPtr id_setLatitude_Ljava_lang_Double_;
		public unsafe Java.Lang.Double Latitude {
			get {
				if (id_getLatitude == IntPtr.Zero)
					id_getLatitude = JNIEnv.GetMethodID (class_ref, "getLatitude", "()Ljava/lang/Double;");
				return global::Java.Lang.Object.GetObject<Java.Lang.Double> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLatitude), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setLatitude_Ljava_lang_Double_ == IntPtr.Zero)
					id_setLatitude_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setLatitude", "(Ljava/lang/Double;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLatitude_Ljava_lang_Double_, __args);
			}
		}

		static Delegate cb_getLongitude;
#pragma warning disable 0169
		static Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude == null)
				cb_getLongitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLongitude);
			return cb_getLongitude;
		}

		static IntPtr n_GetLongitude (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Longitude);
		}
#pragma warning restore 0169

		IntPtr id_getLongitude;

		static Delegate cb_setLongitude_Ljava_lang_Double_;
#pragma warning disable 0169
		static Delegate GetSetLongitude_Ljava_lang_Double_Handler ()
		{
			if (cb_setLongitude_Ljava_lang_Double_ == null)
				cb_setLongitude_Ljava_lang_Double_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLongitude_Ljava_lang_Double_);
			return cb_setLongitude_Ljava_lang_Double_;
		}

		static void n_SetLongitude_Ljava_lang_Double_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData __this = global::Java.Lang.Object.GetObject<global::Com.Solnetra.Thirdparty.Radiusnetworks.Ibeacon.IBeaconData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Double value = global::Java.Lang.Object.GetObject<Java.Lang.Double> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Longitude = value;
		}
#pragma warning restore 0169

		IntPtr id_setLongitude_Ljava_lang_Double_;
		public unsafe Java.Lang.Double Longitude {
			get {
				if (id_getLongitude == IntPtr.Zero)
					id_getLongitude = JNIEnv.GetMethodID (class_ref, "getLongitude", "()Ljava/lang/Double;");
				return global::Java.Lang.Object.GetObject<Java.Lang.Double> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getLongitude), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setLongitude_Ljava_lang_Double_ == IntPtr.Zero)
					id_setLongitude_Ljava_lang_Double_ = JNIEnv.GetMethodID (class_ref, "setLongitude", "(Ljava/lang/Double;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setLongitude_Ljava_lang_Double_, __args);
			}
		}

	}
}
