/*
 * Exposes a Java object holding two doubles, x and y, to C#. Each property reads or writes the
 * matching Java field through JNI, and the public constructor creates the Java object itself.
 * Field and constructor IDs are looked up against class_ref on first use and kept in static
 * fields, so later calls skip the lookup. The managed object only holds a handle; the values live
 * on the Java side, so every get and set crosses into Java.
 */
using System;
using Android.Runtime;

namespace MikePhil.Charting.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PointD']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/PointD", DoNotGenerateAcw = true)]
    public class PointD : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PointD']/field[@name='x']"
		[global::Android.Runtime.Register ("x")]
        public double X
		{
			get {
				unchecked {
					// The "D" descriptor means a Java double. The field ID is resolved once here
					// and reused by both the getter and the setter.
					if (id_x == IntPtr.Zero)
						id_x = JNIEnv.GetFieldID (class_ref, "x", "D");
					return JNIEnv.GetDoubleField (Handle, id_x);
				}
			}
			set {
				unchecked {
					if (id_x == IntPtr.Zero)
						id_x = JNIEnv.GetFieldID (class_ref, "x", "D");
					try {
						JNIEnv.SetField (Handle, id_x, value);
					} finally {
					}
				}
			}
		}
		static IntPtr id_x;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PointD']/field[@name='y']"
		[global::Android.Runtime.Register ("y")]
        public double Y
		{
			get {
				unchecked {
					if (id_y == IntPtr.Zero)
						id_y = JNIEnv.GetFieldID (class_ref, "y", "D");
					return JNIEnv.GetDoubleField (Handle, id_y);
				}
			}
			set {
				unchecked {
					if (id_y == IntPtr.Zero)
						id_y = JNIEnv.GetFieldID (class_ref, "y", "D");
					try {
						JNIEnv.SetField (Handle, id_y, value);
					} finally {
					}
				}
			}
		}
		static IntPtr id_y;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='PointD']/constructor[@name='PointD' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register (".ctor", "(DD)V", "")]
		public unsafe PointD (double x, double y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound to this wrapper, so no second one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (x);
				__args [1] = new JValue (y);
				// A managed subclass must be created through its own Java class, found from
				// GetType(), because id_ctor_DD belongs to this class only.
				if (GetType () != typeof (PointD)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(DD)V", __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(DD)V", __args);
					return;
				}

				if (id_ctor_DD == IntPtr.Zero)
					id_ctor_DD = JNIEnv.GetMethodID (class_ref, "<init>", "(DD)V");
				// TransferLocalRef hands the new local reference to this wrapper, which then owns
				// it.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_DD, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_DD, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_DD;
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass gets java_class_handle by ref, which lets it keep the class reference for
		/// later calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/utils/PointD", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PointD); }
		}

		/// <summary>
		/// Wraps an existing Java reference rather than creating a new object; transfer says
		/// whether this wrapper takes over that reference.
		/// </summary>
		protected PointD (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
