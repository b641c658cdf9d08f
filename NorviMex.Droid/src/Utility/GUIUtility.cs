/*
 * Static helpers for window styling and view animation: status bar color and height, fade window
 * transitions, circular reveal show and hide, and scale in and out. The status bar, transition and
 * reveal helpers need Lollipop (API 21). On older SDKs they return without doing anything, so
 * callers need no version checks. A view then keeps whatever visibility it already had. The scale
 * helpers run on every version.
 */
using Android.Content;
using Android.Support.V4.Content;
using Android.Transitions;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Java.Lang;
using Android.OS;
using Android.Animation;
using System;
using Color = Android.Graphics.Color;

namespace NorviMex.Droid.Utility
{
    public static class GUIUtility
    {
        /// <summary>
        /// Start delay in milliseconds for the scale animations below.
        /// </summary>
        public const int AnimationScaleFactor = 30;

        public static Color GetColor(Context context, int id)
        {
            // ToHexString drops leading zeros, so PadLeft restores eight digits: 0x0A112233
            // becomes "a112233", then "0a112233", which ParseColor reads as #AARRGGBB.
            var rgbStr = Integer.ToHexString(ContextCompat.GetColor(context, id)).PadLeft(8, '0');
            var hexStr = "#" + rgbStr;
            return Color.ParseColor(hexStr);
        }

        public static void SetStatusBarColor(Context context, Window window, int id)
        {
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                // The window must draw the system bar backgrounds itself, or the status bar color
                // set next has no effect.
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                window.SetStatusBarColor(GetColor(context, id));
            }
        }

        public static void ConfigureWindowEnterExitExplodeTransition(Window window)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
            {
                return;
            }

            Transition fade = new Fade();
            // Cubic Bezier easing that starts slowly and speeds up toward the end; the same 5000
            // ms fade serves as both enter and exit transition.
            fade.SetInterpolator(new PathInterpolator(0.4f, 0, 1, 1));
            fade.SetDuration(5000);

            window.ExitTransition = fade;
            window.EnterTransition = fade;
        }

        public static int GetStatusBarHeight(Context caller)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }

            int result = 0;
            // Looks up the platform's status bar dimension by name; GetIdentifier returns 0 when
            // it is absent, leaving the result at 0.
            int resourceId = caller.Resources.GetIdentifier("status_bar_height", "dimen", "android");

            if (resourceId > 0)
            {
                result = caller.Resources.GetDimensionPixelSize(resourceId);
            }

            return result;
        }

        public static void HideRevealEffect(View viewToHide, int centerX, int centerY, int initialRadius)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
            {
                return;
            }

            // The view must be visible for the circle to shrink; it is hidden once the animation
            // ends.
            viewToHide.Visibility = ViewStates.Visible;
            // Shrinks a circle centred at (centerX, centerY) from initialRadius to 0 over 350 ms.
            Animator animator = ViewAnimationUtils.CreateCircularReveal(viewToHide,
                centerX, centerY, initialRadius, 0);
            animator.SetDuration(350);
            animator.AnimationEnd += (sender, args) => viewToHide.Visibility = ViewStates.Invisible;
            animator.Start();
        }

        public static void ShowRevealEffect(View viewToReveal, int centerX, int centerY,
            Animator.IAnimatorListener animationListener)
        {
            if (Build.VERSION.SdkInt < BuildVersionCodes.Lollipop)
            {
                return;
            }

            if (viewToReveal == null)
            {
                throw new ArgumentNullException(nameof(viewToReveal));
            }

            if (animationListener == null)
            {
                throw new ArgumentNullException(nameof(animationListener));
            }

            viewToReveal.Visibility = ViewStates.Visible;
            // The revealed circle grows from radius 0 to the view's height; the caller's listener
            // receives the animator callbacks.
            int finalRadius = viewToReveal.Height;
            Animator animator =
                ViewAnimationUtils.CreateCircularReveal(viewToReveal, centerX, centerY, 0, finalRadius);
            animator.SetDuration(350);
            animator.AddListener(animationListener);
            animator.Start();
        }

        public static void HideViewByScale(View viewToHide)
        {
            if (viewToHide == null)
            {
                throw new ArgumentNullException(nameof(viewToHide));
            }

            // Scaling to 0 only hides the view visually; it stays Visible and keeps its layout
            // space.
            viewToHide.Animate().SetStartDelay(AnimationScaleFactor)
                .ScaleX(0).ScaleY(0).Start();
        }

        public static void ShowViewByScale(View viewToShow)
        {
            if (viewToShow == null)
            {
                throw new ArgumentNullException(nameof(viewToShow));
            }

            // Restores full scale, undoing HideViewByScale.
            viewToShow.Animate().SetStartDelay(AnimationScaleFactor)
                .ScaleX(1).ScaleY(1).Start();
        }
    }
}
