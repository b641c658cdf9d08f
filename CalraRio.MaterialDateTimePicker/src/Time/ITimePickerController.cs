/*
 * Gives managed code a typed view of Java objects that implement TimePickerController, which
 * declares no members here. When such an object has no managed peer, the runtime wraps it in the
 * invoker named by the Register attribute. The invoker checks the object's class before taking the
 * handle and keeps its own global reference to that class until Dispose.
 */
using System;
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Time {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/interface[@name='TimePickerController']"
	[Register ("com/calrario/materialdatetimepicker/time/TimePickerController", "", "CalraRio.MaterialDateTimePicker.Time.ITimePickerControllerInvoker")]
	public partial interface ITimePickerController : IJavaObject {
	}

	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerController", DoNotGenerateAcw=true)]
	internal class ITimePickerControllerInvoker : global::Java.Lang.Object, global::CalraRio.MaterialDateTimePicker.Time.ITimePickerController {

		/// <summary>
		/// Looked up once when the invoker type is initialized and shared by all instances for the
		/// check in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/TimePickerController");

		/// <summary>
		/// Reports the object's own Java class, held in the instance field class_ref, not the
		/// interface class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITimePickerControllerInvoker); }
		}

		IntPtr class_ref;

		public static global::CalraRio.MaterialDateTimePicker.Time.ITimePickerController GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.ITimePickerController> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor stores the handle, so an object of any other class
			// is rejected with InvalidCastException instead of being wrapped.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.time.TimePickerController"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Dispose may run more than once; the reference is released only while nonzero and
			// then cleared, so it is never deleted twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITimePickerControllerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame, so it is promoted to a global one and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}
