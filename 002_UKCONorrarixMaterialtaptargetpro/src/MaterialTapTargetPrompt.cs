using Android.Runtime;
using System;

namespace UK.CO.Norrarix.Materialtaptargetprompt
{
    public partial class MaterialTapTargetPrompt : global::Java.Lang.Object
    {

        public partial class Builder : global::Java.Lang.Object
        {
            /// <summary>
            /// The JNI callback for create is built only on first use and then kept in cb_create,
            /// so the same delegate stays referenced for as long as Java may call through it. A
            /// delegate collected while native code still holds its pointer would crash the
            /// process. CreateDelegate wraps n_Create so that a managed exception is handed back to
            /// Java rather than unwinding through native frames.
            /// </summary>
            static Delegate GetCreateHandler()
            {
                if (cb_create == null)
                    cb_create = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_Create);
                return cb_create;
            }

            /// <summary>
            /// Java enters here to reach a managed override of Create. Both pointers belong to the
            /// calling JNI frame and are valid only for the length of this call.
            /// </summary>
            static IntPtr n_Create(IntPtr jnienv, IntPtr native__this)
            {
                // DoNotTransfer is used because the reference to this builder belongs to the Java
                // caller. Taking ownership would delete a reference that Java still uses after the
                // call returns.
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // Java receives a new local reference to the prompt and owns it from here on. The
                // managed object keeps its own reference, so the two lifetimes are separate.
                return JNIEnv.ToLocalJniHandle(__this.Create());
            }

