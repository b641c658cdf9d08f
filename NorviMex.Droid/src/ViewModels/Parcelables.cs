/*
 * Converts app data models to and from Android Parcels so they can be handed between Android
 * components. ParcelableExtensions adds the primitive helpers: booleans as ints, dates as UTC
 * Unix-time longs, nested objects behind a presence flag, and sequences prefixed with a count,
 * plus AsParcelable wrappers for the models. Each wrapper class writes its fields in WriteToParcel
 * and reads them back in the same order in RestoreFromParcel, and exposes a CREATOR factory for
 * Android. ParcelableNewsItem nests three ParcelableTranslatedString values and gets its date
 * converter and device information provider from the service locator when it is constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using NorviMex.Common.DataModels;
using NorviMex.Common.Internationalization;

namespace NorviMex.Droid.ViewModels
{
    using Common.DataModels.Contacts;
    using Common.PlatformServices;
    using Common.Utility;
    using Configuration;
    using Ninject;
    using Utility;

    public static class ParcelableExtensions
    {
        public static void WriteBool(this Parcel dest, bool value)
        {
            if (dest == null)
                throw new ArgumentNullException(nameof(dest));

            // A boolean takes up one int: 1 for true and 0 for false.
            dest.WriteInt(value ? 1 : 0);
        }

        public static bool ReadBool(this Parcel source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            // Only an exact 1 reads as true; 0 or any other int, as from a misaligned read, gives
            // false.
            return (source.ReadInt() == 1);
        }

        public static void WriteDateTime(this Parcel dest, DateTime value, IDateTimeZoneConverter converter)
        {
            if (converter == null)
                throw new ArgumentNullException(nameof(converter));
            if (dest == null)
                throw new ArgumentNullException(nameof(dest));

            // The date is stored as a UTC Unix-time long, and ReadDateTime turns it back into a
            // local DateTime through the same converter interface, so writer and reader must use
            // this pair together.
            long ts = converter.ConvertDateTimeToUTCUnixTime(value);
            dest.WriteLong(ts);
        }

        /// <summary>
        /// In the nullable form a presence flag comes first, and the long follows only when there
        /// is a value. For example, null writes just int 0, and a date writes int 1 followed by its
        /// timestamp. Read it back with ReadOptionalDateTime, not ReadDateTime.
        /// </summary>
        public static void WriteDateTime(this Parcel dest, DateTime? value, IDateTimeZoneConverter converter)
        {
            if (value.HasValue)
            {
                WriteBool(dest, true);
                WriteDateTime(dest, value.Value, converter);
            }
            else
            {
                WriteBool(dest, false);
            }
        }

        public static DateTime ReadDateTime(this Parcel source, IDateTimeZoneConverter converter)
        {
            if (converter == null)
                throw new ArgumentNullException(nameof(converter));
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            long ts = source.ReadLong();
            return converter.ConvertUnixTimeToLocalDateTime(ts);
        }

        public static DateTime? ReadOptionalDateTime(this Parcel source, IDateTimeZoneConverter converter)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));
            if (converter == null)
                throw new ArgumentNullException(nameof(converter));

            // The flag says whether a long follows, and reading it first keeps the later fields
            // aligned when the date was absent.
            if (source.ReadBool())
                return source.ReadDateTime(converter);
            else
                return null;
        }

        public static void WriteDotNetParcelable(this Parcel dest, IParcelable value, ParcelableWriteFlags flags)
        {
            if (dest == null)
                throw new ArgumentNullException(nameof(dest));

            // A presence flag goes before the object so that null can be written, and
            // ReadDotNetParcelable can then return null without reading any further.
            if (value != null)
            {
                dest.WriteBool(true);
                // WriteParcelable records the object's class along with its content, which is what
                // lets the reader find the matching CREATOR.
                dest.WriteParcelable(value, flags);
            }
            else
                dest.WriteBool(false);
        }

        public static TParcelable ReadDotNetParcelable<TParcelable>(this Parcel source)
            where TParcelable : class, IParcelable
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            // This is the flag written by WriteDotNetParcelable; when it is false, nothing more
            // was written for this item.
            bool hasContent = source.ReadBool();

            // The application's class loader is passed so the nested creator can be
            // found. An object of another type yields null through the as cast rather than an
            // exception.
            return hasContent ? source.ReadParcelable(Android.App.Application.Context.ClassLoader) as TParcelable : null;
        }

        /// <summary>
        /// Format: an int count followed by each item through WriteDotNetParcelable, with a
        /// presence flag.
        /// </summary>
        public static void WriteParcelableEnumerable(this Parcel dest, IEnumerable<IParcelable> values,
            ParcelableWriteFlags flags)
        {
            if (values == null)
                throw new ArgumentNullException(nameof(values));
            if (dest == null)
                throw new ArgumentNullException(nameof(dest));

            // The count is written before the items so the reader knows how many to read. Null
            // items are counted and come back as null entries, and an empty sequence writes just
            // 0.
            int count = values.Count();
            dest.WriteInt(count);

            foreach (var item in values)
                dest.WriteDotNetParcelable(item, flags);
        }

        /// <summary>
        /// Each item is read through ReadDotNetParcelable, which expects a presence flag before
        /// every item, as WriteParcelableEnumerable writes it.
        /// </summary>
        public static IEnumerable<TParcelable> ReadDotNetParcelableEnumerable<TParcelable>(this Parcel source)
            where TParcelable : class, IParcelable
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            // The count written by WriteParcelableEnumerable sets how many items to read and also
            // presizes the list; a count of 0 gives an empty list.
            int count = source.ReadInt();

            List<TParcelable> result = new List<TParcelable>(count);

            foreach (int i in Enumerable.Range(0, count))
            {
                TParcelable item = source.ReadDotNetParcelable<TParcelable>();
                result.Add(item);
            }

            return result;
        }

        public static void WriteEnumerable(this Parcel dest, IEnumerable<long> values)
        {
            if (values == null)
                throw new ArgumentNullException(nameof(values));
            if (dest == null)
                throw new ArgumentNullException(nameof(dest));

            // Format: an int count, then one long per value, matching ReadLongEnumerable. For
            // example, {4, 9} writes 2, 4, 9.
            int count = values.Count();
            dest.WriteInt(count);

            foreach (var item in values)
                dest.WriteLong(item);
        }

        public static IEnumerable<long> ReadLongEnumerable(this Parcel source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            int count = source.ReadInt();

            List<long> result = new List<long>(count);

            foreach (int i in Enumerable.Range(0, count))
                result.Add(source.ReadLong());

            return result;
        }

        public static ParcelableNorviMexEvent AsParcelable(this NorviMexEvent vEvent)
        {
            // Unlike the other AsParcelable overloads, a null event throws here instead of passing
            // through as null.
            if (vEvent == null)
                throw new ArgumentNullException(nameof(vEvent));

            return new ParcelableNorviMexEvent(vEvent);
        }

        public static ParcelableCompoundValue AsParcelable(this CompoundValue value)
        {
            // Null passes through as null so optional values can be wrapped without a check; the
            // answer, textual answer and question overloads below do the same.
            if (value == null)
                return null;

            return new ParcelableCompoundValue(value);
        }

        public static ParcelableNorviMexAnswer AsParcelable(this Answer value)
        {
            if (value == null)
                return null;

            return new ParcelableNorviMexAnswer(value);
        }

        public static ParcelableTextualAnswer AsParcelable(this TextualAnswer value)
        {
            if (value == null)
                return null;

            return new ParcelableTextualAnswer(value);
        }

        public static ParcelableNorviMexQuestion AsParcelable(this Question value)
        {
            if (value == null)
                return null;

            return new ParcelableNorviMexQuestion(value);
        }
    }

    /// <summary>
    /// Carries a CompoundValue as its int Id followed by its Name string.
    /// </summary>
    public class ParcelableCompoundValue : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        /// <summary>
        /// Android looks up a static CREATOR field on Parcelable classes, and ExportField exposes
        /// this method's result under that name; every class below repeats the pattern.
        /// </summary>
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableCompoundValue>();
        }

        public CompoundValue PackedValue { get; private set; }

        /// <summary>
        /// Leaves PackedValue null until RestoreFromParcel sets it.
        /// </summary>
        public ParcelableCompoundValue() { }

        public ParcelableCompoundValue(CompoundValue packedValue)
        {
            if (packedValue == null)
                throw new ArgumentNullException(nameof(packedValue));

            PackedValue = packedValue;
        }

        public int DescribeContents()
        {
            // Returning 0 reports no special contents such as file descriptors; every class here
            // does the same.
            return 0;
        }

        public void RestoreFromParcel(Parcel source)
        {
            // Fields are read in the order WriteToParcel wrote them, Id then Name; changing either
            // method alone shifts every later read.
            PackedValue = new CompoundValue
            {
                Id = source.ReadInt(),
                Name = source.ReadString()
            };
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteInt(PackedValue.Id);
            dest.WriteString(PackedValue.Name);
        }
    }

    /// <summary>
    /// Carries an Answer as a long Id, a string Text, a long UsageCount and the IsCorrect flag.
    /// </summary>
    public class ParcelableNorviMexAnswer : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableNorviMexAnswer>();
        }

        public Answer PackedAnswer { get; private set; }

        public ParcelableNorviMexAnswer() { }

        public ParcelableNorviMexAnswer(Answer packedAnswer)
        {
            if (packedAnswer == null)
                throw new ArgumentNullException(nameof(packedAnswer));

            PackedAnswer = packedAnswer;
        }

        public int DescribeContents()
        {
            return 0;
        }

        public void RestoreFromParcel(Parcel source)
        {
            PackedAnswer = new Answer
            {
                Id = source.ReadLong(),
                Text = source.ReadString(),
                UsageCount = source.ReadLong(),
                IsCorrect = source.ReadBool()
            };
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteLong(PackedAnswer.Id);
            dest.WriteString(PackedAnswer.Text);
            dest.WriteLong(PackedAnswer.UsageCount);
            // IsCorrect goes through the WriteBool helper, so it takes up an int and must be read
            // back with ReadBool.
            dest.WriteBool(PackedAnswer.IsCorrect);
        }

    }

    /// <summary>
    /// Carries a TextualAnswer, whose Id is a string rather than Answer's long, followed by its
    /// TextContent.
    /// </summary>
    public class ParcelableTextualAnswer : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableTextualAnswer>();
        }

        public TextualAnswer PackedAnswer { get; private set; }

        public ParcelableTextualAnswer() { }

        public ParcelableTextualAnswer(TextualAnswer packedAnswer)
        {
            if (packedAnswer == null)
                throw new ArgumentNullException(nameof(packedAnswer));

            PackedAnswer = packedAnswer;
        }

        public int DescribeContents()
        {
            return 0;
        }

        public void RestoreFromParcel(Parcel source)
        {
            PackedAnswer = new TextualAnswer
            {
                Id = source.ReadString(),
                TextContent = source.ReadString()
            };
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteString(PackedAnswer.Id);
            dest.WriteString(PackedAnswer.TextContent);
        }
    }

    /// <summary>
    /// Carries a translation map as a count followed by one language code and text per entry. For
    /// example, two entries write 2, code, text, code, text.
    /// </summary>
    public class ParcelableTranslatedString : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableTranslatedString>();
        }

        /// <summary>
        /// Stays null until the TranslatedString constructor or RestoreFromParcel sets it.
        /// </summary>
        private Dictionary<SupportedLanguage, string> translations;

        public ParcelableTranslatedString() { }

        public ParcelableTranslatedString(TranslatedString source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            translations = source.Translations;
        }

        /// <summary>
        /// Restores at once from a parcel that is positioned at a count written by WriteToParcel.
        /// </summary>
        public ParcelableTranslatedString(Parcel source)
        {
            RestoreFromParcel(source);
        }

        public void RestoreFromParcel(Parcel source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            // A new dictionary replaces any earlier content, and a repeated language in the parcel
            // makes Add throw.
            translations = new Dictionary<SupportedLanguage, string>();
            var count = source.ReadInt();

            for (int i = 0; i < count; i++)
            {
                // The language is cast from its int without a range check, so a code that
                // SupportedLanguage does not name still becomes a key.
                var language = (SupportedLanguage) source.ReadInt();
                var translation = source.ReadString();

                translations.Add(language, translation);
            }
        }

        public int DescribeContents()
        {
            return 0;
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteInt(translations.Count);

            foreach (var translation in translations)
            {
                // The key is written as its underlying int to match the cast on the reading side.
                dest.WriteInt((int)translation.Key);
                dest.WriteString(translation.Value);
            }
        }

        public TranslatedString Unpack(IDeviceInformationProvider deviceInfoProvider)
        {
            if (deviceInfoProvider == null)
                throw new ArgumentNullException(nameof(deviceInfoProvider));

            return new TranslatedString(translations, deviceInfoProvider);
        }
    }

    /// <summary>
    /// Carries a NewsItem: id, author, publication date, cover image address and three translated
    /// texts.
    /// </summary>
    public class ParcelableNewsItem : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableNewsItem>();
        }

        private NewsItem newsItem;
        /// <summary>
        /// The converter and provider come through ProvideDependencies rather than constructor
        /// arguments, and both the read and write paths use them.
        /// </summary>
        private IDateTimeZoneConverter dateTimeConverter;
        private IDeviceInformationProvider deviceInfoProvider;

        /// <summary>
        /// Marked for Ninject method injection; the parameterless constructor hands this object to
        /// ServiceLocator.Inject. Both dependencies must be non-null.
        /// </summary>
        [Inject]
        public void ProvideDependencies(
            IDateTimeZoneConverter dateTimeConverter,
            IDeviceInformationProvider deviceInfoProvider)
        {
            if (dateTimeConverter == null)
                throw new ArgumentNullException(nameof(dateTimeConverter));
            if (deviceInfoProvider == null)
                throw new ArgumentNullException(nameof(deviceInfoProvider));

            this.dateTimeConverter = dateTimeConverter;
            this.deviceInfoProvider = deviceInfoProvider;
        }

        public ParcelableNewsItem()
        {
            // Injection runs here, so the converter and provider are in place before
            // RestoreFromParcel or WriteToParcel needs them.
            ServiceLocator.Inject(this);
        }

        /// <summary>
        /// Chaining to the parameterless constructor makes injection run before newsItem is set.
        /// </summary>
        public ParcelableNewsItem(NewsItem source) : this()
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            newsItem = source;
        }

        public int DescribeContents()
        {
            return 0;
        }

        public void RestoreFromParcel(Parcel source)
        {
            if (source == null)
                throw new ArgumentNullException(nameof(source));

            long id = source.ReadLong();
            string authorName = source.ReadString();
            // The date is read as a UTC Unix-time long and converted to local time by the injected
            // converter.
            DateTime pubDate = source.ReadDateTime(dateTimeConverter);
            string coverImageAddress = source.ReadString();

            // Each translated text is a nested ParcelableTranslatedString, read through this
            // object's Java class loader. Headline, content and topic must be read in the order
            // they were written, and a parcelable of another type makes the cast throw
            // InvalidCastException.
            TranslatedString headline = ((ParcelableTranslatedString)source.ReadParcelable(Class.ClassLoader))
                .Unpack(deviceInfoProvider);
            TranslatedString content = ((ParcelableTranslatedString)source.ReadParcelable(Class.ClassLoader))
                .Unpack(deviceInfoProvider);
            TranslatedString topic = ((ParcelableTranslatedString)source.ReadParcelable(Class.ClassLoader))
                .Unpack(deviceInfoProvider);

            newsItem = new NewsItem(id, authorName, pubDate, coverImageAddress, headline, content, topic);
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteLong(newsItem.Id);
            dest.WriteString(newsItem.AuthorName);
            dest.WriteDateTime(newsItem.PublicationDate, dateTimeConverter);
            dest.WriteString(newsItem.CoverImageAddress);

            // Each TranslatedString is wrapped in a ParcelableTranslatedString and written with
            // its class, so ReadParcelable can rebuild it.
            var headline = new ParcelableTranslatedString(newsItem.Headline);
            dest.WriteParcelable(headline, flags);

            var content = new ParcelableTranslatedString(newsItem.Content);
            dest.WriteParcelable(content, flags);

            var topic = new ParcelableTranslatedString(newsItem.Topic);
            dest.WriteParcelable(topic, flags);
        }

        public NewsItem Unpack()
        {
            // Throws until newsItem has been set by the NewsItem constructor or by
            // RestoreFromParcel.
            if (newsItem == null)
                throw new InvalidOperationException("This parcelable has not been restored yet");

            return newsItem;
        }

    }
}
