/*
 * Lists notification kinds; with no explicit values they number from 0, so SystemMessage is 0 and
 * BeaconDetected is 5.
 */
using NorviMex.Common.Utility.Models;

namespace NorviMex.Common.DataModels
{
    public enum NorviMexNotificationType
    {
        SystemMessage,
        QuestionUpdate,
        BeaconPayloadUpdate,
        EventMessage,
        TalkMessage,
        BeaconDetected,
    }
}
