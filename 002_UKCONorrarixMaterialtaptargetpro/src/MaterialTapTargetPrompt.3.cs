using System;
using Android.Runtime;

namespace UK.CO.Norrarix.Materialtaptargetprompt {

	public partial class MaterialTapTargetPrompt : global::Java.Lang.Object {
		public partial class Builder : global::Java.Lang.Object {

			static IntPtr n_SetMaxTextWidth_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				// DoNotTransfer is used because the caller owns native__this; taking ownership
				// here would delete a reference that Java still expects to be live after the
				// callback returns.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned Builder must go back to Java as a new local reference, since the
				// managed wrapper keeps its own global reference and Java frees the local one when
				// the native call returns.
				return JNIEnv.ToLocalJniHandle (__this.SetMaxTextWidth (p0));
			}

			[Register ("setMaxTextWidth", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetMaxTextWidth_FHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetMaxTextWidth (float p0)
			{
				const string __id = "setMaxTextWidth.(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				// The method ID is looked up once and cached in a static field. IntPtr.Zero marks
				// "not yet resolved", so a race between threads only repeats the same lookup and
				// yields the same ID.
				if (id_setMaxTextWidth_F == IntPtr.Zero)
					id_setMaxTextWidth_F = JNIEnv.GetMethodID (class_ref, "setMaxTextWidth", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				// One JValue is enough for the single argument; stackalloc keeps it off the
				// managed heap and it is released when this method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// When the managed type is exactly the bound type, a virtual call through the
				// cached method ID is enough. A managed subclass instead calls the Java
				// implementation nonvirtually, so a C# override that reaches this base method does
				// not dispatch back into itself through Java and recurse.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setMaxTextWidth_F, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMaxTextWidth", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// This handler is named in the Register attribute, and the runtime calls it when a
			/// Java subclass needs a native callback for setMaxTextWidth(int). The delegate is
			/// created once and cached, so every registration receives the same instance and it
			/// stays reachable while Java can call it.
			/// </summary>
			static Delegate GetSetMaxTextWidth_IHandler ()
			{
				if (cb_setMaxTextWidth_I == null)
					cb_setMaxTextWidth_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetMaxTextWidth_I);
				return cb_setMaxTextWidth_I;
			}

			/// <summary>
			/// Java calls into managed code here when a managed subclass overrides
			/// SetMaxTextWidth(int); the result is routed through the virtual C# method so the
			/// override is the one that runs.
			/// </summary>
			static IntPtr n_SetMaxTextWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetMaxTextWidth (p0));
			}

			/// <summary>
			/// The Java name and JNI signature in this attribute must match the library exactly.
			/// setMaxTextWidth has an (F) and an (I) overload, and only the signature tells them
			/// apart at binding time.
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
			/// The delegate is cached for the same reason as the other handlers: Java holds a
			/// native pointer to it, so it must not be collected.
			/// </summary>
			static Delegate GetSetOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_Handler ()
			{
				if (cb_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ == null)
					cb_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_);
				return cb_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_;
			}

			static IntPtr n_SetOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null native_p0 gives a null listener, and that null is passed on unchanged to
				// SetOnHidePromptListener.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener p0 = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetOnHidePromptListener (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("setOnHidePromptListener", "(Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetOnHidePromptListener (global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.IOnHidePromptListener p0)
			{
				const string __id = "setOnHidePromptListener.(Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ == IntPtr.Zero)
					id_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_ = JNIEnv.GetMethodID (class_ref, "setOnHidePromptListener", "(Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				// The listener is passed as a Java object reference. It must be a Java-bound
				// object so that JValue can take its handle.
				__args [0] = new JValue (p0);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setOnHidePromptListener_Luk_co_norrarix_materialtaptargetprompt_MaterialTapTargetPrompt_OnHidePromptListener_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnHidePromptListener", "(Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$OnHidePromptListener;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				// The result is held in __ret rather than returned directly so that every path
				// leaves through one exit point, the same shape as the string overload, which
				// needs a finally block.
				return __ret;
			}

			static Delegate GetSetPrimaryText_IHandler ()
			{
				if (cb_setPrimaryText_I == null)
					cb_setPrimaryText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryText_I);
				return cb_setPrimaryText_I;
			}

			/// <summary>
			/// The int overload of setPrimaryText is kept separate from the string one because
			/// their JNI signatures differ, (I) against (Ljava/lang/String;), and each needs its
			/// own cached method ID and callback.
			/// </summary>
			static IntPtr n_SetPrimaryText_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryText (p0));
			}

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

