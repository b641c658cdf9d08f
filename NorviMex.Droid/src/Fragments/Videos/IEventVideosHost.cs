/*
 * Host contract that gives video fragments the event contents worker fragment.
 */
using Android.Runtime;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Videos
{
    public interface IEventVideosHost 
    {
        EventContentsWorkerFragment workerFragment { get; }
    }
}
