using System;
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Date
{
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/DatePickerController", DoNotGenerateAcw=true)]
	internal class IDatePickerControllerInvoker : global::Java.Lang.Object, global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/calrario/materialdatetimepicker/date/DatePickerController");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDatePickerControllerInvoker); }
		}

		IntPtr class_ref;

		public static global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.date.DatePickerController"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDatePickerControllerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getAccentColor;
#pragma warning disable 0169
		static Delegate GetGetAccentColorHandler ()
		{
			if (cb_getAccentColor == null)
				cb_getAccentColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAccentColor);
			return cb_getAccentColor;
		}

		static int n_GetAccentColor (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AccentColor;
		}
#pragma warning restore 0169

		IntPtr id_getAccentColor;
		public int AccentColor {
			get {
				if (id_getAccentColor == IntPtr.Zero)
					id_getAccentColor = JNIEnv.GetMethodID (class_ref, "getAccentColor", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getAccentColor);
			}
		}

		static Delegate cb_getEndDate;
#pragma warning disable 0169
		static Delegate GetGetEndDateHandler ()
		{
			if (cb_getEndDate == null)
				cb_getEndDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndDate);
			return cb_getEndDate;
		}

		static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EndDate);
		}
#pragma warning restore 0169

		IntPtr id_getEndDate;
		public global::Java.Util.Calendar EndDate {
			get {
				if (id_getEndDate == IntPtr.Zero)
					id_getEndDate = JNIEnv.GetMethodID (class_ref, "getEndDate", "()Ljava/util/Calendar;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getEndDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getFirstDayOfWeek;
#pragma warning disable 0169
		static Delegate GetGetFirstDayOfWeekHandler ()
		{
			if (cb_getFirstDayOfWeek == null)
				cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstDayOfWeek);
			return cb_getFirstDayOfWeek;
		}

		static int n_GetFirstDayOfWeek (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstDayOfWeek;
		}
#pragma warning restore 0169

		IntPtr id_getFirstDayOfWeek;
		public int FirstDayOfWeek {
			get {
				if (id_getFirstDayOfWeek == IntPtr.Zero)
					id_getFirstDayOfWeek = JNIEnv.GetMethodID (class_ref, "getFirstDayOfWeek", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getFirstDayOfWeek);
			}
		}

		static Delegate cb_isThemeDark;
#pragma warning disable 0169
		static Delegate GetIsThemeDarkHandler ()
		{
			if (cb_isThemeDark == null)
				cb_isThemeDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThemeDark);
			return cb_isThemeDark;
		}

		static bool n_IsThemeDark (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsThemeDark;
		}
#pragma warning restore 0169

		IntPtr id_isThemeDark;
		public bool IsThemeDark {
			get {
				if (id_isThemeDark == IntPtr.Zero)
					id_isThemeDark = JNIEnv.GetMethodID (class_ref, "isThemeDark", "()Z");
				return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isThemeDark);
			}
		}

		static Delegate cb_getMaxYear;
#pragma warning disable 0169
		static Delegate GetGetMaxYearHandler ()
		{
			if (cb_getMaxYear == null)
				cb_getMaxYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxYear);
			return cb_getMaxYear;
		}

		static int n_GetMaxYear (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxYear;
		}
#pragma warning restore 0169

		IntPtr id_getMaxYear;
		public int MaxYear {
			get {
				if (id_getMaxYear == IntPtr.Zero)
					id_getMaxYear = JNIEnv.GetMethodID (class_ref, "getMaxYear", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getMaxYear);
			}
		}

		static Delegate cb_getMinYear;
#pragma warning disable 0169
		static Delegate GetGetMinYearHandler ()
		{
			if (cb_getMinYear == null)
				cb_getMinYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinYear);
			return cb_getMinYear;
		}

		static int n_GetMinYear (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinYear;
		}
#pragma warning restore 0169

		IntPtr id_getMinYear;
		public int MinYear {
			get {
				if (id_getMinYear == IntPtr.Zero)
					id_getMinYear = JNIEnv.GetMethodID (class_ref, "getMinYear", "()I");
				return JNIEnv.CallIntMethod (((global::Java.Lang.Object) this).Handle, id_getMinYear);
			}
		}

		static Delegate cb_getSelectedDay;
#pragma warning disable 0169
		static Delegate GetGetSelectedDayHandler ()
		{
			if (cb_getSelectedDay == null)
				cb_getSelectedDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDay);
			return cb_getSelectedDay;
		}

		static IntPtr n_GetSelectedDay (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SelectedDay);
		}
#pragma warning restore 0169

		IntPtr id_getSelectedDay;
		public global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay SelectedDay {
			get {
				if (id_getSelectedDay == IntPtr.Zero)
					id_getSelectedDay = JNIEnv.GetMethodID (class_ref, "getSelectedDay", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;");
				return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSelectedDay), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getStartDate;
#pragma warning disable 0169
		static Delegate GetGetStartDateHandler ()
		{
			if (cb_getStartDate == null)
				cb_getStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDate);
			return cb_getStartDate;
		}

		static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.StartDate);
		}
