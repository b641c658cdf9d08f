using System;

namespace NorviMex.Droid.WorkerFragments.Observables
{
	/// <summary>
	/// Pairs an observable of results with a separate observable of errors, so a subscriber can
	/// handle failures without ending the data subscription. The constructor rejects a null for
	/// either stream.
	/// </summary>
	public class FaultTolerantStream<TStream> where TStream : class
	{
		public IObservable<TStream> DataStream { get; }

		public IObservable<Exception> FaultsStream { get; }

		public FaultTolerantStream(IObservable<TStream> dataStream, IObservable<Exception> faultsStream)
		{
			if (dataStream == null)
			{
				throw new ArgumentNullException("dataStream");
			}
			if (faultsStream == null)
			{
				throw new ArgumentNullException("faultsStream");
			}

			this.DataStream = dataStream;
			this.FaultsStream = faultsStream;
		}
	}
}
