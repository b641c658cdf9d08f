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
  /// Retained worker fragment that pages through one album's images and replays every delivered
  /// page.
  /// </summary>
  public class GalleryDetailWorkerFragment : Fragment {

    public GalleryDetailWorkerFragment() {
      ServiceLocator.Inject(this);
    }

    #region Dependencies

    private IEventContentsProvider contentProvider;

    [Inject]
    public void ProvideDependencies(IEventContentsProvider contentProvider) {
      if (contentProvider == null)
        throw new ArgumentNullException("contentProvider");

      this.contentProvider = contentProvider;
    }

    #endregion


    public IObservable<AlbumImagesPage> galleryDetailsItem;

    #region GalleryDetails
    private long eventId;
    private long albumId;
    private int lastDeliveredPageIndex;

    private ReplaySubject<AlbumImagesPage> albumPagesSubject;
    private ReplaySubject<Exception> albumPagesExceptionsSubject;
    private FaultTolerantStream<AlbumImagesPage> albumPagesStream;

    #endregion

    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);

      // Tell the Android framework not to destroy the fragment across configuration changes.
      // We are going to store the most important UI state in memory, not in application state
      // or the system bundles, so we can't allow the fragment to be destroyed.
      RetainInstance = true;
    }

    /// <summary>
    /// A new event or album discards earlier pages and starts again from page 0.
    /// </summary>
    public FaultTolerantStream<AlbumImagesPage> GetAlbumPagesStream(long eventId, long albumId) {
      if (albumPagesStream != null && this.eventId == eventId && this.albumId == albumId)
        return albumPagesStream;


      this.eventId = eventId;
      this.albumId = albumId;
      // -1 makes the first request ask for page 0.
      lastDeliveredPageIndex = -1;

      albumPagesSubject = new ReplaySubject<AlbumImagesPage>();
      // Errors go to their own replay stream instead of ending the page stream, so paging can
      // continue after a failed page.
      albumPagesExceptionsSubject = new ReplaySubject<Exception>();
      albumPagesStream = new FaultTolerantStream<AlbumImagesPage>(albumPagesSubject.ObserveOn(
            Android.App.Application.SynchronizationContext), albumPagesExceptionsSubject.ObserveOn(Android.App.Application.SynchronizationContext));

      FetchNextAlbumPage();
      return albumPagesStream;
    }

    /// <summary>
    /// The page index advances only after a page is delivered, so after a failure calling again
    /// retries the same page. Two calls overlapping before either finishes request the same page, which is delivered once,
    /// and a page or error of an album no longer shown is dropped.
    /// </summary>
    public async void FetchNextAlbumPage() {
      var subject = albumPagesSubject;
      var pageIndex = lastDeliveredPageIndex + 1;
      try {
        var result = await contentProvider.GetAlbumDetailAsync(eventId, albumId, pageIndex);
        if (subject != albumPagesSubject || pageIndex != lastDeliveredPageIndex + 1)
          return;
        subject.OnNext(result);
        lastDeliveredPageIndex++;
      } catch (Exception ex) {
        if (subject == albumPagesSubject)
          albumPagesExceptionsSubject.OnNext(ex);
      }
    }
  }
}
