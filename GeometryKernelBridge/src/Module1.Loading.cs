using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using ModuleLoading;

// Module1's load and unload machinery: the start (the static constructor), the default domain, the exit lists,
// and the native destructors that they reach.
internal partial class Module1
{
	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	internal static __enative_startup_state __native_startup_state;

	// per-process initialization done
	internal static bool ProcessInitialized;

	// the load sequence is running
	internal static bool LoadSequenceRunning;

	// native initialization done
	internal static bool NativeInitialized;

	// the module's users
	internal static int UserCount;

	// this module started the native side, so _cexit runs on the way out
	internal static bool StartedNativeSide;

	// the head of the list of locale facet nodes to destroy
	internal unsafe static std._Fac_node* FacetListHead;

	// the process exit list: size, begin and end (encoded)
	internal static ulong __exit_list_size_m;

	internal unsafe static void** __onexitbegin_m;

	internal unsafe static void** __onexitend_m;

	unsafe static Module1()
	{
		LanguageSupport languageSupport;
		Module1.InitGCHandleSlot(&languageSupport);
		try
		{
			Module1.LoadNativeModule(&languageSupport);
		}
		finally
		{
			Module1.DisposeGCHandleSlot(&languageSupport);
		}
	}

	// this module has per-process initialization to run: its process exit list
	internal static bool HasProcessInitialization()
	{
		return true;
	}

	// and native initialization: the C runtime of its native half
	internal static bool HasNativeInitialization()
	{
		return true;
	}

	internal static void InitializeNativeAndProcess()
	{
		if (Module1.HasNativeInitialization() && !Module1.NativeInitialized && Module1.__native_startup_state == __enative_startup_state.__uninitialized)
		{
			Module1.__native_startup_state = __enative_startup_state.__initialized;
			Module1.StartedNativeSide = true;
			Module1.NativeInitialized = true;
		}
		if (Module1.HasProcessInitialization() && !Module1.ProcessInitialized)
		{
			Module1.ProcessInitialized = Module1._initatexit_m() != 0;
		}
	}

	internal unsafe static void RunLoadSequence(LanguageSupport* languageSupport)
	{
		Module1.LoadSequenceRunning = true;
		try
		{
			Module1.StartupProgressState = Progress.State.Started;
			if (Module1.NeedsInitialization())
			{
				Module1.AttachProgressState = Progress.State.Started;
				Module1.InitializeDefaultDomain(languageSupport);
				Module1.AttachProgressState = Progress.State.Initialized;
			}
			Module1._initatexit_app_domain();
			Module1.RegisterAtexitDestructors();
			Module1.RegisterForUnloadEvents(languageSupport);
			Module1.IsUnloadRegistered = true;
			Module1.ExitHandlerEnabled = 1;
			Module1.StartupProgressState = Progress.State.Initialized;
		}
		finally
		{
			Module1.LoadSequenceRunning = false;
		}
	}

	internal unsafe static void UninitializeInDefaultDomain()
	{
		Module1.RunExitCallbackAndCleanup(null);
	}

	internal unsafe static void AllocManagedStateHandle(object value)
	{
		Module1.ManagedStateHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	internal static object GetManagedState()
	{
		ValueType handle = Module1.GetManagedStateObject();
		return (handle != null) ? ((GCHandle)handle).Target : null;
	}

	internal unsafe static void FreeManagedStateHandle()
	{
		ValueType handle = Module1.GetManagedStateObject();
		if (handle != null)
		{
			((GCHandle)handle).Free();
			Module1.ManagedStateHandle = null;
		}
	}

	// adds a function to the domain's exit list, growing the list when it is full
	internal unsafe static int _atexit_m_appdomain(delegate*<void> function)
	{
		void** begin = (void**)Module1.DecodePointer(Module1.__onexitbegin_app_domain);
		void** end = (void**)Module1.DecodePointer(Module1.__onexitend_app_domain);
		ulong count = (ulong)(end - begin);
		if (count >= Module1.__exit_list_size_app_domain)
		{
			Module1.__exit_list_size_app_domain *= 2;
			begin = (void**)Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((long)Module1.__exit_list_size_app_domain * sizeof(void*))).ToPointer();
			end = begin + count;
			Module1.__onexitbegin_app_domain = (void**)Module1.EncodePointer(begin);
		}
		*end = Module1.EncodePointer(function);
		Module1.__onexitend_app_domain = (void**)Module1.EncodePointer(end + 1);
		return 0;
	}

	internal unsafe static void _exit_callback()
	{
		Module1.RunExitList(ref Module1.__onexitbegin_m, ref Module1.__onexitend_m, ref Module1.__exit_list_size_m);
	}

	internal unsafe static void _app_exit_callback()
	{
		Module1.RunExitList(ref Module1.__onexitbegin_app_domain, ref Module1.__onexitend_app_domain, ref Module1.__exit_list_size_app_domain);
	}

	// runs an exit list's entries, newest first, then frees it
	private unsafe static void RunExitList(ref void** encodedBegin, ref void** encodedEnd, ref ulong size)
	{
		if (size == 0UL)
		{
			return;
		}
		void** begin = (void**)Module1.DecodePointer(encodedBegin);
		try
		{
			for (void** end = (void**)Module1.DecodePointer(encodedEnd); --end >= begin;)
			{
				((delegate*<void>)Module1.DecodePointer(*end))();
			}
		}
		finally
		{
			Marshal.FreeHGlobal(new IntPtr(begin));
			encodedBegin = null;
			encodedEnd = null;
			size = 0UL;
			Module1.DecrementInit();
		}
	}

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "FacetNodeDestructor", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void FacetNodeDestructor(std._Fac_node* node);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LocaleFacetDestructor", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LocaleFacetDestructor(std.locale.facet* facet);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SubDNurbsInterfaceDestructor", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void SubDNurbsInterfaceDestructor();
}
