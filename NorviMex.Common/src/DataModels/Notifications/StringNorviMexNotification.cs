/*
 * Second notification type with a string payload and no added members.
 */
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels.Notifications
{
    public class StringNorviMexNotification : NorviMexNotification<string>
    {
    }
}
