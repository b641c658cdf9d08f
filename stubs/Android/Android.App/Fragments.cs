// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: fragments. One engine serves both
// Android.App fragments and the support library's: transactions run the fragment lifecycle, put the fragment's view
// into its container, keep the back stack, show a dialog fragment's dialog, and rebuild the options menu when a
// fragment with menu items comes or goes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    /// <summary>What the engine needs of a fragment of either library.</summary>
    internal interface IFragmentPeer
    {
        FragmentState S { get; }
        void Attach(Context context);
        void Create(Bundle state);
        View CreateView(LayoutInflater inflater, ViewGroup container, Bundle state);
        void ViewCreated(View view, Bundle state);
        void ActivityCreated(Bundle state);
        void Start();
        void Resume();
        void Pause();
        void Stop();
        void DestroyView();
        void Destroy();
        void Detach();
        Dialog CreateDialog(Bundle state);
        void DialogDismissed(Dialog dialog);
        void CreateOptionsMenu(IMenu menu, MenuInflater inflater);
        bool OptionsItemSelected(IMenuItem item);
        void ActivityResult(int requestCode, int resultCode, Intent data);
        void PermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults);
    }

    internal sealed class FragmentState
    {
        internal Activity Activity;
        internal FragmentEngine Engine;
        internal string Tag;
        internal int ContainerId;
        internal View View;
        internal int State; // 0 none, 1 created, 2 view and activity created, 3 started, 4 resumed
        internal bool Added, Hidden, Removing, Retain, HasMenu, IsDialogFragment, ShowsDialog, DismissedByFragment;
        internal Dialog Dialog;
        internal bool Cancelable = true;
    }

    internal sealed class FragmentEngine
    {
        internal sealed class Op { internal char Kind; internal int Container; internal IFragmentPeer Fragment; internal string Tag; internal List<IFragmentPeer> Removed = new List<IFragmentPeer>(); }
        internal sealed class Tx { internal readonly List<Op> Ops = new List<Op>(); internal bool BackStack; internal string Name; }

        readonly Activity activity;
        readonly List<Tx> pending = new List<Tx>();
        readonly List<Tx> backStack = new List<Tx>();
        internal readonly List<IFragmentPeer> Added = new List<IFragmentPeer>();
        internal Type Kind;
        internal int State;

        internal FragmentEngine(Activity activity) { this.activity = activity; }

        internal void Enqueue(Tx tx)
        {
            pending.Add(tx);
            MainLoop.Post(() => ExecutePending());
        }

        internal bool ExecutePending()
        {
            bool any = false;
            while (pending.Count > 0)
            {
                var tx = pending[0];
                pending.RemoveAt(0);
                Run(tx);
                any = true;
            }
            return any;
        }

        void Run(Tx tx)
        {
            foreach (var op in tx.Ops)
                switch (op.Kind)
                {
                    case 'a': Add(op.Fragment, op.Container, op.Tag); break;
                    case 'r':
                        foreach (var f in Added.Where(f => f.S.ContainerId == op.Container && f != op.Fragment).ToList()) { op.Removed.Add(f); Remove(f, tx.BackStack); }
                        Add(op.Fragment, op.Container, op.Tag);
                        break;
                    case 'd': Remove(op.Fragment, tx.BackStack); break;
                    case 'h': SetHidden(op.Fragment, true); break;
                    case 's': SetHidden(op.Fragment, false); break;
                }
            if (tx.BackStack) backStack.Add(tx);
        }

        internal int BackStackCount => backStack.Count;

        internal bool PopBackStack()
        {
            ExecutePending();
            if (backStack.Count == 0) return false;
            var tx = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            foreach (var op in Enumerable.Reverse(tx.Ops))
                switch (op.Kind)
                {
                    case 'a': Remove(op.Fragment, false); break;
                    case 'r':
                        Remove(op.Fragment, false);
                        foreach (var f in op.Removed) Add(f, f.S.ContainerId, f.S.Tag);
                        break;
                    case 'd': Add(op.Fragment, op.Fragment.S.ContainerId, op.Fragment.S.Tag); break;
                    case 'h': SetHidden(op.Fragment, false); break;
                    case 's': SetHidden(op.Fragment, true); break;
                }
            return true;
        }

        void Add(IFragmentPeer f, int container, string tag)
        {
            var s = f.S;
            if (Added.Contains(f)) return;
            s.Engine = this;
            s.Activity = activity;
            if (tag != null) s.Tag = tag;
            s.ContainerId = container;
            s.Added = true;
            s.Removing = false;
            s.ShowsDialog = s.IsDialogFragment && container == 0;
            Added.Add(f);
            MoveTo(f, State);
            if (s.HasMenu) activity.InvalidateOptionsMenu();
        }

        void Remove(IFragmentPeer f, bool keep)
        {
            if (!Added.Remove(f)) return;
            f.S.Removing = true;
            f.S.Added = false;
            MoveTo(f, keep ? Math.Min(1, f.S.State) : 0);
            if (f.S.HasMenu) activity.InvalidateOptionsMenu();
        }

        internal void RemoveNow(IFragmentPeer f) => Remove(f, false);

        void SetHidden(IFragmentPeer f, bool hidden)
        {
            f.S.Hidden = hidden;
            if (f.S.View != null) f.S.View.Visibility = hidden ? ViewStates.Gone : ViewStates.Visible;
        }

        internal void MoveAll(int state)
        {
            State = state;
            foreach (var f in Added.ToList()) if (Added.Contains(f)) MoveTo(f, state);
        }

        internal void MoveTo(IFragmentPeer f, int target)
        {
            var s = f.S;
            while (s.State < target)
            {
                switch (s.State)
                {
                    case 0:
                        f.Attach(activity);
                        // Every lifecycle call here gets a null Bundle, so a fragment never sees
                        // saved state; Android passes the state saved before the fragment was
                        // re-created.
                        f.Create(null);
                        s.State = 1;
                        break;
                    case 1:
                        var inflater = LayoutInflater.From(activity);
                        if (s.ShowsDialog) s.Dialog = f.CreateDialog(null);
                        ViewGroup container = null;
                        if (!s.ShowsDialog && s.ContainerId != 0)
                        {
                            container = activity.FindViewById(s.ContainerId) as ViewGroup
                                ?? Added.Select(o => o.S.View?.FindViewById(s.ContainerId)).OfType<ViewGroup>().FirstOrDefault();
                            if (container == null)
                                throw new Java.Lang.IllegalArgumentException("No view found for id 0x" + s.ContainerId.ToString("x") + " for fragment " + f.GetType().Name);
                        }
                        var view = f.CreateView(inflater, container, null);
                        s.View = view;
                        if (view != null)
                        {
                            if (container != null) { (view.Parent as ViewGroup)?.RemoveView(view); container.AddView(view); }
                            if (s.Hidden) view.Visibility = ViewStates.Gone;
                            f.ViewCreated(view, null);
                        }
                        if (s.Dialog != null)
                        {
                            if (view != null) s.Dialog.SetContentView(view);
                            s.Dialog.Cancelable = s.Cancelable;
                            var d = s.Dialog;
                            d.Dismissed += dd => { if (s.Dialog == dd && !s.DismissedByFragment) f.DialogDismissed(dd); };
                        }
                        f.ActivityCreated(null);
                        s.State = 2;
                        break;
                    case 2:
                        f.Start();
                        s.State = 3;
                        s.Dialog?.Show();
                        break;
                    case 3:
                        f.Resume();
                        s.State = 4;
                        break;
                }
            }
            while (s.State > target)
            {
                switch (s.State)
                {
                    case 4: f.Pause(); s.State = 3; break;
                    case 3: f.Stop(); s.State = 2; s.Dialog?.Hide(); break;
                    case 2:
                        if (s.View != null) (s.View.Parent as ViewGroup)?.RemoveView(s.View);
                        f.DestroyView();
                        s.View = null;
                        if (s.Dialog != null) { s.DismissedByFragment = true; s.Dialog.Dismiss(); s.Dialog = null; s.DismissedByFragment = false; }
                        s.State = 1;
                        break;
                    case 1:
                        f.Destroy();
                        f.Detach();
                        s.State = 0;
                        s.Activity = null;
                        break;
                }
            }
        }

        internal IFragmentPeer FindByTag(string tag)
        {
            ExecutePending();
            // Pending transactions run first, so a fragment committed just before is found;
            // Android's FindFragmentByTag runs no pending transactions and gives null until they
            // have been executed.
            return Added.LastOrDefault(f => f.S.Tag == tag) ?? pending.SelectMany(t => t.Ops).Where(o => o.Tag == tag).Select(o => o.Fragment).LastOrDefault()
                ?? backStack.SelectMany(t => t.Ops).SelectMany(o => o.Kind == 'd' ? new List<IFragmentPeer> { o.Fragment } : o.Removed).LastOrDefault(f => f.S.Tag == tag);
        }

        internal IFragmentPeer FindById(int id) => Added.LastOrDefault(f => f.S.ContainerId == id);

        internal void DispatchCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            foreach (var f in Added.ToList()) if (f.S.HasMenu && !f.S.Hidden && f.S.State >= 2) f.CreateOptionsMenu(menu, inflater);
        }
        internal bool DispatchOptionsItemSelected(IMenuItem item) => Added.ToList().Any(f => f.S.HasMenu && !f.S.Hidden && f.OptionsItemSelected(item));
        internal void DispatchPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            foreach (var f in Added.ToList()) f.PermissionsResult(requestCode, permissions, grantResults);
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly FragmentEngine Engine;
        internal FragmentManager(FragmentEngine engine) { Engine = engine; }
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(Engine);
        public Fragment FindFragmentByTag(string tag) => Engine.FindByTag(tag) as Fragment;
        public bool ExecutePendingTransactions() => Engine.ExecutePending();
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentEngine engine;
        readonly FragmentEngine.Tx tx = new FragmentEngine.Tx();
        internal FragmentTransaction(FragmentEngine engine) { this.engine = engine; }
        FragmentTransaction Op(char kind, int container, Fragment f, string tag) { tx.Ops.Add(new FragmentEngine.Op { Kind = kind, Container = container, Fragment = f, Tag = tag }); return this; }
        public FragmentTransaction Add(Fragment fragment, string tag) => Op('a', 0, fragment, tag);
        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Op('a', containerViewId, fragment, null);
        public FragmentTransaction Remove(Fragment fragment) => Op('d', 0, fragment, null);
        /// <summary>
        /// Always returns 0; Android returns the back stack entry's identifier when the transaction
        /// was added to the back stack, and a negative number otherwise.
        /// </summary>
        public int Commit() { engine.Enqueue(tx); return 0; }
    }

    public class Fragment : Java.Lang.Object, IFragmentPeer
    {
        readonly FragmentState s = new FragmentState();
        public Fragment() { }
        protected Fragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Activity Activity => s.Activity;
        public FragmentManager FragmentManager => s.Engine == null ? null : s.Activity?.FragmentManager;
        public string Tag => s.Tag;
        public View View => s.View;
        public bool IsAdded => s.Added;

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        /// <summary>None, unless the fragment is of a Java class written here (JavaSide): then that class's view.</summary>
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) =>
            JavaSide.Of(Handle)?.Call("onCreateView", new object[] { inflater, container, savedInstanceState }) as View;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }

        FragmentState IFragmentPeer.S => s;
        void IFragmentPeer.Attach(Context context) => OnAttach(context);
        void IFragmentPeer.Create(Bundle state) => OnCreate(state);
        View IFragmentPeer.CreateView(LayoutInflater inflater, ViewGroup container, Bundle state) => OnCreateView(inflater, container, state);
        void IFragmentPeer.ViewCreated(View view, Bundle state) => OnViewCreated(view, state);
        void IFragmentPeer.ActivityCreated(Bundle state) => OnActivityCreated(state);
        void IFragmentPeer.Start() => OnStart();
        void IFragmentPeer.Resume() => OnResume();
        void IFragmentPeer.Pause() => OnPause();
        void IFragmentPeer.Stop() => OnStop();
        void IFragmentPeer.DestroyView() => OnDestroyView();
        void IFragmentPeer.Destroy() => OnDestroy();
        void IFragmentPeer.Detach() => OnDetach();
        Dialog IFragmentPeer.CreateDialog(Bundle state) => (this as DialogFragment)?.OnCreateDialog(state);
        void IFragmentPeer.DialogDismissed(Dialog dialog) => (this as DialogFragment)?.OnDismiss(dialog);
        /// <summary>
        /// Empty, so an Android.App fragment here never gets a menu callback; Android calls the
        /// fragment's OnCreateOptionsMenu when it has options menu items.
        /// </summary>
        void IFragmentPeer.CreateOptionsMenu(IMenu menu, MenuInflater inflater) { }
        /// <summary>
        /// Always false, so an Android.App fragment never handles a menu item here; Android calls
        /// the fragment's OnOptionsItemSelected.
        /// </summary>
        bool IFragmentPeer.OptionsItemSelected(IMenuItem item) => false;
        /// <summary>
        /// Results are dropped here and in PermissionsResult below; Android delivers them to the
        /// fragment's OnActivityResult and OnRequestPermissionsResult.
        /// </summary>
        void IFragmentPeer.ActivityResult(int requestCode, int resultCode, Intent data) { }
        void IFragmentPeer.PermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
    }

    public class DialogFragment : Fragment, IDialogInterfaceOnDismissListener, IDialogInterfaceOnCancelListener
    {
        public DialogFragment() { ((IFragmentPeer)this).S.IsDialogFragment = true; }
        protected DialogFragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { ((IFragmentPeer)this).S.IsDialogFragment = true; }
        public Dialog Dialog => ((IFragmentPeer)this).S.Dialog;
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
        public virtual void Show(FragmentManager manager, string tag) => manager.BeginTransaction().Add(this, tag).Commit();
        /// <summary>
        /// Removes the fragment at once, running it down to state 0, which also dismisses its
        /// dialog; Android's Dismiss commits a remove transaction that runs later on the main
        /// thread.
        /// </summary>
        public virtual void Dismiss() { var s = ((IFragmentPeer)this).S; if (s.Engine != null) s.Engine.RemoveNow(this); }
        public virtual void OnDismiss(IDialogInterface dialog) { var s = ((IFragmentPeer)this).S; if (s.Added) s.Engine.RemoveNow(this); }
        public virtual void OnCancel(IDialogInterface dialog) { }
    }
}
