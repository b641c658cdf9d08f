/*
 * Lets managed code hold Java objects that implement the charting IDataSet interface, which
 * declares no members here. The invoker named in the Register attribute wraps such an object.
 * Validate checks its class before the base constructor keeps the handle, the constructor holds a
 * global reference to the object's own class for ThresholdClass, and Dispose releases that
 * reference.
 */
using System;
using Android.Runtime;

namespace MikePhil.Charting.Interfaces.Datasets
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.github.mikephil.charting.interfaces.datasets']/interface[@name='IDataSet']"
	[Register ("com/github/mikephil/charting/interfaces/datasets/IDataSet", "", "MikePhil.Charting.Interfaces.Datasets.IDataSetInvoker")]
	public partial interface IDataSet : IJavaObject
	{
	}

	[global::Android.Runtime.Register ("com/github/mikephil/charting/interfaces/datasets/IDataSet", DoNotGenerateAcw=true)]
	internal class IDataSetInvoker : global::Java.Lang.Object, global::MikePhil.Charting.Interfaces.Datasets.IDataSet {

		/// <summary>
		/// Resolved once at type initialization and shared by every invoker for the instance check
		/// in Validate.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/github/mikephil/charting/interfaces/datasets/IDataSet");

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IDataSetInvoker); }
		}

		IntPtr class_ref;

		/// <summary>
		/// Returns the managed peer already registered for the handle, or makes one; transfer
		/// decides who owns the reference.
		/// </summary>
		public static global::MikePhil.Charting.Interfaces.Datasets.IDataSet GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::MikePhil.Charting.Interfaces.Datasets.IDataSet> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.github.mikephil.charting.interfaces.datasets.IDataSet"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Cleared after release, so a second Dispose skips DeleteGlobalRef.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDataSetInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is made global before it is freed, so class_ref stays
			// valid after this JNI frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}
