/*
 * Contract for Java-backed, disposable view holders that bind one event-with-talks view model.
 */
using Android.Runtime;
using System;
using NorviMex.Droid.ViewModels;

namespace NorviMex.Droid.Adapters
{
	internal interface IViewHolder : IJavaObject, IDisposable
	{
		void Bind(EventWithTalks viewModel);
	}
}
