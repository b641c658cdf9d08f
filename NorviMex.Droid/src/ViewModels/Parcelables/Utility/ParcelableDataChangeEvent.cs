/*
 * Carries a DataChangeEvent, whose object is itself parcelable, across an Android Parcel. The
 * constructor keeps the event's object and stores its change type as an int code. WriteToParcel
 * writes the object with its class and then the code, and RestoreFromParcel reads them back in
 * that order. Unpack rebuilds the event, and that constructor rejects a null object unless the
 * type is None.
 */
using System;
using Android.OS;
using Android.Runtime;
using Java.Interop;

namespace NorviMex.Droid.ViewModels.Parcelables.Utility
{
    using Common.DataModels.Contacts;
    using Common.Utility;
    using Configuration;
    using Ninject;
    using NorviMex.Droid.Utility;

    public class ParcelableDataChangeEvent : Java.Lang.Object, IParcelable, IParcelRestorable
    {
        // ReSharper disable once UnusedMember.Global
        [ExportField("CREATOR")]
        public static IParcelableCreator GetCreator()
        {
            return new IRestorableParcelableCreator<ParcelableDataChangeEvent>();
        }

        private IParcelable changeObject;
        private int changeTypeCode;

        public ParcelableDataChangeEvent() { }

        public ParcelableDataChangeEvent(DataChangeEvent<IParcelable> changeEvent)
        {
            if (changeEvent == null)
                throw new ArgumentNullException(nameof(changeEvent));

            changeObject = changeEvent.ChangeObject;
            changeTypeCode = (int) changeEvent.Change;
        }

        public int DescribeContents()
        {
            return 0;
        }

        public void RestoreFromParcel(Parcel source)
        {
            // A null object, which a None event may carry, is written and read back as null, and a
            // result that is not an IParcelable also becomes null through the as cast.
            changeObject = source.ReadParcelable(Class.ClassLoader) as IParcelable;
            changeTypeCode = source.ReadInt();
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteParcelable(changeObject, flags);
            dest.WriteInt(changeTypeCode);
        }

        public DataChangeEvent<IParcelable> Unpack()
        {
            // The code is cast back to DataChangeType without a check, and a null object with any
            // type other than None makes the DataChangeEvent constructor throw
            // ArgumentNullException.
            return new DataChangeEvent<IParcelable>(changeObject, (DataChangeType) changeTypeCode);
        }
    }
}