#pragma warning restore 0169

		IntPtr id_getStartDate;
		public global::Java.Util.Calendar StartDate {
			get {
				if (id_getStartDate == IntPtr.Zero)
					id_getStartDate = JNIEnv.GetMethodID (class_ref, "getStartDate", "()Ljava/util/Calendar;");
				return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getStartDate), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getHighlightedDays;
#pragma warning disable 0169
		static Delegate GetGetHighlightedDaysHandler ()
		{
			if (cb_getHighlightedDays == null)
				cb_getHighlightedDays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHighlightedDays);
			return cb_getHighlightedDays;
		}

		static IntPtr n_GetHighlightedDays (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetHighlightedDays ());
		}
#pragma warning restore 0169

		IntPtr id_getHighlightedDays;
		public global::Java.Util.Calendar[] GetHighlightedDays ()
		{
			if (id_getHighlightedDays == IntPtr.Zero)
				id_getHighlightedDays = JNIEnv.GetMethodID (class_ref, "getHighlightedDays", "()[Ljava/util/Calendar;");
			return (global::Java.Util.Calendar[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getHighlightedDays), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
		}

		static Delegate cb_getSelectableDays;
#pragma warning disable 0169
		static Delegate GetGetSelectableDaysHandler ()
		{
			if (cb_getSelectableDays == null)
				cb_getSelectableDays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectableDays);
			return cb_getSelectableDays;
		}

		static IntPtr n_GetSelectableDays (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSelectableDays ());
		}
#pragma warning restore 0169

		IntPtr id_getSelectableDays;
		public global::Java.Util.Calendar[] GetSelectableDays ()
		{
			if (id_getSelectableDays == IntPtr.Zero)
				id_getSelectableDays = JNIEnv.GetMethodID (class_ref, "getSelectableDays", "()[Ljava/util/Calendar;");
			return (global::Java.Util.Calendar[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSelectableDays), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
		}

		static Delegate cb_isOutOfRange_III;
#pragma warning disable 0169
		static Delegate GetIsOutOfRange_IIIHandler ()
		{
			if (cb_isOutOfRange_III == null)
				cb_isOutOfRange_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_IsOutOfRange_III);
			return cb_isOutOfRange_III;
		}

		static bool n_IsOutOfRange_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutOfRange (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_isOutOfRange_III;
		public unsafe bool IsOutOfRange (int p0, int p1, int p2)
		{
			if (id_isOutOfRange_III == IntPtr.Zero)
				id_isOutOfRange_III = JNIEnv.GetMethodID (class_ref, "isOutOfRange", "(III)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			return JNIEnv.CallBooleanMethod (((global::Java.Lang.Object) this).Handle, id_isOutOfRange_III, __args);
		}

		static Delegate cb_onDayOfMonthSelected_III;
#pragma warning disable 0169
		static Delegate GetOnDayOfMonthSelected_IIIHandler ()
		{
			if (cb_onDayOfMonthSelected_III == null)
				cb_onDayOfMonthSelected_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDayOfMonthSelected_III);
			return cb_onDayOfMonthSelected_III;
		}

		static void n_OnDayOfMonthSelected_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDayOfMonthSelected (p0, p1, p2);
		}
#pragma warning restore 0169

		IntPtr id_onDayOfMonthSelected_III;
		public unsafe void OnDayOfMonthSelected (int p0, int p1, int p2)
		{
			if (id_onDayOfMonthSelected_III == IntPtr.Zero)
				id_onDayOfMonthSelected_III = JNIEnv.GetMethodID (class_ref, "onDayOfMonthSelected", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onDayOfMonthSelected_III, __args);
		}

		static Delegate cb_onYearSelected_I;
#pragma warning disable 0169
		static Delegate GetOnYearSelected_IHandler ()
		{
			if (cb_onYearSelected_I == null)
				cb_onYearSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnYearSelected_I);
			return cb_onYearSelected_I;
		}

		static void n_OnYearSelected_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnYearSelected (p0);
		}
#pragma warning restore 0169

		IntPtr id_onYearSelected_I;
		public unsafe void OnYearSelected (int p0)
		{
			if (id_onYearSelected_I == IntPtr.Zero)
				id_onYearSelected_I = JNIEnv.GetMethodID (class_ref, "onYearSelected", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onYearSelected_I, __args);
		}

		static Delegate cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
#pragma warning disable 0169
		static Delegate GetRegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler ()
		{
			if (cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == null)
				cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_);
			return cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		}

		static void n_RegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterOnDateChangedListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		public unsafe void RegisterOnDateChangedListener (global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener p0)
		{
			if (id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
				id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "registerOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_, __args);
		}

		static Delegate cb_tryVibrate;
#pragma warning disable 0169
		static Delegate GetTryVibrateHandler ()
		{
			if (cb_tryVibrate == null)
				cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
			return cb_tryVibrate;
		}

		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TryVibrate ();
		}
#pragma warning restore 0169

		IntPtr id_tryVibrate;
		public void TryVibrate ()
		{
			if (id_tryVibrate == IntPtr.Zero)
				id_tryVibrate = JNIEnv.GetMethodID (class_ref, "tryVibrate", "()V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_tryVibrate);
		}

		static Delegate cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
#pragma warning disable 0169
		static Delegate GetUnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler ()
		{
			if (cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == null)
				cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_);
			return cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		}

		static void n_UnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterOnDateChangedListener (p0);
		}
#pragma warning restore 0169

		IntPtr id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		public unsafe void UnregisterOnDateChangedListener (global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener p0)
		{
			if (id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
				id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "unregisterOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_, __args);
		}

	}
}
