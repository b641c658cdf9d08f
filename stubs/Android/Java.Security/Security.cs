// Stand-in for the Android platform (Mono.Android) for running on desktop .NET: only the namespace (the code imports it).

namespace Java.Security
{
    /// <summary>Only the namespace is imported by the code.</summary>
    public abstract class MessageDigest : Java.Lang.Object { }
}
