/*
 * Stands in for event notifications with no data: the single lookup throws NotImplementedException
 * at the call rather than returning an empty list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorviMex.Common.DataModels.Notifications;
using NorviMex.Common.Exceptions;

namespace NorviMex.Common.DataAccess.Fakes
{
    public class FakeNotificationsProvider : INotificationsProvider
    {
        public Task<IEnumerable<EventNotification>> GetNotificationsForEventAsync(long eventId)
        {
            throw new NotImplementedException();
        }
    }
}
