// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: attribute sets, display metrics (density 1), TypedValue.
using System;
using Android.Runtime;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
        int AttributeCount { get; }
        string GetAttributeValue(string namespaceUri, string name);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1f;
    }

    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public static class TypedValue
    {
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            unit == ComplexUnitType.Px ? value : unit == ComplexUnitType.Dip || unit == ComplexUnitType.Sp ? value * metrics.Density : value * metrics.Density * 160f / (unit == ComplexUnitType.In ? 1f : unit == ComplexUnitType.Mm ? 25.4f : 72f);
    }

    /// <summary>Only named by an alias in the code.</summary>
    public static class Log { }
}
