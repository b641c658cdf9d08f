/*
 * Lets an implementer answer whether the user may go back.
 */
namespace NorviMex.Droid.Fragments.Common
{
	internal interface IBackButtonOverride
	{
		bool CanUserGoBack();
	}
}
