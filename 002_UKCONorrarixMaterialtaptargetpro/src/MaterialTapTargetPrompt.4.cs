using Android.Runtime;
using Java.Interop;
using System;
using UK.CO.Norrarix.Materialtaptargetprompt;

namespace UK.CO.Norrarix.Materialtaptargetprompt {
	public partial class MaterialTapTargetPrompt : global::Java.Lang.Object {
		public partial class Builder : global::Java.Lang.Object {

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setPrimaryTextTypeface' and count(parameter)=2 and parameter[1][@type='android.graphics.Typeface'] and parameter[2][@type='int']]"
			[Register ("setPrimaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetPrimaryTextTypeface_Landroid_graphics_Typeface_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetPrimaryTextTypeface (global::Android.Graphics.Typeface p0, int p1)
			{
				// The method ID is looked up once and cached in a static field; the lookup is
				// repeated only while the field is still zero, so a race between threads at worst
				// performs the same lookup twice with the same result.
				if (id_setPrimaryTextTypeface_Landroid_graphics_Typeface_I == IntPtr.Zero)
					id_setPrimaryTextTypeface_Landroid_graphics_Typeface_I = JNIEnv.GetMethodID (class_ref, "setPrimaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					// The argument array lives on the stack and is only valid during this call,
					// which is why the JValues are built and used inside the same block and never
					// stored.
					JValue* __args = stackalloc JValue [2];
					// The typeface is passed as its existing Java handle, so no local reference is
					// created here and the finally block has nothing to release; a null typeface
					// is passed on to Java as null.
					__args [0] = new JValue (p0);
					__args [1] = new JValue (p1);
					// When this object is exactly the bound type, a normal virtual call is made
					// through the cached method ID. For a managed subclass a nonvirtual call to
					// the Java implementation is used instead, because a virtual call would
					// dispatch back into the managed override and recurse forever.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setPrimaryTextTypeface_Landroid_graphics_Typeface_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPrimaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Returns the delegate Java calls when a managed subclass overrides
			/// setSecondaryText(int). It is created on first use and kept in a static field so the
			/// same delegate stays alive and is not collected while Java still holds the native
			/// entry point.
			/// </summary>
			static Delegate GetSetSecondaryText_IHandler ()
			{
				if (cb_setSecondaryText_I == null)
					cb_setSecondaryText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryText_I);
				return cb_setSecondaryText_I;
			}

			/// <summary>
			/// Entry point from Java into a managed override. The builder is looked up with
			/// DoNotTransfer because the handle belongs to the Java caller and must not be released
			/// here.
			/// </summary>
			static IntPtr n_SetSecondaryText_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The returned builder is handed back to Java as a new local reference, which the
				// Java side owns from this point.
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryText (p0));
			}
#pragma warning restore 0169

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

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for the string overload of setSecondaryText; cached for the same
			/// reason as the int overload, keeping the delegate reachable for the lifetime of the
			/// registration.
			/// </summary>
			static Delegate GetSetSecondaryText_Ljava_lang_String_Handler ()
			{
				if (cb_setSecondaryText_Ljava_lang_String_ == null)
					cb_setSecondaryText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSecondaryText_Ljava_lang_String_);
				return cb_setSecondaryText_Ljava_lang_String_;
			}

