/*
 * Lets .NET code and Java code share a listener whose single callback takes no arguments and
 * returns nothing. .NET code implements or receives the interface. The invoker wraps a Java object
 * that already implements the listener and forwards each OnDateChanged call to it through JNI. The
 * implementor is the reverse: a Java-side peer whose onDateChanged raises its Handler delegate
 * with the stored sender and empty EventArgs. The Register attributes link each .NET member to its
 * Java name and signature, so the runtime can find the handler method that connects a Java call to
 * .NET.
 */
using System;
using Android.Runtime;

// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DatePickerDialog']"
namespace CalraRio.MaterialDateTimePicker.Date
{
	public partial class DatePickerDialog
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerDialog.OnDateChangedListener']"
		[Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener", "", "CalraRio.MaterialDateTimePicker.Date.DatePickerDialog/IOnDateChangedListenerInvoker")]
		public partial interface IOnDateChangedListener : IJavaObject, IDisposable
		{

			/// <summary>
			/// Binds to Java onDateChanged with signature ()V; the third argument names the invoker
			/// method the runtime asks for the delegate when a .NET class implements this
			/// interface.
			/// </summary>
			[global::Android.Runtime.Register ("onDateChanged", "()V", "GetOnDateChangedHandler:CalraRio.MaterialDateTimePicker.Date.DatePickerDialog/IOnDateChangedListenerInvoker, MaterialDateTimePicker")]
			void OnDateChanged ();

		}

		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener", DoNotGenerateAcw=true)]
		internal class IOnDateChangedListenerInvoker : global::Java.Lang.Object, IOnDateChangedListener
		{
			/// <summary>
			/// Resolved once for the invoker type and shared by every instance; Validate checks
			/// incoming handles against it, while method lookups use each instance's own class_ref.
			/// </summary>
			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener");

			IntPtr class_ref;

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnDateChangedListenerInvoker); }
			}

			public static IOnDateChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnDateChangedListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Runs inside the base constructor call, so a handle whose object does not
				// implement the Java listener throws InvalidCastException before the invoker takes
				// ownership of it.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.date.DatePickerDialog.OnDateChangedListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// class_ref is a global reference this instance owns; zeroing it after the delete
				// makes a second Dispose skip the delete.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnDateChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Uses the wrapped object's actual runtime class, promoted to a global reference
				// because the local one dies when the current native frame returns.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static Delegate cb_onDateChanged;
#pragma warning disable 0169
			static Delegate GetOnDateChangedHandler ()
			{
				// Built on the first request and cached in a static field, so one delegate serves
				// all callers and stays reachable while Java may call it.
				if (cb_onDateChanged == null)
					cb_onDateChanged = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDateChanged);
				return cb_onDateChanged;
			}

			static void n_OnDateChanged (IntPtr jnienv, IntPtr native__this)
			{
				// Java still holds native__this, so the peer is looked up with DoNotTransfer and
				// the reference is not released here.
				global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnDateChanged ();
			}
#pragma warning restore 0169

			IntPtr id_onDateChanged;
			public void OnDateChanged ()
			{
				// Looked up on the first call and cached per instance; for example, a second call
				// finds a nonzero ID and goes straight to CallVoidMethod.
				if (id_onDateChanged == IntPtr.Zero)
					id_onDateChanged = JNIEnv.GetMethodID (class_ref, "onDateChanged", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onDateChanged);
			}

		}

		[global::Android.Runtime.Register ("mono/com/calrario/materialdatetimepicker/date/DatePickerDialog_OnDateChangedListenerImplementor")]
		internal sealed partial class IOnDateChangedListenerImplementor : global::Java.Lang.Object, IOnDateChangedListener
		{

			/// <summary>
			/// Handed to every handler as its sender argument.
			/// </summary>
			object sender;

			public IOnDateChangedListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calrario/materialdatetimepicker/date/DatePickerDialog_OnDateChangedListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Completes the Java object that StartCreateInstance allocated by running its
				// no-argument constructor.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			public EventHandler Handler;

			public void OnDateChanged ()
			{
				// Reads Handler once into a local so a handler removed between the null check and
				// the call cannot cause a null invoke; with no handlers, the callback does
				// nothing.
				var __h = Handler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			internal static bool __IsEmpty (IOnDateChangedListenerImplementor value)
			{
				// True once every handler has been removed from this implementor.
				return value.Handler == null;
			}
		}
	}
}
