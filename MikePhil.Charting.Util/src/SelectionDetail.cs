/*
 * Mirrors a Java record holding two floats (y and value), two ints (dataIndex and dataSetIndex)
 * and an IDataSet reference. Each property reads and writes its field through JNI on the wrapped
 * handle. Each field ID is resolved lazily against class_ref and stored in its own static field,
 * which the getter and setter share. Three constructors build the Java object from five, four or
 * three arguments. Each one packs its arguments into a stack-allocated JValue array in the exact
 * order of its JNI signature, then either creates the managed subclass's Java counterpart or calls
 * the matching Java constructor directly.
 */
using System;
using Android.Runtime;
using MikePhil.Charting.Interfaces.Datasets;

namespace MikePhil.Charting.Util
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']"
	[global::Android.Runtime.Register ("com/github/mikephil/charting/utils/SelectionDetail", DoNotGenerateAcw = true)]
    public class SelectionDetail : global::Java.Lang.Object
	{
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']/field[@name='dataIndex']"
		[global::Android.Runtime.Register ("dataIndex")]
        public int DataIndex
		{
			get {
				unchecked {
					// The "I" descriptor marks a Java int. If it did not match the Java field's
					// type, GetFieldID would fail instead of returning an ID.
					if (id_dataIndex == IntPtr.Zero)
						id_dataIndex = JNIEnv.GetFieldID (class_ref, "dataIndex", "I");
					return JNIEnv.GetIntField (Handle, id_dataIndex);
				}
			}
			set {
				unchecked {
					if (id_dataIndex == IntPtr.Zero)
						id_dataIndex = JNIEnv.GetFieldID (class_ref, "dataIndex", "I");
					try {
						JNIEnv.SetField (Handle, id_dataIndex, value);
					} finally {
					}
				}
			}
		}
		static IntPtr id_dataIndex;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']/field[@name='dataSet']"
		[global::Android.Runtime.Register ("dataSet")]
        public MikePhil.Charting.Interfaces.Datasets.IDataSet DataSet
		{
			get {
				unchecked {
					if (id_dataSet == IntPtr.Zero)
						id_dataSet = JNIEnv.GetFieldID (class_ref, "dataSet", "Lcom/github/mikephil/charting/interfaces/datasets/IDataSet;");
					// GetObjectField returns a local reference. TransferLocalRef lets GetObject
					// take over that reference while it finds or makes the managed IDataSet
					// wrapper for it.
					return global::Java.Lang.Object.GetObject<MikePhil.Charting.Interfaces.Datasets.IDataSet> (JNIEnv.GetObjectField (Handle, id_dataSet), JniHandleOwnership.TransferLocalRef);
				}
			}
			set {
				unchecked {
					if (id_dataSet == IntPtr.Zero)
						id_dataSet = JNIEnv.GetFieldID (class_ref, "dataSet", "Lcom/github/mikephil/charting/interfaces/datasets/IDataSet;");
					// ToLocalJniHandle makes a local JNI reference for the managed value so it can
					// be stored in the Java field.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, id_dataSet, native_value);
					} finally {
						// The local reference is released in finally, so it is freed even if
						// SetField throws; the Java field keeps its own reference to the object.
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
		}
		static IntPtr id_dataSet;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']/field[@name='dataSetIndex']"
		[global::Android.Runtime.Register ("dataSetIndex")]
        public int DataSetIndex
		{
			get {
				unchecked {
					// This uses the same int descriptor as DataIndex, but it needs a separate
					// cached ID because it is a different field.
					if (id_dataSetIndex == IntPtr.Zero)
						id_dataSetIndex = JNIEnv.GetFieldID (class_ref, "dataSetIndex", "I");
					return JNIEnv.GetIntField (Handle, id_dataSetIndex);
				}
			}
			set {
				unchecked {
					if (id_dataSetIndex == IntPtr.Zero)
						id_dataSetIndex = JNIEnv.GetFieldID (class_ref, "dataSetIndex", "I");
					try {
						JNIEnv.SetField (Handle, id_dataSetIndex, value);
					} finally {
					}
				}
			}
		}
		static IntPtr id_dataSetIndex;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']/field[@name='value']"
		[global::Android.Runtime.Register ("value")]
        public float Value
		{
			get {
				unchecked {
					// The "F" descriptor marks a Java float. Value and Y share that type, but each
					// caches its own field ID.
					if (id_value == IntPtr.Zero)
						id_value = JNIEnv.GetFieldID (class_ref, "value", "F");
					return JNIEnv.GetFloatField (Handle, id_value);
				}
			}
			set {
				unchecked {
					if (id_value == IntPtr.Zero)
						id_value = JNIEnv.GetFieldID (class_ref, "value", "F");
					try {
						JNIEnv.SetField (Handle, id_value, value);
					} finally {
					}
				}
			}
		}
		static IntPtr id_value;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']/field[@name='y']"
		[global::Android.Runtime.Register ("y")]
        public float Y
		{
			get {
				unchecked {
					// This id_y belongs to SelectionDetail, and PointD keeps its own, because a
					// field ID is tied to the class it was resolved from.
					if (id_y == IntPtr.Zero)
						id_y = JNIEnv.GetFieldID (class_ref, "y", "F");
					return JNIEnv.GetFloatField (Handle, id_y);
				}
			}
			set {
				unchecked {
					if (id_y == IntPtr.Zero)
						id_y = JNIEnv.GetFieldID (class_ref, "y", "F");
					try {
						JNIEnv.SetField (Handle, id_y, value);
					} finally {
					}
				}
			}
		}
		static IntPtr id_y;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']/constructor[@name='SelectionDetail' and count(parameter)=5 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='com.github.mikephil.charting.interfaces.datasets.IDataSet']]"
		[Register (".ctor", "(FFIILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", "")]
		public unsafe SelectionDetail (float y, float value, int dataIndex, int dataSetIndex, MikePhil.Charting.Interfaces.Datasets.IDataSet @set) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The five slots follow the constructor's descriptor: y, value, dataIndex,
				// dataSetIndex, then the data set. Reordering them would pass values to the wrong
				// Java parameters. For example, y 3.5 and value 7 must land in the first two F
				// slots, in that order.
				JValue* __args = stackalloc JValue [5];
				__args [0] = new JValue (y);
				__args [1] = new JValue (value);
				__args [2] = new JValue (dataIndex);
				__args [3] = new JValue (dataSetIndex);
				__args [4] = new JValue (@set);
				// For a managed subclass, the Java object is created from its own Java class by
				// signature, since the cached constructor ID only fits this class.
				if (GetType () != typeof (SelectionDetail)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(FFIILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(FFIILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", __args);
					return;
				}

				// The constructor ID is looked up once, on the first direct SelectionDetail
				// creation, and reused afterwards.
				if (id_ctor_FFIILcom_github_mikephil_charting_interfaces_datasets_IDataSet_ == IntPtr.Zero)
					id_ctor_FFIILcom_github_mikephil_charting_interfaces_datasets_IDataSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(FFIILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_FFIILcom_github_mikephil_charting_interfaces_datasets_IDataSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Both creation steps get the same class, constructor ID and arguments; the handle
				// passed here is the one just set above.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_FFIILcom_github_mikephil_charting_interfaces_datasets_IDataSet_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_FFIILcom_github_mikephil_charting_interfaces_datasets_IDataSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']/constructor[@name='SelectionDetail' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='int'] and parameter[4][@type='com.github.mikephil.charting.interfaces.datasets.IDataSet']]"
		[Register (".ctor", "(FFILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", "")]
		public unsafe SelectionDetail (float y, float value, int dataSetIndex, MikePhil.Charting.Interfaces.Datasets.IDataSet @set) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// This overload has no dataIndex. The four slots are y, value, dataSetIndex and
				// the data set, so dataSetIndex sits in the only int slot of the signature.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (y);
				__args [1] = new JValue (value);
				__args [2] = new JValue (dataSetIndex);
				__args [3] = new JValue (@set);
				if (GetType () != typeof (SelectionDetail)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(FFILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(FFILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", __args);
					return;
				}

				// This constructor uses its own cached ID, separate from the five-argument one,
				// because the signature differs.
				if (id_ctor_FFILcom_github_mikephil_charting_interfaces_datasets_IDataSet_ == IntPtr.Zero)
					id_ctor_FFILcom_github_mikephil_charting_interfaces_datasets_IDataSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(FFILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_FFILcom_github_mikephil_charting_interfaces_datasets_IDataSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_FFILcom_github_mikephil_charting_interfaces_datasets_IDataSet_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_FFILcom_github_mikephil_charting_interfaces_datasets_IDataSet_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.github.mikephil.charting.utils']/class[@name='SelectionDetail']/constructor[@name='SelectionDetail' and count(parameter)=3 and parameter[1][@type='float'] and parameter[2][@type='int'] and parameter[3][@type='com.github.mikephil.charting.interfaces.datasets.IDataSet']]"
		[Register (".ctor", "(FILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", "")]
		public unsafe SelectionDetail (float value, int dataSetIndex, MikePhil.Charting.Interfaces.Datasets.IDataSet @set) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Neither y nor dataIndex is passed here: slot 0 is value, slot 1 is dataSetIndex
				// and slot 2 is the data set.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (value);
				__args [1] = new JValue (dataSetIndex);
				__args [2] = new JValue (@set);
				if (GetType () != typeof (SelectionDetail)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(FILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", __args),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(FILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V", __args);
					return;
				}

				// Each overload stores its ID in a static named after its signature, so the three
				// constructors never share one.
				if (id_ctor_FILcom_github_mikephil_charting_interfaces_datasets_IDataSet_ == IntPtr.Zero)
					id_ctor_FILcom_github_mikephil_charting_interfaces_datasets_IDataSet_ = JNIEnv.GetMethodID (class_ref, "<init>", "(FILcom/github/mikephil/charting/interfaces/datasets/IDataSet;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_FILcom_github_mikephil_charting_interfaces_datasets_IDataSet_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_FILcom_github_mikephil_charting_interfaces_datasets_IDataSet_, __args);
			} finally {
			}
		}

		static IntPtr id_ctor_FILcom_github_mikephil_charting_interfaces_datasets_IDataSet_;
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The class is resolved by name through FindClass, which keeps the reference in
		/// java_class_handle. Every field and constructor lookup above goes through this property.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/github/mikephil/charting/utils/SelectionDetail", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime base class which Java class and which
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SelectionDetail); }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new object; transfer decides who
		/// owns that reference.
		/// </summary>
		protected SelectionDetail (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
