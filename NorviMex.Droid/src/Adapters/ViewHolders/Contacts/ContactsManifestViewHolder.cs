/*
 * Shows one event contacts manifest in a list row, using ContactsManifestRenderer to get the
 * title, the usage subtitle and the warning flag. A tap raises ManifestSelected with the bound
 * manifest.
 */
using System;
using Android.Views;
using Android.Content;
using Android.Widget;
using Android.Support.V7.Widget;
using Com.Lilarcor.Cheeseknife;
using NorviMex.Common.DataModels.Contacts;
using NorviMex.Droid.DataRenderers;

namespace NorviMex.Droid.Adapters.ViewHolders.Contacts
{
	public class ContactsManifestViewHolder : RecyclerView.ViewHolder
	{
		public event EventHandler<EventContactsManifest> ManifestSelected;

		[InjectView(Resource.Id.manifest_warning_icon)]
		private View warningIcon;

		[InjectView(Resource.Id.event_name_label)]
		private TextView eventNameLabel;

		[InjectView(Resource.Id.contacts_usage_label)]
		private TextView usageLabel;

		private EventContactsManifest boundManifest;

		private ContactsManifestRenderer manifestRenderer;

		public ContactsManifestViewHolder(View itemView) : base(itemView)
		{
			Cheeseknife.Inject(this, itemView);
			// The renderer takes the item view's context, so no separate context is passed in.
			this.manifestRenderer = new ContactsManifestRenderer(itemView.Context);
		}

		internal void BindToManifest(EventContactsManifest manifest)
		{
			if(manifest == null)
			{
				throw new ArgumentNullException(nameof(manifest));
			}

			var renderFields = this.manifestRenderer.RenderManifest(manifest);
			if (renderFields.MustShowUsageWarning)
			{
				warningIcon.Visibility = ViewStates.Visible;
			}
			else
			{
				// Invisible rather than Gone keeps the icon's space, so the labels do not shift
				// between rows with and without a warning.
				warningIcon.Visibility = ViewStates.Invisible;
			}

			eventNameLabel.Text = renderFields.Title;
			usageLabel.Text = renderFields.Subtitle;

			this.boundManifest = manifest;
		}

		[InjectOnClick(Resource.Id.manifest_context)]
		public void OnManifestViewClicked(object source, EventArgs args)
		{
			if(this.boundManifest == null)
			{
				// Taps before the first bind are ignored silently.
				return;
			}
			this.ManifestSelected?.Invoke(this, this.boundManifest);
		}
	}
}
