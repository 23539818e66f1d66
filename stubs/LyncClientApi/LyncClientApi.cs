// Stand-in for the Lync client API (namespace LyncClientApi), which no registry serves:
// only the types that 001_LyncClientNative uses, written from their callers.
using System;

namespace LyncClientApi
{
	// a signed-in client of the messaging service: 001 holds it behind a native handle
	public class Client
	{
	}

	// the flag sets that 001's To* conversions hand on, bit for bit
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
