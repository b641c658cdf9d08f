/*
 * Lets C# drive a Java tap-target prompt library through JNI: each wrapper holds a handle to a
 * Java object and forwards calls to it. A Builder is made from an Activity, configured through
 * setters that each return a Builder wrapper, and finished with Create or Show, which both return
 * a MaterialTapTargetPrompt wrapper. Builder and PromptView methods cache their JNI method IDs in
 * static fields on first use, and call the Java base nonvirtually when the object's type is a C#
 * subclass. Static n_ callbacks let Java reach managed overrides. Invokers and an implementor
 * carry listener calls between the two sides.
 */
using Android.Runtime;
using System;
using Java.Interop;
using UK.CO.Norrarix.Materialtaptargetprompt;

namespace UK.CO.Norrarix.Materialtaptargetprompt
{
	// Metadata.xml XPath class reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt']"
    [global::Android.Runtime.Register("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt", DoNotGenerateAcw = true)]
    public partial class MaterialTapTargetPrompt : global::Java.Lang.Object
    {

		// Metadata.xml XPath class reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']"
        [global::Android.Runtime.Register("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder", DoNotGenerateAcw = true)]
        public partial class Builder : global::Java.Lang.Object
        {
            /// <summary>
            /// Holds the Java Builder class reference once class_ref has found it. It starts as
            /// IntPtr.Zero and is passed by ref, so FindClass can store the result here and skip
            /// the lookup on every later read.
            /// </summary>
            internal static IntPtr java_class_handle;
            /// <summary>
            /// Resolves the Java Builder class, looking it up only while java_class_handle is still
            /// zero. Every static method ID in Builder is resolved against this class, so the class
            /// must be loadable before the constructor, any setter, Create or Show can run.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return JNIEnv.FindClass("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder", ref java_class_handle);
                }
            }

            /// <summary>
            /// Names the Java class whose method bodies the nonvirtual path calls. When a C#
            /// subclass overrides a setter, its Java peer would send a normal virtual call straight
            /// back into that override, so looking the method up on this class and calling it
            /// nonvirtually reaches the Java implementation instead of recursing.
            /// </summary>
            protected override IntPtr ThresholdClass
            {
                get { return class_ref; }
            }

            /// <summary>
            /// Compared with GetType() in each bound method. If they are equal, the object is
            /// exactly Builder and a plain virtual JNI call is made with the cached ID. Any other
            /// value means a managed subclass, which takes the nonvirtual branch.
            /// </summary>
            protected override global::System.Type ThresholdType
            {
                get { return typeof(Builder); }
            }

            /// <summary>
            /// The runtime uses this to wrap a Java Builder that already exists, for example one
            /// returned from a setter. No Java object is created, and transfer says whether the
            /// wrapper takes over the given reference or leaves it with the caller.
            /// </summary>
            protected Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            /// <summary>
            /// Cached JNI ID of the Java constructor that takes an Activity. It is filled the first
            /// time a plain Builder is constructed from C#, and later constructions reuse it.
            /// </summary>
            static IntPtr id_ctor_Landroid_app_Activity_;
            // Metadata.xml XPath constructor reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/constructor[@name='MaterialTapTargetPrompt.Builder' and count(parameter)=1 and parameter[1][@type='android.app.Activity']]"
            [Register(".ctor", "(Landroid/app/Activity;)V", "")]
            public unsafe Builder(global::Android.App.Activity p0) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Handle is already non-zero when this wrapper was attached to a Java object
                // before the constructor body ran, for instance when the Java side created the
                // object first. Creating another Java instance here would give one wrapper two
                // peers, so construction stops.
                if (Handle != IntPtr.Zero)
                    return;

                // One slot is enough because the Java constructor takes a single Activity. The
                // stack array only has to live until the JNI calls below return.
                JValue* __args = stackalloc JValue[1];
                // JValue built from the Activity wrapper carries that wrapper's JNI handle, so the
                // Java constructor receives the Java Activity behind the C# object.
                __args[0] = new JValue(p0);
                // A C# subclass has its own Java peer class, so its instance has to be allocated
                // from that class rather than from Builder. Otherwise Java callbacks could not
                // reach the subclass overrides. The constructor signature string stays the same in
                // both branches.
                if (GetType() != typeof(Builder))
                {
                    // StartCreateInstance allocates an object of the subclass's Java peer type and
                    // returns a local reference, which SetHandle adopts with TransferLocalRef. The
                    // Java constructor has not run yet at this point.
                    SetHandle(JNIEnv.StartCreateInstance(GetType(), "(Landroid/app/Activity;)V", __args), JniHandleOwnership.TransferLocalRef);
                    // FinishCreateInstance runs the Activity constructor on the object that is
                    // already allocated. Splitting allocation from construction puts the handle in
                    // place before the Java constructor runs, so a callback made during
                    // construction can find this wrapper.
                    JNIEnv.FinishCreateInstance(Handle, "(Landroid/app/Activity;)V", __args);
                    return;
                }

