using System;
using Android.Runtime;

namespace UK.CO.Norrarix.Materialtaptargetprompt {
	public partial class MaterialTapTargetPrompt : global::Java.Lang.Object {
		// Metadata.xml XPath interface reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/interface[@name='MaterialTapTargetPrompt.OnHidePromptListener']"
		[global::Android.Runtime.Register ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener", DoNotGenerateAcw=true)]
		internal class IOnHidePromptListenerInvoker : global::Java.Lang.Object, global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener {
			/// <summary>
			/// Resolved once when the type is initialized. It is used only for the instance check
			/// in Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener");

			IntPtr class_ref;

			/// <summary>
			/// Returns the managed wrapper for the handle and applies the given ownership to the
			/// reference.
			/// </summary>
			public static global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "uk.co.norrarix.materialtaptargetprompt.MaterialTapTargetPrompt.OnHidePromptListener"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				// Zeroing class_ref after the delete makes a second Dispose skip the delete
				// instead of releasing the same global reference twice.
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs as the base constructor argument, so a handle to the wrong Java type
			/// throws InvalidCastException before any state is set up.
			/// </summary>
			public IOnHidePromptListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				// Local references die when the current native frame returns, so the class is
				// pinned with a global reference for the wrapper's lifetime. The local reference
				// is deleted at once so it does not occupy a slot in the local reference table.
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				// Returns the concrete Java class of the wrapped object, not the listener
				// interface class.
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnHidePromptListenerInvoker); }
			}

			static Delegate cb_onHidePrompt_Landroid_view_MotionEvent_Z;
			/// <summary>
			/// Method IDs here are per instance rather than static because class_ref is the runtime
			/// class of each wrapped object, and different implementing classes can yield different
			/// IDs.
			/// </summary>
			IntPtr id_onHidePrompt_Landroid_view_MotionEvent_Z;
			static Delegate cb_onHidePromptComplete;
			IntPtr id_onHidePromptComplete;
			