            /// <summary>
            /// The three strings are the Java method name, its JNI signature and the name of the
            /// static handler method. The last must match GetCreateHandler exactly, or the callback
            /// cannot be bound when a managed subclass overrides Create. "()" means no arguments,
            /// and the return type is the Java MaterialTapTargetPrompt class.
            /// </summary>
            [Register("create", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;", "GetCreateHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt Create()
            {
                // The method ID is looked up once from class_ref and reused after that, since a
                // JNI method ID stays valid while its class stays loaded. The non-virtual branch
                // below looks its ID up on ThresholdClass on every call instead.
                if (id_create == IntPtr.Zero)
                    id_create = JNIEnv.GetMethodID(class_ref, "create", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;");
                // When this object is exactly the bound Java type, an ordinary virtual JNI call
                // lets Java pick any Java-side override. For a managed subclass the call is made
                // non-virtually on ThresholdClass, so Java runs its own create instead of
                // dispatching back into a managed override of Create. Otherwise an override that
                // calls base.Create() would reach itself again.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt>(JNIEnv.CallObjectMethod(Handle, id_create), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "create", "()Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt;")), JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetSetAnimationInterpolator_Landroid_view_animation_Interpolator_Handler()
            {
                // Object arguments arrive as raw JNI references, so the delegate takes an IntPtr
                // for the interpolator, and the handler converts it itself.
                if (cb_setAnimationInterpolator_Landroid_view_animation_Interpolator_ == null)
                    cb_setAnimationInterpolator_Landroid_view_animation_Interpolator_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetAnimationInterpolator_Landroid_view_animation_Interpolator_);
                return cb_setAnimationInterpolator_Landroid_view_animation_Interpolator_;
            }

            /// <summary>
            /// The interpolator arrives as a JNI reference owned by the Java caller. It is wrapped
            /// without taking ownership, in the same way as the builder reference.
            /// </summary>
            static IntPtr n_SetAnimationInterpolator_Landroid_view_animation_Interpolator_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // GetObject is called without the environment pointer here, and the reference is
                // still not transferred. The interpolator is passed to the managed method as an
                // interface, so any IInterpolator peer is accepted.
                global::Android.Views.Animations.IInterpolator p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Animations.IInterpolator>(native_p0, JniHandleOwnership.DoNotTransfer);
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetAnimationInterpolator(p0));
                return __ret;
            }

            /// <summary>
            /// The "$" in the return signature marks the nested Builder class. Every setter returns
            /// a Builder, which is what allows the calls to be chained.
            /// </summary>
            [Register("setAnimationInterpolator", "(Landroid/view/animation/Interpolator;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetAnimationInterpolator_Landroid_view_animation_Interpolator_Handler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetAnimationInterpolator(global::Android.Views.Animations.IInterpolator p0)
            {
                if (id_setAnimationInterpolator_Landroid_view_animation_Interpolator_ == IntPtr.Zero)
                    id_setAnimationInterpolator_Landroid_view_animation_Interpolator_ = JNIEnv.GetMethodID(class_ref, "setAnimationInterpolator", "(Landroid/view/animation/Interpolator;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                // The argument array lives on this method's stack and is valid only until the
                // method returns. JNI reads it during the call, so it must never be stored or
                // passed anywhere that outlives the call.
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
                // In both branches the returned local reference goes to GetObject with
                // TransferLocalRef. GetObject takes ownership and deletes it, so the reference
                // must not be released again here.
                if (GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setAnimationInterpolator_Landroid_view_animation_Interpolator_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAnimationInterpolator", "(Landroid/view/animation/Interpolator;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }

            static Delegate GetSetAutoDismiss_ZHandler()
            {
                // The Func parameter list must line up with the JNI signature: environment
                // pointer, object reference, then one bool for "Z". A mismatch here would misread
                // the arguments that Java passes.
                if (cb_setAutoDismiss_Z == null)
                    cb_setAutoDismiss_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetAutoDismiss_Z);
                return cb_setAutoDismiss_Z;
            }

            static IntPtr n_SetAutoDismiss_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetAutoDismiss(p0));
            }

            [Register("setAutoDismiss", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetAutoDismiss_ZHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetAutoDismiss(bool p0)
            {
                if (id_setAutoDismiss_Z == IntPtr.Zero)
                    id_setAutoDismiss_Z = JNIEnv.GetMethodID(class_ref, "setAutoDismiss", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                // The same dispatch rule as in Create applies. A managed subclass that overrides
                // SetAutoDismiss and calls the base gets the Java implementation rather than its
                // own override again.
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setAutoDismiss_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAutoDismiss", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetSetAutoFinish_ZHandler()
            {
                if (cb_setAutoFinish_Z == null)
                    cb_setAutoFinish_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetAutoFinish_Z);
                return cb_setAutoFinish_Z;
            }

            static IntPtr n_SetAutoFinish_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetAutoFinish(p0));
            }

            [Register("setAutoFinish", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetAutoFinish_ZHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetAutoFinish(bool p0)
            {
                if (id_setAutoFinish_Z == IntPtr.Zero)
                    id_setAutoFinish_Z = JNIEnv.GetMethodID(class_ref, "setAutoFinish", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setAutoFinish_Z, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setAutoFinish", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetSetBackgroundColour_IHandler()
            {
                if (cb_setBackgroundColour_I == null)
                    cb_setBackgroundColour_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetBackgroundColour_I);
                return cb_setBackgroundColour_I;
            }

            static IntPtr n_SetBackgroundColour_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetBackgroundColour(p0));
            }

            /// <summary>
            /// "(I)" is a 32-bit int. p0 is forwarded to Java unchanged, and this side does no
            /// range check or conversion.
            /// </summary>
            [Register("setBackgroundColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetBackgroundColour_IHandler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetBackgroundColour(int p0)
            {
                if (id_setBackgroundColour_I == IntPtr.Zero)
                    id_setBackgroundColour_I = JNIEnv.GetMethodID(class_ref, "setBackgroundColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(p0);
                if (GetType() == ThresholdType)
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setBackgroundColour_I, __args), JniHandleOwnership.TransferLocalRef);
                else
                    return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setBackgroundColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
            }

            static Delegate GetSetBackgroundColourAlpha_IHandler()
            {
                if (cb_setBackgroundColourAlpha_I == null)
                    cb_setBackgroundColourAlpha_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetBackgroundColourAlpha_I);
                return cb_setBackgroundColourAlpha_I;
            }

            static IntPtr n_SetBackgroundColourAlpha_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetBackgroundColourAlpha(p0));
            }

            /// <summary>
            /// No bound is checked on this side. Any int, including negative values, is handed to
            /// Java as it stands.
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

            static Delegate GetSetBackgroundColourFromRes_IHandler()
            {
                if (cb_setBackgroundColourFromRes_I == null)
                    cb_setBackgroundColourFromRes_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetBackgroundColourFromRes_I);
                return cb_setBackgroundColourFromRes_I;
            }

            static IntPtr n_SetBackgroundColourFromRes_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetBackgroundColourFromRes(p0));
            }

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
            /// The delegate is kept in its own static field for the same reason as cb_create: Java
            /// keeps calling through it after registration.
            /// </summary>
            static Delegate GetSetCaptureTouchEventOnFocal_ZHandler()
            {
                if (cb_setCaptureTouchEventOnFocal_Z == null)
                    cb_setCaptureTouchEventOnFocal_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetCaptureTouchEventOnFocal_Z);
                return cb_setCaptureTouchEventOnFocal_Z;
            }

