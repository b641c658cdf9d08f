/*
 * Shows a QR code that encodes a formatted text built from a user's name and id. Create packs both
 * values into the fragment's arguments, and OnCreate reads them back, rejecting a missing id.
 * OnViewCreated then subscribes a one-shot global layout listener. That listener renders the
 * square QR bitmap only once the image view has a measured size.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using ZXing.Common;
using ZXing.Mobile;

namespace NorviMex.Droid.Fragments
{
    public class ProfileShareFragment : Fragment
    {
        public const string UserIdExtra = "UserIdExtra";
        public const string UserNameExtra = "UserNameExtra";

        private FrameLayout layoutRoot;

        private ImageView qrImageView;

        private long userId;
        private string fullName;

        /// <summary>
        /// Keeping the values in Arguments lets OnCreate read them back even after the framework
        /// re-creates the fragment.
        /// </summary>
        public static ProfileShareFragment Create(long userId, string name)
        {
            var args = new Bundle();
            args.PutLong(UserIdExtra, userId);
            args.PutString(UserNameExtra, name);

            return new ProfileShareFragment { Arguments = args };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // -1 is the fallback when there is no bundle or no id key, while the name may simply
            // stay null.
            this.userId = this.Arguments?.GetLong(UserIdExtra, -1) ?? -1;
            this.fullName = this.Arguments?.GetString(UserNameExtra);

            // An id of -1 passed to Create is rejected too, since it equals the fallback value.
            if (this.userId == -1)
            {
                throw new ArgumentNullException(UserIdExtra);
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            this.Activity.Title = this.GetString(Resource.String.title_activity_share_profile);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_universal, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            this.layoutRoot = view.FindViewById<FrameLayout>(Resource.Id.layoutRoot);
            this.qrImageView = view.FindViewById<ImageView>(Resource.Id.qrImageView);

            // View sizes are still zero at this point, so rendering waits for the first layout
            // pass.
            this.layoutRoot.ViewTreeObserver.GlobalLayout += this.OnLayoutFinished;
        }

        private void OnLayoutFinished(object sender, EventArgs e)
        {
            // Unsubscribing first means the bitmap is built once instead of on every later layout.
            this.layoutRoot.ViewTreeObserver.GlobalLayout -= this.OnLayoutFinished;

            // The smaller side is used so the square code fits, e.g. 600 wide by 900 high gives
            // 600.
            var QRCodeSize = 0;
            if (this.qrImageView.Height > this.qrImageView.Width)
            {
                QRCodeSize = this.qrImageView.Width;
            }
            else
            {
                QRCodeSize = this.qrImageView.Height;
            }

            var writer = new BarcodeWriter
            {
                Format = ZXing.BarcodeFormat.QR_CODE,
                Options = new EncodingOptions
                {
                    Height = QRCodeSize,
                    Width = QRCodeSize
                }
            };

            // The name is format argument 0 and the id is argument 1 of the resource string.
            var textForQr = string.Format(this.GetString(Resource.String.profile_share_qr_text), this.fullName, this.userId);
            var bitmap = writer.Write(textForQr);
            this.qrImageView.SetImageBitmap(bitmap);

        }
    }
}
