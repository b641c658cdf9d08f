/*
 * Schedule fragment host contract: it supplies list and detail worker fragments, opens a talk's
 * details from its overview, and sets the title.
 */
using NorviMex.Common.DataModels;
using NorviMex.Droid.WorkerFragments;

namespace NorviMex.Droid.Fragments.Schedule
{
	public interface IScheduleFragmentHost
	{
		ScheduleWorkerFragment WorkerFragment { get; }

		ScheduleDetailWorkerFragment WorkerFragmentDetail { get; }

		void ShowTalkDetails(TalkOverview selectedTalk);
        
        void ChangeTitle(string title);
	}
}
