using System.Runtime.InteropServices;

// GeometryKernelBridge's own module-loading types, beside the shared ones in common/ModuleLoading.cs
namespace ModuleLoading
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct GCHandleSlot
	{
		internal long Value;
	}

	// names this assembly's module for GetThisModuleHandle
	internal class ThisModule
	{
	}

	internal class Progress
	{
		internal enum State
		{
			Uninitialized,
			Started,
			Initialized
		}
	}
}
