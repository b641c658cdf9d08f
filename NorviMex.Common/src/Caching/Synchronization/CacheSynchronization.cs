/*
 * Declares three internal exception types, one each for exhibitors, advertisements and pills. None
 * carries a message, data or extra members, and each has only a parameterless constructor that
 * passes to Exception's, so callers can tell the three cases apart only by type.
 */
using System;
using NorviMex.Common.Caching.Synchronization.Models;
using Newtonsoft.Json.Linq;
using NorviMex.Common.Caching.Synchronization.Listeners;
using NorviMex.Common.PlatformServices;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataAccess;

namespace NorviMex.Common.Caching.Synchronization
{
    internal class ExhibitorsSyncNotNeededException : Exception
    {
        public ExhibitorsSyncNotNeededException() : base()
        {

        }
    }

    internal class AdvertisementsSyncNotNeededException : Exception
    {
        public AdvertisementsSyncNotNeededException() : base()
        {

        }
    }

    internal class PillsSyncNotNeededException : Exception
    {
        public PillsSyncNotNeededException() : base()
        {

        }
    }
}
