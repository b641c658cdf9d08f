/*
 * Account authenticator for the app's account type, which the Android account framework reaches
 * through the binder that NorviMexAuthenticatorService returns. It offers no interactive flows:
 * AddAccount, ConfirmCredentials and GetAuthToken return null, while EditProperties, HasFeatures
 * and UpdateCredentials throw UnsupportedOperationException. AndroidAccountAuthStore adds accounts
 * and sets tokens through AccountManager directly instead of going through this class.
 */
namespace NorviMex.Droid.Core.Authentication
{
    using System;

    using Android.Accounts;
    using Android.Content;
    using Android.OS;

    public class NorviMexAccountAuthenticator : AbstractAccountAuthenticator
    {
        private Context context;

        /// <summary>
        /// The context is kept only for the resource lookup in GetAuthTokenLabel.
        /// </summary>
        public NorviMexAccountAuthenticator(Context context) : base(context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            this.context = context;
        }

        public override Bundle AddAccount(AccountAuthenticatorResponse response, string accountType, string authTokenType, string[] requiredFeatures, Bundle options)
        {
            return null;
        }

        public override Bundle ConfirmCredentials(AccountAuthenticatorResponse response, Account account, Bundle options)
        {
            return null;
        }

        public override Bundle EditProperties(AccountAuthenticatorResponse response, string accountType)
        {
            throw new Java.Lang.UnsupportedOperationException();
        }

        public override Bundle GetAuthToken(AccountAuthenticatorResponse response, Account account, string authTokenType, Bundle options)
        {
            return null;
        }

        /// <summary>
        /// Returns the same label, the AccountTypeName string resource, whatever token type is
        /// passed.
        /// </summary>
        public override string GetAuthTokenLabel(string authTokenType)
        {
            return this.context.GetString(Resource.String.AccountTypeName);
        }

        public override Bundle HasFeatures(AccountAuthenticatorResponse response, Account account, string[] features)
        {
            throw new Java.Lang.UnsupportedOperationException();
        }

        public override Bundle UpdateCredentials(AccountAuthenticatorResponse response, Account account, string authTokenType, Bundle options)
        {
            throw new Java.Lang.UnsupportedOperationException();
        }
    }
}
