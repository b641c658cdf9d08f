/*
 * Bound service that exposes NorviMexAccountAuthenticator to the Android account framework; the
 * intent filter and metadata register it as the authenticator described by the authenticator XML
 * resource.
 */
namespace NorviMex.Droid.Core.Authentication
{
    using Android.App;
    using Android.Content;
    using Android.OS;
    
    [Service]
    [IntentFilter(new[]{"android.accounts.AccountAuthenticator"})]
    [MetaData("android.accounts.AccountAuthenticator", Resource = "@xml/authenticator")]
    public class NorviMexAuthenticatorService : Service
    {
        NorviMexAccountAuthenticator authenticator;

        public override void OnCreate()
        {
            base.OnCreate();
            this.authenticator = new NorviMexAccountAuthenticator(this);
        }

        public override IBinder OnBind(Intent intent)
        {
            // Relies on OnCreate having run first, which Android does before binding.
            return this.authenticator.IBinder;
        }
    }
}
