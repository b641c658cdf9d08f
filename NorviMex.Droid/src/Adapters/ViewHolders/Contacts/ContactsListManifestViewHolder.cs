/*
 * Shows the current event contacts manifest in a header row. It stays current by subscribing to an
 * observable in the constructor, so each emission re-renders the title, usage text, warning
 * container and button label. Taps are forwarded through two plain delegate fields with null
 * EventArgs.
 */
using System;
using System.Reactive.Linq;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Support.V7.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.DataRenderers;

namespace NorviMex.Droid.Adapters.ViewHolders.Contacts
{
	public class ContactsListManifestViewHolder : RecyclerView.ViewHolder
	{
		/// <summary>
		/// These are public delegate fields rather than events, so assigning one with = replaces
		/// every earlier handler, and outside code can invoke them.
		/// </summary>
		public EventHandler UnlockButtonClicked;
		public EventHandler ChangeEventButtonClicked;

		[InjectView(Resource.Id.ChangeEventButton)]
		private Button unlockContactsButton;

		[InjectView(Resource.Id.EventTitleLabel)]
		private TextView eventNameLabel;

		[InjectView(Resource.Id.UsageRatingLabel)]
		private TextView usageLabel;

		[InjectView(Resource.Id.UsageWarningContainer)]
		private ViewGroup usageWarningContainer;

		private Context owner;
		private IObservable<EventContactsManifest> manifestsObservable;
		private ContactsManifestRenderer manifestRenderer;

		public ContactsListManifestViewHolder(View itemView, Context owner, IObservable<EventContactsManifest> manifestsObservable) : base(itemView)
		{
			if (manifestsObservable == null)
			{
				throw new ArgumentNullException(nameof(manifestsObservable));
			}
			if (owner == null)
			{
				throw new ArgumentNullException(nameof(owner));
			}

			Cheeseknife.Inject(this, itemView);
			this.owner = owner;
			this.manifestsObservable = manifestsObservable;
			this.manifestRenderer = new ContactsManifestRenderer(owner);
			// Because of this subscription, the row updates whenever the observable emits, not
			// through an adapter bind. OnManifestChanged touches views, so emissions must arrive
			// on the UI thread.
			this.manifestsObservable.Subscribe(this.OnManifestChanged);
		}

		private void OnManifestChanged(EventContactsManifest newManifest)
		{
			if (newManifest == null)
			{
				// A null emission leaves the previous rendering in place.
				return;
			}

			var renderFields = this.manifestRenderer.RenderManifest(newManifest);
			if (renderFields.MustShowUsageWarning)
			{
				this.usageWarningContainer.Visibility = ViewStates.Visible;
			}
			else
			{
				this.usageWarningContainer.Visibility = ViewStates.Gone;
			}

			// The button label depends on whether any contacts are already unlocked, choosing
			// between the change-event and unlock-contacts strings.
			if(renderFields.HasUnlockedContacts)
			{
				this.unlockContactsButton.Text = this.owner.GetString(Resource.String.change_event_button);
			}
			else
			{
				this.unlockContactsButton.Text = this.owner.GetString(Resource.String.unlock_contacts_button);
			}

			this.eventNameLabel.Text = renderFields.Title;
			this.usageLabel.Text = renderFields.Subtitle;
		}

		[InjectOnClick(Resource.Id.UnlockContactsItemContainer)]
		public void OnChangeEventButtonClicked(object source, EventArgs args)
		{
			this.ChangeEventButtonClicked?.Invoke(this, null);
		}

		[InjectOnClick(Resource.Id.ChangeEventButton)]
		public void OnUnlockContactsButtonClicked(object source, EventArgs args)
		{
			this.UnlockButtonClicked?.Invoke(this, null);
		}
	}
}
