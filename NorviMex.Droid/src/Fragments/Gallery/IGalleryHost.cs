/*
 * Two host contracts for gallery fragments. One supplies the gallery worker and a title setter,
 * the other the detail worker and image detail display.
 */
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Gallery
{
	public interface IGalleryFragmentHost
	{
		GalleryWorkerFragment WorkerFragment { get; }

        void ChangeTitleToolbar(string title);
	}

    public interface IGalleryDetailFragmentHost
    {
        GalleryDetailWorkerFragment WorkerDetailFragment { get; }

        void ShowImageDetails(AlbumImage image);
    }
}
