/*
 * Implements IContextDelegate by forwarding resource and string lookups to the Android Context
 * passed to the constructor, which rejects null. AndroidAccountAuthStore reads its account type,
 * authority and sync delay through this interface.
 */
namespace NorviMex.Droid.Core.Common
{
    using System;

    using Android.Content;
    using Android.Content.Res;

   public class ContextDelegate : IContextDelegate
    {
        private Context context;

        public ContextDelegate(Context context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context");
            }

            this.context = context;
        }

        public Resources Resources
        {
            get
            {
                return this.context.Resources;
            }
        }

        public String GetString(int resourceId)
        {
            return this.context.GetString(resourceId);
        }
    }
}
