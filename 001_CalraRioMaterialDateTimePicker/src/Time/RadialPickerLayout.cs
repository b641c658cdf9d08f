using System;
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Time {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='RadialPickerLayout']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/RadialPickerLayout", DoNotGenerateAcw=true)]
	public class RadialPickerLayout : global::Android.Widget.FrameLayout {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='RadialPickerLayout.OnValueSelectedListener']"
		[Register ("com/calrario/materialdatetimepicker/time/RadialPickerLayout$OnValueSelectedListener", "", "CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout/IOnValueSelectedListenerInvoker")]
		public partial interface IOnValueSelectedListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='RadialPickerLayout.OnValueSelectedListener']/method[@name='advancePicker' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("advancePicker", "(I)V", "GetAdvancePicker_IHandler:CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout/IOnValueSelectedListenerInvoker, MaterialDateTimePicker")]
			void AdvancePicker (int p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='RadialPickerLayout.OnValueSelectedListener']/method[@name='enablePicker' and count(parameter)=0]"
			[Register ("enablePicker", "()V", "GetEnablePickerHandler:CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout/IOnValueSelectedListenerInvoker, MaterialDateTimePicker")]
			void EnablePicker ();

			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='RadialPickerLayout.OnValueSelectedListener']/method[@name='onValueSelected' and count(parameter)=1 and parameter[1][@type='com.calrario.materialdatetimepicker.time.Timepoint']]"
			[Register ("onValueSelected", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetOnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler:CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout/IOnValueSelectedListenerInvoker, MaterialDateTimePicker")]
			void OnValueSelected (global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0);
		}

		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/RadialPickerLayout$OnValueSelectedListener", DoNotGenerateAcw=true)]
		internal class IOnValueSelectedListenerInvoker : global::Java.Lang.Object, global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/RadialPickerLayout$OnValueSelectedListener");

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnValueSelectedListenerInvoker); }
			}

			IntPtr class_ref;

			public static global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.time.RadialPickerLayout.OnValueSelectedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnValueSelectedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_advancePicker_I;
#pragma warning disable 0169
			static Delegate GetAdvancePicker_IHandler ()
			{
				if (cb_advancePicker_I == null)
					cb_advancePicker_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AdvancePicker_I);
				return cb_advancePicker_I;
			}

			static void n_AdvancePicker_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.AdvancePicker (p0);
			}
#pragma warning restore 0169

			IntPtr id_advancePicker_I;
			public unsafe void AdvancePicker (int p0)
			{
				if (id_advancePicker_I == IntPtr.Zero)
					id_advancePicker_I = JNIEnv.GetMethodID (class_ref, "advancePicker", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_advancePicker_I, __args);
			}

			static Delegate cb_enablePicker;
#pragma warning disable 0169
			static Delegate GetEnablePickerHandler ()
			{
				if (cb_enablePicker == null)
					cb_enablePicker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnablePicker);
				return cb_enablePicker;
			}

			static void n_EnablePicker (IntPtr jnienv, IntPtr native__this)
			{
				global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.EnablePicker ();
			}
#pragma warning restore 0169

			IntPtr id_enablePicker;
			public void EnablePicker ()
			{
				if (id_enablePicker == IntPtr.Zero)
					id_enablePicker = JNIEnv.GetMethodID (class_ref, "enablePicker", "()V");
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_enablePicker);
			}

			static Delegate cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
			static Delegate GetOnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
			{
				if (cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
					cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
				return cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
			}

			static void n_OnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnValueSelected (p0);
			}
#pragma warning restore 0169

			IntPtr id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
			public unsafe void OnValueSelected (global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0)
			{
				if (id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == IntPtr.Zero)
					id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNIEnv.GetMethodID (class_ref, "onValueSelected", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_, __args);
			}

		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/RadialPickerLayout", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RadialPickerLayout); }
		}

		protected RadialPickerLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