			static Delegate GetOnHidePrompt_Landroid_view_MotionEvent_ZHandler ()
			{
				if (cb_onHidePrompt_Landroid_view_MotionEvent_Z == null)
					cb_onHidePrompt_Landroid_view_MotionEvent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnHidePrompt_Landroid_view_MotionEvent_Z);
				return cb_onHidePrompt_Landroid_view_MotionEvent_Z;
			}

			static void n_OnHidePrompt_Landroid_view_MotionEvent_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				// DoNotTransfer is used because the Java caller still owns the references passed
				// into the callback. The wrapper must not delete them.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnHidePrompt (p0, p1);
			}

			public unsafe void OnHidePrompt (global::Android.Views.MotionEvent p0, bool p1)
			{
				if (id_onHidePrompt_Landroid_view_MotionEvent_Z == IntPtr.Zero)
					id_onHidePrompt_Landroid_view_MotionEvent_Z = JNIEnv.GetMethodID (class_ref, "onHidePrompt", "(Landroid/view/MotionEvent;Z)V");
				// The stack buffer holds exactly the two slots the
				// "(Landroid/view/MotionEvent;Z)V" descriptor expects, in descriptor order, and is
				// valid only for the duration of the call.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onHidePrompt_Landroid_view_MotionEvent_Z, __args);
			}

			static Delegate GetOnHidePromptCompleteHandler ()
			{
				if (cb_onHidePromptComplete == null)
					cb_onHidePromptComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHidePromptComplete);
				return cb_onHidePromptComplete;
			}

			static void n_OnHidePromptComplete (IntPtr jnienv, IntPtr native__this)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The completion callback carries no arguments, so only the target object is
				// resolved.
				__this.OnHidePromptComplete ();
			}

			public void OnHidePromptComplete ()
			{
				if (id_onHidePromptComplete == IntPtr.Zero)
					id_onHidePromptComplete = JNIEnv.GetMethodID (class_ref, "onHidePromptComplete", "()V");
				// The no-argument descriptor "()V" means no argument buffer is passed.
				JNIEnv.CallVoidMethod  (Handle, id_onHidePromptComplete);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/interface[@name='MaterialTapTargetPrompt.OnHidePromptListener']"
		[global::Android.Runtime.Register ("mono/uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt_OnHidePromptListenerImplementor")]
		internal sealed class IOnHidePromptListenerImplementor : global::Java.Lang.Object, IOnHidePromptListener {
			
			object sender;

			/// <summary>
			/// The Java peer is allocated first and its no-argument constructor is run by
			/// FinishCreateInstance. The handle therefore exists before sender is stored, and
			/// sender is still null if Java calls back during construction.
			/// </summary>
			public IOnHidePromptListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt_OnHidePromptListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				// Becomes the sender argument of every event this implementor raises.
				this.sender = sender;
			}

			public EventHandler<HidePromptEventArgs> OnHidePromptHandler;
			public EventHandler OnHidePromptCompleteHandler;

			public void OnHidePrompt (global::Android.Views.MotionEvent p0, bool p1)
			{
				// The handler is copied to a local first, so an unsubscribe on another thread
				// between the null check and the call cannot cause a null invocation.
				var __h = OnHidePromptHandler;
				if (__h != null)
					__h (sender, new HidePromptEventArgs (p0, p1));
			}

			public void OnHidePromptComplete ()
			{
				var __h = OnHidePromptCompleteHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			internal static bool __IsEmpty (IOnHidePromptListenerImplementor value)
			{
				// True only when neither handler is attached, which tells the owner the listener
				// no longer has any subscriber.
				return value.OnHidePromptHandler == null && value.OnHidePromptCompleteHandler == null;
			}
		}

		/// <summary>
		/// Event data for a hide notification. P0 is the motion event and P1 is the boolean, both
		/// exactly as received from Java.
		/// </summary>
		public class HidePromptEventArgs : global::System.EventArgs {
			public HidePromptEventArgs (global::Android.Views.MotionEvent p0, bool p1)
			{
				// Both values are stored exactly as they arrived from the Java callback, with no
				// copying or validation.
				this.p0 = p0;
				this.p1 = p1;
			}
			global::Android.Views.MotionEvent p0;
			public global::Android.Views.MotionEvent P0 {
				get { return p0; }
			}
			bool p1;
			public bool P1 {
				get { return p1; }
			}
		}

		public partial class Builder : global::Java.Lang.Object {

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTarget' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
			[Register ("setTarget", "(FF)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTarget_FFHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTarget (float p0, float p1)
			{
				// The method ID is looked up on first use and cached for later calls.
				if (id_setTarget_FF == IntPtr.Zero)
					id_setTarget_FF = JNIEnv.GetMethodID (class_ref, "setTarget", "(FF)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// When the instance is exactly the bound type, a plain virtual JNI call is made. A
				// managed subclass that overrides this method would otherwise be re-entered from
				// Java through the registered callback, so the nonvirtual call on ThresholdClass
				// reaches the Java implementation directly and cannot recurse. The nonvirtual
				// branch looks up the method ID on every call instead of caching it.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTarget_FF, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTarget", "(FF)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetTarget_IHandler ()
			{
				if (cb_setTarget_I == null)
					cb_setTarget_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTarget_I);
				return cb_setTarget_I;
			}

			static IntPtr n_SetTarget_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// ToLocalJniHandle gives the Java caller a fresh local reference it owns. The call
				// goes through the virtual SetTarget, so a managed override is honoured.
				return JNIEnv.ToLocalJniHandle (__this.SetTarget (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTarget' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTarget", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTarget_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTarget (int p0)
			{
				// Overloads are bound by JNI descriptor, so "(I)" and "(FF)" reach different Java
				// methods even though both are named setTarget.
				if (id_setTarget_I == IntPtr.Zero)
					id_setTarget_I = JNIEnv.GetMethodID (class_ref, "setTarget", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTarget_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTarget", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetTargetRenderView_Landroid_view_View_Handler ()
			{
				if (cb_setTargetRenderView_Landroid_view_View_ == null)
					cb_setTargetRenderView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTargetRenderView_Landroid_view_View_);
				return cb_setTargetRenderView_Landroid_view_View_;
			}

			static IntPtr n_SetTargetRenderView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
				// The builder is returned to Java as a new local reference owned by the caller.
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTargetRenderView (p0));
				return __ret;
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTargetRenderView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("setTargetRenderView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTargetRenderView_Landroid_view_View_Handler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTargetRenderView (global::Android.Views.View p0)
			{
				// The view is passed to Java as an object reference in a single argument slot.
				if (id_setTargetRenderView_Landroid_view_View_ == IntPtr.Zero)
					id_setTargetRenderView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "setTargetRenderView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTargetRenderView_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetRenderView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			static Delegate GetSetTextGravity_IHandler ()
			{
				if (cb_setTextGravity_I == null)
					cb_setTextGravity_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTextGravity_I);
				return cb_setTextGravity_I;
			}

			static IntPtr n_SetTextGravity_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTextGravity (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTextGravity' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTextGravity_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTextGravity (int p0)
			{
				if (id_setTextGravity_I == IntPtr.Zero)
					id_setTextGravity_I = JNIEnv.GetMethodID (class_ref, "setTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The text gravity value is passed to Java unchanged as a single int.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTextGravity_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetTextPadding_FHandler ()
			{
				if (cb_setTextPadding_F == null)
					cb_setTextPadding_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetTextPadding_F);
				return cb_setTextPadding_F;
			}

			static IntPtr n_SetTextPadding_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTextPadding (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTextPadding' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setTextPadding", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTextPadding_FHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTextPadding (float p0)
			{
				if (id_setTextPadding_F == IntPtr.Zero)
					id_setTextPadding_F = JNIEnv.GetMethodID (class_ref, "setTextPadding", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTextPadding_F, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextPadding", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetTextPadding_IHandler ()
			{
				if (cb_setTextPadding_I == null)
					cb_setTextPadding_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTextPadding_I);
				return cb_setTextPadding_I;
			}

			static IntPtr n_SetTextPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTextPadding (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTextPadding' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTextPadding_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTextPadding (int p0)
			{
				// C# overload resolution decides which Java method runs. For example,
				// SetTextPadding(16) calls the "(I)" variant, while SetTextPadding(16f) calls the
				// "(F)" variant.
				if (id_setTextPadding_I == IntPtr.Zero)
					id_setTextPadding_I = JNIEnv.GetMethodID (class_ref, "setTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTextPadding_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetTextSeparation_FHandler ()
			{
				if (cb_setTextSeparation_F == null)
					cb_setTextSeparation_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetTextSeparation_F);
				return cb_setTextSeparation_F;
			}

			static IntPtr n_SetTextSeparation_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTextSeparation (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTextSeparation' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setTextSeparation", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTextSeparation_FHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTextSeparation (float p0)
			{
				if (id_setTextSeparation_F == IntPtr.Zero)
					id_setTextSeparation_F = JNIEnv.GetMethodID (class_ref, "setTextSeparation", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTextSeparation_F, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextSeparation", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetSetTextSeparation_IHandler ()
			{
				if (cb_setTextSeparation_I == null)
					cb_setTextSeparation_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTextSeparation_I);
				return cb_setTextSeparation_I;
			}

			static IntPtr n_SetTextSeparation_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTextSeparation (p0));
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTextSeparation' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextSeparation", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTextSeparation_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTextSeparation (int p0)
			{
				// As with text padding, an int argument reaches the "(I)" setTextSeparation and a
				// float argument reaches "(F)". Both return the builder so calls can be chained.
				if (id_setTextSeparation_I == IntPtr.Zero)
					id_setTextSeparation_I = JNIEnv.GetMethodID (class_ref, "setTextSeparation", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTextSeparation_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextSeparation", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			static Delegate GetShowHandler ()
			{
				if (cb_show == null)
					cb_show = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Show);
				return cb_show;
			}

			static IntPtr n_Show (IntPtr jnienv, IntPtr native__this)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Show ());
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='show' and count(parameter)=0]"
			[Register ("show", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;", "GetShowHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt Show ()
			{
				// show takes no arguments, so the call is made without an argument buffer. The
				// result is the prompt, not the builder, so it ends a chain of builder calls.
				if (id_show == IntPtr.Zero)
					id_show = JNIEnv.GetMethodID (class_ref, "show", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt> (JNIEnv.CallObjectMethod (Handle, id_show), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;")), JniHandleOwnership.TransferLocalRef);
			}

		}

		[global::Android.Runtime.Register ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView", DoNotGenerateAcw=true)]
		public partial class PromptView : global::Android.Views.View {
			static IntPtr mOnPromptTouchedListener_jfieldId;
			[Register ("mOnPromptTouchedListener")]
			public UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.PromptView.IOnPromptTouchedListener MOnPromptTouchedListener {
				get {
					// The field ID is cached in a static after the first lookup. Field IDs stay
					// valid while the class is loaded, and class_ref keeps that class resolved.
					if (mOnPromptTouchedListener_jfieldId == IntPtr.Zero)
						mOnPromptTouchedListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mOnPromptTouchedListener", "Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView$OnPromptTouchedListener;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, mOnPromptTouchedListener_jfieldId);
					// GetObjectField returns a local reference. TransferLocalRef lets the wrapper
					// release it.
					return global::Java.Lang.Object.GetObject<UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.PromptView.IOnPromptTouchedListener> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (mOnPromptTouchedListener_jfieldId == IntPtr.Zero)
						mOnPromptTouchedListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mOnPromptTouchedListener", "Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView$OnPromptTouchedListener;");
					// The local reference is deleted in finally, so it is released even if
					// SetField throws.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, mOnPromptTouchedListener_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// FindClass stores the resolved class in java_class_handle, so the class
					// lookup runs only on first access.
					return JNIEnv.FindClass ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (PromptView); }
			}

			/// <summary>
			/// This constructor wraps an existing Java instance using the given ownership, and does
			/// not create a new view.
			/// </summary>
			protected PromptView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Landroid_content_Context_;
			static Delegate cb_onDraw_Landroid_graphics_Canvas_;
			static IntPtr id_onDraw_Landroid_graphics_Canvas_;
			static Delegate cb_onPromptTouched_Landroid_view_MotionEvent_Z;
			static IntPtr id_onPromptTouched_Landroid_view_MotionEvent_Z;
		}
	}
}
