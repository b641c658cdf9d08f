/*
 * Lets an EventBanner travel inside an Android Parcel. WriteToParcel writes two strings and then
 * three ints, and RestoreFromParcel reads them back in that same order. The parameterless
 * constructor leaves the banner null until RestoreFromParcel fills it in.
 */
using System;
using Android.OS;
using Android.Runtime;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.ViewModels
{
	public class ParcelableEventBanner : Java.Lang.Object, IParcelable, IParcelRestorable
	{
		private EventBanner packedBanner;

		[Java.Interop.ExportField("CREATOR")]
		public static IParcelableCreator GetCreator()
		{
			return new IRestorableParcelableCreator<ParcelableEventBanner>();
		}

		public ParcelableEventBanner()
		{
		}

		public ParcelableEventBanner(EventBanner banner)
		{
			if (banner == null)
			{
				throw new ArgumentNullException("banner");
			}

			this.packedBanner = banner;
		}

		public int DescribeContents()
		{
			return 0;
		}

		public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			dest.WriteString(packedBanner.ImageUrl);
			dest.WriteString(packedBanner.TargetLink);
			// The approval status is written as its underlying int and cast back to the enum when
			// the banner is restored.
			dest.WriteInt((int)packedBanner.ApprovalStatus);
			// Booleans are stored as 1 or 0. When reading, only 1 gives true, so any other value
			// gives false.
			dest.WriteInt((packedBanner.IsActive) ? 1 : 0);
			dest.WriteInt((packedBanner.IsValidated) ? 1 : 0);
		}

		public void RestoreFromParcel(Parcel source)
		{
			packedBanner = new EventBanner
			{
				ImageUrl = source.ReadString(),
				TargetLink = source.ReadString(),
				ApprovalStatus = (EventBanner.BannerApprovalStatus)source.ReadInt(),
				IsActive = (source.ReadInt() == 1),
				IsValidated = (source.ReadInt() == 1),
			};
		}

		/// <summary>
		/// Returns null if neither the banner constructor nor RestoreFromParcel has run.
		/// </summary>
		public EventBanner Unpack()
		{
			return packedBanner;
		}
	}
}
