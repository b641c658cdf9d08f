/*
 * Wraps the Java class MonthAdapter and its nested CalendarDay so managed code can hold them. Each
 * type looks up its Java class through class_ref on first use and reports that class and its
 * managed type to the Java.Lang.Object base through the threshold overrides. Neither type is
 * created from managed code; instances come only through the protected handle constructors, which
 * wrap an existing Java reference.
 */
using System;
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Date {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthAdapter']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/MonthAdapter", DoNotGenerateAcw=true)]
	public class MonthAdapter : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='MonthAdapter.CalendarDay']"
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay", DoNotGenerateAcw=true)]
		public class CalendarDay : global::Java.Lang.Object {
			/// <summary>
			/// Filled by JNIEnv.FindClass on the first read of class_ref and reused on every later
			/// read.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (CalendarDay); }
			}

			/// <summary>
			/// Wraps an existing Java CalendarDay; transfer decides whether this wrapper takes over
			/// the reference it is given.
			/// </summary>
			protected CalendarDay (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/date/MonthAdapter", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MonthAdapter); }
		}

		/// <summary>
		/// Only wraps a Java MonthAdapter that already exists; no constructor here creates one.
		/// </summary>
		protected MonthAdapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
