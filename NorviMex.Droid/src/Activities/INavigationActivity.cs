/*
 * Navigation actions an activity offers: event, talk, question and contact screens, contact
 * addition, profile sharing, and a map at given coordinates.
 */
using NorviMex.Common.DataModels;

namespace NorviMex.Droid.Activities
{
	internal interface INavigationActivity
	{
		void ShowPublicEventsList();
		void ShowEventDetails(NorviMexEvent selectedEvent);
		void ShowTalkDetails(Talk selectedTalk);
		void ShowQuestionDetails(Question selectedQuestion);
		void OnAddContactRequested();
		void ShowContactDetails(NorviMexProfile selectedContact);
		void ShowContactsList(bool allowStateLoss = false);
		void OnProfileShareRequested();
		void DisplayMap(double latitude, double longitude, string locationName);
	}
}
