using System;
using NorviMex.Common.Utility.Models;

namespace NorviMex.Common.DataModels.Enumerations
{
	/// <summary>
	/// This enumeration provides the basis for checking which
	/// roles are available in the system for users.
	/// 
	/// This is an extended enumeration, with the Flags attribute
	/// so it can be used in bit-by-bit comparation, so checking if 
	/// an user has a certain role is as simple as using unary AND
	/// operator (&) to check for the desired bit.
	/// </summary>
	[Flags()]
	public enum NorviMexRoles
	{
        /// <summary>
        /// Unknown value.
        /// </summary>
        [StringValue("")]
        Unknown = 0,
	    /// <summary>
		/// Attendee role.
		/// </summary>
	    [StringValue("ATTENDEE")]
	    Attendee = 1 << 0,
		/// <summary>
		/// Speaker role.
		/// </summary>
	    [StringValue("SPEAKER")]
	    Speaker = 1 << 1,
		/// <summary>
		/// Administrator role.
		/// </summary>
	    [StringValue("ADMIN")]
	    Admin = 1 << 2,
		/// <summary>
		/// Event administrator role.
		/// </summary>
	    [StringValue("EVENT_ADMIN")]
	    EventAdmin = 1 << 3
	}
}
