/*
 * Kind of change made to view model data, with None meaning no change.
 */
namespace NorviMex.Droid.ViewModels
{
	public enum DataChangeType
	{
		None,
		Addition,
		Removal,
		Modification
	}
}
