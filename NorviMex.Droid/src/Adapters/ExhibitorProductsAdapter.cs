/*
 * Lists the products of one exhibitor in a RecyclerView. SwapExhibitor sets the exhibitor and
 * redraws the list, and ItemCount counts that exhibitor's Products. Each row is inflated from
 * item_exhibitor_product and bound to the product at its position. The adapter raises no selection
 * event, and its holders receive only the product and the owning context.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Square.Picasso;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters.ViewHolders;
using NorviMex.Droid.Adapters.ViewHolders.Utility;

namespace NorviMex.Droid.Adapters
{
    public class ExhibitorProductsAdapter : RecyclerView.Adapter
    {
        private Exhibitor boundExhibitor;
        private Context owner;
        private LayoutInflater layoutInflater;
        private Picasso picasso;
        private FlagIconCache flagIconCache;

        public ExhibitorProductsAdapter(Context owner, Picasso picasso, FlagIconCache flagIconCache)
        {
            if (owner == null)
            {
                throw new ArgumentNullException(nameof(owner));
            }
            if (picasso == null)
            {
                throw new ArgumentNullException(nameof(picasso));
            }
            if (flagIconCache == null)
            {
                throw new ArgumentNullException(nameof(flagIconCache));
            }
            this.owner = owner;
            this.picasso = picasso;
            this.flagIconCache = flagIconCache;
            layoutInflater = LayoutInflater.From(owner);
        }

        /// <summary>
        /// The count is zero until SwapExhibitor runs. Because SwapExhibitor rejects null, it can
        /// only fall back to zero through an empty Products sequence.
        /// </summary>
        public override int ItemCount => boundExhibitor == null ? 0 : boundExhibitor.Products.Count();

        /// <summary>
        /// Products is read again on every bind, so a row always shows the element that currently
        /// sits at its position.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            ((ExhibitorProductViewHolder) holder).BindToProduct(boundExhibitor.Products.ElementAt(position));
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ExhibitorProductViewHolder(layoutInflater.Inflate(Resource.Layout.item_exhibitor_product, parent, false), owner);
        }

        public void SwapExhibitor(Exhibitor newExhibitor)
        {
            if (newExhibitor == null)
            {
                throw new ArgumentNullException(nameof(newExhibitor));
            }
            boundExhibitor = newExhibitor;
            NotifyDataSetChanged();
        }
    }
}
