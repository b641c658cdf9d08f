/*
 * Error conditions a fragment can be in, with NoError for none.
 */
using Android.Widget;

namespace NorviMex.Droid.Fragments.Common
{
	public enum ErrorStates
	{
		NoError,
		UserMustLogin,
		NoEvents,
		GenericError
	}
}
