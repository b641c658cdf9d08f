/*
 * A hand-driven observable: the owning code pushes values, errors and completion by calling
 * OnNext, OnError and OnCompleted, and each call is forwarded to every observer subscribed at that
 * moment. Subscribe returns a handle whose Dispose removes that observer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;

namespace NorviMex.Droid.WorkerFragments.Observables
{
	internal class ProducerProxyObservable<TObserved> : IObservable<TObserved>
	{
		/// <summary>
		/// Runs the given callback each time Dispose is called. Nothing stops Dispose from running
		/// more than once.
		/// </summary>
		private class DisposableSubscription : IDisposable
		{
			private Action disposeCallback;

			public DisposableSubscription(Action disposeCallback)
			{
				if (disposeCallback == null)
				{
					throw new ArgumentNullException("disposeCallback");
				}

				this.disposeCallback = disposeCallback;
			}

			public void Dispose()
			{
				this.disposeCallback.Invoke();
			}
		}

		private List<IObserver<TObserved>> observers;

		public ProducerProxyObservable()
		{
			observers = new List<IObserver<TObserved>>();
		}

		public virtual IDisposable Subscribe(IObserver<TObserved> observer)
		{
			if (observer == null)
			{
				throw new ArgumentNullException("observer");
			}

			// No duplicate check is made. The same observer subscribed twice receives every value
			// twice, and each handle removes one entry when disposed.
			observers.Add(observer);

			return new DisposableSubscription(() => observers.Remove(observer));
		}

		public virtual void OnNext(TObserved value)
		{
			// Delivery runs over a copy of the list, so an observer that unsubscribes during
			// delivery does not throw and does not cause the next observer to be skipped.
			foreach (IObserver<TObserved> observer in observers.ToArray())
			{
				observer?.OnNext(value);
			}
		}

		/// <summary>
		/// Observers stay subscribed after OnError or OnCompleted, so any later OnNext still
		/// reaches them.
		/// </summary>
		public virtual void OnError(Exception error)
		{
			foreach (IObserver<TObserved> observer in observers.ToArray())
			{
				observer?.OnError(error);
			}
		}

		public virtual void OnCompleted()
		{
			foreach (IObserver<TObserved> observer in observers.ToArray())
			{
				observer?.OnCompleted();
			}
		}
	}
}