			static IntPtr n_SetSecondaryText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Both handles arrive from Java and remain owned by it, so neither the builder nor
				// the string is released here.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Java string is copied into a managed string; a null Java string gives a null
				// managed string, which the override receives unchanged.
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecondaryText (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setSecondaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryText_Ljava_lang_String_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryText (string p0)
			{
				if (id_setSecondaryText_Ljava_lang_String_ == IntPtr.Zero)
					id_setSecondaryText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSecondaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				// The managed string is copied into a new Java string here, outside the try, so
				// the finally block only ever deletes a handle that was actually created; the
				// local ref must be released because this call can run many times on one thread
				// before control returns to Java.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// Same dispatch choice as the other setters: direct virtual call for the bound
					// type, nonvirtual call to the Java method for subclasses so an override
					// calling base does not loop.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setSecondaryText_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSecondaryText", "(Ljava/lang/String;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deleting the local reference after the call is safe because the Java method
					// has already consumed the string; skipping this leaks one JNI local ref per
					// call, and a long run of calls can exhaust the local reference table.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for setSecondaryTextColour(int), created lazily and cached
			/// statically.
			/// </summary>
			static Delegate GetSetSecondaryTextColour_IHandler ()
			{
				if (cb_setSecondaryTextColour_I == null)
					cb_setSecondaryTextColour_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextColour_I);
				return cb_setSecondaryTextColour_I;
			}

			/// <summary>
			/// Called from Java when a managed subclass overrides setSecondaryTextColour; the
			/// colour int is forwarded unchanged.
			/// </summary>
			static IntPtr n_SetSecondaryTextColour_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextColour (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextColour' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryTextColour", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextColour_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextColour (int p0)
			{
				// Colour is passed as a plain int, so no JNI references are created and the
				// finally block is empty.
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

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for setSecondaryTextColourFromRes(int), created lazily and cached
			/// statically.
			/// </summary>
			static Delegate GetSetSecondaryTextColourFromRes_IHandler ()
			{
				if (cb_setSecondaryTextColourFromRes_I == null)
					cb_setSecondaryTextColourFromRes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextColourFromRes_I);
				return cb_setSecondaryTextColourFromRes_I;
			}

			/// <summary>
			/// The int here is forwarded as given; it is not resolved to a colour on the managed
			/// side.
			/// </summary>
			static IntPtr n_SetSecondaryTextColourFromRes_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextColourFromRes (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextColourFromRes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryTextColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextColourFromRes_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextColourFromRes (int p0)
			{
				// Cached separately from setSecondaryTextColour because the two Java methods have
				// different names even though both take one int.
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

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for setSecondaryTextGravity(int), created lazily and cached
			/// statically.
			/// </summary>
			static Delegate GetSetSecondaryTextGravity_IHandler ()
			{
				if (cb_setSecondaryTextGravity_I == null)
					cb_setSecondaryTextGravity_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextGravity_I);
				return cb_setSecondaryTextGravity_I;
			}

			/// <summary>
			/// Gravity is forwarded as a raw int to the managed override without checking its
			/// value.
			/// </summary>
			static IntPtr n_SetSecondaryTextGravity_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextGravity (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextGravity' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryTextGravity", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextGravity_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextGravity (int p0)
			{
				// Method ID cached on first call, like the other setters.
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

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for the float overload of setSecondaryTextSize; it has its own
			/// cache field because the int overload has a different JNI signature.
			/// </summary>
			static Delegate GetSetSecondaryTextSize_FHandler ()
			{
				if (cb_setSecondaryTextSize_F == null)
					cb_setSecondaryTextSize_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetSecondaryTextSize_F);
				return cb_setSecondaryTextSize_F;
			}

			/// <summary>
			/// Java reaches this entry point only for the (F) signature, so a float size never
			/// lands in the int overload.
			/// </summary>
			static IntPtr n_SetSecondaryTextSize_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextSize (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextSize' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setSecondaryTextSize", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextSize_FHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextSize (float p0)
			{
				// The signature string "(F)..." selects the float overload; using the int
				// signature here would bind to the other Java method.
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

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for the int overload of setSecondaryTextSize, kept apart from the
			/// float one.
			/// </summary>
			static Delegate GetSetSecondaryTextSize_IHandler ()
			{
				if (cb_setSecondaryTextSize_I == null)
					cb_setSecondaryTextSize_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextSize_I);
				return cb_setSecondaryTextSize_I;
			}

			/// <summary>
			/// Java reaches this entry point only for the (I) signature.
			/// </summary>
			static IntPtr n_SetSecondaryTextSize_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextSize (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSecondaryTextSize", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextSize_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextSize (int p0)
			{
				// The signature string "(I)..." selects the int overload. A C# caller passing an
				// int literal gets this overload, and passing a float gets the other.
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

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for the one-argument setSecondaryTextTypeface.
			/// </summary>
			static Delegate GetSetSecondaryTextTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_ == null)
					cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetSecondaryTextTypeface_Landroid_graphics_Typeface_);
				return cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_;
			}

			/// <summary>
			/// Both handles are borrowed from the Java caller, so they are wrapped with
			/// DoNotTransfer and not deleted.
			/// </summary>
			static IntPtr n_SetSecondaryTextTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null Java typeface handle becomes a null managed Typeface and is passed to the
				// override as is.
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextTypeface (p0));
				return __ret;
			}
#pragma warning restore 0169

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

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for the two-argument setSecondaryTextTypeface; the delegate type
			/// lists the typeface handle before the int to match the JNI signature order.
			/// </summary>
			static Delegate GetSetSecondaryTextTypeface_Landroid_graphics_Typeface_IHandler ()
			{
				if (cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_I == null)
					cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_SetSecondaryTextTypeface_Landroid_graphics_Typeface_I);
				return cb_setSecondaryTextTypeface_Landroid_graphics_Typeface_I;
			}

			/// <summary>
			/// Parameter order matches the Java signature (Typeface, int); swapping them would
			/// misread the handle as the int.
			/// </summary>
			static IntPtr n_SetSecondaryTextTypeface_Landroid_graphics_Typeface_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Graphics.Typeface p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetSecondaryTextTypeface (p0, p1));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setSecondaryTextTypeface' and count(parameter)=2 and parameter[1][@type='android.graphics.Typeface'] and parameter[2][@type='int']]"
			[Register ("setSecondaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetSecondaryTextTypeface_Landroid_graphics_Typeface_IHandler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetSecondaryTextTypeface (global::Android.Graphics.Typeface p0, int p1)
			{
				// Cached in its own field, separate from the one-argument typeface overload.
				if (id_setSecondaryTextTypeface_Landroid_graphics_Typeface_I == IntPtr.Zero)
					id_setSecondaryTextTypeface_Landroid_graphics_Typeface_I = JNIEnv.GetMethodID (class_ref, "setSecondaryTextTypeface", "(Landroid/graphics/Typeface;I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					// Two slots, in the same order as the Java parameters: typeface first, then
					// the int.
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

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for setTarget(View), created lazily and cached statically.
			/// </summary>
			static Delegate GetSetTarget_Landroid_view_View_Handler ()
			{
				if (cb_setTarget_Landroid_view_View_ == null)
					cb_setTarget_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTarget_Landroid_view_View_);
				return cb_setTarget_Landroid_view_View_;
			}

			/// <summary>
			/// Entry point from Java; the view handle is borrowed and not released here.
			/// </summary>
			static IntPtr n_SetTarget_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// A null Java view handle yields a null managed View, which is forwarded
				// unchanged.
				global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
				IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetTarget (p0));
				return __ret;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt.Builder']/method[@name='setTarget' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
			[Register ("setTarget", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetTarget_Landroid_view_View_Handler")]
			public unsafe virtual global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetTarget (global::Android.Views.View p0)
			{
				// Method ID for the View overload of setTarget, looked up once; the float pair
				// overload has its own signature.
				if (id_setTarget_Landroid_view_View_ == IntPtr.Zero)
					id_setTarget_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "setTarget", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The view is passed by its existing handle, so no local reference needs
					// releasing afterwards.
					__args [0] = new JValue (p0);
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setTarget_Landroid_view_View_, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod(((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTarget", "(Landroid/view/View;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			#pragma warning disable 0169
			/// <summary>
			/// Callback provider for setTarget(float, float); the delegate takes the two floats in
			/// the same order as the Java method.
			/// </summary>
			static Delegate GetSetTarget_FFHandler ()
			{
				if (cb_setTarget_FF == null)
					cb_setTarget_FF = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, float, IntPtr>) n_SetTarget_FF);
				return cb_setTarget_FF;
			}

			/// <summary>
			/// The two floats are forwarded in order to the managed override, with the first
			/// argument passed first.
			/// </summary>
			static IntPtr n_SetTarget_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetTarget (p0, p1));
			}
#pragma warning restore 0169
		}
	}
}
