/*
 * Gives a concrete C# type for Java `DayPickerView` instances whose actual class has no C# peer,
 * since the abstract class cannot be instantiated. Each member forwards to the Java method through
 * JNI. A method ID is looked up on first use, cached in a static field, and `IntPtr.Zero` means it
 * has not been looked up yet. Every lookup uses `class_ref` from the abstract base, so both
 * classes share one Java class handle. Object results are wrapped with `TransferLocalRef`, so the
 * new wrapper takes ownership of the local reference JNI returned.
 */
using System;
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Date
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DayPickerView']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/DayPickerView", DoNotGenerateAcw=true)]
	internal class DayPickerViewInvoker : global::CalraRio.MaterialDateTimePicker.Date.DayPickerView {
		/// <summary>
		/// Cached JNI method IDs; each is filled on first use by the member that needs it.
		/// </summary>
		static IntPtr id_createMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_;
		static IntPtr id_getAdapter;

		public DayPickerViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker's own type distinguishes it from user subclasses of
		/// `DayPickerView`.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DayPickerViewInvoker); }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DayPickerView']/method[@name='createMonthAdapter' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.calrario.materialdatetimepicker.date.DatePickerController']]"
		[Register ("createMonthAdapter", "(Landroid/content/Context;Lcom/calrario/materialdatetimepicker/date/DatePickerController;)Lcom/calrario/materialdatetimepicker/date/MonthAdapter;", "GetCreateMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_Handler")]
		public override unsafe global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter CreateMonthAdapter (global::Android.Content.Context p0, global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController p1)
		{
			// The JNI signature string must match the Java method exactly, or `GetMethodID` cannot
			// find it.
			if (id_createMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_ == IntPtr.Zero)
				id_createMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_ = JNIEnv.GetMethodID (class_ref, "createMonthAdapter", "(Landroid/content/Context;Lcom/calrario/materialdatetimepicker/date/DatePickerController;)Lcom/calrario/materialdatetimepicker/date/MonthAdapter;");
			// The two arguments live in a stack buffer that lasts only for this call, which is
			// enough for `CallObjectMethod` to read them.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// `TransferLocalRef` lets the returned wrapper take over and eventually free the local
			// reference created by the Java call.
			return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter> (JNIEnv.CallObjectMethod  (Handle, id_createMonthAdapter_Landroid_content_Context_Lcom_calrario_materialdatetimepicker_date_DatePickerController_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Maps the untyped `AdapterView` adapter property onto Java `getAdapter`/`setAdapter`,
		/// whose signatures use `java.lang.Object`.
		/// </summary>
		protected override unsafe global::Java.Lang.Object RawAdapter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DayPickerView']/method[@name='getAdapter' and count(parameter)=0]"
			[Register ("getAdapter", "()Ljava/lang/Object;", "GetGetRawAdapterHandler")]
			get {
				if (id_getAdapter == IntPtr.Zero)
					id_getAdapter = JNIEnv.GetMethodID (class_ref, "getAdapter", "()Ljava/lang/Object;");
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_getAdapter), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DayPickerView']/method[@name='setAdapter' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("setAdapter", "(Ljava/lang/Object;)V", "GetSetRawAdapter_Ljava_lang_Object_Handler")]
			set {
				// Same lazy lookup as the getter, but it uses a separate cached ID, declared at
				// the end of the class.
				if (id_setAdapter_Ljava_lang_Object_ == IntPtr.Zero)
					id_setAdapter_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "setAdapter", "(Ljava/lang/Object;)V");
				JValue* __args = stackalloc JValue [1];
				// The value is wrapped in a `JValue` so its JNI handle is passed as the single
				// `setAdapter` argument.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setAdapter_Ljava_lang_Object_, __args);
			}
		}

		/// <summary>
		/// Cached `setAdapter` method ID, read and filled only by the `RawAdapter` setter.
		/// </summary>
		static IntPtr id_setAdapter_Ljava_lang_Object_;
	}
}
