using System;

namespace NorviMex.Common.Utility
{
	/// <summary>
	/// Converter for time zone and time measures, able to convert between
	/// local and UTC time, and from and to Unix timestamps.
	/// </summary>
	public interface IDateTimeZoneConverter
	{
		/// <summary>
		/// Converts a given UTC time to the current device local time.
		/// </summary>
		/// <returns>A new DateTime object with the local time.</returns>
		/// <param name="sourceDateTime">Source date time in UTC.</param>
		DateTime ConvertFromUTCToLocalTime(DateTime sourceDateTime);

		/// <summary>
		/// Converts a given local DateTime object into UTC time.
		/// </summary>
		/// <returns>The UTC DateTime object.</returns>
		/// <param name="sourceDateTime">Source date time in local.</param>
		DateTime ConvertFromLocalToUTCTime(DateTime sourceDateTime);

		/// <summary>
		/// Converts a Unix time stamp into a DateTime object. This is due to the
		/// fact that PCL libraries doesn't support unixtime values (seconds elapsed since
		/// January, 1s 1970).
		/// </summary>
		/// <returns>A new UTC DateTime object.</returns>
		/// <param name="sourceUnixTime">Source unix time.</param>
		DateTime ConvertUnixTimeToDateTime(long sourceUnixTime);

		/// <summary>
		/// Converts a Unix time stamp into a DateTime object in local time zone.
		/// </summary>
		/// <returns>A new DateTime containing the local time.</returns>
		/// <param name="sourceUnixTime">Source unix time.</param>
		DateTime ConvertUnixTimeToLocalDateTime(long sourceUnixTime);

		/// <summary>
		/// Converts a standard, UTC .NET DateTime object into its Unix time stamp counterpart.
		/// </summary>
		/// <returns>The converted Unix time stamp.</returns>
		/// <param name="sourceDateTime">Source date time in UTC.</param>
		long ConvertDateTimeToUnixTime(DateTime sourceDateTime);

		/// <summary>
		/// Converts a standard, local DateTime object into Unix time.
		/// 
		/// The provided DateTime object is assumed to be in Kind.Local
		/// (and Kind.Unspecified which is valid for .NET, too). If the 
		/// provided object is in Kind.UTC, method call will throw an exception.
		/// </summary>
		long ConvertDateTimeToUTCUnixTime(DateTime sourceDateTime);
	}
}
