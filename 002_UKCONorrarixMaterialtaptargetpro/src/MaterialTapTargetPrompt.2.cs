using System;
using Android.Runtime;

namespace UK.CO.Norrarix.Materialtaptargetprompt
{
	// Metadata.xml XPath class reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt']"
	public partial class MaterialTapTargetPrompt : global::Java.Lang.Object
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']"
		public partial class Builder : global::Java.Lang.Object
		{

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalColourFromRes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFocalColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalColourFromRes_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalColourFromRes (int p0)
			{
				// The JNI method ID is looked up once and cached in a static field. It stays valid
				// while the class is loaded. The lookup string must match the Register signature
				// exactly, or GetMethodID fails at run time.
				if (id_setFocalColourFromRes_I == IntPtr.Zero)
					id_setFocalColourFromRes_I = JNIEnv.GetMethodID (class_ref, "setFocalColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					// There is one JValue slot per Java parameter. The buffer lives on the stack
					// and is released when the method returns, so nothing needs to be freed in the
					// finally block.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// The exact-type test decides how the Java method is dispatched. When this
					// object is exactly the bound Builder type, a normal virtual JNI call is used.
					// When it is a managed subclass, the Java method on ThresholdClass is called
					// nonvirtually. If a subclass overrides SetFocalColourFromRes and calls base,
					// a virtual call would go back to Java, be routed into the override again, and
					// recurse.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setFocalColourFromRes_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocalColourFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			static Delegate GetSetFocalRadius_FHandler ()
			{
				// The delegate is created once and kept in a static field. Java keeps a native
				// pointer to it, so it must not be collected. Rebuilding it on every call would
				// break that.
				if (cb_setFocalRadius_F == null)
					cb_setFocalRadius_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetFocalRadius_F);
				return cb_setFocalRadius_F;
			}

			/// <summary>
			/// This is the entry point when Java calls setFocalRadius(float) on a managed subclass.
			/// It routes the call to the C# virtual, so an override takes effect from either side.
			/// </summary>
			static IntPtr n_SetFocalRadius_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				// DoNotTransfer applies because the incoming handle belongs to the JNI call frame.
				// The managed peer must not release it.
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The result goes back as a new local reference for Java to own. The managed
				// Builder wrapper keeps its own reference.
				return JNIEnv.ToLocalJniHandle (__this.SetFocalRadius (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalRadius' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setFocalRadius", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalRadius_FHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalRadius (float p0)
			{
				if (id_setFocalRadius_F == IntPtr.Zero)
					id_setFocalRadius_F = JNIEnv.GetMethodID (class_ref, "setFocalRadius", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				// The finally block is empty because the only argument is a float held in stack
				// memory. There is no JNI reference to delete.
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// The same split as in SetFocalColourFromRes applies. Only the exact bound
					// type takes the cached-ID virtual call. The nonvirtual branch looks the ID up
					// on ThresholdClass on each call.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setFocalRadius_F, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocalRadius", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// This handler pairs with the int overload of setFocalRadius. Java tells the overloads
			/// apart by the (I) and (F) signatures, so each needs its own callback, cache fields
			/// and method ID.
			/// </summary>
			static Delegate GetSetFocalRadius_IHandler ()
			{
				if (cb_setFocalRadius_I == null)
					cb_setFocalRadius_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetFocalRadius_I);
				return cb_setFocalRadius_I;
			}

			/// <summary>
			/// Java reaches this through the (I) signature. It calls the int C# overload, never the
			/// float one.
			/// </summary>
			static IntPtr n_SetFocalRadius_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFocalRadius (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalRadius' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFocalRadius", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalRadius_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalRadius (int p0)
			{
				// The cached ID is separate from id_setFocalRadius_F. Sharing one would call the
				// wrong Java overload with a mismatched argument type.
				if (id_setFocalRadius_I == IntPtr.Zero)
					id_setFocalRadius_I = JNIEnv.GetMethodID (class_ref, "setFocalRadius", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Passing a C# int literal picks this overload at compile time. Both overloads
					// reach different Java methods, and the difference between them lies in the
					// Java library.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setFocalRadius_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFocalRadius", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The float and int forms of setFocalToTextPadding each have their own handler,
			/// matching their (F) and (I) JNI signatures.
			/// </summary>
			static Delegate GetSetFocalToTextPadding_FHandler ()
			{
				if (cb_setFocalToTextPadding_F == null)
					cb_setFocalToTextPadding_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetFocalToTextPadding_F);
				return cb_setFocalToTextPadding_F;
			}

			/// <summary>
			/// The native float argument arrives already converted. Only the Builder handle needs
			/// wrapping.
			/// </summary>
			static IntPtr n_SetFocalToTextPadding_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFocalToTextPadding (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalToTextPadding' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setFocalToTextPadding", "(F)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalToTextPadding_FHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalToTextPadding (float p0)
			{
				// The lookup string must match the Register attribute above. A mismatch shows up
				// only at run time, as a missing method.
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

#pragma warning disable 0169
			/// <summary>
			/// This handler is for the (I) overload of setFocalToTextPadding. Renaming it without
			/// updating the Register attribute leaves Java calls unresolved.
			/// </summary>
			static Delegate GetSetFocalToTextPadding_IHandler ()
			{
				if (cb_setFocalToTextPadding_I == null)
					cb_setFocalToTextPadding_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetFocalToTextPadding_I);
				return cb_setFocalToTextPadding_I;
			}

			static IntPtr n_SetFocalToTextPadding_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetFocalToTextPadding (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setFocalToTextPadding' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setFocalToTextPadding", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetFocalToTextPadding_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetFocalToTextPadding (int p0)
			{
				// This ID is cached separately from the float overload's ID, because each ID is
				// bound to one exact signature.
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

#pragma warning disable 0169
			/// <summary>
			/// The int argument of setIcon is passed to Java unchanged. The bindings here do not
			/// interpret it.
			/// </summary>
			static Delegate GetSetIcon_IHandler ()
			{
				if (cb_setIcon_I == null)
					cb_setIcon_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetIcon_I);
				return cb_setIcon_I;
			}

			static IntPtr n_SetIcon_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIcon (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIcon' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIcon", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIcon_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIcon (int p0)
			{
				// The ID is resolved against class_ref, the bound Java class, so it applies to the
				// virtual branch only.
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

#pragma warning disable 0169
			/// <summary>
			/// The handler name encodes the Drawable parameter's JNI type. It has to match the
			/// Register attribute's third argument.
			/// </summary>
			static Delegate GetSetIconDrawable_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_setIconDrawable_Landroid_graphics_drawable_Drawable_ == null)
					cb_setIconDrawable_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIconDrawable_Landroid_graphics_drawable_Drawable_);
				return cb_setIconDrawable_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// The callback receives the Drawable as a raw handle. It is wrapped before the managed
			/// virtual is called.
			/// </summary>
			static IntPtr n_SetIconDrawable_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Drawable handle is also borrowed from the JNI frame, so it is wrapped with
				// DoNotTransfer. The managed wrapper does not take ownership of Java's reference.
				global::Android.Graphics.Drawables.Drawable p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetIconDrawable (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawable' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setIconDrawable", "(Landroid/graphics/drawable/Drawable;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawable_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawable (global::Android.Graphics.Drawables.Drawable p0)
			{
				if (id_setIconDrawable_Landroid_graphics_drawable_Drawable_ == IntPtr.Zero)
					id_setIconDrawable_Landroid_graphics_drawable_Drawable_ = JNIEnv.GetMethodID (class_ref, "setIconDrawable", "(Landroid/graphics/drawable/Drawable;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// For an object argument, the JValue holds the Drawable's JNI handle. The
					// caller's Drawable must stay alive until the call returns, which holds for
					// the duration of this method.
					__args [0] = new JValue (p0);

					// The result is held in a local before it is returned. The two dispatch
					// branches share one return point, and the flow is the same as in the
					// primitive setters.
					global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIconDrawable_Landroid_graphics_drawable_Drawable_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIconDrawable", "(Landroid/graphics/drawable/Drawable;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					// TransferLocalRef hands the returned local reference to the wrapper, which
					// releases it. The caller must not delete it again.
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// The int passed to setIconDrawableColourFilter goes through as a raw int. The
			/// bindings attach no colour meaning to it.
			/// </summary>
			static Delegate GetSetIconDrawableColourFilter_IHandler ()
			{
				if (cb_setIconDrawableColourFilter_I == null)
					cb_setIconDrawableColourFilter_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetIconDrawableColourFilter_I);
				return cb_setIconDrawableColourFilter_I;
			}

			/// <summary>
			/// The method is static because Java calls it through a native pointer. The instance is
			/// recovered from native__this.
			/// </summary>
			static IntPtr n_SetIconDrawableColourFilter_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIconDrawableColourFilter (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawableColourFilter' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIconDrawableColourFilter", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawableColourFilter_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawableColourFilter (int p0)
			{
				// This ID is distinct from the FromRes variant's ID even though both take (I). The
				// Java method names differ.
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

#pragma warning disable 0169
			/// <summary>
			/// setIconDrawableColourFilter and setIconDrawableColourFilterFromRes share the (I)
			/// signature. Only the method name tells them apart, so the names in the strings must
			/// not be swapped.
			/// </summary>
			static Delegate GetSetIconDrawableColourFilterFromRes_IHandler ()
			{
				if (cb_setIconDrawableColourFilterFromRes_I == null)
					cb_setIconDrawableColourFilterFromRes_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_SetIconDrawableColourFilterFromRes_I);
				return cb_setIconDrawableColourFilterFromRes_I;
			}

			/// <summary>
			/// This routes to the FromRes C# method, not to SetIconDrawableColourFilter. Both take
			/// an int.
			/// </summary>
			static IntPtr n_SetIconDrawableColourFilterFromRes_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIconDrawableColourFilterFromRes (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawableColourFilterFromRes' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setIconDrawableColourFilterFromRes", "(I)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawableColourFilterFromRes_IHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawableColourFilterFromRes (int p0)
			{
				// A copy-paste slip between the two colour-filter methods would still compile,
				// because the signatures match. Check the method name in this string.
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

#pragma warning disable 0169
			/// <summary>
			/// The handler name spells out the ColorStateList parameter so that it stays unique
			/// within the class.
			/// </summary>
			static Delegate GetSetIconDrawableTintList_Landroid_content_res_ColorStateList_Handler ()
			{
				if (cb_setIconDrawableTintList_Landroid_content_res_ColorStateList_ == null)
					cb_setIconDrawableTintList_Landroid_content_res_ColorStateList_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIconDrawableTintList_Landroid_content_res_ColorStateList_);
				return cb_setIconDrawableTintList_Landroid_content_res_ColorStateList_;
			}

			static IntPtr n_SetIconDrawableTintList_Landroid_content_res_ColorStateList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The ColorStateList handle is borrowed and wrapped without taking ownership. That
				// matches how the Drawable argument is handled.
				global::Android.Content.Res.ColorStateList p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Res.ColorStateList> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetIconDrawableTintList (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawableTintList' and count(parameter)=1 and parameter[1][@type='android.content.res.ColorStateList']]"
			[Register ("setIconDrawableTintList", "(Landroid/content/res/ColorStateList;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawableTintList_Landroid_content_res_ColorStateList_Handler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawableTintList (global::Android.Content.Res.ColorStateList p0)
			{
				if (id_setIconDrawableTintList_Landroid_content_res_ColorStateList_ == IntPtr.Zero)
					id_setIconDrawableTintList_Landroid_content_res_ColorStateList_ = JNIEnv.GetMethodID (class_ref, "setIconDrawableTintList", "(Landroid/content/res/ColorStateList;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The JValue carries the ColorStateList's handle, so the managed object must
					// stay reachable until the JNI call returns.
					__args [0] = new JValue (p0);

					global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIconDrawableTintList_Landroid_content_res_ColorStateList_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIconDrawableTintList", "(Landroid/content/res/ColorStateList;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// PorterDuff.Mode is a Java enum, so it crosses JNI as an object reference. The JNI
			/// type uses $ for the nested class.
			/// </summary>
			static Delegate GetSetIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_Handler ()
			{
				if (cb_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ == null)
					cb_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_);
				return cb_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_;
			}

			static IntPtr n_SetIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The enum constant is wrapped as a Java object, not converted to an integer. That
				// is why GetObject is used here.
				global::Android.Graphics.PorterDuff.Mode p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.PorterDuff.Mode> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __ret = __this.SetIconDrawableTintMode (p0);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIconDrawableTintMode' and count(parameter)=1 and parameter[1][@type='android.graphics.PorterDuff.Mode']]"
			[Register ("setIconDrawableTintMode", "(Landroid/graphics/PorterDuff$Mode;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_Handler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIconDrawableTintMode (global::Android.Graphics.PorterDuff.Mode p0)
			{
				// The $ in PorterDuff$Mode is the JNI form of a nested class. Writing a dot would
				// make the lookup fail.
				if (id_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ == IntPtr.Zero)
					id_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_ = JNIEnv.GetMethodID (class_ref, "setIconDrawableTintMode", "(Landroid/graphics/PorterDuff$Mode;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					// The enum is passed by its object handle, in the same way as the Drawable and
					// ColorStateList arguments.
					__args [0] = new JValue (p0);

					global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __rm;
					if (((object) this).GetType () == ThresholdType)
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIconDrawableTintMode_Landroid_graphics_PorterDuff_Mode_, __args), JniHandleOwnership.TransferLocalRef);
					else
						__rm = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIconDrawableTintMode", "(Landroid/graphics/PorterDuff$Mode;)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
					return __rm;
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Z is the JNI code for boolean. This delegate's bool parameter must line up with it.
			/// </summary>
			static Delegate GetSetIdleAnimationEnabled_ZHandler ()
			{
				if (cb_setIdleAnimationEnabled_Z == null)
					cb_setIdleAnimationEnabled_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr>) n_SetIdleAnimationEnabled_Z);
				return cb_setIdleAnimationEnabled_Z;
			}

			/// <summary>
			/// The JNI boolean has already been marshalled to a C# bool when this callback receives
			/// it.
			/// </summary>
			static IntPtr n_SetIdleAnimationEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder __this = global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.SetIdleAnimationEnabled (p0));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='uk.co.norrarix.materialtaptargetprompt']/class[@name='MaterialTapTargetPrompt$Builder']/method[@name='setIdleAnimationEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setIdleAnimationEnabled", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;", "GetSetIdleAnimationEnabled_ZHandler")]
			public virtual unsafe global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder SetIdleAnimationEnabled (bool p0)
			{
				// This cache follows the same pattern as the other setters. The ID is resolved
				// once and reused for calls on the exact bound type.
				if (id_setIdleAnimationEnabled_Z == IntPtr.Zero)
					id_setIdleAnimationEnabled_Z = JNIEnv.GetMethodID (class_ref, "setIdleAnimationEnabled", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;");
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);

					// Every setter here returns a Builder wrapper for chaining. The wrapper is
					// built from the Java return value and is not simply `this`.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_setIdleAnimationEnabled_Z, __args), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::UK.CO.Norrarix.Materialtaptargetprompt.MaterialTapTargetPrompt.Builder> (JNIEnv.CallNonvirtualObjectMethod (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIdleAnimationEnabled", "(Z)Luk/co/norrarix/materialtaptargetprompt/MaterialTapTargetPrompt$Builder;"), __args), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// This handler belongs to the float form of setMaxTextWidth. It follows the same
			/// create-once caching, so Java's native pointer stays valid.
			/// </summary>
			static Delegate GetSetMaxTextWidth_FHandler ()
			{
				// The Func shape of IntPtr, IntPtr, float and IntPtr must match the native
				// callback. Its parameters are the JNI env, the instance handle and the value, and
				// its result is the returned Builder handle.
				if (cb_setMaxTextWidth_F == null)
					cb_setMaxTextWidth_F = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float, IntPtr>) n_SetMaxTextWidth_F);
				return cb_setMaxTextWidth_F;
			}
#pragma warning restore 0169
		}
	}
}