			static Delegate GetSetPrimaryText_Ljava_lang_String_Handler ()
			{
				if (cb_setPrimaryText_Ljava_lang_String_ == null)
					cb_setPrimaryText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPrimaryText_Ljava_lang_String_);
				return cb_setPrimaryText_Ljava_lang_String_;
			}

			static IntPtr n_SetPrimaryText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string is copied into a managed string without taking ownership,
				// because the caller still owns native_p0.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetPrimaryText (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("setPrimaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryText_Ljava_lang_String_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryText (string p0)
			{
				const string __id = "setPrimaryText.(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryText_Ljava_lang_String_ == IntPtr.Zero)
					id_setPrimaryText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setPrimaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				// The Java string is a local reference created here, so the finally block must
				// delete it whether the call returns or throws; leaving it would leak local
				// references until this native frame ends.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
					if (GetType () == ThresholdType)
						__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryText_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __ret;
				} finally {
					// Only native_p0 is freed here; the returned Builder's local reference was
					// already handed to GetObject with TransferLocalRef, which takes ownership of
					// it.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			static Delegate GetSetPrimaryTextColour_IHandler ()
			{
				if (cb_setPrimaryTextColour_I == null)
					cb_setPrimaryTextColour_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextColour_I);
				return cb_setPrimaryTextColour_I;
			}

			static IntPtr n_SetPrimaryTextColour_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextColour (p0));
			}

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
			/// The (I) signature is the same as in SetPrimaryTextColour, so only the method name
			/// decides whether the int is used as a colour value or as a resource reference.
			/// </summary>
			static Delegate GetSetPrimaryTextColourFromRes_IHandler ()
			{
				if (cb_setPrimaryTextColourFromRes_I == null)
					cb_setPrimaryTextColourFromRes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextColourFromRes_I);
				return cb_setPrimaryTextColourFromRes_I;
			}

			static IntPtr n_SetPrimaryTextColourFromRes_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextColourFromRes (p0));
			}

			/// <summary>
			/// The int argument is passed unchanged; its meaning as a resource reference is decided
			/// by the Java method.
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

			static Delegate GetSetPrimaryTextGravity_IHandler ()
			{
				if (cb_setPrimaryTextGravity_I == null)
					cb_setPrimaryTextGravity_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextGravity_I);
				return cb_setPrimaryTextGravity_I;
			}

			static IntPtr n_SetPrimaryTextGravity_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextGravity (p0));
			}

			/// <summary>
			/// The gravity int is forwarded as-is, and any checking of its value happens on the
			/// Java side.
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

			static Delegate GetSetPrimaryTextSize_FHandler ()
			{
				if (cb_setPrimaryTextSize_F == null)
					cb_setPrimaryTextSize_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetPrimaryTextSize_F);
				return cb_setPrimaryTextSize_F;
			}

			static IntPtr n_SetPrimaryTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextSize (p0));
			}

			/// <summary>
			/// Text size has float and int overloads; a C# caller gets the int one for integer
			/// literals, so passing 14f and passing 14 reach different Java methods.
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

			static Delegate GetSetPrimaryTextSize_IHandler ()
			{
				if (cb_setPrimaryTextSize_I == null)
					cb_setPrimaryTextSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextSize_I);
				return cb_setPrimaryTextSize_I;
			}

			static IntPtr n_SetPrimaryTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetPrimaryTextSize (p0));
			}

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
			/// This handler belongs to the one-argument typeface overload. The two-argument
			/// overload registers its own handler with a four-parameter delegate type.
			/// </summary>
			static Delegate GetSetPrimaryTextTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_ == null)
					cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetPrimaryTextTypeface_Landroid_graphics_Typeface_);
				return cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_;
			}

			static IntPtr n_SetPrimaryTextTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null native_p0 becomes a null Typeface, which is passed through to
				// SetPrimaryTextTypeface without a check here.
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetPrimaryTextTypeface (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

			[Register ("setPrimaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextTypeface_Landroid_graphics_Typeface_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextTypeface (global::Android.Graphics.Typeface p0)
			{
				const string __id = "setPrimaryTextTypeface.(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;";
				if (id_setPrimaryTextTypeface_Landroid_graphics_Typeface_ == IntPtr.Zero)
					id_setPrimaryTextTypeface_Landroid_graphics_Typeface_ = JNIEnv.GetMethodID (class_ref, "setPrimaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod  (Handle, id_setPrimaryTextTypeface_Landroid_graphics_Typeface_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextTypeface", "(Landroid/graphics/Typeface;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}

			/// <summary>
			/// This delegate takes two arguments after the JNI env and this pointer, a Typeface
			/// handle and an int, so its Func type has one more parameter than the single-argument
			/// handlers.
			/// </summary>
			static Delegate GetSetPrimaryTextTypeface_Landroid_graphics_Typeface_IHandler ()
			{
				if (cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_I == null)
					cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetPrimaryTextTypeface_Landroid_graphics_Typeface_I);
				return cb_setPrimaryTextTypeface_Landroid_graphics_Typeface_I;
			}

			/// <summary>
			/// The wrapped call goes to the two-argument SetPrimaryTextTypeface, so a managed
			/// override of that overload is what runs when Java invokes it.
			/// </summary>
			static IntPtr n_SetPrimaryTextTypeface_Landroid_graphics_Typeface_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				// p1 is forwarded unchanged next to the typeface; the Java method decides how the
				// int is used.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetPrimaryTextTypeface (p0, p1);
				return JNIEnv.ToLocalJniHandle (__ret);
			}

		}

	}
}
