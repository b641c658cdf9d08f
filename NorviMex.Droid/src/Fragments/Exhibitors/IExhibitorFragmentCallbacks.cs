/*
 * Calls an exhibitor fragment makes to its host: opening an exhibitor's details, toggling interest
 * in it, and getting the shared exhibitors worker.
 */
using NorviMex.Common.DataModels;

using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Exhibitors
{
    public interface IExhibitorFragmentCallbacks
    {
        void OnExhibitorDetailsRequested(Exhibitor exhibitor);
        void OnExhibitorInterestToggleRequested(Exhibitor exhibitor);

        ExhibitorsWorkerFragment GetExhibitorsWorkerFragment();
    }
}
