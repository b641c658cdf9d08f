/*
 * Loads a single talk from an injected talks provider and delivers it through the Android loader's
 * DeliverResult, tagged with TalkDetails. If the load fails, the exception that stopped it is
 * delivered instead.
 */
using System;

using Android.Content;
using Android.Support.V4.Content;

using Ninject;

using NorviMex.Common.DataModels;
using NorviMex.Common.DataAccess;

namespace NorviMex.Droid.Loaders
{
    public class TalksLoader : Loader
    {
        private ITalksProvider talksProvider;

        public TalksLoader(Context owner)
            : base(owner)
        {
            Configuration.ServiceLocator.Inject(this);
        }

        [Inject]
        public void ProvideDependencies(ITalksProvider talksProvider)
        {
            if (talksProvider == null)
                throw new ArgumentNullException(nameof(talksProvider));

            this.talksProvider = talksProvider;
        }
        public enum ResultType
        {
            TalkDetails,
        }
        /// <summary>
        /// Extending IJavaObject and IDisposable means every implementer must be a Java-bridged
        /// object. Response declares neither, so it gets them through
        /// LoaderResponse&lt;TResponse&gt;.
        /// </summary>
        public interface IResponse : Android.Runtime.IJavaObject, IDisposable
        {
            ResultType ResponseType { get; }
        }

        public class Response<TResponse> : LoaderResponse<TResponse>, IResponse
        {
            /// <summary>
            /// Get-only, so the tag is fixed by whichever constructor ran.
            /// </summary>
            public ResultType ResponseType { get; }

            public Response(ResultType responseType, TResponse response)
                : base(response)
            {
                this.ResponseType = responseType;
            }

            public Response(ResultType responseType, Exception exception)
                : base(exception)
            {
                this.ResponseType = responseType;
            }
        }

        /// <summary>
        /// Any exception from GetTalkAsync becomes a failed TalkDetails response, so exactly one
        /// result is delivered per call.
        /// </summary>
        public async void FetchTalk(long talkId)
        {
            Response<Talk> response;
            try
            {
                var talk = await this.talksProvider.GetTalkAsync(talkId);

                response = new Response<Talk>(ResultType.TalkDetails, talk);
            }
            catch (Exception e)
            {
                response = new Response<Talk>(ResultType.TalkDetails, e);
            }

            DeliverResult(response);
        }

    }
}
