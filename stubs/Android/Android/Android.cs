// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: Manifest permissions and the framework resource ids (Android.Resource).

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string AccessNetworkState = "android.permission.ACCESS_NETWORK_STATE";
            public const string AccessWifiState = "android.permission.ACCESS_WIFI_STATE";
            public const string Bluetooth = "android.permission.BLUETOOTH";
            public const string BluetoothAdmin = "android.permission.BLUETOOTH_ADMIN";
            public const string Camera = "android.permission.CAMERA";
            public const string Internet = "android.permission.INTERNET";
            public const string RecordAudio = "android.permission.RECORD_AUDIO";
        }
    }

    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Button1 = 0x01020019, Button2 = 0x0102001a, Button3 = 0x0102001b, Content = 0x01020002, Home = 0x0102002c,
                List = 0x0102000a, Message = 0x0102000b, Title = 0x01020016;
        }
        public sealed class Color { public const int Black = 0x0106000c, White = 0x0106000b; }
        public sealed class Drawable { public const int PictureFrame = 0x01080045, ProgressIndeterminateHorizontal = 0x01080080; }
    }
}
