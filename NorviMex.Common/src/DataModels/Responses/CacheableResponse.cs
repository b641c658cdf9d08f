/*
 * Wraps a result with a flag that tells whether it came from cache, plus any exception passed
 * along with cached content.
 */
using System;

namespace NorviMex.Common.DataModels.Responses
{
    public class CacheableResponse<TContents>
    {
        public TContents Content { get; private set; }

        public bool ContentIsCached { get; private set; }

        public Exception CacheHitReason { get; private set; }

        /// <summary>
        /// Marks the content as not cached, with no exception attached.
        /// </summary>
        internal CacheableResponse(TContents content) : this(content, false, null)
        {

        }

        internal CacheableResponse(TContents content, bool contentIsCached, Exception cacheHitReason)
        {
            this.Content = content;
            this.ContentIsCached = contentIsCached;
            this.CacheHitReason = cacheHitReason;
        }
    }
}
