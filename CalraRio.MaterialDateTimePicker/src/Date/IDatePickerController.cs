/*
 * Exposes a Java interface from the com/calrario/materialdatetimepicker/date package to C# as
 * IDatePickerController. Each member carries a RegisterAttribute that pairs it with a Java method
 * name and a JNI type signature. The attribute also names a handler in
 * IDatePickerControllerInvoker that the Android runtime uses to route calls between .NET and Java.
 * Extending IJavaObject means every implementer is backed by a Java object. The members offer
 * read-only display settings, date bounds and day lists, plus callbacks for selection and for
 * listener registration.
 */
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Date
{
	/// <summary>
	/// The first argument is the Java interface's JNI name. The third names the type used to wrap
	/// Java objects that implement this interface.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/calrario/materialdatetimepicker/date/DatePickerController", "", "CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker")]
	public interface IDatePickerController : global::Android.Runtime.IJavaObject
	{

		int AccentColor {
			// "()I" means the Java getter takes no arguments and returns an int. Only a get
			// accessor is bound, so the value cannot be set through this interface.
			[global::Android.Runtime.RegisterAttribute ("getAccentColor", "()I", "GetGetAccentColorHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")] get;
		}


		global::Java.Util.Calendar EndDate {
			// Returns a java.util.Calendar reference rather than a .NET DateTime, so date
			// arithmetic on it uses the Java Calendar API.
			[global::Android.Runtime.RegisterAttribute ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")] get;
		}


		int FirstDayOfWeek {
			[global::Android.Runtime.RegisterAttribute ("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")] get;
		}


		bool IsThemeDark {
			// The JNI return type Z is a Java boolean. The Java name keeps its "is" prefix instead
			// of "get".
			[global::Android.Runtime.RegisterAttribute ("isThemeDark", "()Z", "GetIsThemeDarkHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")] get;
		}


		int MaxYear {
			[global::Android.Runtime.RegisterAttribute ("getMaxYear", "()I", "GetGetMaxYearHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")] get;
		}


		int MinYear {
			[global::Android.Runtime.RegisterAttribute ("getMinYear", "()I", "GetGetMinYearHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")] get;
		}


		global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay SelectedDay {
			[global::Android.Runtime.RegisterAttribute ("getSelectedDay", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")] get;
		}


		global::Java.Util.Calendar StartDate {
			[global::Android.Runtime.RegisterAttribute ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")] get;
		}

		/// <summary>
		/// "[Ljava/util/Calendar;" is a Java array of Calendar, exposed here as a .NET array of
		/// Java.Util.Calendar.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("getHighlightedDays", "()[Ljava/util/Calendar;", "GetGetHighlightedDaysHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		global::Java.Util.Calendar[] GetHighlightedDays ();

		[global::Android.Runtime.RegisterAttribute ("getSelectableDays", "()[Ljava/util/Calendar;", "GetGetSelectableDaysHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		global::Java.Util.Calendar[] GetSelectableDays ();

		/// <summary>
		/// "(III)Z" maps three Java int arguments to a boolean result. p0, p1 and p2 follow the
		/// positional order of the Java parameters.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("isOutOfRange", "(III)Z", "GetIsOutOfRange_IIIHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		bool IsOutOfRange (int p0, int p1, int p2);

		[global::Android.Runtime.RegisterAttribute ("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void OnDayOfMonthSelected (int p0, int p1, int p2);

		[global::Android.Runtime.RegisterAttribute ("onYearSelected", "(I)V", "GetOnYearSelected_IHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void OnYearSelected (int p0);

		/// <summary>
		/// The JNI name uses $ for the nested Java type DatePickerDialog.OnDateChangedListener,
		/// which maps to the nested C# interface IOnDateChangedListener.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("registerOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void RegisterOnDateChangedListener (global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener p0);

		[global::Android.Runtime.RegisterAttribute ("tryVibrate", "()V", "GetTryVibrateHandler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void TryVibrate ();

		/// <summary>
		/// Takes the same listener type as RegisterOnDateChangedListener. The handler name embeds
		/// the JNI parameter type, with slashes and separators replaced by underscores.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("unregisterOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler:CalraRio.MaterialDateTimePicker.Date.IDatePickerControllerInvoker, MaterialDateTimePicker")]
		void UnregisterOnDateChangedListener (global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener p0);

	}
}
