/*
 * Shows a yes/no alert asking the user to log in and turns the outcome into a Task<bool>. Yes
 * closes the dialog and awaits LoginActivity.LoginAsync, No awaits
 * RegistrationActivity.RegisterAsync, and the task gets that flow's result. Closing the dialog any
 * other way completes the task with false. The ignoreDismissEvent flag shared by the lambdas stops
 * the dismiss listener from settling the task with false. Android also calls that listener when a
 * button closes the dialog.
 */
using Android.Content;
using Android.Support.V7.App;
using System.Threading.Tasks;
using System;
using NorviMex.Droid.Activities;
using Object = Java.Lang.Object;

namespace NorviMex.Droid.Utility
{
    public static class CommonDialogs
    {
        public static Task<bool> ShowLoginRequiredDialog(Context caller)
        {
            if (caller == null)
            {
                throw new ArgumentNullException(nameof(caller));
            }

            var authTcs = new TaskCompletionSource<bool>();

            // Set by both buttons before Dismiss so the dismiss listener returns early, leaving
            // the task open until login or registration finishes.
            bool ignoreDismissEvent = false;
            // Declared as null first so the button lambdas can capture the variable before Create
            // assigns it.
            AlertDialog dialog = null;
            dialog = new AlertDialog.Builder(caller).SetMessage(Resource.String.login_required_alert)
                .SetPositiveButton(Resource.String.yes_text, async (source, args) =>
                {
                    ignoreDismissEvent = true;
                    dialog.Dismiss();

                    var authSucceded = await LoginActivity.LoginAsync(caller);
                    authTcs.TrySetResult(authSucceded);
                }).SetNegativeButton(Resource.String.no_text, async (source, args) =>
                {
                    ignoreDismissEvent = true;
                    dialog.Dismiss();

                    var authSucceded = await RegistrationActivity.RegisterAsync(caller);
                    authTcs.TrySetResult(authSucceded);
                }).SetOnDismissListener(new AnonOnDismissListener(() =>
                {
                    if (ignoreDismissEvent)
                    {
                        return;
                    }

                    authTcs.TrySetResult(false);
                })).Create();
            
            dialog.Show();

            return authTcs.Task;
        }

        /// <summary>
        /// Bridges a .NET Action to Android's dismiss listener interface; deriving from
        /// Java.Lang.Object lets the runtime pass it to Java code.
        /// </summary>
        class AnonOnDismissListener : Object, IDialogInterfaceOnDismissListener
        {
            private readonly Action OnDismissCallback;

            public AnonOnDismissListener(Action dismissCallback)
            {
                if (dismissCallback == null)
                {
                    throw new ArgumentNullException(nameof(dismissCallback));
                }

                this.OnDismissCallback = dismissCallback;
            }

            public void OnDismiss(IDialogInterface dialog)
            {
                this.OnDismissCallback();
            }
        }
    }
}
