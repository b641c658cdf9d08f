/*
 * Exposes the Java RadialPickerLayout, a FrameLayout, to managed code together with its listener
 * interface IOnValueSelectedListener. Each listener method is tied by its Register attribute to a
 * Java method name, a JNI signature and a handler lookup on the listener's invoker type, so calls
 * made from Java reach a managed implementation. In those signatures, (I)V takes one int and
 * returns nothing, ()V takes no argument, and the third method takes one Timepoint. The layout's
 * Java class is resolved once through class_ref and reported to the base class.
 */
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

		/// <summary>
		/// Cache filled by JNIEnv.FindClass on the first read of class_ref; later reads reuse it
		/// without a new lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/RadialPickerLayout", ref java_class_handle);
			}
		}

		/// <summary>
		/// Gives the base class the Java class of RadialPickerLayout itself, paired with the
		/// managed type from ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RadialPickerLayout); }
		}

		/// <summary>
		/// Wraps an existing Java layout; transfer decides ownership, so DoNotTransfer, for
		/// example, leaves the reference with the caller.
		/// </summary>
		protected RadialPickerLayout (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
