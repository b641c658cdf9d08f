/*
 * Shows Album blueprints as cards of a fixed height, each bound by a BlueprintViewHolder that
 * loads its images through the shared Picasso instance. Items arrive one at a time through
 * AddBlueprint and are dropped together by ClearBlueprint. When a holder reports a tap, the
 * adapter first raises BlueprintsSelected and then replaces the host fragment's content container
 * with a BlueprintDetailFragment for that album. The transaction goes on the back stack, so Back
 * returns to the list.
 */
using Android.Content;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Square.Picasso;
using System;
using System.Collections.Generic;
using NorviMex.Common.DataModels.Gallery;
using NorviMex.Droid.Adapters.ViewHolders;
using NorviMex.Droid.Fragments.Blueprints;

namespace NorviMex.Droid.Adapters
{
    public class EventBlueprintsAdapter : RecyclerView.Adapter
    {
        public event EventHandler<Album> BlueprintsSelected;

        private List<Album> blueprints;
        private Context owner;
        private LayoutInflater layoutInflater;
        private Picasso picasso;
        private Fragment hostFragment;
        private int imageSize;

        /// <summary>
        /// owner, picasso and hostFragment must be non-null; imageSize is not checked. The list
        /// always starts empty.
        /// </summary>
        public EventBlueprintsAdapter(Context owner, Picasso picasso, int imageSize, Fragment hostFragment)
        {
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }
            if (hostFragment == null)
            {
                throw new ArgumentNullException(nameof(hostFragment));
            }

            this.picasso = picasso;
            this.owner = owner;
            this.imageSize = imageSize;
            this.hostFragment = hostFragment;
            blueprints = new List<Album>();
            layoutInflater = LayoutInflater.From(owner);
        }

        public override int ItemCount
        {
            get
            {
                return blueprints.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // RecyclerView only asks for positions below ItemCount, so the index stays inside the
            // list.
            var blueprint = blueprints[position];

            (holder as BlueprintViewHolder).BindToBlueprint(blueprint);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = layoutInflater.Inflate(Resource.Layout.blueprint_recycler_card, parent, false);
            // The inflated layout's own height is overridden so every card is exactly imageSize
            // tall, matching the size handed to the holder for image loading.
            view.LayoutParameters.Height = imageSize;

            var viewHolder = new BlueprintViewHolder(view, picasso, imageSize);
            // A holder subscribes once, when it is created, and keeps that subscription when it is
            // reused, so each tap raises one selection.
            viewHolder.BlueprintSelected += OnBlueprintSelected;
            return viewHolder;
        }

        private void OnBlueprintSelected(object sender, Album selectedBlueprint)
        {
            // Notify parent that the blueprint was selected
            BlueprintsSelected?.Invoke(this, selectedBlueprint);

            // The detail screen is keyed by the album's EventId and Id.
            var blueprintDetailFragment = BlueprintDetailFragment.NewInstance(selectedBlueprint.EventId, selectedBlueprint.Id);
            // The transaction runs on the host fragment's FragmentManager. AddToBackStack(null)
            // lets Back pop the detail fragment off again.
            hostFragment.FragmentManager.BeginTransaction().Replace(Resource.Id.fragmentContentContainer, blueprintDetailFragment)
                .AddToBackStack(null)
                .Commit();
        }

        // Add a blueprint to the blueprint adapter
        public void AddBlueprint(Album newBlueprint)
        {
            blueprints.Add(newBlueprint);
            // Signals the insert at index Count - 1, where the new item sits.
            NotifyItemInserted(blueprints.Count - 1);
        }

        // Clear out the blueprint in the blueprint adapter
        public void ClearBlueprint()
        {
            blueprints.Clear();
            // Every position disappears at once, so the whole data set is reported as changed
            // instead of item by item.
            NotifyDataSetChanged();
        }
    }
}
