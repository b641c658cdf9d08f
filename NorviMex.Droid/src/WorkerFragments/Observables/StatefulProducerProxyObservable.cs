/*
 * Extends the proxy observable so it remembers the most recent non-null value and sends it
 * straight away to each new subscriber. An error clears the remembered value. Completion does not,
 * so subscribers that join after completion still get the last value.
 */
using System;

namespace NorviMex.Droid.WorkerFragments.Observables
{
	internal class StatefulProducerProxyObservable<TObserved> : ProducerProxyObservable<TObserved>
		where TObserved : class
	{
		/// <summary>
		/// Pushing null with OnNext also clears the value, so HasValue becomes false and new
		/// subscribers get nothing replayed.
		/// </summary>
		public bool HasValue => currentValue != null;

		private TObserved currentValue;

		public override IDisposable Subscribe(IObserver<TObserved> observer)
		{
			IDisposable disposableSubscription = base.Subscribe(observer);

			// The observer is added to the list before the replay, so a value pushed from inside
			// its OnNext is also delivered to it.
			if (currentValue != null)
			{
				observer.OnNext(currentValue);
			}

			return disposableSubscription;
		}

		public override void OnNext(TObserved value)
		{
			// The new value is stored only after delivery, so anyone who subscribes during the
			// delivery is replayed the previous value.
			base.OnNext(value);
			this.currentValue = value;
		}

		public override void OnError(Exception error)
		{
			base.OnError(error);

			this.currentValue = null;
		}
	}
}
