// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: transitions accept settings.

namespace Android.Transitions
{
    public abstract class Transition : Java.Lang.Object
    {
        public virtual Transition SetDuration(long duration) => this;
        public virtual Transition SetInterpolator(Android.Views.Animations.IInterpolator interpolator) => this;
    }
    public class Fade : Transition { }
}
