// Stand-in for Com.Airbnb.Lottie (the Xamarin binding of Lottie) for running on desktop .NET: the view keeps its
// animation file, loop setting, progress and playing state. No frames run, so a play that does not loop ends at
// once at progress 1; a looping one plays until cancelled.
using Android.Content;
using Android.Util;
using Android.Support.V7.Widget;

namespace Com.Airbnb.Lottie
{
    public class LottieAnimationView : AppCompatImageView
    {
        string animationName;
        bool loop;

        public LottieAnimationView(Context context) : base(context) { }
        public LottieAnimationView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Whether a looping animation is playing.</summary>
        public bool IsAnimating { get; private set; }

        /// <summary>The position in the animation, 0 to 1.</summary>
        public float Progress { get; set; }

        /// <summary>Sets the animation from a JSON file in the assets; it starts stopped at its first frame.</summary>
        public void SetAnimation(string animationName)
        {
            this.animationName = animationName;
            IsAnimating = false;
            Progress = 0;
        }

        public void Loop(bool loop) { this.loop = loop; }

        public void PlayAnimation()
        {
            if (loop) IsAnimating = true;
            else { IsAnimating = false; Progress = 1; }
        }

        public void CancelAnimation() { IsAnimating = false; }
    }
}
