using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Solnetra
{
	[global::Android.Runtime.Register ("com/solnetra/SendPushTagsCallBack", DoNotGenerateAcw=true)]
	internal class ISendPushTagsCallBackInvoker : global::Java.Lang.Object, global::Solnetra.ISendPushTagsCallBack {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/solnetra/SendPushTagsCallBack");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ISendPushTagsCallBackInvoker); }
		}

		IntPtr class_ref;

		public static global::Solnetra.ISendPushTagsCallBack GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Solnetra.ISendPushTagsCallBack> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.solnetra.SendPushTagsCallBack"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISendPushTagsCallBackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onSentTagsError_Ljava_lang_Exception_;
#pragma warning disable 0169
		static Delegate GetOnSentTagsError_Ljava_lang_Exception_Handler ()
		{
			if (cb_onSentTagsError_Ljava_lang_Exception_ == null)
				cb_onSentTagsError_Ljava_lang_Exception_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSentTagsError_Ljava_lang_Exception_);
			return cb_onSentTagsError_Ljava_lang_Exception_;
		}

		static void n_OnSentTagsError_Ljava_lang_Exception_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.ISendPushTagsCallBack __this = global::Java.Lang.Object.GetObject<global::Solnetra.ISendPushTagsCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Lang.Exception p0 = global::Java.Lang.Object.GetObject<Java.Lang.Exception> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSentTagsError (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSentTagsError_Ljava_lang_Exception_;
		public unsafe void OnSentTagsError (Java.Lang.Exception p0)
		{
			if (id_onSentTagsError_Ljava_lang_Exception_ == IntPtr.Zero)
				id_onSentTagsError_Ljava_lang_Exception_ = JNIEnv.GetMethodID (class_ref, "onSentTagsError", "(Ljava/lang/Exception;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSentTagsError_Ljava_lang_Exception_, __args);
		}

		static Delegate cb_onSentTagsSuccess_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetOnSentTagsSuccess_Ljava_util_Map_Handler ()
		{
			if (cb_onSentTagsSuccess_Ljava_util_Map_ == null)
				cb_onSentTagsSuccess_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSentTagsSuccess_Ljava_util_Map_);
			return cb_onSentTagsSuccess_Ljava_util_Map_;
		}

		static void n_OnSentTagsSuccess_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Solnetra.ISendPushTagsCallBack __this = global::Java.Lang.Object.GetObject<global::Solnetra.ISendPushTagsCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSentTagsSuccess (p0);
		}
#pragma warning restore 0169

		IntPtr id_onSentTagsSuccess_Ljava_util_Map_;
		public unsafe void OnSentTagsSuccess (IDictionary<string, string> p0)
		{
			if (id_onSentTagsSuccess_Ljava_util_Map_ == IntPtr.Zero)
				id_onSentTagsSuccess_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "onSentTagsSuccess", "(Ljava/util/Map;)V");
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onSentTagsSuccess_Ljava_util_Map_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_taskStarted;
#pragma warning disable 0169
		static Delegate GetTaskStartedHandler ()
		{
			if (cb_taskStarted == null)
				cb_taskStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TaskStarted);
			return cb_taskStarted;
		}

		static void n_TaskStarted (IntPtr jnienv, IntPtr native__this)
		{
			global::Solnetra.ISendPushTagsCallBack __this = global::Java.Lang.Object.GetObject<global::Solnetra.ISendPushTagsCallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TaskStarted ();
		}
#pragma warning restore 0169

		IntPtr id_taskStarted;
		public void TaskStarted ()
		{
			if (id_taskStarted == IntPtr.Zero)
				id_taskStarted = JNIEnv.GetMethodID (class_ref, "taskStarted", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_taskStarted);
		}

	}
}
