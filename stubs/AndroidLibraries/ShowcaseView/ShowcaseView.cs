// Stand-in for Com.Github.Amlcurran.Showcaseview (the Xamarin binding of ShowcaseView) for running on desktop .NET:
// Build adds the showcase, with its title and text views and its end button, over the activity's content; the end
// button (or Hide) removes it and raises ShowcaseViewHide. Nothing is drawn.
using System;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Com.Github.Amlcurran.Showcaseview.Targets;

namespace Com.Github.Amlcurran.Showcaseview
{
    public class ShowcaseView : RelativeLayout
    {
        readonly TextView title, text;
        Button endButton;

        ShowcaseView(Context context) : base(context)
        {
            title = new TextView(context);
            text = new TextView(context);
            AddView(title);
            AddView(text);
            SetEndButton(new Button(context));
        }

        internal ViewTarget Target { get; private set; }
        internal bool BlocksAllTouches { get; private set; }
        internal int Style { get; private set; }

        /// <summary>Raised when the showcase is hidden.</summary>
        public event EventHandler ShowcaseViewHide;

        public void SetButtonPosition(RelativeLayout.LayoutParams layoutParams) { endButton.LayoutParameters = layoutParams; }

        /// <summary>Hides and removes the showcase.</summary>
        public void Hide()
        {
            if (Visibility != ViewStates.Visible) return;
            Visibility = ViewStates.Gone;
            (Parent as ViewGroup)?.RemoveView(this);
            ShowcaseViewHide?.Invoke(this, EventArgs.Empty);
        }

        void SetEndButton(Button button)
        {
            if (endButton != null) RemoveView(endButton);
            endButton = button;
            (button.Parent as ViewGroup)?.RemoveView(button);
            AddView(button);
            button.Click += (s, e) => Hide();
        }

        public class Builder : Java.Lang.Object
        {
            readonly Activity activity;
            readonly ShowcaseView showcase;

            public Builder(Activity activity)
            {
                this.activity = activity;
                showcase = new ShowcaseView(activity);
            }

            public Builder SetTarget(ViewTarget target) { showcase.Target = target; return this; }
            public Builder SetContentTitle(string title) { showcase.title.Text = title; return this; }
            public Builder SetContentText(string text) { showcase.text.Text = text; return this; }
            public Builder WithMaterialShowcase() => this;
            public Builder SetStyle(int theme) { showcase.Style = theme; return this; }
            public Builder ReplaceEndButton(Button button) { showcase.SetEndButton(button); return this; }
            public Builder BlockAllTouches() { showcase.BlocksAllTouches = true; return this; }

            /// <summary>Shows the showcase over the activity's content.</summary>
            public ShowcaseView Build()
            {
                (activity.FindViewById(Android.Resource.Id.Content) as ViewGroup)?.AddView(showcase);
                showcase.Visibility = ViewStates.Visible;
                return showcase;
            }
        }
    }
}

namespace Com.Github.Amlcurran.Showcaseview.Targets
{
    /// <summary>Points the showcase at a view.</summary>
    public class ViewTarget : Java.Lang.Object
    {
        public ViewTarget(View view) { View = view; }
        internal View View { get; }
    }
}
