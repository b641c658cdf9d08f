/*
 * Exposes broadcasts delivered to this receiver to .NET code in three ways: an event, an Rx
 * observable, and an awaitable task for the next broadcast. Each OnReceive swaps in a fresh
 * TaskCompletionSource before completing the old one. A task obtained before a broadcast completes
 * with that intent, and one obtained afterwards waits for the next. Disposing cancels the pending
 * wait and clears event handlers. It also unregisters from the local broadcast manager when one
 * was supplied.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.Support.V4.Content;
using System.Reactive.Subjects;

namespace NorviMex.Droid.Utility
{
    public class DotNetBroadcastReceiver : BroadcastReceiver
    {
        public event EventHandler<Intent> BroadcastReceived;

        private TaskCompletionSource<Intent> broadcastTcs;
        private LocalBroadcastManager broadcastManager;

        public IObservable<Intent> BroadcastsStream => broadcastsStreamSubject;
        private Subject<Intent> broadcastsStreamSubject;

        public DotNetBroadcastReceiver()
        {
            broadcastTcs = new TaskCompletionSource<Intent>();
            broadcastsStreamSubject = new Subject<Intent>();
        }

        /// <summary>
        /// Registration happens elsewhere; the manager is kept only so Dispose can unregister this
        /// receiver.
        /// </summary>
        public DotNetBroadcastReceiver(LocalBroadcastManager broadcastManager) : this()
        {
            this.broadcastManager = broadcastManager;
        }

        public Task<Intent> WaitForBroadcastAsync()
        {
            return broadcastTcs.Task;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            // The new source is installed before SetResult, so continuations that run inline and
            // call WaitForBroadcastAsync get a task for the next broadcast, not the completed one.
            var completedTcs = broadcastTcs;
            broadcastTcs = new TaskCompletionSource<Intent>();

            broadcastsStreamSubject.OnNext(intent);
            // SetResult is safe here because the source is replaced on each broadcast, so it is
            // never completed twice.
            completedTcs.SetResult(intent);

            BroadcastReceived?.Invoke(this, intent);
        }

        protected override void Dispose(bool disposing)
        {
            broadcastTcs.TrySetCanceled();
            BroadcastReceived = null;

            if (broadcastManager != null)
            {
                broadcastManager.UnregisterReceiver(this);
            }

            base.Dispose(disposing);
        }
    }
}
