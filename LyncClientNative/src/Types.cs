using System;

// the native side's trace levels, handed to the trace imports as they are
internal enum CatRTCTraceLevel
{
}

internal enum __enative_startup_state
{
	__uninitialized,
	__initialized
}

namespace LyncClientNative
{
	// the native side's flag sets: the To* conversions keep each bit
	[Flags]
	internal enum ESearchProviders
	{
	}

	[Flags]
	internal enum ESearchFields
	{
	}

	[Flags]
	internal enum ESearchOptions
	{
	}

	[Flags]
	internal enum EAuthenticationTypes
	{
	}
}

namespace b
{
	internal class Progress
	{
		internal enum State
		{
			Uninitialized,
			Started,
			Initialized
		}
	}

	// names this assembly's module for GetThisModuleHandle
	internal class ThisModule
	{
	}
}
