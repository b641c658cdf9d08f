// Stand-in for a Segment-style analytics client, for running on this machine: analytics is an
// outside service, so the client accepts the calls and sends nothing anywhere.
using System.Collections.Generic;

namespace Segment
{
    /// <summary>
    /// Analytics client for one write key.
    /// </summary>
    public class Client
    {
        public Client(string writeKey)
        {
            this.WriteKey = writeKey;
        }

        public string WriteKey { get; private set; }

        public void Track(string userId, string eventName, IDictionary<string, object> properties)
        {
        }

        public void Screen(string userId, string screenName, IDictionary<string, object> properties)
        {
        }
    }
}
