using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace NorviMex.Common.Caching.SQLite.Internals
{
    /// <summary>
    /// Despite the name "Pop", units come out last-in first-out, so the most recently pushed work
    /// runs first.
    /// </summary>
    internal class SQLiteWorkUnitStack
    {
        private Stack<WorkUnit> workUnitStack;
        private TaskCompletionSource<int> workAvailableTcs;

        internal SQLiteWorkUnitStack()
        {
            this.workUnitStack = new Stack<WorkUnit>();
        }

        #region Methods - Work Enqueuing / Dequeuing / Waiting Methods

        /// <summary>
        /// Waits until work is available on the work stack.
        /// </summary>
        /// <param name="cancellationToken">A <see cref="System.Threading.CancellationToken"/> used to cancel the operation. Optional.</param>
        /// <returns>
        /// A <see cref="System.Threading.Tasks.Task"/> that resolves once work is available on the stack.
        /// This task completes immediately if the stack already has work available, or waits until
        /// said work is available.
        /// </returns>
        internal Task WaitUntilWorkIsAvailable(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Drops any earlier waiter without completing it; that waiter's task then only
            // finishes through its cancellation token.
            this.workAvailableTcs = null;

            var workAvailableTcs = new TaskCompletionSource<int>();

            // If work is already present, the task is returned completed so the caller does not
            // wait.
            if (this.workUnitStack.Count > 0)
            {
                workAvailableTcs.SetResult(0);
            }
            else
            {
                // Cancellation only affects the waiting task, not any queued work.
                cancellationToken.Register(() => workAvailableTcs.TrySetCanceled());

                this.workAvailableTcs = workAvailableTcs;
            }

            return workAvailableTcs.Task;
        }

        /// <summary>
        /// Asynchronously pushes a new unit of work onto the work stack.
        /// </summary>
        /// <param name="newAction">Action delegate that represents the work to be added to the stack.</param>
        /// <returns>
        /// A <see cref="System.Threading.Tasks.Task"/> that resolves once the unit of work
        /// is executed and finalized.
        /// </returns>   
        internal Task PushAsync(Action newAction)
        {
            if (newAction == null) { throw new ArgumentNullException("newAction"); }

            var workUnit = new WorkUnit(newAction);

            // This class has no locking, so push, pop, wait and clear must all be called from one
            // thread or under external synchronisation.
            this.workUnitStack.Push(workUnit);

            if (this.workAvailableTcs != null)
            {
                // A push wakes at most one waiter, and the slot is cleared so a later push does
                // not complete it again.
                this.workAvailableTcs.TrySetResult(0);
                this.workAvailableTcs = null;
            }

            // The caller's task completes only when the consumer sets this source after running
            // the job.
            return workUnit.CompletionSource.Task;
        }

        /// <summary>
        /// Dequeues a unit of work from the work stack.
        /// </summary>
        /// <returns>A <see cref="SQLiteWorkUnitStack.WorkUnit"/> instance.</returns>
        internal WorkUnit Pop()
        {
            // Throws InvalidOperationException on an empty stack; call only after the wait has
            // completed.
            return this.workUnitStack.Pop();
        }

        /// <summary>
        /// Clears the work stack.
        /// </summary>
        internal void Clear()
        {
            if (this.workAvailableTcs != null)
            {
                this.workAvailableTcs.TrySetCanceled();
            }

            // Every pending unit's task is cancelled, so awaiting callers see a cancellation
            // rather than hanging.
            while (this.workUnitStack.Any())
            {
                this.workUnitStack.Pop().CompletionSource.SetCanceled();
            }
        }

        #endregion

        #region Internal Type Declarations

        #region - WorkUnit

        internal class WorkUnit
        {
            public Action Job { get; private set; }
            public TaskCompletionSource<int> CompletionSource { get; private set; }

            public WorkUnit(Action job)
            {
                if (job == null) { throw new ArgumentNullException("job"); }

                this.Job = job;
                this.CompletionSource = new TaskCompletionSource<int>();
            }
        }
        #endregion

        #endregion
    }
}
