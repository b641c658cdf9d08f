/*
 * Notification with a string payload, adding nothing to NorviMexNotification<string>.
 */
namespace NorviMex.Common.DataModels.Notifications
{
    public class EventNotification : NorviMexNotification<string>
    {
    }
}
