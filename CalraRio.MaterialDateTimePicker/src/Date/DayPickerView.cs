/*
 * Lets C# code work with the Java date-picker view class
 * `com/calrario/materialdatetimepicker/date/DayPickerView`, an `AdapterView` whose subclasses must
 * supply a month adapter. When Java calls `createMonthAdapter` on an object backed by a C#
 * subclass, the call arrives at the static `n_` method. That method wraps the JNI handles as
 * managed objects, runs the C# override and returns the result as a JNI local reference. The
 * `Register` attribute names the handler method by string, so the handler's name and the attribute
 * must stay identical.
 */
using System;
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Date {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DayPickerView']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/DayPickerView", DoNotGenerateAcw=true)]
	public abstract class DayPickerView : global::Android.Widget.AdapterView {
		/// <summary>
		/// Cached Java class handle; it stays `IntPtr.Zero` until `class_ref` is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// `FindClass` takes the field by `ref`, so the class is looked up on the first
				// read and the cached handle is returned afterwards.
				return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/date/DayPickerView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Android runtime base class uses this Java class, together with `ThresholdType`, when
		/// it resolves method IDs for calls on this object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DayPickerView); }
		}

		/// <summary>
		/// Used when wrapping an existing Java instance; `transfer` says whether this wrapper takes
		/// over the given JNI reference.
		/// </summary>
		protected DayPickerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_createMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_;
#pragma warning disable 0169
		/// <summary>
		/// Found only by the name string in the `Register` attribute below, which is why warning
		/// 0169 is suppressed around it.
		/// </summary>
		static Delegate GetCreateMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_Handler ()
		{
			// The delegate is built once and kept in the static field, so later lookups reuse the
			// same instance.
			if (cb_createMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_ == null)
				cb_createMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_);
			return cb_createMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_;
		}

		static IntPtr n_CreateMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Each object is looked up with `DoNotTransfer`, because the references belong to the
			// calling Java frame and must not be released here.
			global::CalraRio.MaterialDateTimePicker.Date.DayPickerView __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.DayPickerView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController p1 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Converts the managed adapter into a new local reference for Java to receive as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.CreateMonthAdapter (p0, p1));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DayPickerView']/method[@name='createMonthAdapter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.calrario.materialdatetimepicker.date.DatePickerController']]"
		[Register ("createMonthAdapter", "(Landroid/content/Context;Lcom/calrario/materialdatetimepicker/date/DatePickerController;)Lcom/calrario/materialdatetimepicker/date/MonthAdapter;", "GetCreateMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_Handler")]
		public abstract global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter CreateMonthAdapter (global::Android.Content.Context p0, global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController p1);
	}
}
