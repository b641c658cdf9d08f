/*
 * Gives C# the Java Utils class's constants and static helpers for color, pixel conversion, theme
 * lookup, pulse animation and accessibility announcements. Each static wrapper resolves its Java
 * method ID on the first call and keeps it in its own static field. It then packs its arguments
 * into a JValue array and calls the static Java method on class_ref, so all of the work is done in
 * Java. An object result is wrapped and takes over its local reference, and a CharSequence
 * argument is turned into a local handle that is freed after the call. The string overload of
 * TryAccessibilityAnnounce wraps its text and hands it to the CharSequence overload.
 */
using System;
using Android.Content;
using Android.Animation;
using Android.Runtime;
using Android.Views;

/*-***********************************************************
 * A Class which holds some common values and methods for the
 * DayPicker and YearPicker.
 ***********************************************************/

namespace CalraRio.MaterialDateTimePicker
{
	[Register("com/calrario/materialdatetimepicker/Utils", DoNotGenerateAcw = true)]
	public class Utils : Java.Lang.Object {
		/// <summary>
		/// 255 is the largest value an 8-bit alpha channel can hold, so it means fully opaque.
		/// </summary>
		[Register("FULL_ALPHA")]
		public const int FullAlpha = 255;

		[Register("PULSE_ANIMATOR_DURATION")]
		public const int PulseAnimatorDuration = 544;

		/// <summary>
		/// This is the same value as FullAlpha, and so is SelectedAlphaThemeDark below.
		/// </summary>
		[Register("SELECTED_ALPHA")]
		public const int SelectedAlpha = 255;

		[Register("SELECTED_ALPHA_THEME_DARK")]
		public const int SelectedAlphaThemeDark = 255;

		/// <summary>
		/// Holds the class handle that FindClass fills on the first read of class_ref. The
		/// method-ID fields after it stay zero until their wrapper is first called.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_isJellybeanOrLater;
		static IntPtr id_darkenColor_I;
		static IntPtr id_dpToPx_FLandroid_content_res_Resources_;
		static IntPtr id_getAccentColorFromThemeIfAvailable_Landroid_content_Context_;
		static IntPtr id_getPulseAnimator_Landroid_view_View_FF;
		static IntPtr id_isDarkTheme_Landroid_content_Context_Z;
		static IntPtr id_tryAccessibilityAnnounce_Landroid_view_View_Ljava_lang_CharSequence_;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass("com/calrario/materialdatetimepicker/Utils", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override Type ThresholdType {
			get {
				return typeof(Utils);
			}
		}

		protected Utils(IntPtr javaReference, JniHandleOwnership transfer)
			: base(javaReference, transfer) { }

		[Register(".ctor", "()V", "")]
		public Utils()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A Java object is already bound to this wrapper, so no new Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// A C# subclass is created from its own type, because the cached "()V" constructor ID
			// only belongs to Utils.
			if (GetType() != typeof(Utils)) {
				SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
				return;
			}

			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
			SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
		}

		/// <summary>
		/// The value is not cached, so every read of this property makes a new static JNI call.
		/// </summary>
		public static bool IsJellybeanOrLater {
			[Register("isJellybeanOrLater", "()Z", "GetIsJellybeanOrLaterHandler")]
			get {
				if (id_isJellybeanOrLater == IntPtr.Zero)
					id_isJellybeanOrLater = JNIEnv.GetStaticMethodID(class_ref, "isJellybeanOrLater", "()Z");
				return JNIEnv.CallStaticBooleanMethod(class_ref, id_isJellybeanOrLater);
			}
		}

		/**
		* Darkens a given color to create the color used to indicate a pressed state.
		* @param color The color that should be darkened
		* @return
		*/
		[Register("darkenColor", "(I)I", "")]
		public static int DarkenColor(int color) {
			// The color int is passed to Java unchanged, and the darkened color is worked out
			// there and returned as an int.
			if (id_darkenColor_I == IntPtr.Zero)
				id_darkenColor_I = JNIEnv.GetStaticMethodID(class_ref, "darkenColor", "(I)I");
			JValue[] args = new JValue[] { new JValue(color) };
			return JNIEnv.CallStaticIntMethod(class_ref, id_darkenColor_I, args);
		}

		/**
		* Convert Dp to Pixel
		* @param dp float to be converted
		* @param resources Resources to get the display information from
		* @return
		*/
		[Register("dpToPx", "(FLandroid/content/res/Resources;)I", "")]
		public static int DpToPx(float dp, Android.Content.Res.Resources resources) {
			// Only the float and the Resources reference cross JNI. The conversion to an int pixel
			// count, including any rounding, happens in Java.
			if (id_dpToPx_FLandroid_content_res_Resources_ == IntPtr.Zero)
				id_dpToPx_FLandroid_content_res_Resources_ = JNIEnv.GetStaticMethodID(class_ref, "dpToPx", "(FLandroid/content/res/Resources;)I");
			JValue[] args = new JValue[] { new JValue(dp), new JValue(resources) };
			return JNIEnv.CallStaticIntMethod(class_ref, id_dpToPx_FLandroid_content_res_Resources_, args);
		}

