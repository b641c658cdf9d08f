using System;

namespace NorviMex.Common.DataModels.Contacts
{
	/// <summary>
	/// Types of attachments for contact notes.
	/// </summary>
	public enum NoteAttachmentType
	{
		Unknown = 0,
		Image = 1,
		Audio = 2,
		/// <summary>
		/// Kept so stored values still map, but no longer used for new attachments.
		/// </summary>
		[Obsolete]
		Text = 3,
		[Obsolete]
		Reminder = 4
	}
}
