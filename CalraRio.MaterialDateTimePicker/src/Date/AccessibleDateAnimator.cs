/*
 * Lets C# code create and drive the Java AccessibleDateAnimator, a ViewAnimator, through JNI. The
 * Java class handle is looked up once through class_ref and kept in java_class_handle, and each
 * JNI method ID is resolved on first use and kept in a static field. The constructor takes one of
 * two paths: a C# subclass builds its Java object by its own type, and the exact class uses the
 * cached constructor ID. When Java calls setDateMillis, GetSetDateMillis_JHandler and
 * n_SetDateMillis_J route the call to the virtual SetDateMillis, so a C# override runs.
 */
using System;

using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace CalraRio.MaterialDateTimePicker.Date {
	[Register("com/calrario/materialdatetimepicker/date/AccessibleDateAnimator", DoNotGenerateAcw = true)]
	public class AccessibleDateAnimator : ViewAnimator {
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static Delegate cb_setDateMillis_J;
		static IntPtr id_setDateMillis_J;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass("com/calrario/materialdatetimepicker/date/AccessibleDateAnimator", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override Type ThresholdType {
			get {
				return typeof(AccessibleDateAnimator);
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java object, and transfer says
		/// whether the wrapper takes ownership of that reference.
		/// </summary>
		protected AccessibleDateAnimator(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer) { }

		[Register(".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public AccessibleDateAnimator(Context context, Android.Util.IAttributeSet attrs) 
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A Java object is already bound to this wrapper, so creating a second one here would
			// replace it.
			if (Handle != IntPtr.Zero)
				return;

			const string signature = "(Landroid/content/Context;Landroid/util/AttributeSet;)V";
			JValue[] args = new JValue[] { new JValue(context), new JValue(attrs) };

			// The cached constructor ID belongs to this exact class, so a subclass builds its Java
			// object from its own type instead.
			if (GetType() != typeof(AccessibleDateAnimator)) {
				SetHandle(JNIEnv.StartCreateInstance(GetType(), signature, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, signature, args);
				return;
			}

			if (id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID(class_ref, "<init>", signature);
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_, args);
		}

		/// <summary>
		/// Creates the delegate once and then reuses it; the Register attribute on SetDateMillis
		/// names this method as its handler.
		/// </summary>
		static Delegate GetSetDateMillis_JHandler() {
			if (cb_setDateMillis_J == null)
				cb_setDateMillis_J = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, long>(n_SetDateMillis_J));
			return cb_setDateMillis_J;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java object without taking ownership of the reference,
		/// then makes a virtual call so an override receives the millis.
		/// </summary>
		static void n_SetDateMillis_J(IntPtr jnienv, IntPtr native__this, long millis) {
			AccessibleDateAnimator self = Java.Lang.Object.GetObject<AccessibleDateAnimator>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.SetDateMillis(millis);
		}

		[Register("setDateMillis", "(J)V", "GetSetDateMillis_JHandler")]
		public virtual void SetDateMillis(long millis) {
			if (id_setDateMillis_J == IntPtr.Zero)
				id_setDateMillis_J = JNIEnv.GetMethodID(class_ref, "setDateMillis", "(J)V");
			JValue[] args = new JValue[] { new JValue(millis) };
			// A subclass gets a nonvirtual call to the Java method, so an override that calls base
			// cannot come back through n_SetDateMillis_J into itself.
			if (GetType() == ThresholdType)
				JNIEnv.CallVoidMethod(Handle, id_setDateMillis_J, args);
			else
				JNIEnv.CallNonvirtualVoidMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setDateMillis", "(J)V"), args);
		}
	}
}
