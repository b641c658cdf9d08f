/*
 * One-second delay that the fake registrar waits before completing registration.
 */
using System;

namespace NorviMex.Common.Utility.Constants
{
    public static class MiscConstants
    {
        public static readonly TimeSpan FakeOperationsDelay = TimeSpan.FromSeconds(1f);
    }
}
