/*
 * Lets a Question, including its nested type, possible answers, selected answer ids and other
 * users' text answers, travel inside an Android Parcel. Both constructors pull in a date converter
 * through the service locator, and it is used for the start date in each direction. WriteToParcel
 * writes the fields in a fixed order, and RestoreFromParcel builds a new Question by reading them
 * back in that same order, relying on the object initializer running its assignments in the order
 * they are written.
 */
using System;
using System.Linq;

using Android.OS;
using Android.Runtime;

using NorviMex.Common.DataModels;
using NorviMex.Common.Utility;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.ViewModels
{
	public class ParcelableNorviMexQuestion : Java.Lang.Object, IParcelable, IParcelRestorable
	{
		private IDateTimeZoneConverter dateTimeConverter;

		[Java.Interop.ExportField("CREATOR")]
		public static IParcelableCreator GetCreator()
		{
			return new IRestorableParcelableCreator<ParcelableNorviMexQuestion>();
		}

		/// <summary>
		/// Called by the service locator from both constructors. The converter must be present
		/// before the start date is written or read.
		/// </summary>
		[Ninject.Inject]
		public void ProvideDependencies(IDateTimeZoneConverter dateTimeConverter)
		{
			if(dateTimeConverter == null)
			{
				throw new ArgumentNullException("dateTimeConverter");
			}

			this.dateTimeConverter = dateTimeConverter;
		}

		public ParcelableNorviMexQuestion()
		{
			ServiceLocator.Inject(this);
		}

		public ParcelableNorviMexQuestion(Question question)
		{
			if(question == null)
			{
				throw new ArgumentNullException("question");
			}

			this.PackedQuestion = question;

			ServiceLocator.Inject(this);
		}

		/// <summary>
		/// This property is null until the question constructor or RestoreFromParcel sets it.
		/// </summary>
		public Question PackedQuestion
		{
			get; private set;
		}

		public int DescribeContents()
		{
			return 0;
		}

		public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
		{
			dest.WriteLong(PackedQuestion.Id);
			dest.WriteString(PackedQuestion.Title);
			dest.WriteBool(PackedQuestion.IsActive);
			dest.WriteString(PackedQuestion.Description);
			dest.WriteBool(PackedQuestion.UserCanManageQuestion);
			dest.WriteBool(PackedQuestion.UserCanAnswerQuestion);
			// The question type is wrapped in a parcelable. On read, a null result leaves Type
			// null, because the ?. stops before PackedValue is read.
			dest.WriteDotNetParcelable(PackedQuestion.Type.AsParcelable(), flags);
			// Each possible answer is wrapped on the way out and unwrapped on the way in. A null
			// element read back becomes a null entry in the list.
			dest.WriteParcelableEnumerable(from x in PackedQuestion.PossibleAnswers
										   select x.AsParcelable(), flags);
			dest.WriteLong(PackedQuestion.DurationInMilliseconds);
			// Written by the shared date helper and read back with ReadOptionalDateTime, so the
			// two sides must agree on how a date is encoded.
			dest.WriteDateTime(PackedQuestion.StartDate, dateTimeConverter);
			// The selected answers are read back as a list of longs, which matches the read step's
			// use of ReadLongEnumerable.
			dest.WriteEnumerable(PackedQuestion.SelectedAnswers);
			dest.WriteString(PackedQuestion.PostedTextAnswer);

			// A null list of other users' answers is written as an empty sequence, so after a
			// round trip it comes back as an empty list rather than null.
			if(PackedQuestion.TextAnswersByOtherUsers == null)
			{
				dest.WriteParcelableEnumerable(new ParcelableTextualAnswer[] { }, flags);
			}
			else
			{
				dest.WriteParcelableEnumerable(from x in PackedQuestion.TextAnswersByOtherUsers
											   select x.AsParcelable(), flags);
			}
		}

		public void RestoreFromParcel(Parcel source)
		{
			PackedQuestion = new Question
			{
				Id = source.ReadLong(),
				Title = source.ReadString(),
				IsActive = source.ReadBool(),
				Description = source.ReadString(),
				UserCanManageQuestion = source.ReadBool(),
				UserCanAnswerQuestion = source.ReadBool(),
				Type = source.ReadDotNetParcelable<ParcelableCompoundValue>()?.PackedValue,
				PossibleAnswers = (from x in source.ReadDotNetParcelableEnumerable<ParcelableNorviMexAnswer>()
								   select x?.PackedAnswer).ToList(),
				DurationInMilliseconds = source.ReadLong(),
				StartDate = source.ReadOptionalDateTime(dateTimeConverter),
				SelectedAnswers = source.ReadLongEnumerable(),
				PostedTextAnswer = source.ReadString(),
				TextAnswersByOtherUsers = (from x in source.ReadDotNetParcelableEnumerable<ParcelableTextualAnswer>()
										   select x?.PackedAnswer).ToList()
			};
		}
	}
}
