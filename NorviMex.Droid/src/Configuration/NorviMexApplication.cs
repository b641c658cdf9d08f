/*
 * Sets up the Android application process: on creation it reads a boolean resource, stores it as
 * the fakes flag, passes the flag and the application to ServiceLocator.ConfigureKernel, then
 * starts ApplicationService.
 */
using Android.App;
using Android.Runtime;
using NorviMex.Droid.Services;
using System;
using Android.Content;

namespace NorviMex.Droid.Configuration
{
    [Application(
        Theme = "@style/NorviMexTheme",
        Icon = "@drawable/AppIcon",
        Label = "@string/ApplicationName",
        LargeHeap = true
    )]
    [MetaData("PW_PROJECT_ID", Value = "YOUR_SOLNETRA_PROJECT_ID")]
    [MetaData("PW_APPID", Value = "YOUR_SOLNETRA_APP_ID")]

    [MetaData("com.google.android.geo.API_KEY", Value = "YOUR_GOOGLE_MAPS_API_KEY")]

    public class NorviMexApplication : Application
    {
        /// <summary>
        /// The Xamarin.Android runtime uses this constructor when wrapping an existing Java
        /// instance.
        /// </summary>
        public NorviMexApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
        public NorviMexApplication() { }

        public static bool FakesEnabled { get; private set; }

        public override void OnCreate()
        {
            base.OnCreate();
            // This is set before ConfigureKernel so the kernel receives the flag; the static
            // property keeps it readable elsewhere.
            FakesEnabled = Resources.GetBoolean(Resource.Boolean.FakesEnabled);
            ServiceLocator.ConfigureKernel(this, FakesEnabled);
            Intent intent;
           
            intent = new Intent(this, typeof(ApplicationService));
            StartService(intent);
        }
    }
}
