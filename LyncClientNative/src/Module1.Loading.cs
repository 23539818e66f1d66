using System;
using System.Runtime.InteropServices;

// Module1's load and unload machinery: the start (the static constructor), the default domain and the exit lists.
internal partial class Module1
{
	internal static uint __native_dllmain_reason = uint.MaxValue;

	internal static uint __native_vcclrit_reason = uint.MaxValue;

	internal static __enative_startup_state __native_startup_state;

	// per-process initialization done
	internal static bool ProcessInitialized;

	// native initialization done
	internal static bool NativeInitialized;

	// this module started the native side, so _cexit runs on the way out
	internal static bool StartedNativeSide;

	// the module's users
	internal static int UserCount;

	// the process exit list: begin, end (encoded) and size
	internal static unsafe void** __onexitbegin_m;

	internal static unsafe void** __onexitend_m;

	internal static ulong __exit_list_size_m;

	static unsafe Module1()
	{
		b.LanguageSupport languageSupport;
		Construct(&languageSupport);
		try
		{
			Initialize(&languageSupport);
		}
		finally
		{
			Destruct(&languageSupport);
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
		if (HasNativeInitialization() && !NativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized)
		{
			__native_startup_state = __enative_startup_state.__initialized;
			StartedNativeSide = true;
			NativeInitialized = true;
		}
		if (HasProcessInitialization() && !ProcessInitialized)
		{
			ProcessInitialized = _initatexit_m() != 0;
		}
	}

	internal static unsafe void RunLoadSequence(b.LanguageSupport* e)
	{
		LoadProgress = b.Progress.State.Started;
		if (NeedsInitialization())
		{
			StartupProgress = b.Progress.State.Started;
			InitializeDefaultDomain(e);
			StartupProgress = b.Progress.State.Initialized;
		}
		_initatexit_app_domain();
		RegisterUnloadHandler(e);
		UnloadRegistered = true;
		ExitHandlerArmed = 1;
		LoadProgress = b.Progress.State.Initialized;
	}

	internal static unsafe void UninitializeInDefaultDomain()
	{
		UninitializeDefaultDomain(null);
	}

	internal static unsafe void AllocCookieHandle(object o)
	{
		ManagedCookie = GCHandle.ToIntPtr(GCHandle.Alloc(o)).ToPointer();
	}

	internal static object GetLockObject()
	{
		ValueType handle = GetCookieHandle();
		return (handle != null) ? ((GCHandle)handle).Target : null;
	}

	internal static unsafe void FreeCookieHandle()
	{
		ValueType handle = GetCookieHandle();
		if (handle != null)
		{
			((GCHandle)handle).Free();
			ManagedCookie = null;
		}
	}

	internal static unsafe void _exit_callback()
	{
		RunExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size_m);
	}

	internal static unsafe void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
	}

	// runs an exit list's entries, newest first, then frees it
	private static unsafe void RunExitList(ref void** encodedBegin, ref void** encodedEnd, ref ulong size)
	{
		if (size == 0)
		{
			return;
		}
		void** begin = (void**)_decode_pointer(encodedBegin);
		try
		{
			for (void** end = (void**)_decode_pointer(encodedEnd); --end >= begin;)
			{
				((delegate*<void>)_decode_pointer(*end))();
			}
		}
		finally
		{
			Marshal.FreeHGlobal(new IntPtr(begin));
			encodedBegin = null;
			encodedEnd = null;
			size = 0;
			ReleaseLockRef();
		}
	}
}