            static IntPtr n_SetCaptureTouchEventOnFocal_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetCaptureTouchEventOnFocal(p0));
            }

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

            static Delegate GetSetCaptureTouchEventOutsidePrompt_ZHandler()
            {
                if (cb_setCaptureTouchEventOutsidePrompt_Z == null)
                    cb_setCaptureTouchEventOutsidePrompt_Z = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, bool, IntPtr>)n_SetCaptureTouchEventOutsidePrompt_Z);
                return cb_setCaptureTouchEventOutsidePrompt_Z;
            }

            static IntPtr n_SetCaptureTouchEventOutsidePrompt_Z(IntPtr jnienv, IntPtr native__this, bool p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetCaptureTouchEventOutsidePrompt(p0));
            }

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

            static Delegate GetSetClipToView_Landroid_view_View_Handler()
            {
                if (cb_setClipToView_Landroid_view_View_ == null)
                    cb_setClipToView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr, IntPtr>)n_SetClipToView_Landroid_view_View_);
                return cb_setClipToView_Landroid_view_View_;
            }

            /// <summary>
            /// Java enters here to reach a managed override of SetClipToView. The view reference
            /// belongs to the caller, like the builder reference.
            /// </summary>
            static IntPtr n_SetClipToView_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The view is wrapped with DoNotTransfer, so releasing the managed wrapper never
                // deletes the Java caller's reference.
                global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_p0, JniHandleOwnership.DoNotTransfer);
                // The returned builder goes back to Java as a new local reference, which Java then
                // owns.
                IntPtr __ret = JNIEnv.ToLocalJniHandle(__this.SetClipToView(p0));
                return __ret;
            }

            [Register("setClipToView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetClipToView_Landroid_view_View_Handler")]
            public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetClipToView(global::Android.Views.View p0)
            {
                if (id_setClipToView_Landroid_view_View_ == IntPtr.Zero)
                    id_setClipToView_Landroid_view_View_ = JNIEnv.GetMethodID(class_ref, "setClipToView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
                JValue* __args = stackalloc JValue[1];
                // JValue carries the view's existing JNI handle and does not create a new
                // reference, so the view is not kept alive beyond this call on this side.
                __args[0] = new JValue(p0);
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
                if (GetType() == ThresholdType)
                    __ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallObjectMethod(Handle, id_setClipToView_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
                else
                    __ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "setClipToView", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
                return __ret;
            }

            static Delegate GetSetFocalColour_IHandler()
            {
                if (cb_setFocalColour_I == null)
                    cb_setFocalColour_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetFocalColour_I);
                return cb_setFocalColour_I;
            }

            static IntPtr n_SetFocalColour_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetFocalColour(p0));
            }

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

            static Delegate GetSetFocalColourAlpha_IHandler()
            {
                if (cb_setFocalColourAlpha_I == null)
                    cb_setFocalColourAlpha_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetFocalColourAlpha_I);
                return cb_setFocalColourAlpha_I;
            }

            static IntPtr n_SetFocalColourAlpha_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetFocalColourAlpha(p0));
            }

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

            static Delegate GetSetFocalColourFromRes_IHandler()
            {
                if (cb_setFocalColourFromRes_I == null)
                    cb_setFocalColourFromRes_I = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int, IntPtr>)n_SetFocalColourFromRes_I);
                return cb_setFocalColourFromRes_I;
            }

            /// <summary>
            /// As with the other handlers, the builder is wrapped without ownership, and the result
            /// goes back to Java as a fresh local reference.
            /// </summary>
            static IntPtr n_SetFocalColourFromRes_I(IntPtr jnienv, IntPtr native__this, int p0)
            {
                global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return JNIEnv.ToLocalJniHandle(__this.SetFocalColourFromRes(p0));
            }
        }
    }
}
