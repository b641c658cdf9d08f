/*
 * Lets a NorviMexEvent travel inside an Android Parcel. WriteToParcel writes the scalar fields,
 * then six flags, then an optional nested banner. RestoreFromParcel reads them back in the same
 * order. Both constructors pull in a date converter through the service locator, and both the read
 * and the write paths depend on it. The parameterless constructor leaves the event null until
 * RestoreFromParcel fills it in.
 */
using System;

using Android.OS;
using Android.Runtime;

using NorviMex.Common.DataModels;
using NorviMex.Common.Utility;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.ViewModels
{
	/// <summary>
	/// Wraps a NorviMexEvent so it can cross screen boundaries in a Bundle or Intent; the read order
	/// must match the write order field for field.
	/// </summary>
	public class ParcelableNorviMexEvent : Java.Lang.Object, IParcelable, IParcelRestorable
	{
		private NorviMexEvent packedEvent;

		/// <summary>
		/// Called by the service locator from both constructors. Without it the converter stays
		/// null, and both the read and write paths fail on their date fields.
		/// </summary>
		[Ninject.Inject]
		public void ProvideDependencies(IDateTimeZoneConverter dateTimeConverter)
		{
			if (dateTimeConverter == null)
			{
				throw new ArgumentNullException("dateTimeConverter");
			}

			this.dateTimeConverter = dateTimeConverter;
		}

		[Java.Interop.ExportField("CREATOR")]
		public static IParcelableCreator GetCreator()
		{
			return new IRestorableParcelableCreator<ParcelableNorviMexEvent>();
		}

		public ParcelableNorviMexEvent()
		{
			ServiceLocator.Inject(this);
		}

		public ParcelableNorviMexEvent(NorviMexEvent source)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}

			this.packedEvent = source;

			ServiceLocator.Inject(this);
		}

		private IDateTimeZoneConverter dateTimeConverter;

		public int DescribeContents()
		{
			return 0;
		}

		public void RestoreFromParcel(Parcel source)
		{
			long id = source.ReadLong();
			string name = source.ReadString();
			string description = source.ReadString();
			// Dates travel as Unix time in UTC and are turned back into local time on read, which
			// mirrors the conversion on the write side.
			DateTime startDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(source.ReadLong());
			DateTime endDate = dateTimeConverter.ConvertUnixTimeToLocalDateTime(source.ReadLong());

			string logoImageUrl = source.ReadString();
			string eventWebsiteAddress = source.ReadString();
			string organizerWebsiteAddress = source.ReadString();
			string organizerName = source.ReadString();
			string coverImageUrl = source.ReadString();
			string countryName = source.ReadString();
			string cityName = source.ReadString();
			string address = source.ReadString();

			double latitude = source.ReadDouble();
			double longitude = source.ReadDouble();
			double influenceRadius = source.ReadDouble();

			// An object initializer assigns its members in the order they are written, so the six
			// flag reads further down run after the influence radius and match the order in which
			// the flags are written.
			NorviMexEvent restoredEvent = new NorviMexEvent
			{
				Id = id,
				Name = name,
				Description = description,
				StartDate = startDate,
				EndDate = endDate,

				LogoImageURL = logoImageUrl,
				EventWebsiteAddress = eventWebsiteAddress,
				OrganizerWebsiteAddress = organizerWebsiteAddress,
				OrganizerName = organizerName,
				CoverImageURL = coverImageUrl,
				CountryName = countryName,
				CityName = cityName,
				Address = address,

				Latitude = latitude,
				Longitude = longitude,
				InfluenceRadius = influenceRadius,

				UserIsFollowing = (source.ReadInt() == 1),
				HasExhibitors = (source.ReadInt() == 1),
				HasActiveSurveys = (source.ReadInt() == 1),
				HasGallery = (source.ReadInt() == 1),
				HasNews = (source.ReadInt() == 1),
				HasStreamingVideos = (source.ReadInt() == 1),
			};

			/* Unpack optional banner */
			if(source.ReadInt() == 1)
			{
				// The class loader is passed so the nested banner's type can be found while the
				// parcel is being read.
				EventBanner banner = (source.ReadParcelable(Class.ClassLoader) as ParcelableEventBanner).Unpack();
				restoredEvent.Banner = banner;
			}

			this.packedEvent = restoredEvent;
		}

		public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			dest.WriteLong(packedEvent.Id);
			dest.WriteString(packedEvent.Name);
			dest.WriteString(packedEvent.Description);
			dest.WriteLong(dateTimeConverter.ConvertDateTimeToUTCUnixTime(packedEvent.StartDate));
			dest.WriteLong(dateTimeConverter.ConvertDateTimeToUTCUnixTime(packedEvent.EndDate));

			dest.WriteString(packedEvent.LogoImageURL);
			dest.WriteString(packedEvent.EventWebsiteAddress);
			dest.WriteString(packedEvent.OrganizerWebsiteAddress);
			dest.WriteString(packedEvent.OrganizerName);
			dest.WriteString(packedEvent.CoverImageURL);
			dest.WriteString(packedEvent.CountryName);
			dest.WriteString(packedEvent.CityName);
			dest.WriteString(packedEvent.Address);

			dest.WriteDouble(packedEvent.Latitude);
			dest.WriteDouble(packedEvent.Longitude);
			dest.WriteDouble(packedEvent.InfluenceRadius);

			dest.WriteInt((packedEvent.UserIsFollowing) ? 1 : 0);
			dest.WriteInt((packedEvent.HasExhibitors) ? 1 : 0);
			dest.WriteInt((packedEvent.HasActiveSurveys) ? 1 : 0);
			dest.WriteInt((packedEvent.HasGallery) ? 1 : 0);
			dest.WriteInt((packedEvent.HasNews) ? 1 : 0);
			dest.WriteInt((packedEvent.HasStreamingVideos) ? 1 : 0);

			// The marker int is written even when there is no banner, so the reader always finds
			// it at the same position.
			if(packedEvent.Banner != null)
			{
				dest.WriteInt(1);
				dest.WriteParcelable(new ParcelableEventBanner(packedEvent.Banner), flags);
			}
			else
			{
				dest.WriteInt(0);
			}
		}

		public NorviMexEvent Unpack()
		{
			return packedEvent;
		}
	}
}