		[Register("getAccentColorFromThemeIfAvailable", "(Landroid/content/Context;)I", "")]
		public static int GetAccentColorFromThemeIfAvailable(Context context) {
			if (id_getAccentColorFromThemeIfAvailable_Landroid_content_Context_ == IntPtr.Zero)
				id_getAccentColorFromThemeIfAvailable_Landroid_content_Context_ = JNIEnv.GetStaticMethodID(class_ref, "getAccentColorFromThemeIfAvailable", "(Landroid/content/Context;)I");
			JValue[] args = new JValue[] { new JValue(context) };
			return JNIEnv.CallStaticIntMethod(class_ref, id_getAccentColorFromThemeIfAvailable_Landroid_content_Context_, args);
		}

		[Register("getPulseAnimator", "(Landroid/view/View;FF)Landroid/animation/ObjectAnimator;", "")]
		public static ObjectAnimator GetPulseAnimator(View labelToAnimate, float decreaseRatio, float increaseRatio) {
			if (id_getPulseAnimator_Landroid_view_View_FF == IntPtr.Zero)
				id_getPulseAnimator_Landroid_view_View_FF = JNIEnv.GetStaticMethodID(class_ref, "getPulseAnimator", "(Landroid/view/View;FF)Landroid/animation/ObjectAnimator;");
			JValue[] args = new JValue[] {
				new JValue(labelToAnimate),
				new JValue(decreaseRatio),
				new JValue(increaseRatio)
			};
			// The call returns a local reference. TransferLocalRef lets the returned wrapper take
			// ownership of it, so the caller does not delete it.
			IntPtr result = JNIEnv.CallStaticObjectMethod(class_ref, id_getPulseAnimator_Landroid_view_View_FF, args);
			return Java.Lang.Object.GetObject<ObjectAnimator>(result, JniHandleOwnership.TransferLocalRef);
		}

		/**
		* Calculate whether the theme is dark.
		* @param context Context object needed for processing information about the current theme
		* @param defaultIsDark whether to default to dark mode
		* @return
		*/
		[Register("isDarkTheme", "(Landroid/content/Context;Z)Z", "")]
		public static bool IsDarkTheme(Context context, bool defaultIsDark) {
			if (id_isDarkTheme_Landroid_content_Context_Z == IntPtr.Zero)
				id_isDarkTheme_Landroid_content_Context_Z = JNIEnv.GetStaticMethodID(class_ref, "isDarkTheme", "(Landroid/content/Context;Z)Z");
			// defaultIsDark is passed through to Java unchanged. Whether it is used is decided by
			// the Java method.
			JValue[] args = new JValue[] { new JValue(context), new JValue(defaultIsDark) };
			return JNIEnv.CallStaticBooleanMethod(class_ref, id_isDarkTheme_Landroid_content_Context_Z, args);
		}

		/**
		* Try to speak the specified text, for accessibility.
		* @param text Text to announce.
		*/
		[Register("tryAccessibilityAnnounce", "(Landroid/view/View;Ljava/lang/CharSequence;)V", "")]
		public static void TryAccessibilityAnnounce(View view, Java.Lang.ICharSequence text) {
			if (id_tryAccessibilityAnnounce_Landroid_view_View_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_tryAccessibilityAnnounce_Landroid_view_View_Ljava_lang_CharSequence_ = JNIEnv.GetStaticMethodID(class_ref, "tryAccessibilityAnnounce", "(Landroid/view/View;Ljava/lang/CharSequence;)V");
			// ToLocalJniHandle makes a new local reference, and the finally block deletes it even
			// if the call throws. Without that, repeated announcements would keep filling the JNI
			// local reference table.
			IntPtr textHandle = CharSequence.ToLocalJniHandle(text);
			try {
				JValue[] args = new JValue[] { new JValue(view), new JValue(textHandle) };
				JNIEnv.CallStaticVoidMethod(class_ref, id_tryAccessibilityAnnounce_Landroid_view_View_Ljava_lang_CharSequence_, args);
			} finally {
				JNIEnv.DeleteLocalRef(textHandle);
			}
		}

		public static void TryAccessibilityAnnounce(View view, string text) {
			// A null string is passed on as a null CharSequence. A non-null string is wrapped in a
			// Java string that is disposed after the call, which releases its Java reference at
			// once instead of at garbage collection.
			Java.Lang.String javaText = text == null ? null : new Java.Lang.String(text);
			TryAccessibilityAnnounce(view, (Java.Lang.ICharSequence)javaText);
			if (javaText != null)
				javaText.Dispose();
		}
	}
}
