// Stand-in for the Lync client API (namespace LyncClientApi), which no registry serves:
// only the types that LyncClientNative uses, written from their callers.
using System;

namespace LyncClientApi
{
	// a signed-in client of the messaging service: LyncClientNative holds it behind a native handle
	public class Client
	{
	}

	// the flag sets that LyncClientNative's To* conversions hand on, bit for bit
	[Flags]
	public enum SearchProviders
	{
	}

	[Flags]
	public enum SearchFields
	{
	}

	[Flags]
	public enum SearchOptions
	{
	}
}
