using System;

namespace NorviMex.Common.DataModels
{
    /// <summary>
    /// A notification shown to the user, whose content is of type T.
    /// </summary>
    public class NorviMexNotification<T>
    {
        public Guid Id { get; set; }

        public string Title { get; set; }

        public T Content { get; set; }

        public string Link { get; set; }

        public DateTime IssueDate { get; set; }

        public NorviMexNotificationType Type { get; set; }
    }
}
