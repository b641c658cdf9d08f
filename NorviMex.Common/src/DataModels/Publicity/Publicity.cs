/*
 * Advertising record with a link, an image, click and impression counts, the owning event and a
 * creation date. The constructor stores every value unchecked, and nothing outside the class can
 * change them afterwards.
 */
using System;

namespace NorviMex.Common.DataModels.Publicity
{
    public class Publicity
    {

        #region Properties

        /// <summary>
        /// The identifier is kept as a plain string, so any text, including null, is accepted.
        /// </summary>
        public string Uuid { get; private set; }

        public string UrlLink { get; private set; }

        public string UrlImage { get; private set; }

        public int ClickCount { get; private set; }

        public int ScreenImpressionCount { get; private set; }

        public long EventId { get; private set; }

        public DateTime CreationDate { get; private set; }

        #endregion

        #region Constructor
        public Publicity(string uuid, string urlLink, string urlImage, int clickCount, int screenImpressionCount, long eventId, DateTime creationDate)
        {
            this.Uuid = uuid;
            this.UrlLink = urlLink;
            this.UrlImage = urlImage;
            this.ClickCount = clickCount;
            this.ScreenImpressionCount = screenImpressionCount;
            this.EventId = eventId;
            this.CreationDate = creationDate;
        }
        #endregion
    }
}
