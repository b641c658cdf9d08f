using System;

using Android.OS;
using Android.Support.V4.App;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments.Observables;

using Ninject;

using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Subjects;

namespace NorviMex.Droid.WorkerFragments {
  /// <summary>
  /// Retained worker fragment caching one album stream per event id.
  /// </summary>
  public class GalleryWorkerFragment : Fragment {
    public GalleryWorkerFragment() {
      ServiceLocator.Inject(this);
    }

    #region Dependencies

    private IEventContentsProvider contentProvider;

    private IObservable<Album> eventGalleryAlbumObservable;
    private long eventGalleryAlbumEventId;
    private bool eventGalleryAlbumIsBlueprint;

    [Inject]
    public void ProvideDependencies(IEventContentsProvider contentProvider) {
      if (contentProvider == null)
        throw new ArgumentNullException("contentProvider");

      this.contentProvider = contentProvider;
    }

    #endregion

    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);

      // Tell the Android framework not to destroy the fragment across configuration changes.
      // We are going to store the most important UI state in memory, not in application state
      // or the system bundles, so we can't allow the fragment to be destroyed.
      RetainInstance = true;
    }

    /// <summary>
    /// The cache key is eventId together with isBlueprint, so switching isBlueprint for the same event
    /// builds a new stream for that flag.
    /// </summary>
    public IObservable<Album> GetEventGalleryAlbums(long eventId, bool isBlueprint = false) {
      if (eventGalleryAlbumObservable != null && eventGalleryAlbumEventId == eventId
          && eventGalleryAlbumIsBlueprint == isBlueprint)
        return eventGalleryAlbumObservable;

      eventGalleryAlbumEventId = eventId;
      eventGalleryAlbumIsBlueprint = isBlueprint;
      if (!isBlueprint) {
        eventGalleryAlbumObservable = contentProvider.GetEventGalleryAsync(eventId).ToObservable().SelectMany(
                albums => albums).Replay().RefCount().ObserveOn(Android.App.Application.SynchronizationContext);

        // Keeps the shared replay connected; on error the cache is cleared so the next call
        // refetches.
        eventGalleryAlbumObservable.Subscribe(
            album => { },
            error => {
              eventGalleryAlbumObservable = null;
            });
      } else {
        eventGalleryAlbumObservable = contentProvider.GetEventBlueprintAsync(eventId).ToObservable().SelectMany(
            albums => albums).Replay().RefCount().ObserveOn(Android.App.Application.SynchronizationContext);

        eventGalleryAlbumObservable.Subscribe(
            album => { },
            error => {
              eventGalleryAlbumObservable = null;
            });
      }


      return eventGalleryAlbumObservable;
    }

  }
}
