// Stand-in for the Java side of UKCONorrarix.MaterialTapTargetPrompt's library (uk.co.norrarix.materialtaptargetprompt) for running on desktop .NET: the
// prompt's Builder. show() puts the prompt over the activity as a plain dialog: the primary and secondary texts, and in
// place of the focal circle a view with the target's id. Tapping it hides the prompt and the tap goes on to the target
// (as the focal area lets it through); back hides the prompt too. The hide listener hears of either as from Java.
using System;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Runtime
{
    /// <summary>MaterialTapTargetPrompt.Builder: keeps the target, the texts and the hide listener; each setter returns the builder.</summary>
    internal sealed class TapTargetPromptBuilderJava : JavaSide
    {
        readonly Activity activity;
        View target;
        string primaryText, secondaryText;
        IntPtr hideListener;

        TapTargetPromptBuilderJava(Activity activity) { this.activity = activity; }

        /// <summary>The constructor Builder(activity).</summary>
        internal static object Static(string method, object[] args) => new TapTargetPromptBuilderJava((Activity)Java.Lang.Object.PeekObject((IntPtr)args[0]));

        internal override object Call(string method, object[] args)
        {
            switch (method)
            {
                case "setTarget": target = (View)Java.Lang.Object.PeekObject((IntPtr)args[0]); break;
                case "setPrimaryText": primaryText = Text(args[0]); break;
                case "setSecondaryText": secondaryText = Text(args[0]); break;
                case "setOnHidePromptListener": hideListener = (IntPtr)args[0]; break;
                case "show": return Show();
            }
            return this;
        }

        /// <summary>A text given as a string resource id or as a string.</summary>
        string Text(object arg) => arg is int id ? activity.GetString(id) : JNIEnv.GetString((IntPtr)arg, JniHandleOwnership.DoNotTransfer);

        JavaSide Show()
        {
            var dialog = new Dialog(activity);
            var prompt = new LinearLayout(activity) { Orientation = Orientation.Vertical };
            prompt.AddView(new TextView(activity) { Text = primaryText });
            prompt.AddView(new TextView(activity) { Text = secondaryText });
            var focal = new View(activity) { Id = target.Id, Clickable = true };
            var targetTapped = false;
            focal.Click += (s, e) =>
            {
                targetTapped = true;
                dialog.Dismiss();
                target.PerformClick();
            };
            prompt.AddView(focal);
            dialog.SetContentView(prompt);
            dialog.DismissEvent += (s, e) =>
            {
                if (hideListener == IntPtr.Zero) return;
                CallBack(hideListener, "onHidePrompt", "(Landroid/view/MotionEvent;Z)V", IntPtr.Zero, targetTapped);
                CallBack(hideListener, "onHidePromptComplete", "()V");
            };
            dialog.Show();
            return new JavaSide();
        }
    }
}
