/*
 * Generic Parcelable creator for types that fill themselves from a Parcel. CreateFromParcel builds
 * an empty TParcel through its parameterless constructor, then calls RestoreFromParcel on it.
 * NewArray returns an array of TParcel.
 */
using System;
using Android.OS;
using Object = Java.Lang.Object;

namespace NorviMex.Droid.Utility
{
    public class IRestorableParcelableCreator<TParcel> : Object, IParcelableCreator
        where TParcel : Object, IParcelRestorable, new()
    {
        public Object CreateFromParcel(Parcel source)
        {
            var newItem = new TParcel();
            newItem.RestoreFromParcel(source);
            return newItem;
        }

        public Object[] NewArray(int size)
        {
            return new TParcel[size];
        }
    }
}
