/*
 * Exposes a Java time-picker dialog fragment to .NET through JNI. Each property and method looks
 * up its Java method once and caches the method ID in a static field. It then packs the arguments
 * into a stack-allocated JValue array and invokes the method on the Java object behind Handle.
 * Calls in the other direction go through the cb_ field, Get…Handler and n_ method named in each
 * Register attribute, so Java can reach the overrides of a managed subclass. The TimeSet event is
 * built on SetOnTimeSetListener with a weakly held implementor, and the nested types wrap related
 * Java classes the same way.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace CalraRio.MaterialDateTimePicker.Time {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']"
	[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog", DoNotGenerateAcw=true)]
	public class TimePickerDialog : global::Android.App.DialogFragment, global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout.IOnValueSelectedListener, global::CalraRio.MaterialDateTimePicker.Time.ITimePickerController {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/field[@name='AM']"
		[Register ("AM")]
		public const int Am = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/field[@name='HOUR_INDEX']"
		[Register ("HOUR_INDEX")]
		public const int HourIndex = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/field[@name='MINUTE_INDEX']"
		[Register ("MINUTE_INDEX")]
		public const int MinuteIndex = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/field[@name='PM']"
		[Register ("PM")]
		public const int Pm = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/field[@name='SECOND_INDEX']"
		[Register ("SECOND_INDEX")]
		public const int SecondIndex = (int) 2;
		/// <summary>
		/// Class reference shared by all instances; class_ref fills it on first use. The new
		/// modifier hides the base class's field of the same name, so this type resolves its own
		/// Java class rather than the fragment base class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// On first access, FindClass resolves the Java class by its JNI name and stores it in
		/// java_class_handle; later accesses return the stored reference. Every method ID lookup in
		/// this class starts from here, so this must resolve before any wrapper can call Java.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/TimePickerDialog", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method bodies the nonvirtual branch of each wrapper calls when
		/// the managed object is a subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every wrapper compares GetType() against this type. When they are equal, the object is a
		/// plain instance and a normal virtual JNI call is used. When they differ, the object is a
		/// managed subclass whose Java peer may route the call back into the managed override.
		/// Calling virtually then could loop back into the override, so the wrapper calls this
		/// class's Java body nonvirtually instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TimePickerDialog); }
		}

		/// <summary>
		/// Weak reference to the listener implementor behind the TimeSet event. It lets later add
		/// and remove calls reach the same implementor while it is alive, without the dialog
		/// keeping it alive on its own.
		/// </summary>
		WeakReference weak_implementor_SetOnTimeSetListener;

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from a Java call. The
		/// transfer value tells the base class whether to take over the given reference or leave it
		/// with the caller.
		/// </summary>
		protected TimePickerDialog (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up on the first direct
		/// construction and reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/constructor[@name='TimePickerDialog' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TimePickerDialog () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and this managed peer is only
			// being attached to it. Building a second Java object here would leave the peer bound
			// to the wrong instance, so construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be created from the subclass's own
				// Java peer class, found from the managed type. Only that class routes overridden
				// methods back to managed code; the base constructor ID would build a plain base
				// object with no link to the overrides.
				if (GetType () != typeof (TimePickerDialog)) {
					// StartCreateInstance returns a local reference. TransferLocalRef lets
					// SetHandle take it over as the object's lasting handle, so no separate
					// cleanup of the local reference is needed.
					SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
					// The object is allocated first and its Java constructor runs second, once
					// Handle is already set. This order lets any callback during construction find
					// the managed peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Only the first direct construction pays for the method lookup; a zero value
				// means it has not happened yet.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the freshly allocated base-class object, completing
				// the same two-step pattern as the subclass branch.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cached for the runtime. When a Java peer of a managed subclass registers
		/// getAccentColor, the runtime asks for this handler by the name given in the getter's
		/// Register attribute.
		/// </summary>
		static Delegate cb_getAccentColor;
#pragma warning disable 0169
		/// <summary>
		/// Builds the wrapped delegate around n_GetAccentColor on the first request and returns
		/// that same instance afterwards, so each registration shares one delegate.
		/// </summary>
		static Delegate GetGetAccentColorHandler ()
		{
			if (cb_getAccentColor == null)
				cb_getAccentColor = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAccentColor);
			return cb_getAccentColor;
		}

		/// <summary>
		/// Entry point when Java calls getAccentColor on a subclass peer. It maps the receiver
		/// handle to its managed object without taking ownership of the reference, then reads the
		/// virtual property, so a subclass override supplies the int returned to Java.
		/// </summary>
		static int n_GetAccentColor (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AccentColor;
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cached for the setAccentColor(int) registration; it is separate from the string
		/// overload's delegate further down.
		/// </summary>
		static Delegate cb_setAccentColor_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setter's delegate once and returns it on every later request.
		/// </summary>
		static Delegate GetSetAccentColor_IHandler ()
		{
			if (cb_setAccentColor_I == null)
				cb_setAccentColor_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAccentColor_I);
			return cb_setAccentColor_I;
		}

		/// <summary>
		/// Called from Java with the int already unpacked. It finds the managed object for the
		/// receiver and assigns through the virtual property setter, so a subclass override sees
		/// the value.
		/// </summary>
		static void n_SetAccentColor_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AccentColor = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getAccentColor; zero until the getter first runs.
		/// </summary>
		static IntPtr id_getAccentColor;
		/// <summary>
		/// Method ID for setAccentColor(int); zero until the setter first runs.
		/// </summary>
		static IntPtr id_setAccentColor_I;
		/// <summary>
		/// Reads and writes an int colour through Java getAccentColor and setAccentColor. The
		/// string overload SetAccentColor further down is a different Java method with its own ID
		/// and callback.
		/// </summary>
		public virtual unsafe int AccentColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='getAccentColor' and count(parameter)=0]"
			[Register ("getAccentColor", "()I", "GetGetAccentColorHandler")]
			get {
				// A method ID stays valid as long as its class is loaded, so one lookup per
				// process is enough for the virtual branch.
				if (id_getAccentColor == IntPtr.Zero)
					id_getAccentColor = JNIEnv.GetMethodID (class_ref, "getAccentColor", "()I");
				// The nonvirtual branch looks up its method ID again on every call, using
				// ThresholdClass instead of the cached ID.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getAccentColor);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAccentColor", "()I"));
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setAccentColor' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setAccentColor", "(I)V", "GetSetAccentColor_IHandler")]
			set {
				// Same caching rule as the getter, but kept in its own field because the JNI
				// signature differs.
				if (id_setAccentColor_I == IntPtr.Zero)
					id_setAccentColor_I = JNIEnv.GetMethodID (class_ref, "setAccentColor", "(I)V");
				// One JValue slot is needed for the single Java argument. Stack allocation means
				// nothing has to be freed afterwards.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAccentColor_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAccentColor", "(I)V"), __args);
			}
		}

		/// <summary>
		/// Delegate cached for the isAmDisabled callback that a subclass peer registers.
		/// </summary>
		static Delegate cb_isAmDisabled;
#pragma warning disable 0169
		/// <summary>
		/// Creates the handler delegate only when the field is still null, then returns the cached
		/// instance.
		/// </summary>
		static Delegate GetIsAmDisabledHandler ()
		{
			if (cb_isAmDisabled == null)
				cb_isAmDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAmDisabled);
			return cb_isAmDisabled;
		}

		/// <summary>
		/// Java-to-managed path for isAmDisabled: it finds the managed object without owning the
		/// reference and returns its virtual property, so an override can answer.
		/// </summary>
		static bool n_IsAmDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAmDisabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isAmDisabled, filled on first read.
		/// </summary>
		static IntPtr id_isAmDisabled;
		/// <summary>
		/// Read-only: only the Java getter is bound here, so there is no managed setter to forward.
		/// </summary>
		public virtual bool IsAmDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='isAmDisabled' and count(parameter)=0]"
			[Register ("isAmDisabled", "()Z", "GetIsAmDisabledHandler")]
			get {
				// The method is looked up on first use; later reads reuse the ID.
				if (id_isAmDisabled == IntPtr.Zero)
					id_isAmDisabled = JNIEnv.GetMethodID (class_ref, "isAmDisabled", "()Z");
				// A plain instance takes the virtual call; a managed subclass takes the nonvirtual
				// call to this class's Java body.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isAmDisabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAmDisabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cached for the isPmDisabled callback.
		/// </summary>
		static Delegate cb_isPmDisabled;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and then reuses it.
		/// </summary>
		static Delegate GetIsPmDisabledHandler ()
		{
			if (cb_isPmDisabled == null)
				cb_isPmDisabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPmDisabled);
			return cb_isPmDisabled;
		}

		/// <summary>
		/// Runs when Java calls isPmDisabled on a subclass peer and answers with the managed
		/// property.
		/// </summary>
		static bool n_IsPmDisabled (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPmDisabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isPmDisabled, filled on first read.
		/// </summary>
		static IntPtr id_isPmDisabled;
		/// <summary>
		/// Read-only, like IsAmDisabled; the value comes from Java on each read and is not stored
		/// on the managed side.
		/// </summary>
		public virtual bool IsPmDisabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='isPmDisabled' and count(parameter)=0]"
			[Register ("isPmDisabled", "()Z", "GetIsPmDisabledHandler")]
			get {
				// The lookup happens once per process.
				if (id_isPmDisabled == IntPtr.Zero)
					id_isPmDisabled = JNIEnv.GetMethodID (class_ref, "isPmDisabled", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isPmDisabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPmDisabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cached for the isThemeDark callback.
		/// </summary>
		static Delegate cb_isThemeDark;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and returns the shared delegate.
		/// </summary>
		static Delegate GetIsThemeDarkHandler ()
		{
			if (cb_isThemeDark == null)
				cb_isThemeDark = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsThemeDark);
			return cb_isThemeDark;
		}

		/// <summary>
		/// Routes a Java isThemeDark call on a subclass peer to the managed property.
		/// </summary>
		static bool n_IsThemeDark (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsThemeDark;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isThemeDark.
		/// </summary>
		static IntPtr id_isThemeDark;
		/// <summary>
		/// Read-only here; the value is written through the separate SetThemeDark method further
		/// down, which goes to Java setThemeDark.
		/// </summary>
		public virtual bool IsThemeDark {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='isThemeDark' and count(parameter)=0]"
			[Register ("isThemeDark", "()Z", "GetIsThemeDarkHandler")]
			get {
				// The ID is looked up on first use.
				if (id_isThemeDark == IntPtr.Zero)
					id_isThemeDark = JNIEnv.GetMethodID (class_ref, "isThemeDark", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isThemeDark);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isThemeDark", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cached for the getTitle callback.
		/// </summary>
		static Delegate cb_getTitle;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getTitle handler on demand and returns the cached delegate afterwards.
		/// </summary>
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle == null)
				cb_getTitle = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTitle);
			return cb_getTitle;
		}

		/// <summary>
		/// Answers a Java getTitle call on a subclass peer. It reads the managed Title and returns
		/// a new Java string as a local reference, which becomes the method's return value on the
		/// Java side.
		/// </summary>
		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cached for the setTitle(String) callback.
		/// </summary>
		static Delegate cb_setTitle_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setTitle handler delegate once.
		/// </summary>
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_Ljava_lang_String_ == null)
				cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the Java string as a raw handle from a setTitle call on a subclass peer.
		/// </summary>
		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java still owns the incoming string reference, so it is read with DoNotTransfer and
			// not released here.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Title = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getTitle.
		/// </summary>
		static IntPtr id_getTitle;
		/// <summary>
		/// Method ID for setTitle(String).
		/// </summary>
		static IntPtr id_setTitle_Ljava_lang_String_;
		/// <summary>
		/// Copies a string across the boundary in both directions. Each read builds a new managed
		/// string from the Java value; each write builds a new Java string.
		/// </summary>
		public virtual unsafe string Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
				// The lookup is cached after the first read.
				if (id_getTitle == IntPtr.Zero)
					id_getTitle = JNIEnv.GetMethodID (class_ref, "getTitle", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference to the Java string. GetString with
				// TransferLocalRef converts it to a managed string and releases that reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTitle), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTitle", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				// The lookup is cached after the first write.
				if (id_setTitle_Ljava_lang_String_ == IntPtr.Zero)
					id_setTitle_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTitle", "(Ljava/lang/String;)V");
				// NewString creates a local reference that must be released. The finally block
				// frees it even if the Java call throws, so repeated writes do not pile up local
				// references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTitle_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTitle", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Runs on success and on failure alike; it releases only the temporary string,
					// not anything the Java setter may have kept.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cached for the advancePicker(int) callback.
		/// </summary>
		static Delegate cb_advancePicker_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the advancePicker handler once and returns the cached delegate.
		/// </summary>
		static Delegate GetAdvancePicker_IHandler ()
		{
			if (cb_advancePicker_I == null)
				cb_advancePicker_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_AdvancePicker_I);
			return cb_advancePicker_I;
		}

		/// <summary>
		/// Java-to-managed path for advancePicker: the int arrives unpacked and is passed to the
		/// virtual method, so a subclass override runs.
		/// </summary>
		static void n_AdvancePicker_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AdvancePicker (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for advancePicker(int).
		/// </summary>
		static IntPtr id_advancePicker_I;
		/// <summary>
		/// Forwards the int unchanged to Java advancePicker; this wrapper does no range checking.
		/// </summary>
		[Register ("advancePicker", "(I)V", "GetAdvancePicker_IHandler")]
		public virtual unsafe void AdvancePicker (int p0)
		{
			// The lookup is cached after the first call.
			if (id_advancePicker_I == IntPtr.Zero)
				id_advancePicker_I = JNIEnv.GetMethodID (class_ref, "advancePicker", "(I)V");
			// A single-slot argument array holds the int.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// A plain instance dispatches virtually; a subclass calls this class's Java body so
			// that it does not loop back into its own override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_advancePicker_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "advancePicker", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate cached for the dismissOnPause(boolean) callback.
		/// </summary>
		static Delegate cb_dismissOnPause_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the dismissOnPause handler lazily.
		/// </summary>
		static Delegate GetDismissOnPause_ZHandler ()
		{
			if (cb_dismissOnPause_Z == null)
				cb_dismissOnPause_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_DismissOnPause_Z);
			return cb_dismissOnPause_Z;
		}

		/// <summary>
		/// Routes Java dismissOnPause calls on a subclass peer to the virtual managed method with
		/// the bool already unpacked.
		/// </summary>
		static void n_DismissOnPause_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DismissOnPause (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for dismissOnPause(boolean).
		/// </summary>
		static IntPtr id_dismissOnPause_Z;
		/// <summary>
		/// Passes the bool straight to Java dismissOnPause; any effect on the dialog's lifecycle is
		/// decided on the Java side.
		/// </summary>
		[Register ("dismissOnPause", "(Z)V", "GetDismissOnPause_ZHandler")]
		public virtual unsafe void DismissOnPause (bool p0)
		{
			// The lookup is cached after the first call.
			if (id_dismissOnPause_Z == IntPtr.Zero)
				id_dismissOnPause_Z = JNIEnv.GetMethodID (class_ref, "dismissOnPause", "(Z)V");
			// A JValue built from the bool carries it as a Java boolean.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_dismissOnPause_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "dismissOnPause", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate cached for the enablePicker callback.
		/// </summary>
		static Delegate cb_enablePicker;
#pragma warning disable 0169
		/// <summary>
		/// Creates the enablePicker handler once.
		/// </summary>
		static Delegate GetEnablePickerHandler ()
		{
			if (cb_enablePicker == null)
				cb_enablePicker = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_EnablePicker);
			return cb_enablePicker;
		}

		/// <summary>
		/// Java-to-managed path for enablePicker on a subclass peer.
		/// </summary>
		static void n_EnablePicker (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnablePicker ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for enablePicker.
		/// </summary>
		static IntPtr id_enablePicker;
		/// <summary>
		/// Takes no arguments, so no JValue array is built and the method needs no unsafe context.
		/// </summary>
		[Register ("enablePicker", "()V", "GetEnablePickerHandler")]
		public virtual void EnablePicker ()
		{
			// The lookup is cached after the first call.
			if (id_enablePicker == IntPtr.Zero)
				id_enablePicker = JNIEnv.GetMethodID (class_ref, "enablePicker", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_enablePicker);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enablePicker", "()V"));
		}

		/// <summary>
		/// Delegate cached for the enableSeconds(boolean) callback.
		/// </summary>
		static Delegate cb_enableSeconds_Z;
#pragma warning disable 0169
		/// <summary>
		/// Builds the enableSeconds handler on first request.
		/// </summary>
		static Delegate GetEnableSeconds_ZHandler ()
		{
			if (cb_enableSeconds_Z == null)
				cb_enableSeconds_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_EnableSeconds_Z);
			return cb_enableSeconds_Z;
		}

		/// <summary>
		/// Routes a Java enableSeconds call on a subclass peer to the managed override.
		/// </summary>
		static void n_EnableSeconds_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.EnableSeconds (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for enableSeconds(boolean).
		/// </summary>
		static IntPtr id_enableSeconds_Z;
		/// <summary>
		/// Forwards the bool to Java enableSeconds.
		/// </summary>
		[Register ("enableSeconds", "(Z)V", "GetEnableSeconds_ZHandler")]
		public virtual unsafe void EnableSeconds (bool p0)
		{
			// The lookup is cached after the first call.
			if (id_enableSeconds_Z == IntPtr.Zero)
				id_enableSeconds_Z = JNIEnv.GetMethodID (class_ref, "enableSeconds", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_enableSeconds_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "enableSeconds", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate cached for the five-argument initialize callback.
		/// </summary>
		static Delegate cb_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ;
#pragma warning disable 0169
		/// <summary>
		/// Creates the initialize handler once; its delegate type lists the listener handle, three
		/// ints and a bool in the Java order.
		/// </summary>
		static Delegate GetInitialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZHandler ()
		{
			if (cb_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ == null)
				cb_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, bool>) n_Initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ);
			return cb_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ;
		}

		/// <summary>
		/// When Java calls initialize on a subclass peer, the listener handle is turned into a
		/// managed IOnTimeSetListener before the virtual Initialize is called.
		/// </summary>
		static void n_Initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, bool p4)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject returns the existing managed peer for the listener, or a new invoker
			// wrapper when the listener is implemented in Java, so the override always gets
			// something that satisfies the interface.
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0, p1, p2, p3, p4);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for initialize with the listener, three ints and a boolean.
		/// </summary>
		static IntPtr id_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ;
		/// <summary>
		/// Passes the listener and the four values to Java initialize in the order given. This
		/// wrapper does not interpret or check the values.
		/// </summary>
		[Register ("initialize", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)V", "GetInitialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZHandler")]
		public virtual unsafe void Initialize (global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener p0, int p1, int p2, int p3, bool p4)
		{
			// The lookup is cached after the first call.
			if (id_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ == IntPtr.Zero)
				id_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)V");
			// Five slots, matching the Java signature. The listener goes in as its Java handle and
			// the numbers and flag by value, in the same order as the parameters.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_initialize_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initialize", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)V"), __args);
		}

		/// <summary>
		/// Delegate cached for the is24HourMode callback.
		/// </summary>
		static Delegate cb_is24HourMode;
#pragma warning disable 0169
		/// <summary>
		/// Creates the is24HourMode handler lazily.
		/// </summary>
		static Delegate GetIs24HourModeHandler ()
		{
			if (cb_is24HourMode == null)
				cb_is24HourMode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Is24HourMode);
			return cb_is24HourMode;
		}

		/// <summary>
		/// Java-to-managed path for is24HourMode; it returns the virtual method's result so an
		/// override decides.
		/// </summary>
		static bool n_Is24HourMode (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Is24HourMode ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for is24HourMode.
		/// </summary>
		static IntPtr id_is24HourMode;
		/// <summary>
		/// Exposed as a method, not a property, but it reads a Java boolean the same way as the Is…
		/// properties above.
		/// </summary>
		[Register ("is24HourMode", "()Z", "GetIs24HourModeHandler")]
		public virtual bool Is24HourMode ()
		{
			// The lookup is cached after the first call.
			if (id_is24HourMode == IntPtr.Zero)
				id_is24HourMode = JNIEnv.GetMethodID (class_ref, "is24HourMode", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (Handle, id_is24HourMode);
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "is24HourMode", "()Z"));
		}

		/// <summary>
		/// Delegate for isOutOfRange(Timepoint). The two-argument overload below has its own
		/// delegate, handler and method ID because the JNI signatures differ.
		/// </summary>
		static Delegate cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the one-argument isOutOfRange handler once.
		/// </summary>
		static Delegate GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Maps both the receiver and the Timepoint handle to managed objects without owning them,
		/// then calls the virtual one-argument overload.
		/// </summary>
		static bool n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutOfRange (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isOutOfRange(Timepoint).
		/// </summary>
		static IntPtr id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		/// <summary>
		/// Asks the Java dialog whether the Timepoint lies outside its allowed times; the check
		/// itself runs entirely in Java.
		/// </summary>
		[Register ("isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)Z", "GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe bool IsOutOfRange (global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0)
		{
			// The lookup is cached after the first call.
			if (id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == IntPtr.Zero)
				id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNIEnv.GetMethodID (class_ref, "isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)Z");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The result is held in a local so that both dispatch branches share one return.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Delegate for the isOutOfRange(Timepoint, int) overload.
		/// </summary>
		static Delegate cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates this overload's handler once.
		/// </summary>
		static Delegate GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_IHandler ()
		{
			if (cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I == null)
				cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, bool>) n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I);
			return cb_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I;
		}

		/// <summary>
		/// The int arrives unpacked; only the Timepoint needs mapping to a managed object.
		/// </summary>
		static bool n_IsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsOutOfRange (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for isOutOfRange(Timepoint, int).
		/// </summary>
		static IntPtr id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I;
		/// <summary>
		/// Same check as the one-argument overload but with an extra int passed through to Java
		/// unchanged.
		/// </summary>
		[Register ("isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;I)Z", "GetIsOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_IHandler")]
		public virtual unsafe bool IsOutOfRange (global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0, int p1)
		{
			// The lookup is cached after the first call.
			if (id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I == IntPtr.Zero)
				id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I = JNIEnv.GetMethodID (class_ref, "isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;I)Z");
			// Two slots, in signature order: the Timepoint handle, then the int.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (Handle, id_isOutOfRange_Lcom_calrario_materialdatetimepicker_time_Timepoint_I, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOutOfRange", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;I)Z"), __args);
			return __ret;
		}

		/// <summary>
		/// Method ID for the static four-argument newInstance factory.
		/// </summary>
		static IntPtr id_newInstance_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIZ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog']/method[@name='newInstance' and count(parameter)=4 and parameter[1][@type='com.calrario.materialdatetimepicker.time.TimePickerDialog.OnTimeSetListener'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean']]"
		[Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIZ)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;", "")]
		public static unsafe global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog NewInstance (global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener p0, int p1, int p2, bool p3)
		{
			// Static methods are looked up with GetStaticMethodID and called on the class, so
			// there is no subclass check. The Register attribute names no handler, so Java can
			// never call back into a managed override of this factory.
			if (id_newInstance_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIZ == IntPtr.Zero)
				id_newInstance_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIZ = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIZ)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;");
			// Four slots, in signature order: listener handle, two ints and a boolean.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			// The factory returns a local reference. GetObject with TransferLocalRef wraps it as a
			// managed TimePickerDialog, or returns an existing peer, and takes over that
			// reference.
			return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newInstance_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIZ, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID for the static five-argument newInstance factory, which takes one more int
		/// than the four-argument overload.
		/// </summary>
		static IntPtr id_newInstance_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ;
		[Register ("newInstance", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;", "")]
		public static unsafe global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog NewInstance (global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener p0, int p1, int p2, int p3, bool p4)
		{
			// The lookup is cached after the first call; each overload keeps its own ID.
			if (id_newInstance_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ == IntPtr.Zero)
				id_newInstance_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;IIIZ)Lcom/calrario/materialdatetimepicker/time/TimePickerDialog;");
			// Five slots, in signature order: listener handle, three ints and a boolean.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			// As in the other overload, the returned reference is wrapped and taken over by
			// GetObject.
			return global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newInstance_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_IIIZ, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cached for the notifyOnDateListener callback.
		/// </summary>
		static Delegate cb_notifyOnDateListener;
#pragma warning disable 0169
		/// <summary>
		/// Creates the notifyOnDateListener handler lazily.
		/// </summary>
		static Delegate GetNotifyOnDateListenerHandler ()
		{
			if (cb_notifyOnDateListener == null)
				cb_notifyOnDateListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_NotifyOnDateListener);
			return cb_notifyOnDateListener;
		}

		/// <summary>
		/// Java-to-managed path for notifyOnDateListener on a subclass peer.
		/// </summary>
		static void n_NotifyOnDateListener (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NotifyOnDateListener ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for notifyOnDateListener.
		/// </summary>
		static IntPtr id_notifyOnDateListener;
		/// <summary>
		/// Calls Java notifyOnDateListener with no arguments; whichever listener it notifies is
		/// held on the Java side.
		/// </summary>
		[Register ("notifyOnDateListener", "()V", "GetNotifyOnDateListenerHandler")]
		public virtual void NotifyOnDateListener ()
		{
			// The lookup is cached after the first call.
			if (id_notifyOnDateListener == IntPtr.Zero)
				id_notifyOnDateListener = JNIEnv.GetMethodID (class_ref, "notifyOnDateListener", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_notifyOnDateListener);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "notifyOnDateListener", "()V"));
		}

		/// <summary>
		/// Delegate for onValueSelected. The method implements the RadialPickerLayout
		/// value-selected listener interface declared on this class.
		/// </summary>
		static Delegate cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the onValueSelected handler once.
		/// </summary>
		static Delegate GetOnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Runs when Java reports a selected Timepoint to a subclass peer; the Timepoint is mapped
		/// to a managed object before the override is called.
		/// </summary>
		static void n_OnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnValueSelected (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onValueSelected(Timepoint).
		/// </summary>
		static IntPtr id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		/// <summary>
		/// Lets managed code pass a Timepoint to the dialog's Java onValueSelected handler as if
		/// the picker layout had reported it.
		/// </summary>
		[Register ("onValueSelected", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetOnValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void OnValueSelected (global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0)
		{
			// The lookup is cached after the first call.
			if (id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == IntPtr.Zero)
				id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNIEnv.GetMethodID (class_ref, "onValueSelected", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onValueSelected_Lcom_calrario_materialdatetimepicker_time_Timepoint_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onValueSelected", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V"), __args);
		}

		/// <summary>
		/// Delegate for roundToNearest, which takes a Timepoint and a Timepoint.TYPE and returns a
		/// Timepoint.
		/// </summary>
		static Delegate cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the roundToNearest handler once.
		/// </summary>
		static Delegate GetRoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler ()
		{
			if (cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == null)
				cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_RoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_);
			return cb_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
		}

		/// <summary>
		/// Maps both argument handles to managed objects and calls the virtual RoundToNearest.
		/// </summary>
		static IntPtr n_RoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint.TYPE p1 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint.TYPE> (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle creates a local reference to the managed result's Java object; that
			// reference is what the Java caller receives.
			return JNIEnv.ToLocalJniHandle (__this.RoundToNearest (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for roundToNearest.
		/// </summary>
		static IntPtr id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_;
		/// <summary>
		/// Returns the Timepoint that Java computes from the given point and TYPE; all of the
		/// rounding happens in Java.
		/// </summary>
		[Register ("roundToNearest", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;", "GetRoundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_Handler")]
		public virtual unsafe global::CalraRio.MaterialDateTimePicker.Time.Timepoint RoundToNearest (global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0, global::CalraRio.MaterialDateTimePicker.Time.Timepoint.TYPE p1)
		{
			// The lookup is cached after the first call.
			if (id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ == IntPtr.Zero)
				id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_ = JNIEnv.GetMethodID (class_ref, "roundToNearest", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;");
			// Two slots: the Timepoint handle, then the TYPE handle.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// Either branch wraps the returned local reference with TransferLocalRef, so the
			// wrapper takes it over.
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint __ret;
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (JNIEnv.CallObjectMethod  (Handle, id_roundToNearest_Lcom_calrario_materialdatetimepicker_time_Timepoint_Lcom_calrario_materialdatetimepicker_time_Timepoint_TYPE_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "roundToNearest", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;Lcom/calrario/materialdatetimepicker/time/Timepoint$TYPE;)Lcom/calrario/materialdatetimepicker/time/Timepoint;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate for the string overload of setAccentColor. It is separate from the int setter
		/// behind the AccentColor property.
		/// </summary>
		static Delegate cb_setAccentColor_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the string setAccentColor handler once.
		/// </summary>
		static Delegate GetSetAccentColor_Ljava_lang_String_Handler ()
		{
			if (cb_setAccentColor_Ljava_lang_String_ == null)
				cb_setAccentColor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccentColor_Ljava_lang_String_);
			return cb_setAccentColor_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string stays owned by the caller, so it is read without transfer before the
		/// override is called.
		/// </summary>
		static void n_SetAccentColor_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAccentColor (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setAccentColor(String).
		/// </summary>
		static IntPtr id_setAccentColor_Ljava_lang_String_;
		/// <summary>
		/// Sends the colour as a string to Java setAccentColor. How the string is parsed is decided
		/// in Java, not here.
		/// </summary>
		[Register ("setAccentColor", "(Ljava/lang/String;)V", "GetSetAccentColor_Ljava_lang_String_Handler")]
		public virtual unsafe void SetAccentColor (string p0)
		{
			// The lookup is cached after the first call.
			if (id_setAccentColor_Ljava_lang_String_ == IntPtr.Zero)
				id_setAccentColor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccentColor", "(Ljava/lang/String;)V");
			// The temporary Java string is released in the finally block, whether or not the call
			// succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setAccentColor_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAccentColor", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for the int overload of setCancelText.
		/// </summary>
		static Delegate cb_setCancelText_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the int setCancelText handler once.
		/// </summary>
		static Delegate GetSetCancelText_IHandler ()
		{
			if (cb_setCancelText_I == null)
				cb_setCancelText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCancelText_I);
			return cb_setCancelText_I;
		}

		/// <summary>
		/// Java-to-managed path for setCancelText(int).
		/// </summary>
		static void n_SetCancelText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelText (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setCancelText(int).
		/// </summary>
		static IntPtr id_setCancelText_I;
		/// <summary>
		/// Forwards the int to Java setCancelText; the string overload below reaches a different
		/// Java method.
		/// </summary>
		[Register ("setCancelText", "(I)V", "GetSetCancelText_IHandler")]
		public virtual unsafe void SetCancelText (int p0)
		{
			// The lookup is cached after the first call.
			if (id_setCancelText_I == IntPtr.Zero)
				id_setCancelText_I = JNIEnv.GetMethodID (class_ref, "setCancelText", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCancelText_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelText", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for the string overload of setCancelText.
		/// </summary>
		static Delegate cb_setCancelText_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the string setCancelText handler once.
		/// </summary>
		static Delegate GetSetCancelText_Ljava_lang_String_Handler ()
		{
			if (cb_setCancelText_Ljava_lang_String_ == null)
				cb_setCancelText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCancelText_Ljava_lang_String_);
			return cb_setCancelText_Ljava_lang_String_;
		}

		/// <summary>
		/// The incoming Java string is read without transfer, because the caller still owns it.
		/// </summary>
		static void n_SetCancelText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCancelText (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setCancelText(String).
		/// </summary>
		static IntPtr id_setCancelText_Ljava_lang_String_;
		/// <summary>
		/// Copies the managed string into a new Java string for the call.
		/// </summary>
		[Register ("setCancelText", "(Ljava/lang/String;)V", "GetSetCancelText_Ljava_lang_String_Handler")]
		public virtual unsafe void SetCancelText (string p0)
		{
			// The lookup is cached after the first call.
			if (id_setCancelText_Ljava_lang_String_ == IntPtr.Zero)
				id_setCancelText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCancelText", "(Ljava/lang/String;)V");
			// The local string reference is freed in finally, so a failed call does not leave it
			// behind.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setCancelText_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCancelText", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for setMaxTime(Timepoint). The three-int overload has its own set of fields.
		/// </summary>
		static Delegate cb_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Timepoint setMaxTime handler once.
		/// </summary>
		static Delegate GetSetMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Maps the Timepoint handle to its managed peer before calling the override.
		/// </summary>
		static void n_SetMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxTime (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setMaxTime(Timepoint).
		/// </summary>
		static IntPtr id_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		/// <summary>
		/// Hands the Timepoint to Java setMaxTime; Java decides how the limit is stored and
		/// checked.
		/// </summary>
		[Register ("setMaxTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void SetMaxTime (global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0)
		{
			// The lookup is cached after the first call.
			if (id_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == IntPtr.Zero)
				id_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNIEnv.GetMethodID (class_ref, "setMaxTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V"), __args);
		}

		/// <summary>
		/// Delegate for the setMaxTime(int, int, int) overload.
		/// </summary>
		static Delegate cb_setMaxTime_III;
#pragma warning disable 0169
		/// <summary>
		/// Creates the three-int setMaxTime handler once.
		/// </summary>
		static Delegate GetSetMaxTime_IIIHandler ()
		{
			if (cb_setMaxTime_III == null)
				cb_setMaxTime_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetMaxTime_III);
			return cb_setMaxTime_III;
		}

		/// <summary>
		/// All three ints arrive unpacked from Java and go straight to the override.
		/// </summary>
		static void n_SetMaxTime_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMaxTime (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setMaxTime(int, int, int).
		/// </summary>
		static IntPtr id_setMaxTime_III;
		/// <summary>
		/// Passes three ints to Java setMaxTime without checking or interpreting them.
		/// </summary>
		[Register ("setMaxTime", "(III)V", "GetSetMaxTime_IIIHandler")]
		public virtual unsafe void SetMaxTime (int p0, int p1, int p2)
		{
			// The lookup is cached after the first call.
			if (id_setMaxTime_III == IntPtr.Zero)
				id_setMaxTime_III = JNIEnv.GetMethodID (class_ref, "setMaxTime", "(III)V");
			// Three slots, in parameter order.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMaxTime_III, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxTime", "(III)V"), __args);
		}

		/// <summary>
		/// Delegate for setMinTime(Timepoint), the lower-bound counterpart of setMaxTime.
		/// </summary>
		static Delegate cb_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the Timepoint setMinTime handler once.
		/// </summary>
		static Delegate GetSetMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Maps the Timepoint handle to its managed peer, then calls the override.
		/// </summary>
		static void n_SetMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.Timepoint> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMinTime (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setMinTime(Timepoint).
		/// </summary>
		static IntPtr id_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_;
		/// <summary>
		/// Hands the Timepoint to Java setMinTime.
		/// </summary>
		[Register ("setMinTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void SetMinTime (global::CalraRio.MaterialDateTimePicker.Time.Timepoint p0)
		{
			// The lookup is cached after the first call.
			if (id_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ == IntPtr.Zero)
				id_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_ = JNIEnv.GetMethodID (class_ref, "setMinTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMinTime_Lcom_calrario_materialdatetimepicker_time_Timepoint_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinTime", "(Lcom/calrario/materialdatetimepicker/time/Timepoint;)V"), __args);
		}

		/// <summary>
		/// Delegate for the setMinTime(int, int, int) overload.
		/// </summary>
		static Delegate cb_setMinTime_III;
#pragma warning disable 0169
		/// <summary>
		/// Creates the three-int setMinTime handler once.
		/// </summary>
		static Delegate GetSetMinTime_IIIHandler ()
		{
			if (cb_setMinTime_III == null)
				cb_setMinTime_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetMinTime_III);
			return cb_setMinTime_III;
		}

		/// <summary>
		/// Passes Java's three ints to the managed override.
		/// </summary>
		static void n_SetMinTime_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetMinTime (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setMinTime(int, int, int).
		/// </summary>
		static IntPtr id_setMinTime_III;
		/// <summary>
		/// Forwards three ints to Java setMinTime in parameter order.
		/// </summary>
		[Register ("setMinTime", "(III)V", "GetSetMinTime_IIIHandler")]
		public virtual unsafe void SetMinTime (int p0, int p1, int p2)
		{
			// The lookup is cached after the first call.
			if (id_setMinTime_III == IntPtr.Zero)
				id_setMinTime_III = JNIEnv.GetMethodID (class_ref, "setMinTime", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setMinTime_III, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMinTime", "(III)V"), __args);
		}

		/// <summary>
		/// Delegate for the int overload of setOkText.
		/// </summary>
		static Delegate cb_setOkText_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the int setOkText handler once.
		/// </summary>
		static Delegate GetSetOkText_IHandler ()
		{
			if (cb_setOkText_I == null)
				cb_setOkText_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOkText_I);
			return cb_setOkText_I;
		}

		/// <summary>
		/// Java-to-managed path for setOkText(int).
		/// </summary>
		static void n_SetOkText_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOkText (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setOkText(int).
		/// </summary>
		static IntPtr id_setOkText_I;
		/// <summary>
		/// Forwards the int to Java setOkText.
		/// </summary>
		[Register ("setOkText", "(I)V", "GetSetOkText_IHandler")]
		public virtual unsafe void SetOkText (int p0)
		{
			// The lookup is cached after the first call.
			if (id_setOkText_I == IntPtr.Zero)
				id_setOkText_I = JNIEnv.GetMethodID (class_ref, "setOkText", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOkText_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOkText", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for the string overload of setOkText.
		/// </summary>
		static Delegate cb_setOkText_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the string setOkText handler once.
		/// </summary>
		static Delegate GetSetOkText_Ljava_lang_String_Handler ()
		{
			if (cb_setOkText_Ljava_lang_String_ == null)
				cb_setOkText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOkText_Ljava_lang_String_);
			return cb_setOkText_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is read without taking ownership.
		/// </summary>
		static void n_SetOkText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOkText (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setOkText(String).
		/// </summary>
		static IntPtr id_setOkText_Ljava_lang_String_;
		/// <summary>
		/// Builds a temporary Java string from the managed text and passes it to Java setOkText.
		/// </summary>
		[Register ("setOkText", "(Ljava/lang/String;)V", "GetSetOkText_Ljava_lang_String_Handler")]
		public virtual unsafe void SetOkText (string p0)
		{
			// The lookup is cached after the first call.
			if (id_setOkText_Ljava_lang_String_ == IntPtr.Zero)
				id_setOkText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setOkText", "(Ljava/lang/String;)V");
			// The temporary local reference is released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setOkText_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOkText", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate for setOnCancelListener, which takes a platform cancel listener.
		/// </summary>
		static Delegate cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setOnCancelListener handler once.
		/// </summary>
		static Delegate GetSetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_Handler ()
		{
			if (cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ == null)
				cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_);
			return cb_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
		}

		/// <summary>
		/// Maps the listener handle to a managed IDialogInterfaceOnCancelListener, wrapping it if
		/// Java implements it, then calls the override.
		/// </summary>
		static void n_SetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.IDialogInterfaceOnCancelListener p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterfaceOnCancelListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCancelListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setOnCancelListener on this class, looked up through class_ref.
		/// </summary>
		static IntPtr id_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_;
		/// <summary>
		/// Passes the platform cancel listener's Java handle to this dialog's own Java
		/// setOnCancelListener.
		/// </summary>
		[Register ("setOnCancelListener", "(Landroid/content/DialogInterface$OnCancelListener;)V", "GetSetOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_Handler")]
		public virtual unsafe void SetOnCancelListener (global::Android.Content.IDialogInterfaceOnCancelListener p0)
		{
			// The lookup is cached after the first call.
			if (id_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ == IntPtr.Zero)
				id_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_ = JNIEnv.GetMethodID (class_ref, "setOnCancelListener", "(Landroid/content/DialogInterface$OnCancelListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnCancelListener_Landroid_content_DialogInterface_OnCancelListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnCancelListener", "(Landroid/content/DialogInterface$OnCancelListener;)V"), __args);
		}

		/// <summary>
		/// Delegate for setOnDismissListener.
		/// </summary>
		static Delegate cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setOnDismissListener handler once.
		/// </summary>
		static Delegate GetSetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_Handler ()
		{
			if (cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ == null)
				cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_);
			return cb_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
		}

		/// <summary>
		/// Maps the dismiss-listener handle to its managed form before calling the override.
		/// </summary>
		static void n_SetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.IDialogInterfaceOnDismissListener p0 = global::Java.Lang.Object.GetObject<global::Android.Content.IDialogInterfaceOnDismissListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnDismissListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setOnDismissListener.
		/// </summary>
		static IntPtr id_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_;
		/// <summary>
		/// Passes the dismiss listener's Java handle to Java setOnDismissListener.
		/// </summary>
		[Register ("setOnDismissListener", "(Landroid/content/DialogInterface$OnDismissListener;)V", "GetSetOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_Handler")]
		public virtual unsafe void SetOnDismissListener (global::Android.Content.IDialogInterfaceOnDismissListener p0)
		{
			// The lookup is cached after the first call.
			if (id_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ == IntPtr.Zero)
				id_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_ = JNIEnv.GetMethodID (class_ref, "setOnDismissListener", "(Landroid/content/DialogInterface$OnDismissListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnDismissListener_Landroid_content_DialogInterface_OnDismissListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnDismissListener", "(Landroid/content/DialogInterface$OnDismissListener;)V"), __args);
		}

		/// <summary>
		/// Delegate for setOnTimeSetListener.
		/// </summary>
		static Delegate cb_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setOnTimeSetListener handler once.
		/// </summary>
		static Delegate GetSetOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_Handler ()
		{
			if (cb_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_ == null)
				cb_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_);
			return cb_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_;
		}

		/// <summary>
		/// A Java-side listener may arrive here; GetObject then supplies an invoker that satisfies
		/// IOnTimeSetListener.
		/// </summary>
		static void n_SetOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTimeSetListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setOnTimeSetListener.
		/// </summary>
		static IntPtr id_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_;
		/// <summary>
		/// This is the setter the TimeSet event uses to attach and detach its implementor, so a
		/// direct call and the event both write to the same Java listener setting.
		/// </summary>
		[Register ("setOnTimeSetListener", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;)V", "GetSetOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_Handler")]
		public virtual unsafe void SetOnTimeSetListener (global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener p0)
		{
			// The lookup is cached after the first call.
			if (id_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_ == IntPtr.Zero)
				id_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_ = JNIEnv.GetMethodID (class_ref, "setOnTimeSetListener", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setOnTimeSetListener_Lcom_calrario_materialdatetimepicker_time_TimePickerDialog_OnTimeSetListener_, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnTimeSetListener", "(Lcom/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener;)V"), __args);
		}

		/// <summary>
		/// Delegate for setSelectableTimes, which takes a Timepoint array.
		/// </summary>
		static Delegate cb_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setSelectableTimes handler once.
		/// </summary>
		static Delegate GetSetSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_Handler ()
		{
			if (cb_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ == null)
				cb_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_);
			return cb_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_;
		}

		/// <summary>
		/// Converts the incoming Java array into a new managed Timepoint array before calling the
		/// override.
		/// </summary>
		static void n_SetSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::CalraRio.MaterialDateTimePicker.Time.Timepoint[] p0 = (global::CalraRio.MaterialDateTimePicker.Time.Timepoint[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::CalraRio.MaterialDateTimePicker.Time.Timepoint));
			__this.SetSelectableTimes (p0);
			// Writes any changes the override made to the managed array back into the caller's
			// Java array, so both sides see the same elements. A null array has nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setSelectableTimes.
		/// </summary>
		static IntPtr id_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_;
		/// <summary>
		/// Copies the managed array into a new Java array, calls Java, and afterwards copies the
		/// Java array's contents back into the managed one.
		/// </summary>
		[Register ("setSelectableTimes", "([Lcom/calrario/materialdatetimepicker/time/Timepoint;)V", "GetSetSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_Handler")]
		public virtual unsafe void SetSelectableTimes (global::CalraRio.MaterialDateTimePicker.Time.Timepoint[] p0)
		{
			// The lookup is cached after the first call.
			if (id_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ == IntPtr.Zero)
				id_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_ = JNIEnv.GetMethodID (class_ref, "setSelectableTimes", "([Lcom/calrario/materialdatetimepicker/time/Timepoint;)V");
			// NewArray builds a Java array holding the Java handles of the managed Timepoints; it
			// lives as a local reference until the finally block.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setSelectableTimes_arrayLcom_calrario_materialdatetimepicker_time_Timepoint_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSelectableTimes", "([Lcom/calrario/materialdatetimepicker/time/Timepoint;)V"), __args);
			} finally {
				// After the call, the Java array's contents are copied back so that any element
				// Java replaced appears in the caller's array; the local reference is then
				// released. Both steps are skipped when the managed array is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for the two-int setStartTime overload.
		/// </summary>
		static Delegate cb_setStartTime_II;
#pragma warning disable 0169
		/// <summary>
		/// Creates the two-int setStartTime handler once.
		/// </summary>
		static Delegate GetSetStartTime_IIHandler ()
		{
			if (cb_setStartTime_II == null)
				cb_setStartTime_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetStartTime_II);
			return cb_setStartTime_II;
		}

		/// <summary>
		/// Routes a Java setStartTime(int, int) call on a subclass peer to the override.
		/// </summary>
		static void n_SetStartTime_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartTime (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setStartTime(int, int).
		/// </summary>
		static IntPtr id_setStartTime_II;
		/// <summary>
		/// Forwards two ints to Java setStartTime without checking them.
		/// </summary>
		[Register ("setStartTime", "(II)V", "GetSetStartTime_IIHandler")]
		public virtual unsafe void SetStartTime (int p0, int p1)
		{
			// The lookup is cached after the first call.
			if (id_setStartTime_II == IntPtr.Zero)
				id_setStartTime_II = JNIEnv.GetMethodID (class_ref, "setStartTime", "(II)V");
			// Two slots, in parameter order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStartTime_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartTime", "(II)V"), __args);
		}

		/// <summary>
		/// Delegate for the three-int setStartTime overload.
		/// </summary>
		static Delegate cb_setStartTime_III;
#pragma warning disable 0169
		/// <summary>
		/// Creates the three-int setStartTime handler once.
		/// </summary>
		static Delegate GetSetStartTime_IIIHandler ()
		{
			if (cb_setStartTime_III == null)
				cb_setStartTime_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetStartTime_III);
			return cb_setStartTime_III;
		}

		/// <summary>
		/// Passes the three unpacked ints from Java to the override.
		/// </summary>
		static void n_SetStartTime_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartTime (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setStartTime(int, int, int).
		/// </summary>
		static IntPtr id_setStartTime_III;
		/// <summary>
		/// Forwards three ints to Java setStartTime.
		/// </summary>
		[Register ("setStartTime", "(III)V", "GetSetStartTime_IIIHandler")]
		public virtual unsafe void SetStartTime (int p0, int p1, int p2)
		{
			// The lookup is cached after the first call.
			if (id_setStartTime_III == IntPtr.Zero)
				id_setStartTime_III = JNIEnv.GetMethodID (class_ref, "setStartTime", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setStartTime_III, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartTime", "(III)V"), __args);
		}

		/// <summary>
		/// Delegate for setThemeDark.
		/// </summary>
		static Delegate cb_setThemeDark_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the setThemeDark handler once.
		/// </summary>
		static Delegate GetSetThemeDark_ZHandler ()
		{
			if (cb_setThemeDark_Z == null)
				cb_setThemeDark_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetThemeDark_Z);
			return cb_setThemeDark_Z;
		}

		/// <summary>
		/// Java-to-managed path for setThemeDark on a subclass peer.
		/// </summary>
		static void n_SetThemeDark_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetThemeDark (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setThemeDark(boolean).
		/// </summary>
		static IntPtr id_setThemeDark_Z;
		/// <summary>
		/// Writes the flag that IsThemeDark reads back through Java isThemeDark.
		/// </summary>
		[Register ("setThemeDark", "(Z)V", "GetSetThemeDark_ZHandler")]
		public virtual unsafe void SetThemeDark (bool p0)
		{
			// The lookup is cached after the first call.
			if (id_setThemeDark_Z == IntPtr.Zero)
				id_setThemeDark_Z = JNIEnv.GetMethodID (class_ref, "setThemeDark", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setThemeDark_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThemeDark", "(Z)V"), __args);
		}

		/// <summary>
		/// Delegate for the one-int setTimeInterval overload. The two- and three-int overloads
		/// below each keep their own fields.
		/// </summary>
		static Delegate cb_setTimeInterval_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the one-int setTimeInterval handler once.
		/// </summary>
		static Delegate GetSetTimeInterval_IHandler ()
		{
			if (cb_setTimeInterval_I == null)
				cb_setTimeInterval_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeInterval_I);
			return cb_setTimeInterval_I;
		}

		/// <summary>
		/// Java-to-managed path for setTimeInterval(int).
		/// </summary>
		static void n_SetTimeInterval_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTimeInterval (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setTimeInterval(int).
		/// </summary>
		static IntPtr id_setTimeInterval_I;
		/// <summary>
		/// Forwards one int to Java setTimeInterval.
		/// </summary>
		[Register ("setTimeInterval", "(I)V", "GetSetTimeInterval_IHandler")]
		public virtual unsafe void SetTimeInterval (int p0)
		{
			// The lookup is cached after the first call.
			if (id_setTimeInterval_I == IntPtr.Zero)
				id_setTimeInterval_I = JNIEnv.GetMethodID (class_ref, "setTimeInterval", "(I)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setTimeInterval_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimeInterval", "(I)V"), __args);
		}

		/// <summary>
		/// Delegate for the two-int setTimeInterval overload.
		/// </summary>
		static Delegate cb_setTimeInterval_II;
#pragma warning disable 0169
		/// <summary>
		/// Creates the two-int setTimeInterval handler once.
		/// </summary>
		static Delegate GetSetTimeInterval_IIHandler ()
		{
			if (cb_setTimeInterval_II == null)
				cb_setTimeInterval_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetTimeInterval_II);
			return cb_setTimeInterval_II;
		}

		/// <summary>
		/// Passes both ints from Java to the override.
		/// </summary>
		static void n_SetTimeInterval_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTimeInterval (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setTimeInterval(int, int).
		/// </summary>
		static IntPtr id_setTimeInterval_II;
		/// <summary>
		/// Forwards two ints to Java setTimeInterval in parameter order.
		/// </summary>
		[Register ("setTimeInterval", "(II)V", "GetSetTimeInterval_IIHandler")]
		public virtual unsafe void SetTimeInterval (int p0, int p1)
		{
			// The lookup is cached after the first call.
			if (id_setTimeInterval_II == IntPtr.Zero)
				id_setTimeInterval_II = JNIEnv.GetMethodID (class_ref, "setTimeInterval", "(II)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setTimeInterval_II, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimeInterval", "(II)V"), __args);
		}

		/// <summary>
		/// Delegate for the three-int setTimeInterval overload.
		/// </summary>
		static Delegate cb_setTimeInterval_III;
#pragma warning disable 0169
		/// <summary>
		/// Creates the three-int setTimeInterval handler once.
		/// </summary>
		static Delegate GetSetTimeInterval_IIIHandler ()
		{
			if (cb_setTimeInterval_III == null)
				cb_setTimeInterval_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int, int>) n_SetTimeInterval_III);
			return cb_setTimeInterval_III;
		}

		/// <summary>
		/// Passes all three ints from Java to the override.
		/// </summary>
		static void n_SetTimeInterval_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTimeInterval (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for setTimeInterval(int, int, int).
		/// </summary>
		static IntPtr id_setTimeInterval_III;
		/// <summary>
		/// Forwards three ints to Java setTimeInterval.
		/// </summary>
		[Register ("setTimeInterval", "(III)V", "GetSetTimeInterval_IIIHandler")]
		public virtual unsafe void SetTimeInterval (int p0, int p1, int p2)
		{
			// The lookup is cached after the first call.
			if (id_setTimeInterval_III == IntPtr.Zero)
				id_setTimeInterval_III = JNIEnv.GetMethodID (class_ref, "setTimeInterval", "(III)V");
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setTimeInterval_III, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimeInterval", "(III)V"), __args);
		}

		/// <summary>
		/// Delegate for tryVibrate.
		/// </summary>
		static Delegate cb_tryVibrate;
#pragma warning disable 0169
		/// <summary>
		/// Creates the tryVibrate handler once.
		/// </summary>
		static Delegate GetTryVibrateHandler ()
		{
			if (cb_tryVibrate == null)
				cb_tryVibrate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_TryVibrate);
			return cb_tryVibrate;
		}

		/// <summary>
		/// Java-to-managed path for tryVibrate on a subclass peer.
		/// </summary>
		static void n_TryVibrate (IntPtr jnienv, IntPtr native__this)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TryVibrate ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for tryVibrate.
		/// </summary>
		static IntPtr id_tryVibrate;
		/// <summary>
		/// Takes no arguments and returns nothing; whether a vibration happens is decided in Java.
		/// </summary>
		[Register ("tryVibrate", "()V", "GetTryVibrateHandler")]
		public virtual void TryVibrate ()
		{
			// The lookup is cached after the first call.
			if (id_tryVibrate == IntPtr.Zero)
				id_tryVibrate = JNIEnv.GetMethodID (class_ref, "tryVibrate", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_tryVibrate);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "tryVibrate", "()V"));
		}

		/// <summary>
		/// Delegate for vibrate(boolean).
		/// </summary>
		static Delegate cb_vibrate_Z;
#pragma warning disable 0169
		/// <summary>
		/// Creates the vibrate handler once.
		/// </summary>
		static Delegate GetVibrate_ZHandler ()
		{
			if (cb_vibrate_Z == null)
				cb_vibrate_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_Vibrate_Z);
			return cb_vibrate_Z;
		}

		/// <summary>
		/// Passes the bool from Java to the managed override.
		/// </summary>
		static void n_Vibrate_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Vibrate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for vibrate(boolean).
		/// </summary>
		static IntPtr id_vibrate_Z;
		/// <summary>
		/// Forwards the bool to Java vibrate.
		/// </summary>
		[Register ("vibrate", "(Z)V", "GetVibrate_ZHandler")]
		public virtual unsafe void Vibrate (bool p0)
		{
			// The lookup is cached after the first call.
			if (id_vibrate_Z == IntPtr.Zero)
				id_vibrate_Z = JNIEnv.GetMethodID (class_ref, "vibrate", "(Z)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_vibrate_Z, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "vibrate", "(Z)V"), __args);
		}

		/// <summary>
		/// Offers the time-set callback as a .NET event. All handlers share one
		/// IOnTimeSetListenerImplementor that is registered with Java through SetOnTimeSetListener.
		/// The event and the listener setter write the same Java setting, so mixing them replaces
		/// one with the other.
		/// </summary>
		public event EventHandler<TimeSetEventArgs> TimeSet {
			add {
				// If the weakly held implementor is still alive, the new handler is added to it.
				// Otherwise a new implementor is created through
				// __CreateIOnTimeSetListenerImplementor and passed to SetOnTimeSetListener before
				// the handler is added.
				global::Java.Interop.EventHelper.AddEventHandler<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener, global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListenerImplementor>(
						ref weak_implementor_SetOnTimeSetListener,
						__CreateIOnTimeSetListenerImplementor,
						SetOnTimeSetListener,
						__h => __h.Handler += value);
			}
			remove {
				// Removes the handler from the live implementor. __IsEmpty lets the helper detect
				// that no handlers remain, and the detach action then passes null to
				// SetOnTimeSetListener so Java stops calling an empty implementor.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener, global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListenerImplementor>(
						ref weak_implementor_SetOnTimeSetListener,
						global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListenerImplementor.__IsEmpty,
						__v => SetOnTimeSetListener (null),
						__h => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory the event helper calls when it needs a new implementor. It passes this dialog as
		/// the sender that every TimeSet handler receives.
		/// </summary>
		TimePickerDialog.IOnTimeSetListenerImplementor __CreateIOnTimeSetListenerImplementor ()
		{
			return new IOnTimeSetListenerImplementor (this);
		}
		
		/// <summary>
		/// Wraps the Java key listener nested in the dialog class, implementing the platform key
		/// listener interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog$KeyboardListener", DoNotGenerateAcw=true)]
		public class KeyboardListener : global::Java.Lang.Object, global::Android.Views.View.IOnKeyListener {

			/// <summary>
			/// Class reference for the nested Java class, shared by all instances and filled by
			/// class_ref on first use.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested class by its JNI name once and returns the cached reference
			/// afterwards.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/TimePickerDialog$KeyboardListener", ref java_class_handle);
				}
			}

			/// <summary>
			/// The nested class's own Java class, used by the nonvirtual branch in OnKey.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// OnKey compares GetType() against this type to decide between virtual and nonvirtual
			/// dispatch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (KeyboardListener); }
			}

			/// <summary>
			/// The only constructor takes an existing Java reference, so managed code can wrap a
			/// Java-created listener but cannot build a new Java one.
			/// </summary>
			protected KeyboardListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cached for the onKey callback.
			/// </summary>
			static Delegate cb_onKey_Landroid_view_View_ILandroid_view_KeyEvent_;
#pragma warning disable 0169
			/// <summary>
			/// Creates the onKey handler once.
			/// </summary>
			static Delegate GetOnKey_Landroid_view_View_ILandroid_view_KeyEvent_Handler ()
			{
				if (cb_onKey_Landroid_view_View_ILandroid_view_KeyEvent_ == null)
					cb_onKey_Landroid_view_View_ILandroid_view_KeyEvent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, bool>) n_OnKey_Landroid_view_View_ILandroid_view_KeyEvent_);
				return cb_onKey_Landroid_view_View_ILandroid_view_KeyEvent_;
			}

			/// <summary>
			/// Entry point when Java calls onKey on a subclass peer. The view and key event handles
			/// are mapped to managed objects without taking ownership.
			/// </summary>
			static bool n_OnKey_Landroid_view_View_ILandroid_view_KeyEvent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int native_p1, IntPtr native_p2)
			{
				global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.KeyboardListener __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.KeyboardListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Java passes the key code as a plain int; the cast turns it into the Keycode enum
				// without checking that the value is defined.
				global::Android.Views.Keycode p1 = (global::Android.Views.Keycode) native_p1;
				global::Android.Views.KeyEvent p2 = global::Java.Lang.Object.GetObject<global::Android.Views.KeyEvent> (native_p2, JniHandleOwnership.DoNotTransfer);
				// The override's bool goes back to Java as onKey's return value.
				return __this.OnKey (p0, p1, p2);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for onKey.
			/// </summary>
			static IntPtr id_onKey_Landroid_view_View_ILandroid_view_KeyEvent_;
			/// <summary>
			/// Forwards a view, key code and key event to Java onKey and returns Java's answer.
			/// </summary>
			[Register ("onKey", "(Landroid/view/View;ILandroid/view/KeyEvent;)Z", "GetOnKey_Landroid_view_View_ILandroid_view_KeyEvent_Handler")]
			public virtual unsafe bool OnKey (global::Android.Views.View p0, [global::Android.Runtime.GeneratedEnum] global::Android.Views.Keycode p1, global::Android.Views.KeyEvent p2)
			{
				// The lookup is cached after the first call.
				if (id_onKey_Landroid_view_View_ILandroid_view_KeyEvent_ == IntPtr.Zero)
					id_onKey_Landroid_view_View_ILandroid_view_KeyEvent_ = JNIEnv.GetMethodID (class_ref, "onKey", "(Landroid/view/View;ILandroid/view/KeyEvent;)Z");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				// The enum goes back to the int Java expects, so every Keycode value passes
				// through unchanged.
				__args [1] = new JValue ((int) p1);
				__args [2] = new JValue (p2);
				// The result is held in a local so both dispatch branches share one return.
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_onKey_Landroid_view_View_ILandroid_view_KeyEvent_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onKey", "(Landroid/view/View;ILandroid/view/KeyEvent;)Z"), __args);
				return __ret;
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.Node']"
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog$Node", DoNotGenerateAcw=true)]
		public class Node : global::Java.Lang.Object {
			/// <summary>
			/// Class reference for the nested Node class, filled by class_ref on first use.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested Node class by its JNI name once and returns the cached reference
			/// afterwards.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/TimePickerDialog$Node", ref java_class_handle);
				}
			}

			/// <summary>
			/// The nested Node's own Java class, used by the nonvirtual branch in ContainsKey.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// ContainsKey compares GetType() against this type to choose its dispatch branch.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Node); }
			}

			/// <summary>
			/// Wraps a Java Node that already exists, under the given ownership.
			/// </summary>
			protected Node (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Method ID of the Java Node constructor that takes an int array.
			/// </summary>
			static IntPtr id_ctor_arrayI;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.Node']/constructor[@name='TimePickerDialog.Node' and count(parameter)=1 and parameter[1][@type='int[&quot;']]"
			[Register (".ctor", "([I)V", "")]
			public unsafe Node (params int[] p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle means a Java Node already exists for this peer, so nothing more
				// is built.
				if (Handle != IntPtr.Zero)
					return;

				// Copies the params ints into a new Java int array, held as a local reference
				// until the finally block.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// A managed subclass of Node needs its own Java peer class, so the int array
					// is passed to that class's constructor by signature instead of to Node's.
					if (GetType () != typeof (Node)) {
						// Allocates the object from the subclass's peer class with the same
						// argument; TransferLocalRef makes the result the lasting handle.
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "([I)V", __args),
								JniHandleOwnership.TransferLocalRef);
						// Runs the Java constructor once Handle is set, passing the same argument
						// array again.
						JNIEnv.FinishCreateInstance (Handle, "([I)V", __args);
						return;
					}
					// The base constructor's ID is looked up once.
					if (id_ctor_arrayI == IntPtr.Zero)
						id_ctor_arrayI = JNIEnv.GetMethodID (class_ref, "<init>", "([I)V");
					// Allocates a plain Node from class_ref with the int-array argument.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_arrayI, __args),
							JniHandleOwnership.TransferLocalRef);
					// Finishes the Java construction of the plain Node.
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_arrayI, __args);
				} finally {
					// Copies the Java array back into p0, so any value the Java constructor
					// changed shows up in the caller's array. The local reference is then
					// released. Both steps are skipped when p0 is null.
					if (p0 != null) {
						JNIEnv.CopyArray (native_p0, p0);
						JNIEnv.DeleteLocalRef (native_p0);
					}
				}
			}

			/// <summary>
			/// Delegate cached for the containsKey callback.
			/// </summary>
			static Delegate cb_containsKey_I;
#pragma warning disable 0169
			/// <summary>
			/// Creates the containsKey handler once.
			/// </summary>
			static Delegate GetContainsKey_IHandler ()
			{
				if (cb_containsKey_I == null)
					cb_containsKey_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_ContainsKey_I);
				return cb_containsKey_I;
			}

			/// <summary>
			/// Routes a Java containsKey call on a subclass peer to the virtual managed method.
			/// </summary>
			static bool n_ContainsKey_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.Node __this = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ContainsKey (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID for containsKey(int).
			/// </summary>
			static IntPtr id_containsKey_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.Node']/method[@name='containsKey' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("containsKey", "(I)Z", "GetContainsKey_IHandler")]
			public virtual unsafe bool ContainsKey (int p0)
			{
				// The lookup is cached after the first call.
				if (id_containsKey_I == IntPtr.Zero)
					id_containsKey_I = JNIEnv.GetMethodID (class_ref, "containsKey", "(I)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The result is held in a local so both dispatch branches share one return.
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod  (Handle, id_containsKey_I, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "containsKey", "(I)Z"), __args);
				return __ret;
			}

		}

		/// <summary>
		/// Wraps Java objects that implement OnTimeSetListener so that managed code can call them
		/// through IOnTimeSetListener. The interface's Register attribute names this type as its
		/// wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener", DoNotGenerateAcw=true)]
		internal class IOnTimeSetListenerInvoker : global::Java.Lang.Object, IOnTimeSetListener {

			/// <summary>
			/// The Java interface class, resolved when the type is initialized. Only Validate uses
			/// it, to check incoming handles.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener");

			/// <summary>
			/// Unlike the other wrappers, this class reference belongs to the instance: it is the
			/// wrapped object's real runtime class, held as a global reference. It drives method
			/// lookups and the nonvirtual side of the threshold checks.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the per-instance runtime class rather than a shared static.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// The invoker type itself, so GetType() matches unless the invoker is subclassed.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IOnTimeSetListenerInvoker); }
			}

			/// <summary>
			/// Returns the existing managed peer of the handle, or a new wrapper, typed as the
			/// listener interface.
			/// </summary>
			public static IOnTimeSetListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (handle, transfer);
			}

			/// <summary>
			/// Checks that the handle really implements the Java listener interface. It runs before
			/// the base constructor accepts the handle, so a wrong object fails fast with
			/// InvalidCastException naming both types.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "com.calrario.materialdatetimepicker.time.TimePickerDialog.OnTimeSetListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference taken in the constructor before the base class
			/// releases the object. Resetting the field to zero makes a second Dispose skip the
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// After Validate passes, the wrapped object's class is fetched as a local reference,
			/// promoted to a global reference kept for the invoker's lifetime, and the local
			/// reference is freed.
			/// </summary>
			public IOnTimeSetListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr value = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (value);
				JNIEnv.DeleteLocalRef (value);
			}

#pragma warning disable 0169
			/// <summary>
			/// Delegate cached for the onTimeSet callback that Java uses when a managed type
			/// implements the listener interface.
			/// </summary>
			static Delegate cb_onTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III;
#pragma warning restore 0169
#pragma warning disable 0169
			/// <summary>
			/// Creates the onTimeSet handler once and returns it to the runtime.
			/// </summary>
			static Delegate GetOnTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_IIIHandler ()
			{
				if (cb_onTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III == null)
					cb_onTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int>) n_OnTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III);
				return cb_onTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III;
			}

			/// <summary>
			/// Called from Java with the layout handle and three ints. The receiver is resolved as
			/// the interface, so any managed implementation, such as the event implementor,
			/// receives the call.
			/// </summary>
			static void n_OnTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3)
			{
				global::CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener __this = global::Java.Lang.Object.GetObject<CalraRio.MaterialDateTimePicker.Time.TimePickerDialog.IOnTimeSetListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The layout handle is mapped to its managed peer without taking ownership.
				global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout p0 = global::Java.Lang.Object.GetObject<global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTimeSet (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than a static one, because the ID is looked up on this
			/// wrapper's own runtime class.
			/// </summary>
			IntPtr id_onTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III;
			/// <summary>
			/// Calls onTimeSet on the wrapped Java listener, passing the layout handle and three
			/// ints in order.
			/// </summary>
			public unsafe void OnTimeSet (global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout p0, int p1, int p2, int p3)
			{
				// Each invoker looks the method up once, on its first call.
				if (id_onTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III == IntPtr.Zero)
					id_onTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III = JNIEnv.GetMethodID (class_ref, "onTimeSet", "(Lcom/calrario/materialdatetimepicker/time/RadialPickerLayout;III)V");
				// Four slots, in the order of the Java signature.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (p3);
				// A normal virtual call is always used here, with no subclass check.
				JNIEnv.CallVoidMethod (Handle, id_onTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_III, __args);
			}
		}


		/// <summary>
		/// Carries the four onTimeSet arguments to TimeSet handlers unchanged, as read-only
		/// properties.
		/// </summary>
		public class TimeSetEventArgs : global::System.EventArgs {

			/// <summary>
			/// Stores each argument in its matching field; the args are never modified after
			/// construction.
			/// </summary>
			public TimeSetEventArgs (global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout p0, int p1, int p2, int p3)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
			}

			/// <summary>
			/// The layout that the Java callback passed.
			/// </summary>
			global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout p0;
			public global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout P0 {
				get { return p0; }
			}

			/// <summary>
			/// The first int from the callback.
			/// </summary>
			int p1;
			public int P1 {
				get { return p1; }
			}

			/// <summary>
			/// The second int from the callback.
			/// </summary>
			int p2;
			public int P2 {
				get { return p2; }
			}

			/// <summary>
			/// The third int from the callback.
			/// </summary>
			int p3;
			public int P3 {
				get { return p3; }
			}
		}

		/// <summary>
		/// Managed implementation of the Java listener that the TimeSet event registers. Its Java
		/// peer class is named in the Register attribute, so Java calls onTimeSet on that peer,
		/// which reaches OnTimeSet here.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/calrario/materialdatetimepicker/time/TimePickerDialog_OnTimeSetListenerImplementor")]
		internal sealed class IOnTimeSetListenerImplementor : global::Java.Lang.Object, IOnTimeSetListener {

			/// <summary>
			/// The object reported as sender to each handler; the dialog passes itself when it
			/// creates the implementor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer by class name through StartCreateInstance and lets the base
			/// class take over the returned local reference as this object's handle.
			/// </summary>
			public IOnTimeSetListenerImplementor (object sender)
				: base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/calrario/materialdatetimepicker/time/TimePickerDialog_OnTimeSetListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				// Runs the Java constructor on the new peer, then stores the sender.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Multicast delegate that the event's add and remove accessors change; a null value
			/// means no handlers remain.
			/// </summary>
			public EventHandler<TimePickerDialog.TimeSetEventArgs> Handler;
			/// <summary>
			/// Turns one Java callback into a single TimeSet raise, packing the four arguments into
			/// new event args.
			/// </summary>
			public void OnTimeSet (global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout p0, int p1, int p2, int p3)
			{
				// Copies the delegate before the null check, so a handler removed on another
				// thread between the check and the call cannot leave a null delegate being
				// invoked.
				var __h = Handler;
				if (__h != null)
					__h (sender, new TimePickerDialog.TimeSetEventArgs (p0, p1, p2, p3));
			}

			/// <summary>
			/// The event's remove path uses this test to see that the last handler is gone and the
			/// listener can be detached from Java.
			/// </summary>
			internal static bool __IsEmpty (IOnTimeSetListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Managed face of the Java OnTimeSetListener interface. The Register attribute names
		/// IOnTimeSetListenerInvoker as the wrapper used when the listener is implemented in Java.
		/// </summary>
		[global::Android.Runtime.Register ("com/calrario/materialdatetimepicker/time/TimePickerDialog$OnTimeSetListener", "", "CalraRio.MaterialDateTimePicker.Time.TimePickerDialog/IOnTimeSetListenerInvoker")]
		public interface IOnTimeSetListener : IJavaObject {
			
			// Metadata.xml XPath method reference: path="/api/package[@name='com.calrario.materialdatetimepicker.time']/class[@name='TimePickerDialog.OnTimeSetListener']/method[@name='onTimeSet' and count(parameter)=4 and parameter[1][@type='com.calrario.materialdatetimepicker.time.RadialPickerLayout'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
			[Register ("onTimeSet", "(Lcom/calrario/materialdatetimepicker/time/RadialPickerLayout;III)V", "GetOnTimeSet_Lcom_calrario_materialdatetimepicker_time_RadialPickerLayout_IIIHandler:CalraRio.MaterialDateTimePicker.Time.TimePickerDialog/IOnTimeSetListenerInvoker, MaterialDateTimePicker")]
			void OnTimeSet (global::CalraRio.MaterialDateTimePicker.Time.RadialPickerLayout p0, int p1, int p2, int p3);
		}
	}
}
