/*
 * Makes the Java Timepoint class and its nested enum TYPE usable from managed code. Each type
 * resolves its Java class once through class_ref and reports that class and its managed type to
 * the base class. TYPE derives from Java.Lang.Enum and is sealed, and its constructor is internal,
 * so only this assembly can wrap TYPE values.
 */
using System;
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Time {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/Timepoint", DoNotGenerateAcw=true)]
	public class Timepoint : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='Timepoint.TYPE']"
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/Timepoint$TYPE", DoNotGenerateAcw=true)]
		public sealed class TYPE : global::Java.Lang.Enum {
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/Timepoint$TYPE", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TYPE); }
			}

			/// <summary>
			/// Wraps an existing Java enum constant; managed code cannot make a new constant
			/// through it.
			/// </summary>
			internal TYPE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/Timepoint", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Timepoint); }
		}

		/// <summary>
		/// Instances only wrap a Java Timepoint that already exists.
		/// </summary>
		protected Timepoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
