using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.Content;
using Android.Widget;

namespace NorviMex.Droid.Utility
{
    /// <summary>
    /// Tints a button by resource id on every API level.
    /// </summary>
    public static class CompatExtensions
    {
        public static void SetBackgroundColorCompat(this Button button, int colorResourceId)
        {
            var resources = button.Context.Resources;
            var originalColor = ContextCompat.GetColor(button.Context, colorResourceId);
            // Rebuilds the color from its components before applying it.
            var buttonColor = Color.Argb(Color.GetAlphaComponent(originalColor), Color.GetRedComponent(originalColor),
                Color.GetGreenComponent(originalColor), Color.GetBlueComponent(originalColor));

            // This is an ugly hack but... the damn buttons alter their color,
            // probably .NET is doing some color space transformations between this code and the xml file
            var appCompatButton = button as global::Android.Support.V7.Widget.AppCompatButton;
            // AppCompat buttons support tinting on every API level; plain buttons support it only
            // from Lollipop and otherwise get a flat background instead.
            if (appCompatButton != null)
            {
                appCompatButton.SupportBackgroundTintList = ColorStateList.ValueOf(buttonColor);
            }
            else if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                button.BackgroundTintList = ColorStateList.ValueOf(buttonColor);
            }
            else
            {
                button.Background = new ColorDrawable(buttonColor);
            }
        }
    }
}
