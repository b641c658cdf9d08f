/*
 * Exposes a Java date-picker dialog fragment to .NET and lets .NET subclasses override its Java
 * methods. Each bound Java method has three parts. The managed member caches a JNI method ID, then
 * calls Java virtually on an exact DatePickerDialog, or nonvirtually on ThresholdClass for a
 * subclass. The n_ entry point lets Java reach a .NET override. The Get...Handler method, named in
 * Register, builds the delegate for that entry point. Calendars, arrays and strings are converted
 * between JNI handles and .NET objects around each call. The nested listener types and the DateSet
 * event turn Java's date-set callback into a .NET event.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Lang;
using Java.Util;

// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DatePickerDialog']"
namespace CalraRio.MaterialDateTimePicker.Date
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DatePickerDialog']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog", DoNotGenerateAcw=true)]
	public partial class DatePickerDialog : global::Android.App.DialogFragment, global::Android.Views.View.IOnClickListener, global::CalraRio.MaterialDateTimePicker.Date.IDatePickerController
	{
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/interface[@name='DatePickerDialog.OnDateSetListener']"
		[Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener", "", "CalraRio.MaterialDateTimePicker.Date.DatePickerDialog/IOnDateSetListenerInvoker")]
		public partial interface IOnDateSetListener : IJavaObject, IDisposable
		{

			/// <summary>
			/// Ties OnDateSet to Java onDateSet, which takes the dialog and three ints and returns
			/// void; the handler named here is the invoker method the runtime uses when a .NET
			/// class implements the interface.
			/// </summary>
			[global::Android.Runtime.Register ("onDateSet", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;III)V", "GetOnDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_IIIHandler:CalraRio.MaterialDateTimePicker.Date.DatePickerDialog/IOnDateSetListenerInvoker, MaterialDateTimePicker")]
			void OnDateSet (global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog p0, int p1, int p2, int p3);
		}

		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener", DoNotGenerateAcw=true)]
		internal class IOnDateSetListenerInvoker : global::Java.Lang.Object, IOnDateSetListener
		{
			/// <summary>
			/// Shared by all invokers and used only by Validate to check that an incoming handle
			/// implements the Java listener; calls themselves go through each instance's class_ref.
			/// </summary>
			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener");

			IntPtr class_ref;

			/// <summary>
			/// These two properties report the wrapped object's runtime class and the invoker type,
			/// which the Java.Lang.Object base uses as its dispatch boundary.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnDateSetListenerInvoker); }
			}

			/// <summary>
			/// Wraps a raw handle as the interface, reusing a .NET peer the runtime already has for
			/// it; transfer says whether the caller's reference is taken over.
			/// </summary>
			public static IOnDateSetListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnDateSetListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Checked before the base constructor stores the handle, so a wrong-type handle
				// fails with InvalidCastException whose message names the handle's actual Java
				// class.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.date.DatePickerDialog.OnDateSetListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// The global class reference belongs to this instance alone; deleting and then
				// zeroing it keeps repeated Dispose calls from freeing it twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IOnDateSetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Takes the concrete class of the wrapped listener, not the interface, so
				// onDateSet is resolved on the actual implementation; the local reference is freed
				// right after the global one is made.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Static so one delegate serves every .NET implementation; the receiver handle passed
			/// to n_OnDateSet tells which object to call.
			/// </summary>
			static Delegate cb_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III;
#pragma warning disable 0169
			/// <summary>
			/// Named in the interface's Register attribute; the delegate is created on the first
			/// request and kept for every later one.
			/// </summary>
			static Delegate GetOnDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_IIIHandler ()
			{
				if (cb_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III == null)
					cb_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III);
				return cb_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III;
			}

			static void n_OnDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
			{
				// Java calls this when its code invokes onDateSet on an object implemented in
				// .NET: the receiver and the dialog argument are both mapped to their .NET peers
				// without taking ownership, and the three ints pass through unchanged.
				global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateSetListener __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog.IOnDateSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDateSet (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Per instance rather than static because different wrapped listeners can have
			/// different runtime classes.
			/// </summary>
			IntPtr id_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III;
			public unsafe void OnDateSet (global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog p0, int p1, int p2, int p3)
			{
				// The method ID comes from this instance's class_ref on the first call and is
				// reused afterwards.
				if (id_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III == IntPtr.Zero)
					id_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III = JNIEnv.GetMethodID (class_ref, "onDateSet", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;III)V");
				// Slots follow the signature (L...DatePickerDialog;III)V: the dialog in slot 0,
				// then the three ints in slots 1 to 3 in the order given; a different count or
				// order would hand Java the wrong values.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				JNIEnv.CallVoidMethod  (Handle, id_onDateSet_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_III, __args);
			}

		}

		[global::Android.Runtime.Register ("mono/com/calrario/materialdatetimepicker/date/DatePickerDialog_OnDateSetListenerImplementor")]
		internal sealed partial class IOnDateSetListenerImplementor : global::Java.Lang.Object, IOnDateSetListener
		{

			/// <summary>
			/// Object handed to each handler as sender; the DateSet event passes the dialog that
			/// created this implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Allocates a Java peer of the Java-side implementor class; the local reference from
			/// StartCreateInstance is transferred to this object, so it owns and later releases it.
			/// </summary>
			public IOnDateSetListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calrario/materialdatetimepicker/date/DatePickerDialog_OnDateSetListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java no-argument constructor on the allocated object, completing the
				// two-step creation, and only then records the sender.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast delegate that the DateSet event adds to and removes from; Java's onDateSet
			/// calls reach it through OnDateSet below.
			/// </summary>
			public EventHandler<DateSetEventArgs> Handler;

			public void OnDateSet (global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog p0, int p1, int p2, int p3)
			{
				// Copies Handler to a local first, so a handler removed between the check and the
				// call cannot cause a null invoke; when no handler is attached, the Java callback
				// is ignored.
				var __h = Handler;
				if (__h != null)
					__h (sender, new DateSetEventArgs (p0, p1, p2, p3));
			}

			/// <summary>
			/// Lets the DateSet remove accessor detect that the last handler is gone, so it can
			/// clear the Java listener.
			/// </summary>
			internal static bool __IsEmpty (IOnDateSetListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		public partial class DateSetEventArgs : global::System.EventArgs
		{

			/// <summary>
			/// Captures the four values Java passed to onDateSet, in the same order, for DateSet
			/// handlers.
			/// </summary>
			public DateSetEventArgs (global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog p0, int p1, int p2, int p3)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
			}

			global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog p0;
			/// <summary>
			/// P0 is the dialog object from the callback; P1 to P3 are the three ints exposed
			/// unchanged, each through a read-only property.
			/// </summary>
			public global::CalraRio.MaterialDateTimePicker.Date.DatePickerDialog P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}

			int p2;
			public int P2 {
				get { return p2; }
			}

			int p3;
			public int P3 {
				get { return p3; }
			}
		}

		/// <summary>
		/// Static cache for the Java DatePickerDialog class: FindClass with ref fills
		/// java_class_handle on the first access and returns the stored handle afterwards, so every
		/// member below shares one lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/date/DatePickerDialog", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where the Java class ends and .NET subclasses
		/// begin; each member compares GetType() with ThresholdType to choose its call path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DatePickerDialog); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java DatePickerDialog that already exists, such as one
		/// returned by NewInstance or passed into a callback; transfer decides who owns the given
		/// reference.
		/// </summary>
		protected DatePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached ID of Java's no-argument constructor, needed only when a plain DatePickerDialog
		/// is created.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.date']/class[@name='DatePickerDialog']/constructor[@name='DatePickerDialog' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public DatePickerDialog ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object came first and this .NET peer is being
			// attached to it, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// For a .NET subclass the Java object is created from the subclass's own Java class
			// rather than the base class, so Java calls to overridden methods come back to .NET.
			// Example: new MyDialog() takes this branch; new DatePickerDialog() falls through to
			// the constructor below.
			if (GetType () != typeof (DatePickerDialog)) {
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// Plain DatePickerDialog: finds the Java <init>()V constructor on class_ref, caching
			// its ID on first use.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object StartCreateInstance allocated; SetHandle has
			// already given this peer the local reference with TransferLocalRef.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// One cached delegate per Java method. The static field also keeps the delegate reachable
		/// for as long as the registration that uses it exists.
		/// </summary>
		static Delegate cb_getAccentColor;
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it when it registers a .NET
		/// subclass's methods with Java.
		/// </summary>
		static Delegate GetGetAccentColorHandler ()
		{
			if (cb_getAccentColor == null)
				cb_getAccentColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAccentColor);
			return cb_getAccentColor;
		}

		/// <summary>
		/// Java entry point for getAccentColor on a .NET subclass: it finds the .NET peer of the
		/// Java receiver and reads the virtual AccentColor, so an override's value is what Java
		/// gets.
		/// </summary>
		static int n_GetAccentColor (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AccentColor;
		}

		static Delegate cb_setAccentColor_I;
		static Delegate GetSetAccentColor_IHandler ()
		{
			if (cb_setAccentColor_I == null)
				cb_setAccentColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAccentColor_I);
			return cb_setAccentColor_I;
		}

		/// <summary>
		/// Entry point for setAccentColor(int): the int from Java is assigned through the virtual
		/// setter, so a .NET override sees it.
		/// </summary>
		static void n_SetAccentColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AccentColor = p0;
		}

		/// <summary>
		/// Getter and setter keep separate IDs because getAccentColor and setAccentColor are
		/// distinct Java methods; each starts at zero and is filled on first use.
		/// </summary>
		static IntPtr id_getAccentColor;
		static IntPtr id_setAccentColor_I;
		public virtual unsafe int AccentColor {
			[Register ("getAccentColor", "()I", "GetGetAccentColorHandler")]
			get {
				// An ID taken from the DatePickerDialog class stays valid for subclass instances,
				// because it identifies the base class's method.
				if (id_getAccentColor == IntPtr.Zero)
					id_getAccentColor = JNIEnv.GetMethodID (class_ref, "getAccentColor", "()I");
				// Exact DatePickerDialog: a virtual call, so Java dispatch applies. Subclass: a
				// nonvirtual call on ThresholdClass, which runs the Java DatePickerDialog code;
				// this is what a .NET override reaches through base.AccentColor, and a virtual
				// call there would come back into the override and recurse. This branch looks up
				// its ID on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getAccentColor);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAccentColor", "()I"));
			}
			// Registered as setAccentColor with signature (I)V, a different Java overload from the
			// string SetAccentColor method further down.
			[Register ("setAccentColor", "(I)V", "GetSetAccentColor_IHandler")]
			set {
				if (id_setAccentColor_I == IntPtr.Zero)
					id_setAccentColor_I = JNIEnv.GetMethodID (class_ref, "setAccentColor", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAccentColor_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAccentColor", "(I)V"), __args);
			}
		}

		/// <summary>
		/// EndDate is read-only: only getEndDate is bound, so there is no setter entry point.
		/// </summary>
		static Delegate cb_getEndDate;
		static Delegate GetGetEndDateHandler ()
		{
			if (cb_getEndDate == null)
				cb_getEndDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEndDate);
			return cb_getEndDate;
		}

		/// <summary>
		/// Gives Java a new local reference to the Calendar that the .NET getter returns; Java's
		/// native-call frame frees it when the call returns.
		/// </summary>
		static IntPtr n_GetEndDate (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.EndDate);
		}

		/// <summary>
		/// There is only one ID because there is only one accessor.
		/// </summary>
		static IntPtr id_getEndDate;
		public virtual global::Java.Util.Calendar EndDate {
			[Register ("getEndDate", "()Ljava/util/Calendar;", "GetGetEndDateHandler")]
			get {
				if (id_getEndDate == IntPtr.Zero)
					id_getEndDate = JNIEnv.GetMethodID (class_ref, "getEndDate", "()Ljava/util/Calendar;");
				// CallObjectMethod returns a local reference; TransferLocalRef hands it to the
				// Calendar wrapper, which then owns and releases it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod (Handle, id_getEndDate), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEndDate", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Int property bound to getFirstDayOfWeek and setFirstDayOfWeek; its entry points follow
		/// the same path as AccentColor.
		/// </summary>
		static Delegate cb_getFirstDayOfWeek;
		static Delegate GetGetFirstDayOfWeekHandler ()
		{
			if (cb_getFirstDayOfWeek == null)
				cb_getFirstDayOfWeek = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFirstDayOfWeek);
			return cb_getFirstDayOfWeek;
		}

		static int n_GetFirstDayOfWeek (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FirstDayOfWeek;
		}

		static Delegate cb_setFirstDayOfWeek_I;
		static Delegate GetSetFirstDayOfWeek_IHandler ()
		{
			if (cb_setFirstDayOfWeek_I == null)
				cb_setFirstDayOfWeek_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFirstDayOfWeek_I);
			return cb_setFirstDayOfWeek_I;
		}

		/// <summary>
		/// The int from Java reaches a .NET override of the FirstDayOfWeek setter unchanged.
		/// </summary>
		static void n_SetFirstDayOfWeek_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FirstDayOfWeek = p0;
		}

		static IntPtr id_getFirstDayOfWeek;
		static IntPtr id_setFirstDayOfWeek_I;
		/// <summary>
		/// The value goes to Java unchanged; no range check is done on the .NET side.
		/// </summary>
		public virtual unsafe int FirstDayOfWeek {
			[Register ("getFirstDayOfWeek", "()I", "GetGetFirstDayOfWeekHandler")]
			get {
				if (id_getFirstDayOfWeek == IntPtr.Zero)
					id_getFirstDayOfWeek = JNIEnv.GetMethodID (class_ref, "getFirstDayOfWeek", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getFirstDayOfWeek);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstDayOfWeek", "()I"));
			}
			[Register ("setFirstDayOfWeek", "(I)V", "GetSetFirstDayOfWeek_IHandler")]
			set {
				if (id_setFirstDayOfWeek_I == IntPtr.Zero)
					id_setFirstDayOfWeek_I = JNIEnv.GetMethodID (class_ref, "setFirstDayOfWeek", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// Example: a subclass calling base.FirstDayOfWeek = 2 has a GetType() other than
				// DatePickerDialog, so it takes the nonvirtual branch into the Java
				// implementation.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setFirstDayOfWeek_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFirstDayOfWeek", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Only a getter is bound for IsThemeDark; writing it goes through the separate
		/// SetThemeDark method.
		/// </summary>
		static Delegate cb_isThemeDark;
		static Delegate GetIsThemeDarkHandler ()
		{
			if (cb_isThemeDark == null)
				cb_isThemeDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThemeDark);
			return cb_isThemeDark;
		}

		/// <summary>
		/// The JNI boolean Z comes through the delegate as a .NET bool.
		/// </summary>
		static bool n_IsThemeDark (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsThemeDark;
		}

		static IntPtr id_isThemeDark;
		public virtual bool IsThemeDark {
			[Register ("isThemeDark", "()Z", "GetIsThemeDarkHandler")]
			get {
				if (id_isThemeDark == IntPtr.Zero)
					id_isThemeDark = JNIEnv.GetMethodID (class_ref, "isThemeDark", "()Z");
				// CallBooleanMethod matches isThemeDark's ()Z return type; each JNI call function
				// is specific to the Java return type.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isThemeDark);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isThemeDark", "()Z"));
			}
		}

		/// <summary>
		/// MaxDate is a Calendar property with both accessors: the setter sends the Calendar's
		/// handle, and the getter wraps the returned reference.
		/// </summary>
		static Delegate cb_getMaxDate;
		static Delegate GetGetMaxDateHandler ()
		{
			if (cb_getMaxDate == null)
				cb_getMaxDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMaxDate);
			return cb_getMaxDate;
		}

		/// <summary>
		/// A .NET override's Calendar is returned to Java as a fresh local handle.
		/// </summary>
		static IntPtr n_GetMaxDate (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MaxDate);
		}

		static Delegate cb_setMaxDate_Ljava_util_Calendar_;
		static Delegate GetSetMaxDate_Ljava_util_Calendar_Handler ()
		{
			if (cb_setMaxDate_Ljava_util_Calendar_ == null)
				cb_setMaxDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxDate_Ljava_util_Calendar_);
			return cb_setMaxDate_Ljava_util_Calendar_;
		}

		/// <summary>
		/// native_p0 belongs to Java for the length of the call, so the Calendar wrapper is made
		/// with DoNotTransfer and does not release it.
		/// </summary>
		static void n_SetMaxDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MaxDate = p0;
		}

		/// <summary>
		/// The getter and the setter each cache their own ID.
		/// </summary>
		static IntPtr id_getMaxDate;
		static IntPtr id_setMaxDate_Ljava_util_Calendar_;
		public virtual unsafe global::Java.Util.Calendar MaxDate {
			[Register ("getMaxDate", "()Ljava/util/Calendar;", "GetGetMaxDateHandler")]
			get {
				if (id_getMaxDate == IntPtr.Zero)
					id_getMaxDate = JNIEnv.GetMethodID (class_ref, "getMaxDate", "()Ljava/util/Calendar;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod (Handle, id_getMaxDate), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxDate", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMaxDate", "(Ljava/util/Calendar;)V", "GetSetMaxDate_Ljava_util_Calendar_Handler")]
			set {
				if (id_setMaxDate_Ljava_util_Calendar_ == IntPtr.Zero)
					id_setMaxDate_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "setMaxDate", "(Ljava/util/Calendar;)V");
				JValue* __args = stackalloc JValue [1];
				// The JValue holds the Calendar's JNI handle, so Java receives the very Java
				// object the .NET wrapper stands for.
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMaxDate_Ljava_util_Calendar_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxDate", "(Ljava/util/Calendar;)V"), __args);
			}
		}

		/// <summary>
		/// MaxYear is a read-only int bound to getMaxYear ()I.
		/// </summary>
		static Delegate cb_getMaxYear;
		static Delegate GetGetMaxYearHandler ()
		{
			if (cb_getMaxYear == null)
				cb_getMaxYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxYear);
			return cb_getMaxYear;
		}

		static int n_GetMaxYear (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns whatever the virtual MaxYear produces, so a .NET override decides the value
			// Java sees.
			return __this.MaxYear;
		}

		static IntPtr id_getMaxYear;
		public virtual int MaxYear {
			[Register ("getMaxYear", "()I", "GetGetMaxYearHandler")]
			get {
				if (id_getMaxYear == IntPtr.Zero)
					id_getMaxYear = JNIEnv.GetMethodID (class_ref, "getMaxYear", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getMaxYear);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMaxYear", "()I"));
			}
		}

		/// <summary>
		/// MinDate mirrors MaxDate but has its own delegates and IDs for getMinDate and setMinDate,
		/// since each ID names exactly one Java method.
		/// </summary>
		static Delegate cb_getMinDate;
		static Delegate GetGetMinDateHandler ()
		{
			if (cb_getMinDate == null)
				cb_getMinDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMinDate);
			return cb_getMinDate;
		}

		static IntPtr n_GetMinDate (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.MinDate);
		}

		static Delegate cb_setMinDate_Ljava_util_Calendar_;
		static Delegate GetSetMinDate_Ljava_util_Calendar_Handler ()
		{
			if (cb_setMinDate_Ljava_util_Calendar_ == null)
				cb_setMinDate_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMinDate_Ljava_util_Calendar_);
			return cb_setMinDate_Ljava_util_Calendar_;
		}

		static void n_SetMinDate_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Calendar argument is wrapped without ownership, just as in the MaxDate setter
			// entry point.
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MinDate = p0;
		}

		static IntPtr id_getMinDate;
		static IntPtr id_setMinDate_Ljava_util_Calendar_;
		/// <summary>
		/// Setting MinDate passes one Calendar in one JValue; the Java side receives it with
		/// signature (Ljava/util/Calendar;)V.
		/// </summary>
		public virtual unsafe global::Java.Util.Calendar MinDate {
			[Register ("getMinDate", "()Ljava/util/Calendar;", "GetGetMinDateHandler")]
			get {
				if (id_getMinDate == IntPtr.Zero)
					id_getMinDate = JNIEnv.GetMethodID (class_ref, "getMinDate", "()Ljava/util/Calendar;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod (Handle, id_getMinDate), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinDate", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMinDate", "(Ljava/util/Calendar;)V", "GetSetMinDate_Ljava_util_Calendar_Handler")]
			set {
				if (id_setMinDate_Ljava_util_Calendar_ == IntPtr.Zero)
					id_setMinDate_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "setMinDate", "(Ljava/util/Calendar;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMinDate_Ljava_util_Calendar_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinDate", "(Ljava/util/Calendar;)V"), __args);
			}
		}

		/// <summary>
		/// MinYear is a read-only int bound to getMinYear ()I, following the MaxYear path.
		/// </summary>
		static Delegate cb_getMinYear;
		static Delegate GetGetMinYearHandler ()
		{
			if (cb_getMinYear == null)
				cb_getMinYear = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinYear);
			return cb_getMinYear;
		}

		static int n_GetMinYear (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinYear;
		}

		static IntPtr id_getMinYear;
		public virtual int MinYear {
			[Register ("getMinYear", "()I", "GetGetMinYearHandler")]
			get {
				if (id_getMinYear == IntPtr.Zero)
					id_getMinYear = JNIEnv.GetMethodID (class_ref, "getMinYear", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getMinYear);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMinYear", "()I"));
			}
		}

		/// <summary>
		/// SelectedDay returns MonthAdapter's nested CalendarDay type rather than a Calendar; in
		/// the JNI signature the nested class is written with $.
		/// </summary>
		static Delegate cb_getSelectedDay;
		static Delegate GetGetSelectedDayHandler ()
		{
			if (cb_getSelectedDay == null)
				cb_getSelectedDay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectedDay);
			return cb_getSelectedDay;
		}

		static IntPtr n_GetSelectedDay (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a local handle to the CalendarDay a .NET override returns.
			return JNIEnv.ToLocalJniHandle (__this.SelectedDay);
		}

		static IntPtr id_getSelectedDay;
		public virtual global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay SelectedDay {
			[Register ("getSelectedDay", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;", "GetGetSelectedDayHandler")]
			get {
				if (id_getSelectedDay == IntPtr.Zero)
					id_getSelectedDay = JNIEnv.GetMethodID (class_ref, "getSelectedDay", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;");
				// The CalendarDay returned by Java is wrapped with TransferLocalRef, so the
				// wrapper owns that reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay> (JNIEnv.CallObjectMethod (Handle, id_getSelectedDay), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Date.MonthAdapter.CalendarDay> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSelectedDay", "()Lcom/calrario/materialdatetimepicker/date/MonthAdapter$CalendarDay;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// StartDate is a read-only Calendar, bound and marshalled like EndDate.
		/// </summary>
		static Delegate cb_getStartDate;
		static Delegate GetGetStartDateHandler ()
		{
			if (cb_getStartDate == null)
				cb_getStartDate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetStartDate);
			return cb_getStartDate;
		}

		static IntPtr n_GetStartDate (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java gets a new local reference to the .NET override's StartDate.
			return JNIEnv.ToLocalJniHandle (__this.StartDate);
		}

		static IntPtr id_getStartDate;
		public virtual global::Java.Util.Calendar StartDate {
			[Register ("getStartDate", "()Ljava/util/Calendar;", "GetGetStartDateHandler")]
			get {
				if (id_getStartDate == IntPtr.Zero)
					id_getStartDate = JNIEnv.GetMethodID (class_ref, "getStartDate", "()Ljava/util/Calendar;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallObjectMethod (Handle, id_getStartDate), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartDate", "()Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// AutoDismiss is a void method with one boolean argument, signature (Z)V; a .NET override
		/// is reached through n_AutoDismiss_Z.
		/// </summary>
		static Delegate cb_autoDismiss_Z;
		static Delegate GetAutoDismiss_ZHandler ()
		{
			if (cb_autoDismiss_Z == null)
				cb_autoDismiss_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_AutoDismiss_Z);
			return cb_autoDismiss_Z;
		}

		static void n_AutoDismiss_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's boolean to the virtual AutoDismiss, so the override runs instead of
			// Java's code.
			__this.AutoDismiss (p0);
		}

		static IntPtr id_autoDismiss_Z;
		[Register ("autoDismiss", "(Z)V", "GetAutoDismiss_ZHandler")]
		public virtual unsafe void AutoDismiss (bool p0)
		{
			if (id_autoDismiss_Z == IntPtr.Zero)
				id_autoDismiss_Z = JNIEnv.GetMethodID (class_ref, "autoDismiss", "(Z)V");
			// The bool goes into the JValue as a JNI boolean.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_autoDismiss_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "autoDismiss", "(Z)V"), __args);
		}

		/// <summary>
		/// DismissOnPause has the same shape and path as AutoDismiss, bound to Java dismissOnPause
		/// (Z)V.
		/// </summary>
		static Delegate cb_dismissOnPause_Z;
		static Delegate GetDismissOnPause_ZHandler ()
		{
			if (cb_dismissOnPause_Z == null)
				cb_dismissOnPause_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DismissOnPause_Z);
			return cb_dismissOnPause_Z;
		}

		static void n_DismissOnPause_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DismissOnPause (p0);
		}

		/// <summary>
		/// The ID is kept separate from AutoDismiss's even though the signatures match, because the
		/// Java method names differ.
		/// </summary>
		static IntPtr id_dismissOnPause_Z;
		[Register ("dismissOnPause", "(Z)V", "GetDismissOnPause_ZHandler")]
		public virtual unsafe void DismissOnPause (bool p0)
		{
			if (id_dismissOnPause_Z == IntPtr.Zero)
				id_dismissOnPause_Z = JNIEnv.GetMethodID (class_ref, "dismissOnPause", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_dismissOnPause_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dismissOnPause", "(Z)V"), __args);
		}

		/// <summary>
		/// GetHighlightedDays is bound as a method, not a property, because it returns an array:
		/// signature ()[Ljava/util/Calendar;.
		/// </summary>
		static Delegate cb_getHighlightedDays;
		static Delegate GetGetHighlightedDaysHandler ()
		{
			if (cb_getHighlightedDays == null)
				cb_getHighlightedDays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHighlightedDays);
			return cb_getHighlightedDays;
		}

		static IntPtr n_GetHighlightedDays (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java Calendar array from the .NET array an override returns and
			// hands it to Java as a local reference.
			return JNIEnv.NewArray (__this.GetHighlightedDays ());
		}

		static IntPtr id_getHighlightedDays;
		[Register ("getHighlightedDays", "()[Ljava/util/Calendar;", "GetGetHighlightedDaysHandler")]
		public virtual global::Java.Util.Calendar[] GetHighlightedDays ()
		{
			if (id_getHighlightedDays == IntPtr.Zero)
				id_getHighlightedDays = JNIEnv.GetMethodID (class_ref, "getHighlightedDays", "()[Ljava/util/Calendar;");
			// GetArray turns the returned Java array into a .NET Calendar[]; TransferLocalRef lets
			// it release the array reference it received.
			if (GetType () == ThresholdType)
				return (global::Java.Util.Calendar[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getHighlightedDays), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
			else
				return (global::Java.Util.Calendar[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHighlightedDays", "()[Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
		}

		/// <summary>
		/// GetSelectableDays follows the GetHighlightedDays pattern for getSelectableDays, with its
		/// own delegate and ID.
		/// </summary>
		static Delegate cb_getSelectableDays;
		static Delegate GetGetSelectableDaysHandler ()
		{
			if (cb_getSelectableDays == null)
				cb_getSelectableDays = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectableDays);
			return cb_getSelectableDays;
		}

		static IntPtr n_GetSelectableDays (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The .NET result becomes a new Java array before it is returned to Java.
			return JNIEnv.NewArray (__this.GetSelectableDays ());
		}

		static IntPtr id_getSelectableDays;
		[Register ("getSelectableDays", "()[Ljava/util/Calendar;", "GetGetSelectableDaysHandler")]
		public virtual global::Java.Util.Calendar[] GetSelectableDays ()
		{
			if (id_getSelectableDays == IntPtr.Zero)
				id_getSelectableDays = JNIEnv.GetMethodID (class_ref, "getSelectableDays", "()[Ljava/util/Calendar;");
			if (GetType () == ThresholdType)
				return (global::Java.Util.Calendar[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSelectableDays), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
			else
				return (global::Java.Util.Calendar[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSelectableDays", "()[Ljava/util/Calendar;")), JniHandleOwnership.TransferLocalRef, typeof (global::Java.Util.Calendar));
		}

		/// <summary>
		/// Initialize takes a listener and three ints. If the listener is implemented in .NET, Java
		/// receives the handle of its Java peer.
		/// </summary>
		static Delegate cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III;
		static Delegate GetInitialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_IIIHandler ()
		{
			if (cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III == null)
				cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_Initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III);
			return cb_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III;
		}

		static void n_Initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle from Java is mapped to IOnDateSetListener: a .NET implementation
			// comes back as itself, and a Java-only listener is wrapped in the
			// IOnDateSetListenerInvoker named in the interface's Register attribute.
			IOnDateSetListener p0 = global::Java.Lang.Object.GetObject<IOnDateSetListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0, p1, p2, p3);
		}

		static IntPtr id_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III;
		[Register ("initialize", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)V", "GetInitialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_IIIHandler")]
		public virtual unsafe void Initialize (IOnDateSetListener p0, int p1, int p2, int p3)
		{
			if (id_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III == IntPtr.Zero)
				id_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)V");
			// Slots follow (L...OnDateSetListener;III)V: the listener in slot 0, then the three
			// ints in the order the caller gave them.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_initialize_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initialize", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)V"), __args);
		}

		/// <summary>
		/// This is the isOutOfRange overload with signature (III)Z. It has its own delegate and ID,
		/// separate from the Calendar overload, because Java tells overloads apart by signature,
		/// not by name.
		/// </summary>
		static Delegate cb_isOutOfRange_III;
		static Delegate GetIsOutOfRange_IIIHandler ()
		{
			if (cb_isOutOfRange_III == null)
				cb_isOutOfRange_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, bool>) n_IsOutOfRange_III);
			return cb_isOutOfRange_III;
		}

		static bool n_IsOutOfRange_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The .NET bool result is returned to Java as a JNI boolean.
			return __this.IsOutOfRange (p0, p1, p2);
		}

		static IntPtr id_isOutOfRange_III;
		[Register ("isOutOfRange", "(III)Z", "GetIsOutOfRange_IIIHandler")]
		public virtual unsafe bool IsOutOfRange (int p0, int p1, int p2)
		{
			if (id_isOutOfRange_III == IntPtr.Zero)
				id_isOutOfRange_III = JNIEnv.GetMethodID (class_ref, "isOutOfRange", "(III)Z");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isOutOfRange_III, __args);
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOutOfRange", "(III)Z"), __args);
		}

		/// <summary>
		/// This is the Calendar overload of isOutOfRange, with signature (Ljava/util/Calendar;)Z.
		/// </summary>
		static Delegate cb_isOutOfRange_Ljava_util_Calendar_;
		static Delegate GetIsOutOfRange_Ljava_util_Calendar_Handler ()
		{
			if (cb_isOutOfRange_Ljava_util_Calendar_ == null)
				cb_isOutOfRange_Ljava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsOutOfRange_Ljava_util_Calendar_);
			return cb_isOutOfRange_Ljava_util_Calendar_;
		}

		static bool n_IsOutOfRange_Ljava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Calendar from Java is wrapped without ownership before the .NET overload is
			// chosen by its parameter type.
			global::Java.Util.Calendar p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Calendar> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsOutOfRange (p0);
			return __ret;
		}

		static IntPtr id_isOutOfRange_Ljava_util_Calendar_;
		[Register ("isOutOfRange", "(Ljava/util/Calendar;)Z", "GetIsOutOfRange_Ljava_util_Calendar_Handler")]
		public virtual unsafe bool IsOutOfRange (global::Java.Util.Calendar p0)
		{
			if (id_isOutOfRange_Ljava_util_Calendar_ == IntPtr.Zero)
				id_isOutOfRange_Ljava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "isOutOfRange", "(Ljava/util/Calendar;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);

			// The result is held in __ret so that both call paths share one return.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_isOutOfRange_Ljava_util_Calendar_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOutOfRange", "(Ljava/util/Calendar;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Static IDs like this one belong to a static Java method, so they are looked up with
		/// GetStaticMethodID.
		/// </summary>
		static IntPtr id_newInstance_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III;
		/// <summary>
		/// This is a static factory: it calls CallStaticObjectMethod on class_ref, so there is no
		/// instance and no choice between virtual and nonvirtual calls.
		/// </summary>
		[Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;", "")]
		public static unsafe DatePickerDialog NewInstance (IOnDateSetListener p0, int p1, int p2, int p3)
		{
			if (id_newInstance_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III == IntPtr.Zero)
				id_newInstance_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;III)Lcom/calrario/materialdatetimepicker/date/DatePickerDialog;");
			// The listener and the three ints go in the order of the factory's signature, the same
			// layout as Initialize.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// The returned local reference passes to the DatePickerDialog wrapper through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<DatePickerDialog> (JNIEnv.CallStaticObjectMethod (class_ref, id_newInstance_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_III, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// NotifyOnDateListener takes no arguments and returns void, so no JValue buffer is built;
		/// the call passes only the handle and the method ID.
		/// </summary>
		static Delegate cb_notifyOnDateListener;
		static Delegate GetNotifyOnDateListenerHandler ()
		{
			if (cb_notifyOnDateListener == null)
				cb_notifyOnDateListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyOnDateListener);
			return cb_notifyOnDateListener;
		}

		static void n_NotifyOnDateListener (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets a .NET override of NotifyOnDateListener run when Java calls
			// notifyOnDateListener.
			__this.NotifyOnDateListener ();
		}

		static IntPtr id_notifyOnDateListener;
		[Register ("notifyOnDateListener", "()V", "GetNotifyOnDateListenerHandler")]
		public virtual void NotifyOnDateListener ()
		{
			if (id_notifyOnDateListener == IntPtr.Zero)
				id_notifyOnDateListener = JNIEnv.GetMethodID (class_ref, "notifyOnDateListener", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_notifyOnDateListener);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyOnDateListener", "()V"));
		}

		/// <summary>
		/// These members implement Android's View.IOnClickListener, declared on the class, and bind
		/// it to Java onClick(View).
		/// </summary>
		static Delegate cb_onClick_Landroid_view_View_;
		static Delegate GetOnClick_Landroid_view_View_Handler ()
		{
			if (cb_onClick_Landroid_view_View_ == null)
				cb_onClick_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnClick_Landroid_view_View_);
			return cb_onClick_Landroid_view_View_;
		}

		static void n_OnClick_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The clicked View's handle is wrapped without ownership, because Java keeps it after
			// the callback returns.
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnClick (p0);
		}

		static IntPtr id_onClick_Landroid_view_View_;
		[Register ("onClick", "(Landroid/view/View;)V", "GetOnClick_Landroid_view_View_Handler")]
		public virtual unsafe void OnClick (global::Android.Views.View p0)
		{
			if (id_onClick_Landroid_view_View_ == IntPtr.Zero)
				id_onClick_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "onClick", "(Landroid/view/View;)V");
			JValue* __args = stackalloc JValue [1];
			// The View is passed to Java by its JNI handle in the single slot.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onClick_Landroid_view_View_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onClick", "(Landroid/view/View;)V"), __args);
		}

		/// <summary>
		/// OnDayOfMonthSelected takes three ints, signature (III)V. Its entry point receives them
		/// as plain ints, so nothing is converted in either direction.
		/// </summary>
		static Delegate cb_onDayOfMonthSelected_III;
		static Delegate GetOnDayOfMonthSelected_IIIHandler ()
		{
			if (cb_onDayOfMonthSelected_III == null)
				cb_onDayOfMonthSelected_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_OnDayOfMonthSelected_III);
			return cb_onDayOfMonthSelected_III;
		}

		static void n_OnDayOfMonthSelected_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDayOfMonthSelected (p0, p1, p2);
		}

		static IntPtr id_onDayOfMonthSelected_III;
		[Register ("onDayOfMonthSelected", "(III)V", "GetOnDayOfMonthSelected_IIIHandler")]
		public virtual unsafe void OnDayOfMonthSelected (int p0, int p1, int p2)
		{
			if (id_onDayOfMonthSelected_III == IntPtr.Zero)
				id_onDayOfMonthSelected_III = JNIEnv.GetMethodID (class_ref, "onDayOfMonthSelected", "(III)V");
			// The ints go into slots 0 to 2 in parameter order; for example, a call with (a, b, c)
			// places a first.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDayOfMonthSelected_III, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDayOfMonthSelected", "(III)V"), __args);
		}

		/// <summary>
		/// OnYearSelected takes one int, signature (I)V, and is reached from Java through
		/// n_OnYearSelected_I.
		/// </summary>
		static Delegate cb_onYearSelected_I;
		static Delegate GetOnYearSelected_IHandler ()
		{
			if (cb_onYearSelected_I == null)
				cb_onYearSelected_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_OnYearSelected_I);
			return cb_onYearSelected_I;
		}

		static void n_OnYearSelected_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnYearSelected (p0);
		}

		static IntPtr id_onYearSelected_I;
		[Register ("onYearSelected", "(I)V", "GetOnYearSelected_IHandler")]
		public virtual unsafe void OnYearSelected (int p0)
		{
			if (id_onYearSelected_I == IntPtr.Zero)
				id_onYearSelected_I = JNIEnv.GetMethodID (class_ref, "onYearSelected", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onYearSelected_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onYearSelected", "(I)V"), __args);
		}

		/// <summary>
		/// RegisterOnDateChangedListener passes the listener's Java handle to
		/// registerOnDateChangedListener. A .NET implementation is reached from Java through its
		/// Java peer.
		/// </summary>
		static Delegate cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		static Delegate GetRegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler ()
		{
			if (cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == null)
				cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_);
			return cb_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		}

		static void n_RegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// When the listener arriving from Java exists only in Java, it is wrapped as
			// IOnDateChangedListenerInvoker, as that interface's Register attribute names.
			IOnDateChangedListener p0 = global::Java.Lang.Object.GetObject<IOnDateChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterOnDateChangedListener (p0);
		}

		static IntPtr id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		[Register ("registerOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", "GetRegisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler")]
		public virtual unsafe void RegisterOnDateChangedListener (IOnDateChangedListener p0)
		{
			if (id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
				id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "registerOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener goes into one JValue as its JNI handle.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_registerOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V"), __args);
		}

		/// <summary>
		/// This is the string overload of setAccentColor. It is separate from the AccentColor
		/// property's int setter, and Java picks it by the signature (Ljava/lang/String;)V.
		/// </summary>
		static Delegate cb_setAccentColor_Ljava_lang_String_;
		static Delegate GetSetAccentColor_Ljava_lang_String_Handler ()
		{
			if (cb_setAccentColor_Ljava_lang_String_ == null)
				cb_setAccentColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccentColor_Ljava_lang_String_);
			return cb_setAccentColor_Ljava_lang_String_;
		}

		static void n_SetAccentColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is converted to a .NET string without releasing Java's reference.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAccentColor (p0);
		}

		static IntPtr id_setAccentColor_Ljava_lang_String_;
		[Register ("setAccentColor", "(Ljava/lang/String;)V", "GetSetAccentColor_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAccentColor (string p0)
		{
			if (id_setAccentColor_Ljava_lang_String_ == IntPtr.Zero)
				id_setAccentColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccentColor", "(Ljava/lang/String;)V");
			// NewString creates a Java string as a local reference. The finally block deletes it
			// even if the Java call throws, so repeated calls do not pile up local references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAccentColor_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAccentColor", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// SetCancelText(int) is the int overload of setCancelText, signature (I)V. It is kept
		/// apart from the string overload by its own delegate and ID.
		/// </summary>
		static Delegate cb_setCancelText_I;
		static Delegate GetSetCancelText_IHandler ()
		{
			if (cb_setCancelText_I == null)
				cb_setCancelText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCancelText_I);
			return cb_setCancelText_I;
		}

		static void n_SetCancelText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's int argument is forwarded unchanged to the virtual int overload.
			__this.SetCancelText (p0);
		}

		static IntPtr id_setCancelText_I;
		[Register ("setCancelText", "(I)V", "GetSetCancelText_IHandler")]
		public virtual unsafe void SetCancelText (int p0)
		{
			if (id_setCancelText_I == IntPtr.Zero)
				id_setCancelText_I = JNIEnv.GetMethodID (class_ref, "setCancelText", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCancelText_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelText", "(I)V"), __args);
		}

		/// <summary>
		/// SetCancelText(string) is the string overload of setCancelText, handled like
		/// SetAccentColor(string).
		/// </summary>
		static Delegate cb_setCancelText_Ljava_lang_String_;
		static Delegate GetSetCancelText_Ljava_lang_String_Handler ()
		{
			if (cb_setCancelText_Ljava_lang_String_ == null)
				cb_setCancelText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCancelText_Ljava_lang_String_);
			return cb_setCancelText_Ljava_lang_String_;
		}

		static void n_SetCancelText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelText (p0);
		}

		static IntPtr id_setCancelText_Ljava_lang_String_;
		[Register ("setCancelText", "(Ljava/lang/String;)V", "GetSetCancelText_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCancelText (string p0)
		{
			if (id_setCancelText_Ljava_lang_String_ == IntPtr.Zero)
				id_setCancelText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCancelText", "(Ljava/lang/String;)V");
			// The Java string lives only for this call; it is deleted in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCancelText_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelText", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// SetHighlightedDays sends an array argument. The .NET array is copied into a new Java
		/// array for the call and copied back afterwards.
		/// </summary>
		static Delegate cb_setHighlightedDays_arrayLjava_util_Calendar_;
		static Delegate GetSetHighlightedDays_arrayLjava_util_Calendar_Handler ()
		{
			if (cb_setHighlightedDays_arrayLjava_util_Calendar_ == null)
				cb_setHighlightedDays_arrayLjava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetHighlightedDays_arrayLjava_util_Calendar_);
			return cb_setHighlightedDays_arrayLjava_util_Calendar_;
		}

		static void n_SetHighlightedDays_arrayLjava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's array becomes a .NET Calendar[] for the .NET method. If that method replaces
			// elements, CopyArray writes them back into the Java array, so the Java caller sees
			// the change.
			global::Java.Util.Calendar[] p0 = (global::Java.Util.Calendar[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Util.Calendar));
			__this.SetHighlightedDays (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		static IntPtr id_setHighlightedDays_arrayLjava_util_Calendar_;
		[Register ("setHighlightedDays", "([Ljava/util/Calendar;)V", "GetSetHighlightedDays_arrayLjava_util_Calendar_Handler")]
		public virtual unsafe void SetHighlightedDays (global::Java.Util.Calendar[] p0)
		{
			if (id_setHighlightedDays_arrayLjava_util_Calendar_ == IntPtr.Zero)
				id_setHighlightedDays_arrayLjava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "setHighlightedDays", "([Ljava/util/Calendar;)V");
			// NewArray creates the Java array from p0 before the call and returns a local
			// reference to it.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setHighlightedDays_arrayLjava_util_Calendar_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHighlightedDays", "([Ljava/util/Calendar;)V"), __args);
			} finally {
				// After the call, elements are copied back into p0 so changes Java made to the
				// array appear in the .NET array, and the local array reference is then deleted.
				// Both steps run only when p0 is not null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// SetOkText(int) is the int overload of setOkText, signature (I)V, shaped like
		/// SetCancelText(int).
		/// </summary>
		static Delegate cb_setOkText_I;
		static Delegate GetSetOkText_IHandler ()
		{
			if (cb_setOkText_I == null)
				cb_setOkText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOkText_I);
			return cb_setOkText_I;
		}

		static void n_SetOkText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOkText (p0);
		}

		static IntPtr id_setOkText_I;
		[Register ("setOkText", "(I)V", "GetSetOkText_IHandler")]
		public virtual unsafe void SetOkText (int p0)
		{
			if (id_setOkText_I == IntPtr.Zero)
				id_setOkText_I = JNIEnv.GetMethodID (class_ref, "setOkText", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOkText_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOkText", "(I)V"), __args);
		}

		/// <summary>
		/// SetOkText(string) is the string overload of setOkText.
		/// </summary>
		static Delegate cb_setOkText_Ljava_lang_String_;
		static Delegate GetSetOkText_Ljava_lang_String_Handler ()
		{
			if (cb_setOkText_Ljava_lang_String_ == null)
				cb_setOkText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOkText_Ljava_lang_String_);
			return cb_setOkText_Ljava_lang_String_;
		}

		static void n_SetOkText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOkText (p0);
		}

		static IntPtr id_setOkText_Ljava_lang_String_;
		[Register ("setOkText", "(Ljava/lang/String;)V", "GetSetOkText_Ljava_lang_String_Handler")]
		public virtual unsafe void SetOkText (string p0)
		{
			if (id_setOkText_Ljava_lang_String_ == IntPtr.Zero)
				id_setOkText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOkText", "(Ljava/lang/String;)V");
			// The local Java string is released in the finally block whether or not the Java call
			// succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOkText_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOkText", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// SetOnCancelListener takes Android's DialogInterface.IOnCancelListener. In the signature
		/// the nested Java interface is written with $.
		/// </summary>
		static Delegate cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
		static Delegate GetSetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_Handler ()
		{
			if (cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ == null)
				cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_);
			return cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
		}

		static void n_SetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java listener arriving here is wrapped as the Android interface type without
			// taking ownership.
			global::Android.Content.IDialogInterfaceOnCancelListener p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterfaceOnCancelListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCancelListener (p0);
		}

		static IntPtr id_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
		[Register ("setOnCancelListener", "(Landroid/content/DialogInterface$OnCancelListener;)V", "GetSetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_Handler")]
		public virtual unsafe void SetOnCancelListener (global::Android.Content.IDialogInterfaceOnCancelListener p0)
		{
			if (id_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ == IntPtr.Zero)
				id_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ = JNIEnv.GetMethodID (class_ref, "setOnCancelListener", "(Landroid/content/DialogInterface$OnCancelListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnCancelListener", "(Landroid/content/DialogInterface$OnCancelListener;)V"), __args);
		}

		/// <summary>
		/// SetOnDateSetListener is what the DateSet event calls with its implementor on the first
		/// add and with null once the last handler is removed.
		/// </summary>
		static Delegate cb_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_;
		static Delegate GetSetOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Handler ()
		{
			if (cb_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_ == null)
				cb_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_);
			return cb_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_;
		}

		static void n_SetOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A listener from Java is mapped to IOnDateSetListener; it may be this dialog's own
			// implementor coming back.
			IOnDateSetListener p0 = global::Java.Lang.Object.GetObject<IOnDateSetListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDateSetListener (p0);
		}

		static IntPtr id_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_;
		[Register ("setOnDateSetListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;)V", "GetSetOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_Handler")]
		public virtual unsafe void SetOnDateSetListener (IOnDateSetListener p0)
		{
			if (id_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_ == IntPtr.Zero)
				id_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_ = JNIEnv.GetMethodID (class_ref, "setOnDateSetListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;)V");
			JValue* __args = stackalloc JValue [1];
			// The listener goes to Java as the handle of its Java peer.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnDateSetListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateSetListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnDateSetListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateSetListener;)V"), __args);
		}

		/// <summary>
		/// SetOnDismissListener is bound like SetOnCancelListener, with Android's
		/// DialogInterface.IOnDismissListener.
		/// </summary>
		static Delegate cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
		static Delegate GetSetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_Handler ()
		{
			if (cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ == null)
				cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_);
			return cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
		}

		static void n_SetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.IDialogInterfaceOnDismissListener p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterfaceOnDismissListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDismissListener (p0);
		}

		static IntPtr id_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
		[Register ("setOnDismissListener", "(Landroid/content/DialogInterface$OnDismissListener;)V", "GetSetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_Handler")]
		public virtual unsafe void SetOnDismissListener (global::Android.Content.IDialogInterfaceOnDismissListener p0)
		{
			if (id_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ == IntPtr.Zero)
				id_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ = JNIEnv.GetMethodID (class_ref, "setOnDismissListener", "(Landroid/content/DialogInterface$OnDismissListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnDismissListener", "(Landroid/content/DialogInterface$OnDismissListener;)V"), __args);
		}

		/// <summary>
		/// SetSelectableDays uses the same two-way array copy as SetHighlightedDays, for
		/// setSelectableDays.
		/// </summary>
		static Delegate cb_setSelectableDays_arrayLjava_util_Calendar_;
		static Delegate GetSetSelectableDays_arrayLjava_util_Calendar_Handler ()
		{
			if (cb_setSelectableDays_arrayLjava_util_Calendar_ == null)
				cb_setSelectableDays_arrayLjava_util_Calendar_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectableDays_arrayLjava_util_Calendar_);
			return cb_setSelectableDays_arrayLjava_util_Calendar_;
		}

		static void n_SetSelectableDays_arrayLjava_util_Calendar_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Calendar[] p0 = (global::Java.Util.Calendar[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Util.Calendar));
			// The .NET method may change the array, and those changes are copied back to the Java
			// array afterwards.
			__this.SetSelectableDays (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		static IntPtr id_setSelectableDays_arrayLjava_util_Calendar_;
		[Register ("setSelectableDays", "([Ljava/util/Calendar;)V", "GetSetSelectableDays_arrayLjava_util_Calendar_Handler")]
		public virtual unsafe void SetSelectableDays (global::Java.Util.Calendar[] p0)
		{
			if (id_setSelectableDays_arrayLjava_util_Calendar_ == IntPtr.Zero)
				id_setSelectableDays_arrayLjava_util_Calendar_ = JNIEnv.GetMethodID (class_ref, "setSelectableDays", "([Ljava/util/Calendar;)V");
			// A null p0 skips the copy back and the delete in the finally block below.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSelectableDays_arrayLjava_util_Calendar_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSelectableDays", "([Ljava/util/Calendar;)V"), __args);
			} finally {
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// SetThemeDark is the boolean write-side counterpart of the read-only IsThemeDark
		/// property, bound as a method with signature (Z)V.
		/// </summary>
		static Delegate cb_setThemeDark_Z;
		static Delegate GetSetThemeDark_ZHandler ()
		{
			if (cb_setThemeDark_Z == null)
				cb_setThemeDark_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetThemeDark_Z);
			return cb_setThemeDark_Z;
		}

		static void n_SetThemeDark_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetThemeDark (p0);
		}

		static IntPtr id_setThemeDark_Z;
		[Register ("setThemeDark", "(Z)V", "GetSetThemeDark_ZHandler")]
		public virtual unsafe void SetThemeDark (bool p0)
		{
			if (id_setThemeDark_Z == IntPtr.Zero)
				id_setThemeDark_Z = JNIEnv.GetMethodID (class_ref, "setThemeDark", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setThemeDark_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThemeDark", "(Z)V"), __args);
		}

		/// <summary>
		/// SetTitle takes a string argument, converted and released as in SetOkText(string).
		/// </summary>
		static Delegate cb_setTitle_Ljava_lang_String_;
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTitle (p0);
		}

		static IntPtr id_setTitle_Ljava_lang_String_;
		[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
		public virtual unsafe void SetTitle (string p0)
		{
			if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
				id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTitle", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTitle_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTitle", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// SetYearRange takes two ints in signature order (II)V.
		/// </summary>
		static Delegate cb_setYearRange_II;
		static Delegate GetSetYearRange_IIHandler ()
		{
			if (cb_setYearRange_II == null)
				cb_setYearRange_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetYearRange_II);
			return cb_setYearRange_II;
		}

		static void n_SetYearRange_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetYearRange (p0, p1);
		}

		static IntPtr id_setYearRange_II;
		[Register ("setYearRange", "(II)V", "GetSetYearRange_IIHandler")]
		public virtual unsafe void SetYearRange (int p0, int p1)
		{
			if (id_setYearRange_II == IntPtr.Zero)
				id_setYearRange_II = JNIEnv.GetMethodID (class_ref, "setYearRange", "(II)V");
			// SetYearRange(a, b) puts a in slot 0 and b in slot 1; nothing on the .NET side
			// compares the two values.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setYearRange_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setYearRange", "(II)V"), __args);
		}

		/// <summary>
		/// ShowYearPickerFirst takes a boolean, signature (Z)V.
		/// </summary>
		static Delegate cb_showYearPickerFirst_Z;
		static Delegate GetShowYearPickerFirst_ZHandler ()
		{
			if (cb_showYearPickerFirst_Z == null)
				cb_showYearPickerFirst_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ShowYearPickerFirst_Z);
			return cb_showYearPickerFirst_Z;
		}

		static void n_ShowYearPickerFirst_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowYearPickerFirst (p0);
		}

		static IntPtr id_showYearPickerFirst_Z;
		[Register ("showYearPickerFirst", "(Z)V", "GetShowYearPickerFirst_ZHandler")]
		public virtual unsafe void ShowYearPickerFirst (bool p0)
		{
			if (id_showYearPickerFirst_Z == IntPtr.Zero)
				id_showYearPickerFirst_Z = JNIEnv.GetMethodID (class_ref, "showYearPickerFirst", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showYearPickerFirst_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showYearPickerFirst", "(Z)V"), __args);
		}

		/// <summary>
		/// TryVibrate takes no arguments, so the call carries only the handle and the method ID.
		/// </summary>
		static Delegate cb_tryVibrate;
		static Delegate GetTryVibrateHandler ()
		{
			if (cb_tryVibrate == null)
				cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
			return cb_tryVibrate;
		}

		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TryVibrate ();
		}

		/// <summary>
		/// The ID is separate from Vibrate's because tryVibrate and vibrate are different Java
		/// methods with different signatures.
		/// </summary>
		static IntPtr id_tryVibrate;
		[Register ("tryVibrate", "()V", "GetTryVibrateHandler")]
		public virtual void TryVibrate ()
		{
			if (id_tryVibrate == IntPtr.Zero)
				id_tryVibrate = JNIEnv.GetMethodID (class_ref, "tryVibrate", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_tryVibrate);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tryVibrate", "()V"));
		}

		/// <summary>
		/// UnregisterOnDateChangedListener is the counterpart of RegisterOnDateChangedListener and
		/// takes the same listener type.
		/// </summary>
		static Delegate cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		static Delegate GetUnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler ()
		{
			if (cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == null)
				cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_UnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_);
			return cb_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		}

		static void n_UnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IOnDateChangedListener p0 = global::Java.Lang.Object.GetObject<IOnDateChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterOnDateChangedListener (p0);
		}

		static IntPtr id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_;
		[Register ("unregisterOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V", "GetUnregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_Handler")]
		public virtual unsafe void UnregisterOnDateChangedListener (IOnDateChangedListener p0)
		{
			if (id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ == IntPtr.Zero)
				id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_ = JNIEnv.GetMethodID (class_ref, "unregisterOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V");
			JValue* __args = stackalloc JValue [1];
			// Passing the same .NET listener that was registered sends Java the same peer handle.
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_unregisterOnDateChangedListener_Lcom_calrario_materialdatetimepicker_date_DatePickerDialog_OnDateChangedListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "unregisterOnDateChangedListener", "(Lcom/calrario/materialdatetimepicker/date/DatePickerDialog$OnDateChangedListener;)V"), __args);
		}

		/// <summary>
		/// Vibrate takes one boolean, signature (Z)V; it is a different Java method from the
		/// no-argument TryVibrate.
		/// </summary>
		static Delegate cb_vibrate_Z;
		static Delegate GetVibrate_ZHandler ()
		{
			if (cb_vibrate_Z == null)
				cb_vibrate_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Vibrate_Z);
			return cb_vibrate_Z;
		}

		static void n_Vibrate_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			DatePickerDialog __this = global::Java.Lang.Object.GetObject<DatePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Vibrate (p0);
		}

		static IntPtr id_vibrate_Z;
		[Register ("vibrate", "(Z)V", "GetVibrate_ZHandler")]
		public virtual unsafe void Vibrate (bool p0)
		{
			if (id_vibrate_Z == IntPtr.Zero)
				id_vibrate_Z = JNIEnv.GetMethodID (class_ref, "vibrate", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_vibrate_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "vibrate", "(Z)V"), __args);
		}

		/// <summary>
		/// Weak reference to the single implementor shared by all DateSet handlers of this dialog,
		/// so this field alone does not keep the implementor alive.
		/// </summary>
		global::System.WeakReference weak_implementor_SetOnDateSetListener;

		public event EventHandler<DateSetEventArgs> DateSet {
			// EventHelper reuses the implementor while the weak reference still holds one.
			// Otherwise it creates one with __CreateIOnDateSetListenerImplementor and registers it
			// through SetOnDateSetListener, then adds the handler. Example: two += calls give one
			// implementor whose Handler holds both delegates.
			add {
				global::Java.Interop.EventHelper.AddEventHandler<IOnDateSetListener, IOnDateSetListenerImplementor>(
						ref weak_implementor_SetOnDateSetListener,
						__CreateIOnDateSetListenerImplementor,
						SetOnDateSetListener,
						__h => __h.Handler += value);
			}
			// Takes the handler off the implementor. When __IsEmpty then reports no handlers left,
			// SetOnDateSetListener(null) detaches the listener on the Java side.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<IOnDateSetListener, IOnDateSetListenerImplementor>(
						ref weak_implementor_SetOnDateSetListener,
						IOnDateSetListenerImplementor.__IsEmpty,
						__v => SetOnDateSetListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Passes this dialog as sender, so every DateSet handler receives the dialog itself.
		/// </summary>
		IOnDateSetListenerImplementor __CreateIOnDateSetListenerImplementor ()
		{
			return new IOnDateSetListenerImplementor (this);
		}
	}
}
