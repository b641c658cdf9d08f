/*
 * Fills one exhibitor product row with the product's name, field, category and brand in
 * Cheeseknife-injected labels. Binding a null product throws ArgumentNullException.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using System;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Adapters.ViewHolders.Utility;
using NorviMex.Droid.Utility;

namespace NorviMex.Droid.Adapters.ViewHolders
{
    public class ExhibitorProductViewHolder : RecyclerView.ViewHolder
    {
        Context owner;

        [InjectView(Resource.Id.exhibitorProductTitle)]
        TextView productTitleLabel;

        [InjectView(Resource.Id.exhibitorProductField)]
        TextView productFieldLabel;

        [InjectView(Resource.Id.exhibitorProductCategory)]
        TextView productCategoryLabel;

        [InjectView(Resource.Id.exhibitorProductBrandName)]
        TextView productBrandNameLabel;

        public ExhibitorProductViewHolder(View itemView, Context owner)
            : base(itemView)
        {
            Cheeseknife.Inject(this, itemView);

            // owner is stored without a null check.
            this.owner = owner;
        }

        public void BindToProduct(ExhibitorProduct product)
        {
            if (product == null)
            {
                throw new ArgumentNullException(nameof(product));
            }

            productTitleLabel.Text = product.Name;
            // Field and Category are shown through their Value, while BrandName is used directly.
            // Each of these three texts starts with a single space.
            productFieldLabel.Text = $" {product.Field.Value}";
            productCategoryLabel.Text = $" {product.Category.Value}";
            productBrandNameLabel.Text = $" {product.BrandName}";
        }
    }
}
