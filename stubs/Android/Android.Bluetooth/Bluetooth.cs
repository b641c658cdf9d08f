// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: only the namespace (the code imports it).

namespace Android.Bluetooth
{
    /// <summary>Only the namespace is imported by the code; no Bluetooth here.</summary>
    public sealed class BluetoothAdapter : Java.Lang.Object { BluetoothAdapter() { } }
}
