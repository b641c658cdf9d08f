/*
 * Shows a dialog that the user can't cancel, asking how a contact's ID will be obtained: typed in,
 * scanned from a barcode, or abandoned. Each button path builds one SourceSpecification, raises
 * IdSourceDetermined and then dismisses. Only the manual path carries text, and it keeps the
 * dialog open while the field is empty.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using AlertDialog = Android.Support.V7.App.AlertDialog;

namespace NorviMex.Droid.DialogFragments
{
    public class ContactIdSourceDialogFragment : AppCompatDialogFragment
    {
        /// <summary>
        /// Values are numbered implicitly from Other = 0, so Dismissed is 1, ManualEntry 2 and
        /// BarcodeScan 3; inserting or reordering members changes those numbers.
        /// </summary>
        public enum ContactIdSource
        {
            Other = 0,
            Dismissed,
            ManualEntry,
            BarcodeScan,
        }

        /// <summary>
        /// Immutable result handed to IdSourceDetermined subscribers; the handlers below set
        /// ContactIdText to the empty string for every source except ManualEntry.
        /// </summary>
        public class SourceSpecification
        {
            public ContactIdSource IdSource { get; private set; }
            public string ContactIdText { get; private set; }

            public SourceSpecification(ContactIdSource idSource, string contactIdText)
            {
                this.IdSource = idSource;
                this.ContactIdText = contactIdText;
            }
        }

        private TextInputLayout contactUsernameTIL;
        private EditText contactUsernameEditText;

        private ImageButton usernameConfirmationButton;
        private Button scanBarcodeButton;
        private Button cancelButton;

        public event EventHandler<SourceSpecification> IdSourceDetermined;
        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Back presses and outside taps can't close the dialog, so the user leaves through the
            // buttons, and each of them reports a source.
            this.Cancelable = false;
        }
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialogView = Activity.LayoutInflater.Inflate(
                Resource.Layout.dialogfragment_contact_id_source, null, false);

            this.contactUsernameTIL = dialogView.FindViewById<TextInputLayout>(Resource.Id.contact_scan_username_til);
            this.contactUsernameEditText = dialogView.FindViewById<EditText>(Resource.Id.contact_scan_username_editText);
            this.usernameConfirmationButton = dialogView.FindViewById<ImageButton>(Resource.Id.contact_scan_username_confirmation_img_btn);
            this.scanBarcodeButton = dialogView.FindViewById<Button>(Resource.Id.contact_scan_btn);
            this.cancelButton = dialogView.FindViewById<Button>(Resource.Id.cancel_btn);

            this.usernameConfirmationButton.Click += OnUsernameConfirmed;
            this.scanBarcodeButton.Click += OnBarcodeScanRequested;
            this.cancelButton.Click += OnCancellationRequested;
            // The keyboard's editor action shares the confirmation button's handler, so pressing
            // done validates the entry the same way as tapping the button.
            this.contactUsernameEditText.EditorAction += OnUsernameConfirmed;

            var dialogBuilder = new AlertDialog.Builder(Activity);
            dialogBuilder.SetView(dialogView);

            var dialog = dialogBuilder.Create();
            return dialog;
        }

        private void OnCancellationRequested(object sender, EventArgs e)
        {
            var result = new SourceSpecification(ContactIdSource.Dismissed, "");
            IdSourceDetermined?.Invoke(this, result);
            Dismiss();
        }
        private void OnBarcodeScanRequested(object sender, EventArgs e)
        {
            var result = new SourceSpecification(ContactIdSource.BarcodeScan, "");
            IdSourceDetermined?.Invoke(this, result);
            Dismiss();
        }
        private void OnUsernameConfirmed(object sender, EventArgs e)
        {
            // Any earlier error is cleared first so that a corrected entry doesn't keep showing
            // the empty-username message.
            contactUsernameTIL.ErrorEnabled = false;
            contactUsernameTIL.Error = null;

            var enteredText = this.contactUsernameEditText.Text;

            // Only null or empty text is rejected; whitespace-only input passes as a manual entry.
            // On rejection no event fires and the dialog stays open.
            if (string.IsNullOrEmpty(enteredText))
            {
                contactUsernameTIL.ErrorEnabled = true;
                contactUsernameTIL.Error = GetString(Resource.String.username_empty);
                return;
            }

            var result = new SourceSpecification(ContactIdSource.ManualEntry, enteredText);
            IdSourceDetermined?.Invoke(this, result);
            Dismiss();
        }   
    }
}