                // Looked up once against class_ref and stored, so later plain Builder
                // constructions skip this JNI lookup.
                if (id_ctor_Landroid_app_Activity_ == IntPtr.Zero)
                    id_ctor_Landroid_app_Activity_ = JNIEnv.GetMethodID(class_ref, "<init>", "(Landroid/app/Activity;)V");
                // The same two-step creation as the subclass branch, but for the Builder class
                // itself, using the cached constructor ID instead of a signature lookup.
                SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor_Landroid_app_Activity_, __args), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor_Landroid_app_Activity_, __args);
            }

            /// <summary>
            /// Holds the delegate that acts as the native body of Java create() when a managed
            /// subclass overrides Create. It is built on first request and reused afterwards.
            /// </summary>
            static Delegate cb_create;
            /// <summary>
            /// The Register attribute on Create names this method. The runtime calls it to obtain
            /// the delegate that Java invokes for an overriding subclass.
            /// JNINativeWrapper.CreateDelegate wraps n_Create so that managed exceptions are
            /// handled at the JNI boundary rather than unwinding into Java frames.
            /// </summary>
            static Delegate GetCreateHandler()
            {
                if (cb_create == null)
                    cb_create = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Create);
                return cb_create;
            }

            /// <summary>
            /// Entry point when Java calls create() on an object with a managed subclass. It takes
            /// the JNI environment and the Java this, and returns a JNI handle for the result.
            /// </summary>
            static IntPtr n_Create(IntPtr jnienv, IntPtr native__this)
            {
                // Finds or creates the managed wrapper for the Java this. DoNotTransfer is used
                // because that reference belongs to the calling JNI frame and must not be released
                // by the wrapper.
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The virtual Create is called here, so a subclass override runs. Its managed
                // result is turned into a fresh local JNI reference, the form a native method must
                // return to Java.
                return JNIEnv.ToLocalJniHandle(__this.Create());
            }

            /// <summary>
            /// Cached ID of the no-argument Java create(). Only the virtual branch uses it; the
            /// nonvirtual branch resolves its own ID on ThresholdClass at every call.
            /// </summary>
            static IntPtr id_create;
            /// <summary>
            /// Calls Java create() on this builder and wraps the MaterialTapTargetPrompt it
            /// returns. With no parameters, no JValue array is built.
            /// </summary>
            [Register("create", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;", "GetCreateHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt Create()
            {
                // The lookup is deferred until the first Create call, so a Builder that is never
                // finished never resolves this method.
                if (id_create == IntPtr.Zero)
                    id_create = JNIEnv.GetMethodID(class_ref, "create", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;");
                // The returned local reference goes to GetObject with TransferLocalRef, so the new
                // wrapper owns it and no caller has to delete it. A Java null result comes back as
                // a C# null.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt>(JNIEnv.CallObjectMethod(Handle, id_create), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "create", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;")), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for an overriding subclass of SetAnimationInterpolator. Its Func
            /// shape (environment, this, argument handle, returned handle) matches a single object
            /// parameter and an object result.
            /// </summary>
            static Delegate cb_setAnimationInterpolator_Landroid_view_animation_Interpolator_;
            /// <summary>
            /// Builds the native callback once and reuses it. Register names this method as the
            /// connector for Java's setAnimationInterpolator.
            /// </summary>
            static Delegate GetSetAnimationInterpolator_Landroid_view_animation_Interpolator_Handler()
            {
                if (cb_setAnimationInterpolator_Landroid_view_animation_Interpolator_ == null)
                    cb_setAnimationInterpolator_Landroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetAnimationInterpolator_Landroid_view_animation_Interpolator_);
                return cb_setAnimationInterpolator_Landroid_view_animation_Interpolator_;
            }

            /// <summary>
            /// Runs when Java calls setAnimationInterpolator on an object whose type is a C#
            /// subclass. Both JNI handles stay owned by the Java caller.
            /// </summary>
            static IntPtr n_SetAnimationInterpolator_Landroid_view_animation_Interpolator_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The interpolator is fetched through the IInterpolator interface, so a Java
                // object with no C# class of its own still gets an interface wrapper that the
                // override can use.
                global::Android.Views.Animations.IInterpolator p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator>(native_p0, JniHandleOwnership.DoNotTransfer);
                // The override's returned Builder becomes a new local reference for Java. If the
                // override returns a different Builder, Java continues its chain with that one.
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetAnimationInterpolator(p0));
                return __ret;
            }

            /// <summary>
            /// Cached ID of setAnimationInterpolator with the Interpolator-to-Builder signature. It
            /// is resolved on class_ref, never on a subclass class.
            /// </summary>
            static IntPtr id_setAnimationInterpolator_Landroid_view_animation_Interpolator_;
            /// <summary>
            /// Passes an Android interpolator to the Java builder and returns the Builder wrapper
            /// Java hands back, which allows calls to be chained.
            /// </summary>
            [Register("setAnimationInterpolator", "(Landroid/view/animation/Interpolator;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetAnimationInterpolator_Landroid_view_animation_Interpolator_Handler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetAnimationInterpolator(global::Android.Views.Animations.IInterpolator p0)
            {
                if (id_setAnimationInterpolator_Landroid_view_animation_Interpolator_ == IntPtr.Zero)
                    id_setAnimationInterpolator_Landroid_view_animation_Interpolator_ = JNIEnv.GetMethodID(class_ref, "setAnimationInterpolator", "(Landroid/view/animation/Interpolator;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                // A single slot holding the interpolator's JNI handle, the only argument in the
                // signature.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
                // The result is kept in __ret in both branches and returned once. The branch
                // choice depends only on whether the runtime type is exactly Builder.
                if (GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setAnimationInterpolator_Landroid_view_animation_Interpolator_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAnimationInterpolator", "(Landroid/view/animation/Interpolator;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }

            /// <summary>
            /// Delegate cache for the boolean setter. The Func takes a bool in the argument
            /// position because JNI passes a Java boolean by value, not as a handle.
            /// </summary>
            static Delegate cb_setAutoDismiss_Z;
            static Delegate GetSetAutoDismiss_ZHandler()
            {
                if (cb_setAutoDismiss_Z == null)
                    cb_setAutoDismiss_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetAutoDismiss_Z);
                return cb_setAutoDismiss_Z;
            }

            /// <summary>
            /// The boolean arrives already converted, so only the Java this needs wrapping before
            /// the possibly overridden SetAutoDismiss runs.
            /// </summary>
            static IntPtr n_SetAutoDismiss_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetAutoDismiss(p0));
            }

            /// <summary>
            /// The (Z) in the cached signature selects the boolean form of setAutoDismiss. If the
            /// string does not match the Java method, the first call fails in GetMethodID.
            /// </summary>
            static IntPtr id_setAutoDismiss_Z;
            /// <summary>
            /// Sends the flag to the Java builder unchanged and returns the Builder wrapper from
            /// the Java result. True and false are both forwarded as given, with no check on the C#
            /// side.
            /// </summary>
            [Register("setAutoDismiss", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetAutoDismiss_ZHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetAutoDismiss(bool p0)
            {
                if (id_setAutoDismiss_Z == IntPtr.Zero)
                    id_setAutoDismiss_Z = JNIEnv.GetMethodID(class_ref, "setAutoDismiss", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                // JValue(bool) fills the jboolean slot that the (Z) signature expects.
                __args[0] = new JValue(p0);
                // An exact Builder reuses id_setAutoDismiss_Z. A subclass resolves setAutoDismiss
                // on ThresholdClass on every call, because that ID is not cached.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setAutoDismiss_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAutoDismiss", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for setAutoFinish. Like the other boolean setters, it passes the flag
            /// directly in the delegate signature.
            /// </summary>
            static Delegate cb_setAutoFinish_Z;
            static Delegate GetSetAutoFinish_ZHandler()
            {
                if (cb_setAutoFinish_Z == null)
                    cb_setAutoFinish_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetAutoFinish_Z);
                return cb_setAutoFinish_Z;
            }

            /// <summary>
            /// Called from Java for subclasses. It wraps this without taking ownership and hands
            /// the boolean straight to SetAutoFinish.
            /// </summary>
            static IntPtr n_SetAutoFinish_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetAutoFinish(p0));
            }

            /// <summary>
            /// Cached ID of setAutoFinish(Z). It is filled on the first call and reused for every
            /// later exact-Builder call.
            /// </summary>
            static IntPtr id_setAutoFinish_Z;
            /// <summary>
            /// Forwards the flag unchanged; what it controls is decided by the Java builder.
            /// Returns the Builder wrapper built from Java's result.
            /// </summary>
            [Register("setAutoFinish", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetAutoFinish_ZHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetAutoFinish(bool p0)
            {
                if (id_setAutoFinish_Z == IntPtr.Zero)
                    id_setAutoFinish_Z = JNIEnv.GetMethodID(class_ref, "setAutoFinish", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // Virtual call with the cached ID for an exact Builder. Otherwise a nonvirtual
                // call on ThresholdClass, so that a subclass override of SetAutoFinish can call
                // the base without looping back into itself.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setAutoFinish_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAutoFinish", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for the int colour setter. Java ints arrive as C# int, so no
            /// conversion step is needed in the callback.
            /// </summary>
            static Delegate cb_setBackgroundColour_I;
            static Delegate GetSetBackgroundColour_IHandler()
            {
                if (cb_setBackgroundColour_I == null)
                    cb_setBackgroundColour_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetBackgroundColour_I);
                return cb_setBackgroundColour_I;
            }

            /// <summary>
            /// Java-side entry for subclasses. The int is passed through as received, without
            /// checks or conversion.
            /// </summary>
            static IntPtr n_SetBackgroundColour_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetBackgroundColour(p0));
            }

            static IntPtr id_setBackgroundColour_I;
            /// <summary>
            /// Forwards the colour int unchanged; how its bits are read is up to the Java method.
            /// Returns the Builder wrapper from the Java result.
            /// </summary>
            [Register("setBackgroundColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetBackgroundColour_IHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetBackgroundColour(int p0)
            {
                if (id_setBackgroundColour_I == IntPtr.Zero)
                    id_setBackgroundColour_I = JNIEnv.GetMethodID(class_ref, "setBackgroundColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // JValue(int) fills the jint slot. The two branches differ only in dispatch, not
                // in argument handling.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setBackgroundColour_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setBackgroundColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for setBackgroundColourAlpha, which has the same int-to-Builder
            /// callback shape as setBackgroundColour.
            /// </summary>
            static Delegate cb_setBackgroundColourAlpha_I;
            static Delegate GetSetBackgroundColourAlpha_IHandler()
            {
                if (cb_setBackgroundColourAlpha_I == null)
                    cb_setBackgroundColourAlpha_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetBackgroundColourAlpha_I);
                return cb_setBackgroundColourAlpha_I;
            }

            /// <summary>
            /// Java-side entry for subclasses. The int alpha is passed through untouched.
            /// </summary>
            static IntPtr n_SetBackgroundColourAlpha_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetBackgroundColourAlpha(p0));
            }

            /// <summary>
            /// Separate cached ID for setBackgroundColourAlpha. Sharing one field between
            /// differently named methods would call the wrong Java method.
            /// </summary>
            static IntPtr id_setBackgroundColourAlpha_I;
            /// <summary>
            /// Forwards the alpha int as given; no range check is made on the C# side, so any int
            /// reaches Java.
            /// </summary>
            [Register("setBackgroundColourAlpha", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetBackgroundColourAlpha_IHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetBackgroundColourAlpha(int p0)
            {
                if (id_setBackgroundColourAlpha_I == IntPtr.Zero)
                    id_setBackgroundColourAlpha_I = JNIEnv.GetMethodID(class_ref, "setBackgroundColourAlpha", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setBackgroundColourAlpha_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setBackgroundColourAlpha", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for setBackgroundColourFromRes. Its delegate type is the same as the
            /// other int setters, but it is bound to its own n_ method.
            /// </summary>
            static Delegate cb_setBackgroundColourFromRes_I;
            static Delegate GetSetBackgroundColourFromRes_IHandler()
            {
                if (cb_setBackgroundColourFromRes_I == null)
                    cb_setBackgroundColourFromRes_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetBackgroundColourFromRes_I);
                return cb_setBackgroundColourFromRes_I;
            }

            /// <summary>
            /// Entry from Java for subclasses. The int is forwarded unchanged to
            /// SetBackgroundColourFromRes.
            /// </summary>
            static IntPtr n_SetBackgroundColourFromRes_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetBackgroundColourFromRes(p0));
            }

            /// <summary>
            /// Cached ID of setBackgroundColourFromRes(I). It is resolved lazily like every other
            /// Builder method ID.
            /// </summary>
            static IntPtr id_setBackgroundColourFromRes_I;
            /// <summary>
            /// Passes the int straight to Java; the FromRes form differs from SetBackgroundColour
            /// only in which Java method receives it, and the C# side treats both identically.
            /// </summary>
            [Register("setBackgroundColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetBackgroundColourFromRes_IHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetBackgroundColourFromRes(int p0)
            {
                if (id_setBackgroundColourFromRes_I == IntPtr.Zero)
                    id_setBackgroundColourFromRes_I = JNIEnv.GetMethodID(class_ref, "setBackgroundColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setBackgroundColourFromRes_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setBackgroundColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for setCaptureTouchEventOnFocal, a boolean setter.
            /// </summary>
            static Delegate cb_setCaptureTouchEventOnFocal_Z;
            static Delegate GetSetCaptureTouchEventOnFocal_ZHandler()
            {
                if (cb_setCaptureTouchEventOnFocal_Z == null)
                    cb_setCaptureTouchEventOnFocal_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetCaptureTouchEventOnFocal_Z);
                return cb_setCaptureTouchEventOnFocal_Z;
            }

            /// <summary>
            /// Java-side entry for subclasses. It wraps this and forwards the flag.
            /// </summary>
            static IntPtr n_SetCaptureTouchEventOnFocal_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetCaptureTouchEventOnFocal(p0));
            }

            /// <summary>
            /// Cached ID of setCaptureTouchEventOnFocal(Z).
            /// </summary>
            static IntPtr id_setCaptureTouchEventOnFocal_Z;
            /// <summary>
            /// Forwards the flag to the Java builder and returns the Builder wrapper Java gives
            /// back.
            /// </summary>
            [Register("setCaptureTouchEventOnFocal", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetCaptureTouchEventOnFocal_ZHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetCaptureTouchEventOnFocal(bool p0)
            {
                if (id_setCaptureTouchEventOnFocal_Z == IntPtr.Zero)
                    id_setCaptureTouchEventOnFocal_Z = JNIEnv.GetMethodID(class_ref, "setCaptureTouchEventOnFocal", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setCaptureTouchEventOnFocal_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCaptureTouchEventOnFocal", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for setCaptureTouchEventOutsidePrompt. Its callback is separate from
            /// the OnFocal one even though both take a single bool.
            /// </summary>
            static Delegate cb_setCaptureTouchEventOutsidePrompt_Z;
            static Delegate GetSetCaptureTouchEventOutsidePrompt_ZHandler()
            {
                if (cb_setCaptureTouchEventOutsidePrompt_Z == null)
                    cb_setCaptureTouchEventOutsidePrompt_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetCaptureTouchEventOutsidePrompt_Z);
                return cb_setCaptureTouchEventOutsidePrompt_Z;
            }

            /// <summary>
            /// Entry from Java. The bool is passed to the virtual C# method unchanged.
            /// </summary>
            static IntPtr n_SetCaptureTouchEventOutsidePrompt_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetCaptureTouchEventOutsidePrompt(p0));
            }

            /// <summary>
            /// Cached ID of setCaptureTouchEventOutsidePrompt(Z). A typo in the name or signature
            /// string would only show up at the first call, when GetMethodID fails.
            /// </summary>
            static IntPtr id_setCaptureTouchEventOutsidePrompt_Z;
            /// <summary>
            /// Forwards the flag unchanged and returns the chained Builder wrapper.
            /// </summary>
            [Register("setCaptureTouchEventOutsidePrompt", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetCaptureTouchEventOutsidePrompt_ZHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetCaptureTouchEventOutsidePrompt(bool p0)
            {
                if (id_setCaptureTouchEventOutsidePrompt_Z == IntPtr.Zero)
                    id_setCaptureTouchEventOutsidePrompt_Z = JNIEnv.GetMethodID(class_ref, "setCaptureTouchEventOutsidePrompt", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setCaptureTouchEventOutsidePrompt_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setCaptureTouchEventOutsidePrompt", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for setClipToView. It takes one object handle, an android.view.View.
            /// </summary>
            static Delegate cb_setClipToView_Landroid_view_View_;
            static Delegate GetSetClipToView_Landroid_view_View_Handler()
            {
                if (cb_setClipToView_Landroid_view_View_ == null)
                    cb_setClipToView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetClipToView_Landroid_view_View_);
                return cb_setClipToView_Landroid_view_View_;
            }

            /// <summary>
            /// Runs when Java calls setClipToView on a subclass instance. Both this and the View
            /// argument are wrapped without taking ownership.
            /// </summary>
            static IntPtr n_SetClipToView_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The View handle is mapped to an existing managed View wrapper if there is one,
                // or a new one otherwise. The Java View is not copied.
                global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetClipToView(p0));
                return __ret;
            }

            /// <summary>
            /// Cached ID of setClipToView with the View-to-Builder signature.
            /// </summary>
            static IntPtr id_setClipToView_Landroid_view_View_;
            /// <summary>
            /// Sends the View's JNI handle to the Java builder. The Java side then holds a
            /// reference to the same View object the C# wrapper points to.
            /// </summary>
            [Register("setClipToView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetClipToView_Landroid_view_View_Handler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetClipToView(global::Android.Views.View p0)
            {
                if (id_setClipToView_Landroid_view_View_ == IntPtr.Zero)
                    id_setClipToView_Landroid_view_View_ = JNIEnv.GetMethodID(class_ref, "setClipToView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
                // The result is stored in __ret and returned once. Ownership of the returned local
                // reference passes to the new wrapper through TransferLocalRef.
                if (GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setClipToView_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setClipToView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }

            /// <summary>
            /// Delegate cache for setFocalColour(I).
            /// </summary>
            static Delegate cb_setFocalColour_I;
            static Delegate GetSetFocalColour_IHandler()
            {
                if (cb_setFocalColour_I == null)
                    cb_setFocalColour_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetFocalColour_I);
                return cb_setFocalColour_I;
            }

            /// <summary>
            /// Entry from Java for subclasses. The int colour is passed through.
            /// </summary>
            static IntPtr n_SetFocalColour_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetFocalColour(p0));
            }

            /// <summary>
            /// Cached ID of setFocalColour(I).
            /// </summary>
            static IntPtr id_setFocalColour_I;
            /// <summary>
            /// Forwards the focal colour int unchanged and returns the Builder wrapper from Java.
            /// </summary>
            [Register("setFocalColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalColour_IHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalColour(int p0)
            {
                if (id_setFocalColour_I == IntPtr.Zero)
                    id_setFocalColour_I = JNIEnv.GetMethodID(class_ref, "setFocalColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setFocalColour_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFocalColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for setFocalColourAlpha(I).
            /// </summary>
            static Delegate cb_setFocalColourAlpha_I;
            static Delegate GetSetFocalColourAlpha_IHandler()
            {
                if (cb_setFocalColourAlpha_I == null)
                    cb_setFocalColourAlpha_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetFocalColourAlpha_I);
                return cb_setFocalColourAlpha_I;
            }

            /// <summary>
            /// Java-side entry that calls the possibly overridden SetFocalColourAlpha with the
            /// received int.
            /// </summary>
            static IntPtr n_SetFocalColourAlpha_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetFocalColourAlpha(p0));
            }

            /// <summary>
            /// Cached ID of setFocalColourAlpha(I).
            /// </summary>
            static IntPtr id_setFocalColourAlpha_I;
            /// <summary>
            /// Passes the alpha int to Java without checking its range.
            /// </summary>
            [Register("setFocalColourAlpha", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalColourAlpha_IHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalColourAlpha(int p0)
            {
                if (id_setFocalColourAlpha_I == IntPtr.Zero)
                    id_setFocalColourAlpha_I = JNIEnv.GetMethodID(class_ref, "setFocalColourAlpha", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setFocalColourAlpha_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setFocalColourAlpha", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            /// <summary>
            /// Delegate cache for setFocalColourFromRes(I).
            /// </summary>
            static Delegate cb_setFocalColourFromRes_I;
            static Delegate GetSetFocalColourFromRes_IHandler()
            {
                if (cb_setFocalColourFromRes_I == null)
                    cb_setFocalColourFromRes_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetFocalColourFromRes_I);
                return cb_setFocalColourFromRes_I;
            }

            /// <summary>
            /// Entry from Java for subclasses. The int is passed through to SetFocalColourFromRes.
            /// </summary>
            static IntPtr n_SetFocalColourFromRes_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetFocalColourFromRes(p0));
            }

			/// <summary>
			/// Cached ID of setFocalColourFromRes(I). It is resolved on the first call from any
			/// instance and shared by all of them.
			/// </summary>
			static IntPtr id_setFocalColourFromRes_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalColourFromRes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFocalColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalColourFromRes_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalColourFromRes (int p0)
			{
				// The ID is resolved before the argument array is built, so a bad method lookup
				// fails before any JNI call is made on this object.
				if (id_setFocalColourFromRes_I == IntPtr.Zero)
					id_setFocalColourFromRes_I = JNIEnv.GetMethodID (class_ref, "setFocalColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// The explicit (object) cast makes this the runtime-type check that
					// Object.GetType gives. The exact-type test decides between the cached virtual
					// ID and a nonvirtual lookup on ThresholdClass.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setFocalColourFromRes_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocalColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for the float form of setFocalRadius. The float in the Func matches the Java
/// float parameter.
/// </summary>
static Delegate cb_setFocalRadius_F;
#pragma warning disable 0169
			static Delegate GetSetFocalRadius_FHandler ()
			{
				if (cb_setFocalRadius_F == null)
					cb_setFocalRadius_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetFocalRadius_F);
				return cb_setFocalRadius_F;
			}

			/// <summary>
			/// Java-side entry for subclasses. The float arrives by value and goes straight to the
			/// float overload of SetFocalRadius.
			/// </summary>
			static IntPtr n_SetFocalRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFocalRadius (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID for setFocalRadius(F). It is kept apart from id_setFocalRadius_I because
			/// JNI identifies a method by name and signature together.
			/// </summary>
			static IntPtr id_setFocalRadius_F;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalRadius' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setFocalRadius", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalRadius_FHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalRadius (float p0)
			{
				// Lazy lookup of the float signature. The int overload keeps its own ID, so
				// calling one form never fills in the other.
				if (id_setFocalRadius_F == IntPtr.Zero)
					id_setFocalRadius_F = JNIEnv.GetMethodID (class_ref, "setFocalRadius", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Same dispatch rule as the other setters. The nonvirtual branch resolves the
					// (F) form on ThresholdClass, so a subclass overriding only the int overload
					// does not change which Java body runs here.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setFocalRadius_F, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocalRadius", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for the int form of setFocalRadius.
/// </summary>
static Delegate cb_setFocalRadius_I;
#pragma warning disable 0169
			static Delegate GetSetFocalRadius_IHandler ()
			{
				if (cb_setFocalRadius_I == null)
					cb_setFocalRadius_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetFocalRadius_I);
				return cb_setFocalRadius_I;
			}

			/// <summary>
			/// Entry from Java for the (I) signature. The int stays an int, so C# overload
			/// resolution calls the int SetFocalRadius, not the float one.
			/// </summary>
			static IntPtr n_SetFocalRadius_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFocalRadius (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID for setFocalRadius(I). For example, SetFocalRadius(40) binds here at
			/// compile time, while SetFocalRadius(40f) binds to the float overload and its (F) ID.
			/// </summary>
			static IntPtr id_setFocalRadius_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalRadius' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFocalRadius", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalRadius_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalRadius (int p0)
			{
				// The int overload forwards its value unchanged. Any meaning Java gives ints and
				// floats differently lies in the two Java methods, not in this code.
				if (id_setFocalRadius_I == IntPtr.Zero)
					id_setFocalRadius_I = JNIEnv.GetMethodID (class_ref, "setFocalRadius", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setFocalRadius_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocalRadius", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setFocalToTextPadding(F).
/// </summary>
static Delegate cb_setFocalToTextPadding_F;
#pragma warning disable 0169
			static Delegate GetSetFocalToTextPadding_FHandler ()
			{
				if (cb_setFocalToTextPadding_F == null)
					cb_setFocalToTextPadding_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetFocalToTextPadding_F);
				return cb_setFocalToTextPadding_F;
			}

			/// <summary>
			/// Entry from Java for the float signature. It calls the float overload.
			/// </summary>
			static IntPtr n_SetFocalToTextPadding_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFocalToTextPadding (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setFocalToTextPadding(F), separate from the int form.
			/// </summary>
			static IntPtr id_setFocalToTextPadding_F;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalToTextPadding' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setFocalToTextPadding", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalToTextPadding_FHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalToTextPadding (float p0)
			{
				// Lazy lookup. A C# float argument such as 12.5f reaches Java as 12.5 in the
				// jfloat slot.
				if (id_setFocalToTextPadding_F == IntPtr.Zero)
					id_setFocalToTextPadding_F = JNIEnv.GetMethodID (class_ref, "setFocalToTextPadding", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setFocalToTextPadding_F, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocalToTextPadding", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setFocalToTextPadding(I).
/// </summary>
static Delegate cb_setFocalToTextPadding_I;
#pragma warning disable 0169
			static Delegate GetSetFocalToTextPadding_IHandler ()
			{
				if (cb_setFocalToTextPadding_I == null)
					cb_setFocalToTextPadding_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetFocalToTextPadding_I);
				return cb_setFocalToTextPadding_I;
			}

			/// <summary>
			/// Entry from Java for the int signature. It calls the int overload of
			/// SetFocalToTextPadding.
			/// </summary>
			static IntPtr n_SetFocalToTextPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFocalToTextPadding (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setFocalToTextPadding(I). A literal 12 picks this overload, while 12f
			/// picks the float one.
			/// </summary>
			static IntPtr id_setFocalToTextPadding_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalToTextPadding' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFocalToTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalToTextPadding_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalToTextPadding (int p0)
			{
				// Lazy lookup of the int form. The argument is forwarded unchanged.
				if (id_setFocalToTextPadding_I == IntPtr.Zero)
					id_setFocalToTextPadding_I = JNIEnv.GetMethodID (class_ref, "setFocalToTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setFocalToTextPadding_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocalToTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setIcon(I).
/// </summary>
static Delegate cb_setIcon_I;
#pragma warning disable 0169
			static Delegate GetSetIcon_IHandler ()
			{
				if (cb_setIcon_I == null)
					cb_setIcon_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetIcon_I);
				return cb_setIcon_I;
			}

			/// <summary>
			/// Java-side entry for subclasses. The int is passed to SetIcon.
			/// </summary>
			static IntPtr n_SetIcon_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIcon (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setIcon(I).
			/// </summary>
			static IntPtr id_setIcon_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIcon' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIcon", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIcon_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIcon (int p0)
			{
				// setIcon with an int is separate from setIconDrawable below. This int form sends
				// a bare number and no object reference.
				if (id_setIcon_I == IntPtr.Zero)
					id_setIcon_I = JNIEnv.GetMethodID (class_ref, "setIcon", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIcon_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIcon", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setIconDrawable. It takes one object handle for the Drawable.
/// </summary>
static Delegate cb_setIconDrawable_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
			static Delegate GetSetIconDrawable_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setIconDrawable_Landroid_graphics_drawable_Drawable_ == null)
					cb_setIconDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIconDrawable_Landroid_graphics_drawable_Drawable_);
				return cb_setIconDrawable_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Runs when Java calls setIconDrawable on a subclass instance.
			/// </summary>
			static IntPtr n_SetIconDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Drawable handle without taking ownership, so the Java caller's
				// reference stays valid after this call returns.
				global::Android.Graphics.Drawables.Drawable p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Calls the virtual SetIconDrawable and keeps its result. The next line converts
				// that result into a local reference for Java.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetIconDrawable (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setIconDrawable with the Drawable-to-Builder signature.
			/// </summary>
			static IntPtr id_setIconDrawable_Landroid_graphics_drawable_Drawable_;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setIconDrawable", "(Landroid/graphics/drawable/Drawable;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawable (global::Android.Graphics.Drawables.Drawable p0)
			{
				// Lazy lookup. After the call, the Drawable object is shared between the C#
				// wrapper and the Java builder rather than copied.
				if (id_setIconDrawable_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
					id_setIconDrawable_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "setIconDrawable", "(Landroid/graphics/drawable/Drawable;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __rm;
					// The result goes into __rm before it is returned. In both branches the single
					// JValue carries the Drawable's handle.
					if (((object) this).GetType () == ThresholdType)
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIconDrawable_Landroid_graphics_drawable_Drawable_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIconDrawable", "(Landroid/graphics/drawable/Drawable;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setIconDrawableColourFilter(I).
/// </summary>
static Delegate cb_setIconDrawableColourFilter_I;
#pragma warning disable 0169
			static Delegate GetSetIconDrawableColourFilter_IHandler ()
			{
				if (cb_setIconDrawableColourFilter_I == null)
					cb_setIconDrawableColourFilter_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetIconDrawableColourFilter_I);
				return cb_setIconDrawableColourFilter_I;
			}

			/// <summary>
			/// Entry from Java. The int is forwarded to the possibly overridden C# method.
			/// </summary>
			static IntPtr n_SetIconDrawableColourFilter_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIconDrawableColourFilter (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setIconDrawableColourFilter(I).
			/// </summary>
			static IntPtr id_setIconDrawableColourFilter_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawableColourFilter' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIconDrawableColourFilter", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawableColourFilter_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawableColourFilter (int p0)
			{
				// Forwards the filter colour int unchanged and returns the Builder wrapper Java
				// gives back.
				if (id_setIconDrawableColourFilter_I == IntPtr.Zero)
					id_setIconDrawableColourFilter_I = JNIEnv.GetMethodID (class_ref, "setIconDrawableColourFilter", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIconDrawableColourFilter_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIconDrawableColourFilter", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setIconDrawableColourFilterFromRes(I).
/// </summary>
static Delegate cb_setIconDrawableColourFilterFromRes_I;
#pragma warning disable 0169
			static Delegate GetSetIconDrawableColourFilterFromRes_IHandler ()
			{
				if (cb_setIconDrawableColourFilterFromRes_I == null)
					cb_setIconDrawableColourFilterFromRes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetIconDrawableColourFilterFromRes_I);
				return cb_setIconDrawableColourFilterFromRes_I;
			}

			/// <summary>
			/// Java-side entry for subclasses. The int passes through to
			/// SetIconDrawableColourFilterFromRes.
			/// </summary>
			static IntPtr n_SetIconDrawableColourFilterFromRes_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIconDrawableColourFilterFromRes (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setIconDrawableColourFilterFromRes(I).
			/// </summary>
			static IntPtr id_setIconDrawableColourFilterFromRes_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawableColourFilterFromRes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIconDrawableColourFilterFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawableColourFilterFromRes_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawableColourFilterFromRes (int p0)
			{
				// Lazy lookup. The C# code handles the FromRes form exactly like the plain colour
				// form; only the Java method differs.
				if (id_setIconDrawableColourFilterFromRes_I == IntPtr.Zero)
					id_setIconDrawableColourFilterFromRes_I = JNIEnv.GetMethodID (class_ref, "setIconDrawableColourFilterFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIconDrawableColourFilterFromRes_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIconDrawableColourFilterFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setIconDrawableTintList. It takes one object handle for a ColorStateList.
/// </summary>
static Delegate cb_setIconDrawableTintList_Landroid_content_res_ColorStateList_;
#pragma warning disable 0169
			static Delegate GetSetIconDrawableTintList_Landroid_content_res_ColorStateList_Handler ()
			{
				if (cb_setIconDrawableTintList_Landroid_content_res_ColorStateList_ == null)
					cb_setIconDrawableTintList_Landroid_content_res_ColorStateList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIconDrawableTintList_Landroid_content_res_ColorStateList_);
				return cb_setIconDrawableTintList_Landroid_content_res_ColorStateList_;
			}

			/// <summary>
			/// Runs when Java calls setIconDrawableTintList on a subclass instance.
			/// </summary>
			static IntPtr n_SetIconDrawableTintList_Landroid_content_res_ColorStateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the ColorStateList handle without ownership, so the managed wrapper does
				// not release the caller's reference.
				global::Android.Content.Res.ColorStateList p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Res.ColorStateList> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetIconDrawableTintList (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setIconDrawableTintList with the ColorStateList-to-Builder signature.
			/// </summary>
			static IntPtr id_setIconDrawableTintList_Landroid_content_res_ColorStateList_;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawableTintList' and count(parameter)=1 and parameter[1][@type='android.content.res.ColorStateList']]"
			[Register ("setIconDrawableTintList", "(Landroid/content/res/ColorStateList;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawableTintList_Landroid_content_res_ColorStateList_Handler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawableTintList (global::Android.Content.Res.ColorStateList p0)
			{
				// Lazy lookup. The list is passed by reference, so Java sees the same
				// ColorStateList object as the C# wrapper.
				if (id_setIconDrawableTintList_Landroid_content_res_ColorStateList_ == IntPtr.Zero)
					id_setIconDrawableTintList_Landroid_content_res_ColorStateList_ = JNIEnv.GetMethodID (class_ref, "setIconDrawableTintList", "(Landroid/content/res/ColorStateList;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __rm;
					// Stores the result in __rm and returns it. Dispatch follows the exact-type
					// rule used by every Builder setter.
					if (((object) this).GetType () == ThresholdType)
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIconDrawableTintList_Landroid_content_res_ColorStateList_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIconDrawableTintList", "(Landroid/content/res/ColorStateList;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setIconDrawableTintMode. The PorterDuff mode reaches the callback as an
/// object handle.
/// </summary>
static Delegate cb_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_;
#pragma warning disable 0169
			static Delegate GetSetIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_Handler ()
			{
				if (cb_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ == null)
					cb_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_);
				return cb_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_;
			}

			/// <summary>
			/// Java-side entry for subclasses. The mode argument is converted from a handle to its
			/// managed wrapper.
			/// </summary>
			static IntPtr n_SetIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// PorterDuff.Mode is a Java enum object, so GetObject maps its reference to the
				// matching wrapper instead of reading a number.
				global::Android.Graphics.PorterDuff.Mode p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PorterDuff.Mode> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetIconDrawableTintMode (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setIconDrawableTintMode. In the signature the nested enum is written
			/// PorterDuff$Mode, the JNI form for a nested Java class.
			/// </summary>
			static IntPtr id_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawableTintMode' and count(parameter)=1 and parameter[1][@type='android.graphics.PorterDuff.Mode']]"
			[Register ("setIconDrawableTintMode", "(Landroid/graphics/PorterDuff$Mode;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_Handler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawableTintMode (global::Android.Graphics.PorterDuff.Mode p0)
			{
				// Lazy lookup with the $-form signature. Using a dot there would not match the
				// Java method.
				if (id_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ == IntPtr.Zero)
					id_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ = JNIEnv.GetMethodID (class_ref, "setIconDrawableTintMode", "(Landroid/graphics/PorterDuff$Mode;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __rm;
					// The single JValue holds the enum object's handle, and the returned Builder
					// wrapper goes to __rm before it is returned.
					if (((object) this).GetType () == ThresholdType)
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIconDrawableTintMode", "(Landroid/graphics/PorterDuff$Mode;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setIdleAnimationEnabled(Z).
/// </summary>
static Delegate cb_setIdleAnimationEnabled_Z;
#pragma warning disable 0169
			static Delegate GetSetIdleAnimationEnabled_ZHandler ()
			{
				if (cb_setIdleAnimationEnabled_Z == null)
					cb_setIdleAnimationEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetIdleAnimationEnabled_Z);
				return cb_setIdleAnimationEnabled_Z;
			}

			/// <summary>
			/// Entry from Java for subclasses. The boolean is passed through to
			/// SetIdleAnimationEnabled.
			/// </summary>
			static IntPtr n_SetIdleAnimationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIdleAnimationEnabled (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setIdleAnimationEnabled(Z).
			/// </summary>
			static IntPtr id_setIdleAnimationEnabled_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIdleAnimationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setIdleAnimationEnabled", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIdleAnimationEnabled_ZHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIdleAnimationEnabled (bool p0)
			{
				// Forwards the flag to Java and returns the Builder wrapper from the Java result.
				if (id_setIdleAnimationEnabled_Z == IntPtr.Zero)
					id_setIdleAnimationEnabled_Z = JNIEnv.GetMethodID (class_ref, "setIdleAnimationEnabled", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIdleAnimationEnabled_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIdleAnimationEnabled", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

/// <summary>
/// Delegate cache for setMaxTextWidth(F).
/// </summary>
static Delegate cb_setMaxTextWidth_F;
#pragma warning disable 0169
			static Delegate GetSetMaxTextWidth_FHandler ()
			{
				if (cb_setMaxTextWidth_F == null)
					cb_setMaxTextWidth_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetMaxTextWidth_F);
				return cb_setMaxTextWidth_F;
			}
#pragma warning restore 0169

			/// <summary>
			/// Entry from Java for the float signature. It calls the float overload of
			/// SetMaxTextWidth.
			/// </summary>
			static IntPtr n_SetMaxTextWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMaxTextWidth (p0));
			}

			/// <summary>
			/// Cached ID of setMaxTextWidth(F), kept apart from the int form's ID.
			/// </summary>
			static IntPtr id_setMaxTextWidth_F;
			/// <summary>
			/// Float overload: 300.5f goes to Java as a jfloat, while the literal 300 would go to
			/// the int overload below.
			/// </summary>
			[Register ("setMaxTextWidth", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetMaxTextWidth_FHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetMaxTextWidth (float p0)
			{
				const string __id = "setMaxTextWidth.(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setMaxTextWidth_F == IntPtr.Zero)
					id_setMaxTextWidth_F = JNIEnv.GetMethodID (class_ref, "setMaxTextWidth", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setMaxTextWidth_F, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxTextWidth", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setMaxTextWidth(I).
			/// </summary>
			static Delegate cb_setMaxTextWidth_I;
			static Delegate GetSetMaxTextWidth_IHandler ()
			{
				if (cb_setMaxTextWidth_I == null)
					cb_setMaxTextWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMaxTextWidth_I);
				return cb_setMaxTextWidth_I;
			}

			/// <summary>
			/// Entry from Java for the int signature. It calls the int overload of SetMaxTextWidth.
			/// </summary>
			static IntPtr n_SetMaxTextWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMaxTextWidth (p0));
			}

			/// <summary>
			/// Cached ID of setMaxTextWidth(I).
			/// </summary>
			static IntPtr id_setMaxTextWidth_I;
			/// <summary>
			/// Int overload. It forwards the value without conversion and returns the Builder
			/// wrapper from Java.
			/// </summary>
			[Register ("setMaxTextWidth", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetMaxTextWidth_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetMaxTextWidth (int p0)
			{
				const string __id = "setMaxTextWidth.(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setMaxTextWidth_I == IntPtr.Zero)
					id_setMaxTextWidth_I = JNIEnv.GetMethodID (class_ref, "setMaxTextWidth", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setMaxTextWidth_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxTextWidth", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setOnHidePromptListener. Its single object argument is the
			/// listener interface.
			/// </summary>
			static Delegate cb_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_;
			static Delegate GetSetOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_Handler ()
			{
				if (cb_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ == null)
					cb_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_);
				return cb_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_;
			}

			/// <summary>
			/// Runs when Java calls setOnHidePromptListener on a subclass instance.
			/// </summary>
			static IntPtr n_SetOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The listener handle is wrapped through IOnHidePromptListener. A Java
				// implementation with no C# class gets an IOnHidePromptListenerInvoker, and a
				// managed implementor maps back to its existing wrapper.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener p0 = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetOnHidePromptListener (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Cached ID of setOnHidePromptListener, whose parameter type is the nested interface
			/// MaterialTapTargetPrompt$OnHidePromptListener.
			/// </summary>
			static IntPtr id_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_;
			/// <summary>
			/// Hands a listener to the Java builder. Because IOnHidePromptListener extends
			/// IJavaObject, the C# listener must have a Java peer, and that peer's handle is what
			/// Java keeps and calls back through.
			/// </summary>
			[Register ("setOnHidePromptListener", "(Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetOnHidePromptListener (global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener p0)
			{
				const string __id = "setOnHidePromptListener.(Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ == IntPtr.Zero)
					id_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ = JNIEnv.GetMethodID (class_ref, "setOnHidePromptListener", "(Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				// JValue takes the listener's JNI handle. Java then calls onHidePrompt and
				// onHidePromptComplete on that peer, which reach C# through the n_ callbacks of
				// the invoker or implementor.
				__args [0] = new JValue (p0);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
				// The result goes into __ret in both branches and is returned once.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnHidePromptListener", "(Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for the int form of setPrimaryText.
			/// </summary>
			static Delegate cb_setPrimaryText_I;
			static Delegate GetSetPrimaryText_IHandler ()
			{
				if (cb_setPrimaryText_I == null)
					cb_setPrimaryText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryText_I);
				return cb_setPrimaryText_I;
			}

			/// <summary>
			/// Entry from Java for setPrimaryText(I). Overload resolution on the int calls the int
			/// SetPrimaryText, not the string one.
			/// </summary>
			static IntPtr n_SetPrimaryText_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryText (p0));
			}

			/// <summary>
			/// Cached ID of setPrimaryText(I). It is separate from the String form's ID.
			/// </summary>
			static IntPtr id_setPrimaryText_I;
			/// <summary>
			/// Int form of the primary text setter. SetPrimaryText(5) binds here, while
			/// SetPrimaryText("Tap here") binds to the string overload.
			/// </summary>
			[Register ("setPrimaryText", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryText_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryText (int p0)
			{
				const string __id = "setPrimaryText.(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryText_I == IntPtr.Zero)
					id_setPrimaryText_I = JNIEnv.GetMethodID (class_ref, "setPrimaryText", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryText_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryText", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setPrimaryText(String). The string arrives as an object handle.
			/// </summary>
			static Delegate cb_setPrimaryText_Ljava_lang_String_;
			static Delegate GetSetPrimaryText_Ljava_lang_String_Handler ()
			{
				if (cb_setPrimaryText_Ljava_lang_String_ == null)
					cb_setPrimaryText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPrimaryText_Ljava_lang_String_);
				return cb_setPrimaryText_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs when Java calls setPrimaryText with a String on a subclass instance.
			/// </summary>
			static IntPtr n_SetPrimaryText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// GetString copies the Java string into a managed string. DoNotTransfer leaves the
				// caller's reference alone, so it is not deleted here.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetPrimaryText (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Cached ID of setPrimaryText with a java.lang.String parameter.
			/// </summary>
			static IntPtr id_setPrimaryText_Ljava_lang_String_;
			/// <summary>
			/// Sends a C# string to the Java builder. A new Java string is made for the call, and
			/// the local reference to it is dropped afterwards.
			/// </summary>
			[Register ("setPrimaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryText_Ljava_lang_String_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryText (string p0)
			{
				const string __id = "setPrimaryText.(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryText_Ljava_lang_String_ == IntPtr.Zero)
					id_setPrimaryText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPrimaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				// NewString creates a Java String with the same characters and returns a local
				// reference. That reference has to be freed by this method, hence the try/finally.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue carries the handle of the new Java string, not the C# string
					// itself.
					__args [0] = new JValue (native_p0);
					global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryText_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Deletes the temporary Java string's local reference on every exit, including
					// when the JNI call throws. Java may still hold its own reference if the
					// builder kept the value.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for setPrimaryTextColour(I).
			/// </summary>
			static Delegate cb_setPrimaryTextColour_I;
			static Delegate GetSetPrimaryTextColour_IHandler ()
			{
				if (cb_setPrimaryTextColour_I == null)
					cb_setPrimaryTextColour_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextColour_I);
				return cb_setPrimaryTextColour_I;
			}

			/// <summary>
			/// Entry from Java. The int colour goes to SetPrimaryTextColour.
			/// </summary>
			static IntPtr n_SetPrimaryTextColour_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextColour (p0));
			}

			/// <summary>
			/// Cached ID of setPrimaryTextColour(I).
			/// </summary>
			static IntPtr id_setPrimaryTextColour_I;
			/// <summary>
			/// Forwards the colour int unchanged and returns the Builder wrapper from Java.
			/// </summary>
			[Register ("setPrimaryTextColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextColour_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextColour (int p0)
			{
				const string __id = "setPrimaryTextColour.(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryTextColour_I == IntPtr.Zero)
					id_setPrimaryTextColour_I = JNIEnv.GetMethodID (class_ref, "setPrimaryTextColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryTextColour_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setPrimaryTextColourFromRes(I).
			/// </summary>
			static Delegate cb_setPrimaryTextColourFromRes_I;
			static Delegate GetSetPrimaryTextColourFromRes_IHandler ()
			{
				if (cb_setPrimaryTextColourFromRes_I == null)
					cb_setPrimaryTextColourFromRes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextColourFromRes_I);
				return cb_setPrimaryTextColourFromRes_I;
			}

			/// <summary>
			/// Java-side entry for subclasses. The int passes through.
			/// </summary>
			static IntPtr n_SetPrimaryTextColourFromRes_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextColourFromRes (p0));
			}

			/// <summary>
			/// Cached ID of setPrimaryTextColourFromRes(I).
			/// </summary>
			static IntPtr id_setPrimaryTextColourFromRes_I;
			/// <summary>
			/// Same int forwarding as SetPrimaryTextColour; the only difference is the Java method
			/// it calls.
			/// </summary>
			[Register ("setPrimaryTextColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextColourFromRes_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextColourFromRes (int p0)
			{
				const string __id = "setPrimaryTextColourFromRes.(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryTextColourFromRes_I == IntPtr.Zero)
					id_setPrimaryTextColourFromRes_I = JNIEnv.GetMethodID (class_ref, "setPrimaryTextColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryTextColourFromRes_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setPrimaryTextGravity(I).
			/// </summary>
			static Delegate cb_setPrimaryTextGravity_I;
			static Delegate GetSetPrimaryTextGravity_IHandler ()
			{
				if (cb_setPrimaryTextGravity_I == null)
					cb_setPrimaryTextGravity_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextGravity_I);
				return cb_setPrimaryTextGravity_I;
			}

			/// <summary>
			/// Entry from Java for subclasses. The gravity int is passed unchanged.
			/// </summary>
			static IntPtr n_SetPrimaryTextGravity_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextGravity (p0));
			}

			/// <summary>
			/// Cached ID of setPrimaryTextGravity(I).
			/// </summary>
			static IntPtr id_setPrimaryTextGravity_I;
			/// <summary>
			/// Forwards the gravity int as given. Combining flag values, if wanted, has to be done
			/// by the caller before this call, since no bits are changed here.
			/// </summary>
			[Register ("setPrimaryTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextGravity_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextGravity (int p0)
			{
				const string __id = "setPrimaryTextGravity.(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryTextGravity_I == IntPtr.Zero)
					id_setPrimaryTextGravity_I = JNIEnv.GetMethodID (class_ref, "setPrimaryTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryTextGravity_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setPrimaryTextSize(F).
			/// </summary>
			static Delegate cb_setPrimaryTextSize_F;
			static Delegate GetSetPrimaryTextSize_FHandler ()
			{
				if (cb_setPrimaryTextSize_F == null)
					cb_setPrimaryTextSize_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetPrimaryTextSize_F);
				return cb_setPrimaryTextSize_F;
			}

			/// <summary>
			/// Entry from Java for the float signature. It calls the float overload.
			/// </summary>
			static IntPtr n_SetPrimaryTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextSize (p0));
			}

			/// <summary>
			/// Cached ID of setPrimaryTextSize(F).
			/// </summary>
			static IntPtr id_setPrimaryTextSize_F;
			/// <summary>
			/// Float overload of the primary text size. An argument like 18f lands here; a plain 18
			/// lands in the int overload.
			/// </summary>
			[Register ("setPrimaryTextSize", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextSize_FHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextSize (float p0)
			{
				const string __id = "setPrimaryTextSize.(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryTextSize_F == IntPtr.Zero)
					id_setPrimaryTextSize_F = JNIEnv.GetMethodID (class_ref, "setPrimaryTextSize", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryTextSize_F, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextSize", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setPrimaryTextSize(I).
			/// </summary>
			static Delegate cb_setPrimaryTextSize_I;
			static Delegate GetSetPrimaryTextSize_IHandler ()
			{
				if (cb_setPrimaryTextSize_I == null)
					cb_setPrimaryTextSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextSize_I);
				return cb_setPrimaryTextSize_I;
			}

			/// <summary>
			/// Entry from Java for the int signature. It calls the int overload.
			/// </summary>
			static IntPtr n_SetPrimaryTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextSize (p0));
			}

			/// <summary>
			/// Cached ID of setPrimaryTextSize(I).
			/// </summary>
			static IntPtr id_setPrimaryTextSize_I;
			/// <summary>
			/// Int overload. It forwards the value and returns the Builder wrapper from the Java
			/// result.
			/// </summary>
			[Register ("setPrimaryTextSize", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextSize_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextSize (int p0)
			{
				const string __id = "setPrimaryTextSize.(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryTextSize_I == IntPtr.Zero)
					id_setPrimaryTextSize_I = JNIEnv.GetMethodID (class_ref, "setPrimaryTextSize", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryTextSize_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextSize", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for the one-argument setPrimaryTextTypeface.
			/// </summary>
			static Delegate cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_;
			static Delegate GetSetPrimaryTextTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_ == null)
					cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPrimaryTextTypeface_Landroid_graphics_Typeface_);
				return cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_;
			}

			/// <summary>
			/// Runs when Java calls setPrimaryTextTypeface(Typeface) on a subclass instance.
			/// </summary>
			static IntPtr n_SetPrimaryTextTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Wraps the Typeface handle without ownership, so the font object remains owned by
				// the Java caller.
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetPrimaryTextTypeface (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			/// <summary>
			/// Cached ID of setPrimaryTextTypeface with one Typeface parameter, separate from the
			/// Typeface-plus-int form.
			/// </summary>
			static IntPtr id_setPrimaryTextTypeface_Landroid_graphics_Typeface_;
			/// <summary>
			/// Passes the Typeface's handle to Java. The font object is shared by reference, not
			/// copied.
			/// </summary>
			[Register ("setPrimaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextTypeface_Landroid_graphics_Typeface_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextTypeface (global::Android.Graphics.Typeface p0)
			{
				const string __id = "setPrimaryTextTypeface.(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryTextTypeface_Landroid_graphics_Typeface_ == IntPtr.Zero)
					id_setPrimaryTextTypeface_Landroid_graphics_Typeface_ = JNIEnv.GetMethodID (class_ref, "setPrimaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
				// The exact-type check picks virtual or nonvirtual dispatch, and the result is
				// returned through __ret.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryTextTypeface_Landroid_graphics_Typeface_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for setPrimaryTextTypeface(Typeface, int). Its Func carries both a
			/// handle and an int before the returned handle.
			/// </summary>
			static Delegate cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_I;
			static Delegate GetSetPrimaryTextTypeface_Landroid_graphics_Typeface_IHandler ()
			{
				if (cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_I == null)
					cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextTypeface_Landroid_graphics_Typeface_I);
				return cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_I;
			}

			/// <summary>
			/// Java-side entry for the two-argument form. p0 arrives as a handle and p1 as a plain
			/// int.
			/// </summary>
			static IntPtr n_SetPrimaryTextTypeface_Landroid_graphics_Typeface_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Only the Typeface needs wrapping. The int is used as received.
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				// Calls the two-argument overload, so a subclass that overrides only the
				// one-argument form is not reached here.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetPrimaryTextTypeface (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}


			/// <summary>
			/// Cached ID of setPrimaryTextTypeface with the (Typeface;I) signature.
			/// </summary>
			static IntPtr id_setPrimaryTextTypeface_Landroid_graphics_Typeface_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setPrimaryTextTypeface' and count(parameter)=2 and parameter[1][@type='android.graphics.Typeface'] and parameter[2][@type='int']]"
			[Register ("setPrimaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextTypeface_Landroid_graphics_Typeface_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextTypeface (global::Android.Graphics.Typeface p0, int p1)
			{
				if (id_setPrimaryTextTypeface_Landroid_graphics_Typeface_I == IntPtr.Zero)
					id_setPrimaryTextTypeface_Landroid_graphics_Typeface_I = JNIEnv.GetMethodID (class_ref, "setPrimaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					// Two slots, one per parameter, in the order the signature lists them.
					// Swapping them would hand Java an int where it expects an object.
					JValue* __args = stackalloc JValue [2];
					// Slot 0 holds the Typeface handle.
					__args [0] = new JValue (p0);
					// Slot 1 holds the int as a jint. It is forwarded unchanged, with no check on
					// what values Java accepts.
					__args [1] = new JValue (p1);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setPrimaryTextTypeface_Landroid_graphics_Typeface_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setSecondaryText(I).
			/// </summary>
			static Delegate cb_setSecondaryText_I;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryText_IHandler ()
			{
				if (cb_setSecondaryText_I == null)
					cb_setSecondaryText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryText_I);
				return cb_setSecondaryText_I;
			}

			/// <summary>
			/// Entry from Java for setSecondaryText(I). The int chooses the int overload of
			/// SetSecondaryText.
			/// </summary>
			static IntPtr n_SetSecondaryText_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryText (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryText(I), distinct from the String form.
			/// </summary>
			static IntPtr id_setSecondaryText_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryText' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryText", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryText_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryText (int p0)
			{
				if (id_setSecondaryText_I == IntPtr.Zero)
					id_setSecondaryText_I = JNIEnv.GetMethodID (class_ref, "setSecondaryText", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryText_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryText", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setSecondaryText(String).
			/// </summary>
			static Delegate cb_setSecondaryText_Ljava_lang_String_;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryText_Ljava_lang_String_Handler ()
			{
				if (cb_setSecondaryText_Ljava_lang_String_ == null)
					cb_setSecondaryText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSecondaryText_Ljava_lang_String_);
				return cb_setSecondaryText_Ljava_lang_String_;
			}

			/// <summary>
			/// Runs when Java calls setSecondaryText with a String on a subclass instance.
			/// </summary>
			static IntPtr n_SetSecondaryText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a managed string, leaving the caller's reference
				// untouched.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecondaryText (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryText with a java.lang.String parameter.
			/// </summary>
			static IntPtr id_setSecondaryText_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSecondaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryText_Ljava_lang_String_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryText (string p0)
			{
				if (id_setSecondaryText_Ljava_lang_String_ == IntPtr.Zero)
					id_setSecondaryText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSecondaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				// Makes a temporary Java String from the C# text. Its local reference is released
				// in the finally block below.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryText_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the temporary string reference after the call, on both normal
					// return and exception.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// Delegate cache for setSecondaryTextColour(I).
			/// </summary>
			static Delegate cb_setSecondaryTextColour_I;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryTextColour_IHandler ()
			{
				if (cb_setSecondaryTextColour_I == null)
					cb_setSecondaryTextColour_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextColour_I);
				return cb_setSecondaryTextColour_I;
			}

			static IntPtr n_SetSecondaryTextColour_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextColour (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryTextColour(I). The matching method forwards the int
			/// unchanged and returns the Builder wrapper Java gives back.
			/// </summary>
			static IntPtr id_setSecondaryTextColour_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextColour' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryTextColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextColour_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextColour (int p0)
			{
				if (id_setSecondaryTextColour_I == IntPtr.Zero)
					id_setSecondaryTextColour_I = JNIEnv.GetMethodID (class_ref, "setSecondaryTextColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryTextColour_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryTextColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setSecondaryTextColourFromRes(I).
			/// </summary>
			static Delegate cb_setSecondaryTextColourFromRes_I;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryTextColourFromRes_IHandler ()
			{
				if (cb_setSecondaryTextColourFromRes_I == null)
					cb_setSecondaryTextColourFromRes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextColourFromRes_I);
				return cb_setSecondaryTextColourFromRes_I;
			}

			static IntPtr n_SetSecondaryTextColourFromRes_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextColourFromRes (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryTextColourFromRes(I). The C# side passes the int exactly as
			/// it does for the plain colour setter.
			/// </summary>
			static IntPtr id_setSecondaryTextColourFromRes_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextColourFromRes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryTextColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextColourFromRes_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextColourFromRes (int p0)
			{
				if (id_setSecondaryTextColourFromRes_I == IntPtr.Zero)
					id_setSecondaryTextColourFromRes_I = JNIEnv.GetMethodID (class_ref, "setSecondaryTextColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryTextColourFromRes_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryTextColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setSecondaryTextGravity(I).
			/// </summary>
			static Delegate cb_setSecondaryTextGravity_I;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryTextGravity_IHandler ()
			{
				if (cb_setSecondaryTextGravity_I == null)
					cb_setSecondaryTextGravity_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextGravity_I);
				return cb_setSecondaryTextGravity_I;
			}

			static IntPtr n_SetSecondaryTextGravity_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextGravity (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryTextGravity(I). The gravity int reaches Java unchanged,
			/// just as in the primary text form.
			/// </summary>
			static IntPtr id_setSecondaryTextGravity_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextGravity' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextGravity_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextGravity (int p0)
			{
				if (id_setSecondaryTextGravity_I == IntPtr.Zero)
					id_setSecondaryTextGravity_I = JNIEnv.GetMethodID (class_ref, "setSecondaryTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryTextGravity_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setSecondaryTextSize(F).
			/// </summary>
			static Delegate cb_setSecondaryTextSize_F;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryTextSize_FHandler ()
			{
				if (cb_setSecondaryTextSize_F == null)
					cb_setSecondaryTextSize_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetSecondaryTextSize_F);
				return cb_setSecondaryTextSize_F;
			}

			static IntPtr n_SetSecondaryTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextSize (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryTextSize(F). A call with a float argument such as 14f uses
			/// it.
			/// </summary>
			static IntPtr id_setSecondaryTextSize_F;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setSecondaryTextSize", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextSize_FHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextSize (float p0)
			{
				if (id_setSecondaryTextSize_F == IntPtr.Zero)
					id_setSecondaryTextSize_F = JNIEnv.GetMethodID (class_ref, "setSecondaryTextSize", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryTextSize_F, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryTextSize", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setSecondaryTextSize(I).
			/// </summary>
			static Delegate cb_setSecondaryTextSize_I;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryTextSize_IHandler ()
			{
				if (cb_setSecondaryTextSize_I == null)
					cb_setSecondaryTextSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextSize_I);
				return cb_setSecondaryTextSize_I;
			}

			static IntPtr n_SetSecondaryTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextSize (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryTextSize(I). A call with an int argument such as 14 uses it
			/// instead of the float ID.
			/// </summary>
			static IntPtr id_setSecondaryTextSize_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryTextSize", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextSize_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextSize (int p0)
			{
				if (id_setSecondaryTextSize_I == IntPtr.Zero)
					id_setSecondaryTextSize_I = JNIEnv.GetMethodID (class_ref, "setSecondaryTextSize", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryTextSize_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryTextSize", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for the one-argument setSecondaryTextTypeface.
			/// </summary>
			static Delegate cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryTextTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_ == null)
					cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSecondaryTextTypeface_Landroid_graphics_Typeface_);
				return cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_;
			}

			static IntPtr n_SetSecondaryTextTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextTypeface (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryTextTypeface(Typeface). The Typeface travels as a JNI
			/// handle.
			/// </summary>
			static IntPtr id_setSecondaryTextTypeface_Landroid_graphics_Typeface_;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextTypeface' and count(parameter)=1 and parameter[1][@type='android.graphics.Typeface']]"
			[Register ("setSecondaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextTypeface_Landroid_graphics_Typeface_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextTypeface (global::Android.Graphics.Typeface p0)
			{
				if (id_setSecondaryTextTypeface_Landroid_graphics_Typeface_ == IntPtr.Zero)
					id_setSecondaryTextTypeface_Landroid_graphics_Typeface_ = JNIEnv.GetMethodID (class_ref, "setSecondaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryTextTypeface_Landroid_graphics_Typeface_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setSecondaryTextTypeface(Typeface, int).
			/// </summary>
			static Delegate cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_I;
			#pragma warning disable 0169
			static Delegate GetSetSecondaryTextTypeface_Landroid_graphics_Typeface_IHandler ()
			{
				if (cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_I == null)
					cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextTypeface_Landroid_graphics_Typeface_I);
				return cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_I;
			}

			/// <summary>
			/// Java-side entry for the two-argument form. It wraps the Typeface and passes the int
			/// through.
			/// </summary>
			static IntPtr n_SetSecondaryTextTypeface_Landroid_graphics_Typeface_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextTypeface (p0, p1));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setSecondaryTextTypeface with the (Typeface;I) signature.
			/// </summary>
			static IntPtr id_setSecondaryTextTypeface_Landroid_graphics_Typeface_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextTypeface' and count(parameter)=2 and parameter[1][@type='android.graphics.Typeface'] and parameter[2][@type='int']]"
			[Register ("setSecondaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextTypeface_Landroid_graphics_Typeface_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextTypeface (global::Android.Graphics.Typeface p0, int p1)
			{
				if (id_setSecondaryTextTypeface_Landroid_graphics_Typeface_I == IntPtr.Zero)
					id_setSecondaryTextTypeface_Landroid_graphics_Typeface_I = JNIEnv.GetMethodID (class_ref, "setSecondaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					// Two slots in signature order: the Typeface handle first, then the int.
					JValue* __args = stackalloc JValue [2];
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryTextTypeface_Landroid_graphics_Typeface_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setTarget(View). It is one of three setTarget overloads, each
			/// with its own callback.
			/// </summary>
			static Delegate cb_setTarget_Landroid_view_View_;
			#pragma warning disable 0169
			static Delegate GetSetTarget_Landroid_view_View_Handler ()
			{
				if (cb_setTarget_Landroid_view_View_ == null)
					cb_setTarget_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTarget_Landroid_view_View_);
				return cb_setTarget_Landroid_view_View_;
			}

			/// <summary>
			/// Runs when Java calls setTarget(View) on a subclass instance. The View is wrapped
			/// without ownership.
			/// </summary>
			static IntPtr n_SetTarget_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTarget (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setTarget with a View parameter. The float-pair and int overloads keep
			/// separate IDs.
			/// </summary>
			static IntPtr id_setTarget_Landroid_view_View_;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTarget' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("setTarget", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTarget_Landroid_view_View_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTarget (global::Android.Views.View p0)
			{
				if (id_setTarget_Landroid_view_View_ == IntPtr.Zero)
					id_setTarget_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "setTarget", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setTarget_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTarget", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			/// <summary>
			/// Delegate cache for setTarget(float, float). Its Func takes two floats by value.
			/// </summary>
			static Delegate cb_setTarget_FF;
			#pragma warning disable 0169
			static Delegate GetSetTarget_FFHandler ()
			{
				if (cb_setTarget_FF == null)
					cb_setTarget_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, IntPtr>) n_SetTarget_FF);
				return cb_setTarget_FF;
			}

			/// <summary>
			/// Java-side entry for the two-float form. Both values go to SetTarget(float, float) in
			/// the order received.
			/// </summary>
			static IntPtr n_SetTarget_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTarget (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of setTarget(FF).
			/// </summary>
			static IntPtr id_setTarget_FF;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTarget' and count(parameter)=2 and parameter[1][@type='float'] and parameter[2][@type='float']]"
			[Register ("setTarget", "(FF)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTarget_FFHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTarget (float p0, float p1)
			{
				if (id_setTarget_FF == IntPtr.Zero)
					id_setTarget_FF = JNIEnv.GetMethodID (class_ref, "setTarget", "(FF)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				// Two jfloat slots. SetTarget(120f, 340f) sends 120 in slot 0 and 340 in slot 1,
				// matching the order of the (FF) signature.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTarget_FF, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTarget", "(FF)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setTarget(int).
			/// </summary>
			static Delegate cb_setTarget_I;
			static Delegate GetSetTarget_IHandler ()
			{
				if (cb_setTarget_I == null)
					cb_setTarget_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetTarget_I);
				return cb_setTarget_I;
			}

			static IntPtr n_SetTarget_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTarget (p0));
			}

			/// <summary>
			/// Cached ID of setTarget(I). SetTarget(7) resolves here at compile time, not to the
			/// View or float-pair overloads.
			/// </summary>
			static IntPtr id_setTarget_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTarget' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTarget", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTarget_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTarget (int p0)
			{
				if (id_setTarget_I == IntPtr.Zero)
					id_setTarget_I = JNIEnv.GetMethodID (class_ref, "setTarget", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTarget_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTarget", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setTargetRenderView(View).
			/// </summary>
			static Delegate cb_setTargetRenderView_Landroid_view_View_;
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
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTargetRenderView (p0));
				return __ret;
			}

			/// <summary>
			/// Cached ID of setTargetRenderView with a View parameter.
			/// </summary>
			static IntPtr id_setTargetRenderView_Landroid_view_View_;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTargetRenderView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("setTargetRenderView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTargetRenderView_Landroid_view_View_Handler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTargetRenderView (global::Android.Views.View p0)
			{
				if (id_setTargetRenderView_Landroid_view_View_ == IntPtr.Zero)
					id_setTargetRenderView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "setTargetRenderView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
				// The View handle is the only argument, and the resulting Builder wrapper is
				// returned through __ret.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTargetRenderView_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTargetRenderView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for setTextGravity(I).
			/// </summary>
			static Delegate cb_setTextGravity_I;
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

			/// <summary>
			/// Cached ID of setTextGravity(I). This general form is separate from the primary and
			/// secondary gravity setters, and each sends its own Java call.
			/// </summary>
			static IntPtr id_setTextGravity_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTextGravity' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTextGravity_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTextGravity (int p0)
			{
				if (id_setTextGravity_I == IntPtr.Zero)
					id_setTextGravity_I = JNIEnv.GetMethodID (class_ref, "setTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTextGravity_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setTextPadding(F).
			/// </summary>
			static Delegate cb_setTextPadding_F;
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

			/// <summary>
			/// Cached ID of setTextPadding(F), used when the argument is a float.
			/// </summary>
			static IntPtr id_setTextPadding_F;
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

			/// <summary>
			/// Delegate cache for setTextPadding(I).
			/// </summary>
			static Delegate cb_setTextPadding_I;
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

			/// <summary>
			/// Cached ID of setTextPadding(I), used when the argument is an int.
			/// </summary>
			static IntPtr id_setTextPadding_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTextPadding' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTextPadding_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTextPadding (int p0)
			{
				if (id_setTextPadding_I == IntPtr.Zero)
					id_setTextPadding_I = JNIEnv.GetMethodID (class_ref, "setTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTextPadding_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for setTextSeparation(F).
			/// </summary>
			static Delegate cb_setTextSeparation_F;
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

			/// <summary>
			/// Cached ID of setTextSeparation(F).
			/// </summary>
			static IntPtr id_setTextSeparation_F;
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

			/// <summary>
			/// Delegate cache for setTextSeparation(I).
			/// </summary>
			static Delegate cb_setTextSeparation_I;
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

			/// <summary>
			/// Cached ID of setTextSeparation(I). An int argument like 8 comes here, and 8f goes to
			/// the float form.
			/// </summary>
			static IntPtr id_setTextSeparation_I;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTextSeparation' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setTextSeparation", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTextSeparation_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTextSeparation (int p0)
			{
				if (id_setTextSeparation_I == IntPtr.Zero)
					id_setTextSeparation_I = JNIEnv.GetMethodID (class_ref, "setTextSeparation", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTextSeparation_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTextSeparation", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for show(). With no arguments, its Func is just (environment, this)
			/// to the returned handle.
			/// </summary>
			static Delegate cb_show;
			static Delegate GetShowHandler ()
			{
				if (cb_show == null)
					cb_show = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Show);
				return cb_show;
			}

			/// <summary>
			/// Entry from Java for subclasses overriding Show. The returned prompt wrapper becomes
			/// a fresh local reference for Java.
			/// </summary>
			static IntPtr n_Show (IntPtr jnienv, IntPtr native__this)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Show ());
			}

			/// <summary>
			/// Cached ID of the no-argument show(), which returns a MaterialTapTargetPrompt rather
			/// than a Builder.
			/// </summary>
			static IntPtr id_show;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='show' and count(parameter)=0]"
			[Register ("show", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;", "GetShowHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt Show ()
			{
				// Lazy lookup. Like Create, Show passes no arguments, so no JValue array is
				// needed.
				if (id_show == IntPtr.Zero)
					id_show = JNIEnv.GetMethodID (class_ref, "show", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;");
				// Ends a builder chain: the result is a MaterialTapTargetPrompt wrapper, or null
				// if Java returns null. Like the setters, dispatch follows the exact-type rule.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt> (JNIEnv.CallObjectMethod (Handle, id_show), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "show", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;")), JniHandleOwnership.TransferLocalRef);
			}

        }

		// Metadata.xml XPath interface reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/interface[@name='MaterialTapTargetPrompt.OnHidePromptListener']"
		[Register ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener", "", "UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt/IOnHidePromptListenerInvoker")]
		public partial interface IOnHidePromptListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/interface[@name='MaterialTapTargetPrompt.OnHidePromptListener']/method[@name='onHidePrompt' and count(parameter)=2 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='boolean']]"
			[Register ("onHidePrompt", "(Landroid/view/MotionEvent;Z)V", "GetOnHidePrompt_Landroid_view_MotionEvent_ZHandler:UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt/IOnHidePromptListenerInvoker, UKCONorrarix.MaterialTapTargetPrompt")]
			void OnHidePrompt (global::Android.Views.MotionEvent p0, bool p1);

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/interface[@name='MaterialTapTargetPrompt.OnHidePromptListener']/method[@name='onHidePromptComplete' and count(parameter)=0]"
			[Register ("onHidePromptComplete", "()V", "GetOnHidePromptCompleteHandler:UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt/IOnHidePromptListenerInvoker, UKCONorrarix.MaterialTapTargetPrompt")]
			void OnHidePromptComplete ();
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/interface[@name='MaterialTapTargetPrompt.OnHidePromptListener']"
		[global::Android.Runtime.Register ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener", DoNotGenerateAcw=true)]
		internal class IOnHidePromptListenerInvoker : global::Java.Lang.Object, global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener {
			/// <summary>
			/// Resolved once when the invoker type is first used, and used only by Validate to
			/// check that incoming handles implement the listener interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener");

			/// <summary>
			/// Global reference to the runtime class of the wrapped Java object, which may be any
			/// class implementing the interface. Method IDs are looked up on it, so they are
			/// per-instance fields.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Maps a handle to a listener wrapper, reusing an existing managed peer or creating an
			/// invoker through the runtime's usual lookup.
			/// </summary>
			public static global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base-constructor argument, before the wrapper takes the handle. A
			/// Java object that does not implement OnHidePromptListener raises InvalidCastException
			/// naming both types, and no wrapper is built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "uk.co.norrarix.materialtaptargetprompt.MaterialTapTargetPrompt.OnHidePromptListener"));
				return handle;
			}

			/// <summary>
			/// Releases the global class reference this invoker created. Zeroing it means a second
			/// Dispose skips the delete, and the base Dispose runs last to release the object
			/// handle itself.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Wraps a Java listener implementation after Validate has accepted it, then records
			/// its concrete class for later method lookups.
			/// </summary>
			public IOnHidePromptListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is promoted to a global one so
				// it stays valid beyond the current JNI frame. The local copy is deleted right
				// away.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returns this instance's own Java class instead of the interface class, because the
			/// invoker calls the implementation the wrapped object really has.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// Always the invoker type itself. No subclass of this internal class appears here, so
			/// the exact-type check never leads anywhere else.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IOnHidePromptListenerInvoker); }
			}

			/// <summary>
			/// Delegates are static because the n_ callbacks need no instance. The method IDs
			/// beside them are instance fields because each is resolved on this instance's
			/// class_ref, which can differ between listeners.
			/// </summary>
			static Delegate cb_onHidePrompt_Landroid_view_MotionEvent_Z;
			IntPtr id_onHidePrompt_Landroid_view_MotionEvent_Z;
			static Delegate cb_onHidePromptComplete;
			IntPtr id_onHidePromptComplete;
			
			/// <summary>
			/// Builds the native callback for onHidePrompt once. The Register attribute on the
			/// interface method points here.
			/// </summary>
			static Delegate GetOnHidePrompt_Landroid_view_MotionEvent_ZHandler ()
			{
				if (cb_onHidePrompt_Landroid_view_MotionEvent_Z == null)
					cb_onHidePrompt_Landroid_view_MotionEvent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnHidePrompt_Landroid_view_MotionEvent_Z);
				return cb_onHidePrompt_Landroid_view_MotionEvent_Z;
			}

			/// <summary>
			/// Java calls this when a managed object implementing the listener receives
			/// onHidePrompt. The MotionEvent handle is wrapped without ownership, and the bool
			/// passes through unchanged.
			/// </summary>
			static void n_OnHidePrompt_Landroid_view_MotionEvent_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnHidePrompt (p0, p1);
			}

			/// <summary>
			/// Reaches the Java implementation of onHidePrompt. It always makes a virtual call
			/// because an invoker exists only to call a Java implementation and has no managed
			/// override to avoid.
			/// </summary>
			public unsafe void OnHidePrompt (global::Android.Views.MotionEvent p0, bool p1)
			{
				// Resolved on this instance's class and cached in this instance, so two invokers
				// over different Java classes never share an ID.
				if (id_onHidePrompt_Landroid_view_MotionEvent_Z == IntPtr.Zero)
					id_onHidePrompt_Landroid_view_MotionEvent_Z = JNIEnv.GetMethodID (class_ref, "onHidePrompt", "(Landroid/view/MotionEvent;Z)V");
				// Two slots, in the order of the (MotionEvent;Z) signature: the event handle
				// first, then the flag.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod  (Handle, id_onHidePrompt_Landroid_view_MotionEvent_Z, __args);
			}

			/// <summary>
			/// Builds the callback for onHidePromptComplete. Its Action type has no extra arguments
			/// because the Java method takes none.
			/// </summary>
			static Delegate GetOnHidePromptCompleteHandler ()
			{
				if (cb_onHidePromptComplete == null)
					cb_onHidePromptComplete = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnHidePromptComplete);
				return cb_onHidePromptComplete;
			}

			/// <summary>
			/// Entry from Java for onHidePromptComplete on a managed implementation. It wraps this
			/// and calls the C# method.
			/// </summary>
			static void n_OnHidePromptComplete (IntPtr jnienv, IntPtr native__this)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnHidePromptComplete ();
			}

			/// <summary>
			/// Calls the Java onHidePromptComplete. The ID is looked up lazily per instance and no
			/// arguments are sent.
			/// </summary>
			public void OnHidePromptComplete ()
			{
				if (id_onHidePromptComplete == IntPtr.Zero)
					id_onHidePromptComplete = JNIEnv.GetMethodID (class_ref, "onHidePromptComplete", "()V");
				JNIEnv.CallVoidMethod  (Handle, id_onHidePromptComplete);
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/interface[@name='MaterialTapTargetPrompt.OnHidePromptListener']"
		[global::Android.Runtime.Register ("mono/uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt_OnHidePromptListenerImplementor")]
		internal sealed class IOnHidePromptListenerImplementor : global::Java.Lang.Object, IOnHidePromptListener {
			
			/// <summary>
			/// The object passed as sender to every handler call, set once in the constructor.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates a Java object of the implementor class whose listener methods call back into
			/// this wrapper. Splitting start and finish puts the handle in place before the Java
			/// constructor runs.
			/// </summary>
			public IOnHidePromptListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt_OnHidePromptListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Completes the no-argument Java construction. sender is stored only afterwards,
				// so handlers fired during construction would see it as null.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Public delegate fields rather than events. Whatever delegate is stored when Java
			/// calls back is the one invoked, and null means that callback does nothing.
			/// </summary>
			public EventHandler<HidePromptEventArgs> OnHidePromptHandler;
			public EventHandler OnHidePromptCompleteHandler;

			/// <summary>
			/// Forwards Java's onHidePrompt to OnHidePromptHandler, wrapping the MotionEvent and
			/// flag in HidePromptEventArgs.
			/// </summary>
			public void OnHidePrompt (global::Android.Views.MotionEvent p0, bool p1)
			{
				// Copying the field to a local first means a handler cleared by another thread
				// between the check and the call cannot cause a null invocation.
				var __h = OnHidePromptHandler;
				if (__h != null)
					__h (sender, new HidePromptEventArgs (p0, p1));
			}

			/// <summary>
			/// Forwards onHidePromptComplete to OnHidePromptCompleteHandler with a new empty
			/// EventArgs.
			/// </summary>
			public void OnHidePromptComplete ()
			{
				var __h = OnHidePromptCompleteHandler;
				if (__h != null)
					__h (sender, new EventArgs ());
			}

			/// <summary>
			/// True only when both handlers are null, meaning the implementor would forward
			/// nothing. With one handler set and the other null it returns false.
			/// </summary>
			internal static bool __IsEmpty (IOnHidePromptListenerImplementor value)
			{
				return value.OnHidePromptHandler == null && value.OnHidePromptCompleteHandler == null;
			}
		}

		/// <summary>
		/// Carries the two onHidePrompt arguments to C# handlers. Both are set once in the
		/// constructor and exposed only through read-only properties.
		/// </summary>
		public class HidePromptEventArgs : global::System.EventArgs {
			public HidePromptEventArgs (global::Android.Views.MotionEvent p0, bool p1)
			{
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

		[global::Android.Runtime.Register ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView", DoNotGenerateAcw=true)]
		public partial class PromptView : global::Android.Views.View {
			/// <summary>
			/// Cached JNI field ID for mOnPromptTouchedListener. It is shared by the getter and
			/// setter, and whichever runs first fills it.
			/// </summary>
			static IntPtr mOnPromptTouchedListener_jfieldId;
			/// <summary>
			/// Reads and writes the Java field mOnPromptTouchedListener directly through JNI. No
			/// Java method runs on either access; the value is taken or stored as it is.
			/// </summary>
			[Register ("mOnPromptTouchedListener")]
			public UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.PromptView.IOnPromptTouchedListener MOnPromptTouchedListener {
				get {
					if (mOnPromptTouchedListener_jfieldId == IntPtr.Zero)
						mOnPromptTouchedListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mOnPromptTouchedListener", "Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView$OnPromptTouchedListener;");
					// GetObjectField returns a local reference. TransferLocalRef hands it to the
					// wrapper, so it is not deleted here, and a null field gives a null listener.
					IntPtr __ret = JNIEnv.GetObjectField (Handle, mOnPromptTouchedListener_jfieldId);
					return global::Java.Lang.Object.GetObject<UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.PromptView.IOnPromptTouchedListener> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (mOnPromptTouchedListener_jfieldId == IntPtr.Zero)
						mOnPromptTouchedListener_jfieldId = JNIEnv.GetFieldID (class_ref, "mOnPromptTouchedListener", "Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView$OnPromptTouchedListener;");
					// Makes a fresh local reference to the listener's Java object; a null value
					// stores Java null in the field. After SetField, Java holds its own reference
					// through the field, so the local one is deleted in the finally block even if
					// SetField throws.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, mOnPromptTouchedListener_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			// Metadata.xml XPath interface reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/interface[@name='MaterialTapTargetPrompt.PromptView.OnPromptTouchedListener']"
			[Register ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView$OnPromptTouchedListener", "", "UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt/PromptView/IOnPromptTouchedListenerInvoker")]
			public partial interface IOnPromptTouchedListener : IJavaObject {
			}

			/// <summary>
			/// Wraps Java objects that implement PromptView's touch-listener interface. It has no
			/// methods to forward, so it only validates, records the class and releases it.
			/// </summary>
			[global::Android.Runtime.Register ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView$OnPromptTouchedListener", DoNotGenerateAcw=true)]
			internal class IOnPromptTouchedListenerInvoker : global::Java.Lang.Object, IOnPromptTouchedListener {

				/// <summary>
				/// Interface class resolved once when the type is first used, and used only by
				/// Validate.
				/// </summary>
				static IntPtr java_class_ref = JNIEnv.FindClass ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView$OnPromptTouchedListener");

				IntPtr class_ref;

				public static IOnPromptTouchedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					return global::Java.Lang.Object.GetObject<IOnPromptTouchedListener> (handle, transfer);
				}

				/// <summary>
				/// Rejects handles that do not implement OnPromptTouchedListener with
				/// InvalidCastException before the base constructor takes them.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								JNIEnv.GetClassNameFromInstance (handle), "uk.co.norrarix.materialtaptargetprompt.MaterialTapTargetPrompt.PromptView.OnPromptTouchedListener"));
					return handle;
				}

				/// <summary>
				/// Deletes the global class reference if one is held, clears it so a repeat Dispose
				/// does nothing, then lets the base release the object handle.
				/// </summary>
				protected override void Dispose (bool disposing)
				{
					if (this.class_ref != IntPtr.Zero)
						JNIEnv.DeleteGlobalRef (this.class_ref);
					this.class_ref = IntPtr.Zero;
					base.Dispose (disposing);
				}

				/// <summary>
				/// Validates the handle, then promotes the object's class to a global reference and
				/// drops the temporary local one, just as the hide-prompt invoker does.
				/// </summary>
				public IOnPromptTouchedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
				{
					IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
					this.class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}

				/// <summary>
				/// Returns the wrapped object's own class, matching the per-instance lookup used by
				/// the hide-prompt invoker.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (IOnPromptTouchedListenerInvoker); }
				}
			}

			/// <summary>
			/// Holds the Java PromptView class reference once class_ref has found it, starting as
			/// IntPtr.Zero.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Resolves the Java PromptView class on first access. The constructor ID, field ID and
			/// method IDs in PromptView are all looked up on it.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$PromptView", ref java_class_handle);
				}
			}

			/// <summary>
			/// Class used by the nonvirtual path when a C# subclass of PromptView calls a base
			/// method, so the Java body runs instead of the override.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Exact-type marker: only an instance whose type is PromptView itself takes the
			/// virtual path with cached IDs.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (PromptView); }
			}

			/// <summary>
			/// Wraps an existing Java PromptView, for example one that Java created or handed to
			/// C#. No new Java view is made.
			/// </summary>
			protected PromptView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Cached ID of the PromptView constructor that takes a Context.
			/// </summary>
			static IntPtr id_ctor_Landroid_content_Context_;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.PromptView']/constructor[@name='MaterialTapTargetPrompt.PromptView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register (".ctor", "(Landroid/content/Context;)V", "")]
			public unsafe PromptView (global::Android.Content.Context p0)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Stops if the wrapper is already bound to a Java view, so a second Java object is
				// never created for the same C# instance.
				if (Handle != IntPtr.Zero)
					return;

				// One slot for the Context, which goes to Java as the handle of its wrapper.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// A C# subclass of PromptView needs an instance of its own Java peer class so that
				// overrides such as OnDraw can be called back from Java.
				if (GetType () != typeof (PromptView)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					// Runs the Context constructor on the subclass object allocated just before.
					// The handle is already set, so callbacks during construction can find this
					// wrapper.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", __args);
					return;
				}

				// The constructor ID is cached only on this path. The subclass path looks the
				// constructor up by signature on each construction.
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, __args),
						JniHandleOwnership.TransferLocalRef);
				// Two-step creation for a plain PromptView: allocate from class_ref, then run the
				// cached constructor.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, __args);
			}

			/// <summary>
			/// Delegate cache for onDraw. Its Action type reflects that the Java method returns
			/// nothing.
			/// </summary>
			static Delegate cb_onDraw_Landroid_graphics_Canvas_;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on OnDraw names this method. The runtime uses the delegate
			/// when a C# subclass overrides OnDraw, so Java's draw pass can reach the override.
			/// </summary>
			static Delegate GetOnDraw_Landroid_graphics_Canvas_Handler ()
			{
				if (cb_onDraw_Landroid_graphics_Canvas_ == null)
					cb_onDraw_Landroid_graphics_Canvas_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDraw_Landroid_graphics_Canvas_);
				return cb_onDraw_Landroid_graphics_Canvas_;
			}

			/// <summary>
			/// Entry from Java's onDraw for subclass instances. The Canvas handle is wrapped
			/// without ownership and passed to the virtual OnDraw.
			/// </summary>
			static void n_OnDraw_Landroid_graphics_Canvas_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.PromptView __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.PromptView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Canvas p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Canvas> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDraw (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of onDraw(Canvas).
			/// </summary>
			static IntPtr id_onDraw_Landroid_graphics_Canvas_;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.PromptView']/method[@name='onDraw' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
			[Register ("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler")]
			protected override unsafe void OnDraw (global::Android.Graphics.Canvas p0)
			{
				// OnDraw overrides the Android View method. Calling the base from a C# subclass
				// reaches the Java PromptView drawing through the nonvirtual branch instead of
				// returning to the override.
				if (id_onDraw_Landroid_graphics_Canvas_ == IntPtr.Zero)
					id_onDraw_Landroid_graphics_Canvas_ = JNIEnv.GetMethodID (class_ref, "onDraw", "(Landroid/graphics/Canvas;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// CallVoidMethod and CallNonvirtualVoidMethod are used because onDraw returns
				// void, so there is no result to wrap.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onDraw_Landroid_graphics_Canvas_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDraw", "(Landroid/graphics/Canvas;)V"), __args);
			}

			/// <summary>
			/// Delegate cache for onPromptTouched, taking a MotionEvent handle and a bool.
			/// </summary>
			static Delegate cb_onPromptTouched_Landroid_view_MotionEvent_Z;
#pragma warning disable 0169
			static Delegate GetOnPromptTouched_Landroid_view_MotionEvent_ZHandler ()
			{
				if (cb_onPromptTouched_Landroid_view_MotionEvent_Z == null)
					cb_onPromptTouched_Landroid_view_MotionEvent_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_OnPromptTouched_Landroid_view_MotionEvent_Z);
				return cb_onPromptTouched_Landroid_view_MotionEvent_Z;
			}

			/// <summary>
			/// Entry from Java for subclasses. It wraps the MotionEvent without ownership and
			/// forwards the flag to OnPromptTouched.
			/// </summary>
			static void n_OnPromptTouched_Landroid_view_MotionEvent_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.PromptView __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.PromptView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Views.MotionEvent p0 = global::Java.Lang.Object.GetObject<global::Android.Views.MotionEvent> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPromptTouched (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached ID of onPromptTouched(MotionEvent, boolean).
			/// </summary>
			static IntPtr id_onPromptTouched_Landroid_view_MotionEvent_Z;
			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.PromptView']/method[@name='onPromptTouched' and count(parameter)=2 and parameter[1][@type='android.view.MotionEvent'] and parameter[2][@type='boolean']]"
			[Register ("onPromptTouched", "(Landroid/view/MotionEvent;Z)V", "GetOnPromptTouched_Landroid_view_MotionEvent_ZHandler")]
			public virtual unsafe void OnPromptTouched (global::Android.Views.MotionEvent p0, bool p1)
			{
				// Lazy lookup. The two JValue slots that follow match the (MotionEvent;Z) order.
				if (id_onPromptTouched_Landroid_view_MotionEvent_Z == IntPtr.Zero)
					id_onPromptTouched_Landroid_view_MotionEvent_Z = JNIEnv.GetMethodID (class_ref, "onPromptTouched", "(Landroid/view/MotionEvent;Z)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				// Void call: an exact PromptView dispatches virtually, while a subclass calls the
				// Java body nonvirtually on ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onPromptTouched_Landroid_view_MotionEvent_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPromptTouched", "(Landroid/view/MotionEvent;Z)V"), __args);
			}

		}

        /// <summary>
        /// Holds the outer MaterialTapTargetPrompt class reference once class_ref has found it.
        /// </summary>
        internal static IntPtr java_class_handle;
        /// <summary>
        /// Resolves the Java MaterialTapTargetPrompt class on first use. It is kept apart from the
        /// nested classes' references because each Java class is a separate lookup.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return JNIEnv.FindClass("uk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class that threshold dispatch falls back to for this wrapper type.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        /// <summary>
        /// Exact-type marker for the outer prompt wrapper.
        /// </summary>
        protected override global::System.Type ThresholdType
        {
            get { return typeof(MaterialTapTargetPrompt); }
        }

        /// <summary>
        /// The only constructor shown for the outer type. It wraps a Java prompt that already
        /// exists, such as the one Create or Show returns; no public constructor creates a new one
        /// from C#.
        /// </summary>
        protected MaterialTapTargetPrompt(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
