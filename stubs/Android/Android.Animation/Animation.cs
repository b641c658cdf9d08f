// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: animators: Start tells the listeners of the start at once and of the end on the main queue.
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();
        public void AddListener(IAnimatorListener listener) => listeners.Add(listener);
        public event System.EventHandler AnimationEnd;
        public virtual Animator SetDuration(long duration) => this;
        /// <summary>Runs at once: the listeners hear the start now and the end on the main queue.</summary>
        public virtual void Start()
        {
            foreach (var l in listeners.ToList()) l.OnAnimationStart(this);
            MainLoop.Post(() => { foreach (var l in listeners.ToList()) l.OnAnimationEnd(this); AnimationEnd?.Invoke(this, System.EventArgs.Empty); });
        }

        public interface IAnimatorListener : IJavaObject
        {
            void OnAnimationCancel(Animator animation);
            void OnAnimationEnd(Animator animation);
            void OnAnimationRepeat(Animator animation);
            void OnAnimationStart(Animator animation);
        }
    }
    public class ValueAnimator : Animator { }
    public sealed class ObjectAnimator : ValueAnimator { }
}
