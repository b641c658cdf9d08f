/*
 * A Java-backed parcelable object that can also reload its state from a given parcel.
 */
using Android.OS;
using Android.Runtime;
using System;

namespace NorviMex.Droid.Utility
{
    public interface IParcelRestorable : IJavaObject, IDisposable, IParcelable
    {
        void RestoreFromParcel(Parcel source);
    }
}
