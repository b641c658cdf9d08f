/*
 * Declares read-only settings: a web service base, a proxy switch and address, a fake-provider
 * switch and a write key.
 */
namespace NorviMex.Common.Configuration
{
	public interface IConfigurationProvider
	{
		string WebServiceBase { get; }
		bool ProxyEnabled { get; }
		System.Uri ProxyAddress { get; }
		bool FakeProvidersActive { get; }
		string SegmentIOWriteKey { get; }
	}
}
