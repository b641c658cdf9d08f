/*
 * How a new contact's id is supplied; passed to CreateContact.
 */
namespace NorviMex.Droid.Fragments.Contacts
{
	public enum NewContactIdStrategy
	{
		Camera,
		UserInput,
		AutomaticGUID
	}
}
