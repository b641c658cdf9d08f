using System;
using System.Collections.Generic;

using Android.OS;
using Android.Support.V4.App;

using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.WorkerFragments.Observables;

using Ninject;

namespace NorviMex.Droid.WorkerFragments {
  /// <summary>
  /// Retained worker fragment for news, single news item and videos, each kept as a stateful stream
  /// that holds its last value.
  /// </summary>
  public class EventContentsWorkerFragment : Fragment {
    /// <summary>Bridges stateful NewsItems data access observable to singleton property.</summary>
    private readonly StatefulProducerProxyObservable<IEnumerable<NewsItem>> newsItemsObservable;

    /// <summary>Bridges stateful Videos data access observable to singleton property.</summary>
    private readonly StatefulProducerProxyObservable<IEnumerable<EventVideo>> videosObservable;
    /// <summary>Bridges stateful NewsItem data access observable to singleton property.</summary>
    private readonly StatefulProducerProxyObservable<NewsItem> newsItemObservable;
    /// <summary>Determines whether news items data fetch is happening at the moment.</summary>
    private bool newsFetchInProgress;
    /// <summary>Determines whether news item data fetch is happening at the moment.</summary>
    private bool newsItemFetchInProgress;
    /// <summary>Determines whether videos data fetch is happening at the moment.</summary>
    private bool videosFetchInProgress;

    #region Event Contents
    /// <summary>Gets the observable to subscribe to get News Items updates.</summary>
    /// <value>The observable producing updates as a list of <see cref="NewsItem"/> instances.</value>
    public IObservable<IEnumerable<NewsItem>> NewsItems {
      get { return newsItemsObservable; }
    }

    /// <summary>Gets the observable to subscribe to get Videos updates.</summary>
    /// <value>The observable producing updates as a list of <see cref="EventVideo"/> instances.</value>
    public IObservable<IEnumerable<EventVideo>> Videos {
      get { return videosObservable; }
    }

    /// <summary>Gets the observable to subscribe to get News Item updates.</summary>
    /// <value>The observable producing updates as single <see cref="NewsItem"/> instances.</value>
    public IObservable<NewsItem> NewsItem {
      get { return newsItemObservable; }
    }

    #endregion

    #region FetchTaskManagement
    /// <summary>
    /// -1 marks that no fetch has been started yet for that content.
    /// </summary>
    private long currentEventId = -1;
    private long currentNewsItemId = -1;
    private long currentVideosEventId = -1;
    #endregion

    /// <summary>Used to access contents.</summary>
    private IEventContentsProvider contentsProvider;

    public EventContentsWorkerFragment() {
      ServiceLocator.Inject(this);

      newsItemsObservable = new StatefulProducerProxyObservable<IEnumerable<NewsItem>>();
      videosObservable = new StatefulProducerProxyObservable<IEnumerable<EventVideo>>();
      newsItemObservable = new StatefulProducerProxyObservable<NewsItem>();
    }


    [Inject]
    public void ProvideDependencies(IEventContentsProvider contentsProvider) {
      if (contentsProvider == null)
        throw new ArgumentNullException("contentsProvider");

      this.contentsProvider = contentsProvider;
    }

    public override void OnCreate(Bundle savedInstanceState) {
      base.OnCreate(savedInstanceState);

      // Tell the Android framework not to destroy the fragment across configuration changes.
      // We are going to store the most important UI state in memory, not in application state
      // or the system bundles, so we can't allow the fragment to be destroyed.
      RetainInstance = true;
    }

    /// <summary>
    /// While a fetch is running or a value is held, a request for a different event id is ignored;
    /// only the same id triggers a refetch. The first call always fetches, because nothing is in
    /// progress and no value is held.
    /// </summary>
    public async void FetchNews(long eventId) {
      if (newsFetchInProgress || newsItemsObservable.HasValue) {
        if (eventId != currentEventId) {
          return;
        }
      }
      try {
        // Set before the await so a second call arriving during the fetch sees it as in progress.
        newsFetchInProgress = true;
        currentEventId = eventId;

        var newsItems = await contentsProvider.GetEventNewsAsync(eventId);
        newsItemsObservable.OnNext(newsItems);
      } catch (Exception ex) {
        newsItemsObservable.OnError(ex);
      } finally {
        // Cleared on both success and failure so a later call can fetch again.
        newsFetchInProgress = false;
      }
    }

    /// <summary>
    /// Same rule as FetchNews: once a news item is held or loading, other news item ids are
    /// ignored.
    /// </summary>
    public async void FetchNewsItem(long newsItemId) {
      if (newsItemFetchInProgress || newsItemObservable.HasValue) {
        if (currentNewsItemId != newsItemId) {
          return;
        }
      }
      try {
        newsItemFetchInProgress = true;
        currentNewsItemId = newsItemId;

        var newsItem = await contentsProvider.GetNewsItemAsync(newsItemId);
        newsItemObservable.OnNext(newsItem);
      } catch (Exception ex) {
        newsItemObservable.OnError(ex);
      } finally {
        newsItemFetchInProgress = false;
      }
    }

    /// <summary>
    /// Same rule as FetchNews, tracked separately with its own event id so news and videos can
    /// differ.
    /// </summary>
    public async void FetchVideos(long eventId) {
      if (videosFetchInProgress || videosObservable.HasValue) {
        if (currentVideosEventId != eventId) {
          return;
        }
      }
      try {
        videosFetchInProgress = true;
        currentVideosEventId = eventId;

        var result = await contentsProvider.GetEventVideosAsync(eventId);
        videosObservable.OnNext(result);
      } catch (Exception ex) {
        videosObservable.OnError(ex);
      } finally {
        videosFetchInProgress = false;
      }
    }
  }
}
