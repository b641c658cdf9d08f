/*
 * Gets the TextView that TextInputLayout uses for its error message. It reads the private
 * mErrorView field through JNI and wraps the returned reference as a managed TextView.
 */
using System;

using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Views;
using Java.Lang;

using Android.Widget;
using DK.Ostebaronen.Droid.ViewPagerIndicator;

using Exception = System.Exception;

namespace NorviMex.Droid.Utility
{
    public static class ViewExtensions
    {
        public static TextView GetErrorTextView(this TextInputLayout inputLayout)
        {
            var textInputLayoutClazz = JNIEnv.FindClass("android/support/design/widget/TextInputLayout");
            var errorViewField = JNIEnv.GetFieldID(textInputLayoutClazz, "mErrorView", "Landroid/widget/TextView;");

            // TransferLocalRef hands the JNI local reference to the wrapper, so it is not released
            // separately.
            return Java.Lang.Object.GetObject<TextView>(JNIEnv.GetObjectField(inputLayout.Handle, errorViewField), JniHandleOwnership.TransferLocalRef);
        }
    }
}
