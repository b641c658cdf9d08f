/*
 * Returns Picasso's shared instance for a context through Picasso.With, rejecting a null context
 * first.
 */
using System;
using Android.Content;

namespace NorviMex.Droid.Utility
{
    public static class PicassoCreator
    {
        public static Square.Picasso.Picasso CreatePicasso(Context owner)
        {
            if (owner == null)
            {
                throw new System.ArgumentNullException(nameof(owner));
            }

            return Square.Picasso.Picasso.With(owner);
        }
    }
}
