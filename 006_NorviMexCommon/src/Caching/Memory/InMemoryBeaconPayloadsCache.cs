namespace NorviMex.Common.Caching.Memory
{
    internal partial class InMemoryBeaconPayloadsCache : IBeaconPayloadsCache
    {
    }
}
