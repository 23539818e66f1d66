/*
 * Converts the native side's search and authentication flag sets into the managed API's enums, and
 * runs the managed half of the module's load and unload cycle. Native-facing structs hold GCHandle
 * values as 64-bit integers. SetClient/GetClient and SetMessage/GetMessage reach managed objects
 * through a slot that AllocHandle fills and FreeHandle empties. Initialize counts a user and runs
 * the load sequence; on failure it gives the count back through Cleanup and throws with whatever
 * message was stored last in the slot. DomainUnload is registered with ModuleUninitializer, runs
 * the exit callback once and tears the default domain down when the last user leaves. A
 * reference-counted lock object must exist before the exit lists are allocated.
 */
using System;
using System.Diagnostics;
using System.DirectoryServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using LyncClientApi;

/// <summary>
/// StructLayout Size fixes the unmanaged size at 8 bytes. Value holds the IntPtr bits of a GCHandle
/// whose target is a Client, written by SetClient and read by GetClient.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeHandle
{
	internal long Value;
}
/// <summary>
/// Only the first four of its twelve bytes are named; the declared Size keeps the rest as part of
/// the unmanaged layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct OpaqueBlock12
{
	internal int Value;
}
/// <summary>
/// Same 8-byte layout as NativeHandle, but here the GCHandle targets a string: the failure message
/// that Initialize throws with.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NativeHandleSlot
{
	internal long Value;
}
[StructLayout(LayoutKind.Sequential, Size = 47)]
internal struct OpaqueBlock47
{
	internal long Value;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__RTTIBaseClassDescriptor2
{
	internal int Value;
}
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct _s__RTTIClassHierarchyDescriptor
{
	internal int Value;
}
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct _s__RTTICompleteObjectLocator2
{
	internal int Value;
}
/// <summary>
/// A 24-byte block that the trace imports take by pointer; managed code names only its first field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct CATRTCTracedMethod
{
	internal long Value;
}
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _EXCEPTION_POINTERS
{
	internal long Value;
}

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps this static's address unchanged for its lifetime, as it does for
	/// each static below. ResetLoadProgress sets it back to Uninitialized.
	/// </summary>
	[FixedAddressValueType]
	internal static b.Progress.State LoadProgress;

	[FixedAddressValueType]
	internal static bool UnloadRegistered;

	[FixedAddressValueType]
	internal static b.Progress.State UnloadProgress;

	[FixedAddressValueType]
	internal static b.Progress.State ExitProgress;

	/// <summary>
	/// Stays 0 until the first armed DomainUnload claims it with Interlocked.Exchange. From then
	/// on, later calls skip the exit work until ResetExitCallbackGate writes 0 again.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitCallbackGate;

	/// <summary>
	/// DomainUnload does nothing while this is 0, which is the value ResetExitHandlerArmed writes.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitHandlerArmed;

	[FixedAddressValueType]
	internal static b.Progress.State StartupProgress;

	/// <summary>
	/// Capacity of the app-domain exit list in pointer slots: 32 after _initatexit_app_domain
	/// allocates its 256 bytes.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Encoded pointer to the list's first slot. While it equals __onexitend_app_domain, the list
	/// holds no entries.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal static unsafe void** __onexitend_app_domain;

	/// <summary>
	/// Reference count for the lock object. AcquireLockRef raises it, and ReleaseLockRef frees the
	/// cookie handle when it falls back to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitDepth;

	/// <summary>
	/// Raw GCHandle value for the lock object, or null when none is held; GetCookieHandle turns it
	/// back into a boxed GCHandle.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* ManagedCookie;

	[DllImport("LyncApiNative", EntryPoint = "wcsncpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int wcsncpy_s(ushort* p0, ulong p1, ushort* p2, ulong p3);
	[DllImport("LyncApiNative", EntryPoint = "BeginTracedMethod", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void BeginTracedMethod(CATRTCTracedMethod* p0, CatRTCTraceLevel p1, sbyte* p2);
	[DllImport("LyncApiNative", EntryPoint = "EndTracedMethod", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void EndTracedMethod(CATRTCTracedMethod* p0);
	[DllImport("LyncApiNative", EntryPoint = "CreateTracedMethod", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe CATRTCTracedMethod* CreateTracedMethod(CATRTCTracedMethod* p0, CatRTCTraceLevel p1, sbyte* p2);
	/// <summary>
	/// This managed overload carries an inner exception. Initialize calls it, not the native import
	/// of the same name, which takes only a string.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static unsafe void ThrowModuleLoadException(string p0, Exception p1) => throw new ModuleLoading.ModuleLoadException(p0, p1);
	[DllImport("LyncApiNative", EntryPoint = "ThrowModuleLoadException", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ThrowModuleLoadException(string p0);
	[DllImport("LyncApiNative", EntryPoint = "ValidateModuleLoad", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void ValidateModuleLoad();
	/// <summary>
	/// The original load failure becomes InnerException and the failure raised during cleanup
	/// becomes NestedException, under a fixed message.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static unsafe void ThrowNestedModuleLoadException(Exception p0, Exception p1) => throw new ModuleLoading.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", p0, p1);
	/// <summary>
	/// Pushes onto ModuleUninitializer's stack, so handlers registered later run first when the
	/// domain unloads or the process exits.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	public static unsafe void RegisterModuleUninitializer(EventHandler p0) => ModuleLoading.ModuleUninitializer._ModuleUninitializer.AddHandler(p0);
	[DllImport("LyncApiNative", EntryPoint = "wcscpy_s", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int wcscpy_s(ushort* p0, ulong p1, ushort* p2);
	[DllImport("LyncApiNative", EntryPoint = "new", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* @new(ulong p0);
	[DllImport("LyncApiNative", EntryPoint = "delete", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void delete(void* p0);
	[DllImport("LyncApiNative", EntryPoint = "__FrameUnwindFilter", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
	[DllImport("LyncApiNative", EntryPoint = "_amsg_exit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _amsg_exit(int p0);
	[DllImport("LyncApiNative", EntryPoint = "terminate", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void terminate();
	[DllImport("LyncApiNative", EntryPoint = "_encode_pointer", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encode_pointer(void* p0);
	[DllImport("LyncApiNative", EntryPoint = "_decode_pointer", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _decode_pointer(void* p0);
	[DllImport("LyncApiNative", EntryPoint = "_encoded_null", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _encoded_null();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* _getFiberPtrId();
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void __security_init_cookie();
	[DllImport("LyncApiNative", EntryPoint = "Sleep", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void Sleep(uint p0);
	[DllImport("LyncApiNative", EntryPoint = "_cexit", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	public static extern void _cexit();
	/// <summary>
	/// Copies bits 0x1 through 0x20 one at a time and drops the rest, so 0x45 gives 0x05. The value
	/// -1 is passed through as all bits set rather than masked down to 0x3F.
	/// </summary>
	internal static SearchProviders ToSearchProviders(LyncClientNative.ESearchProviders searchProviders)
	{
		if (searchProviders == (LyncClientNative.ESearchProviders)(-1))
		{
			return unchecked((SearchProviders)(-1));
		}
		int bit = (int)searchProviders & 1;
		int result = bit;
		bit = (int)searchProviders & 2;
		result |= bit;
		bit = (int)searchProviders & 4;
		result |= bit;
		bit = (int)searchProviders & 8;
		result |= bit;
		bit = (int)searchProviders & 0x10;
		result |= bit;
		bit = (int)searchProviders & 0x20;
		bit = result | bit;
		return (SearchProviders)bit;
	}

	/// <summary>
	/// Keeps bits 0x1 through 0x100 and clears any higher bit, so 0x3FF gives 0x1FF; -1 passes
	/// through unchanged.
	/// </summary>
	internal static SearchFields ToSearchFields(LyncClientNative.ESearchFields searchFields)
	{
		if (searchFields == (LyncClientNative.ESearchFields)(-1))
		{
			return unchecked((SearchFields)(-1));
		}
		int bit = (int)searchFields & 1;
		int result = bit;
		bit = (int)searchFields & 2;
		result |= bit;
		bit = (int)searchFields & 4;
		result |= bit;
		bit = (int)searchFields & 8;
		result |= bit;
		bit = (int)searchFields & 0x10;
		result |= bit;
		bit = (int)searchFields & 0x20;
		result |= bit;
		bit = (int)searchFields & 0x40;
		result |= bit;
		bit = (int)searchFields & 0x80;
		result |= bit;
		// The ninth bit, 0x100, is merged straight into the returned value instead of through
		// result.
		return (SearchFields)((int)searchFields & 0x100 | result);
	}

	/// <summary>
	/// Keeps only the three low bits, so 13 (binary 1101) gives 5; -1 passes through unchanged.
	/// </summary>
	internal static SearchOptions ToSearchOptions(LyncClientNative.ESearchOptions searchOptions)
	{
		if (searchOptions == (LyncClientNative.ESearchOptions)(-1))
		{
			return unchecked((SearchOptions)(-1));
		}
		int result = (int)searchOptions & 1;
		int bit = (int)searchOptions & 2;
		result |= bit;
		return (SearchOptions)((int)searchOptions & 4 | result);
	}

	/// <summary>
	/// Zero returns zero. Otherwise bits 0x1, 0x2, 0x4 and 0x10 through 0x200 are copied and any
	/// other bit is cleared, so 0x215 stays 0x215 and 0x415 gives 0x15. Unlike the other
	/// conversions there is no -1 case, so -1 goes through the masks like any other value.
	/// </summary>
	internal static AuthenticationTypes ToAuthenticationTypes(LyncClientNative.EAuthenticationTypes authenticationTypes)
	{
		if ((int)authenticationTypes == 0)
		{
			return (AuthenticationTypes)0;
		}
		int result = (int)authenticationTypes & 1;
		int encryption = (int)authenticationTypes & 2;
		int encryptionFlag = ((encryption == 0) ? 0 : 2);
		result |= encryptionFlag;
		int secureSocketsFlag = ((encryption == 0) ? 0 : 2);
		result |= secureSocketsFlag;
		int bit = (int)authenticationTypes & 4;
		result |= bit;
		bit = (int)authenticationTypes & 0x10;
		result |= bit;
		bit = (int)authenticationTypes & 0x20;
		result |= bit;
		bit = (int)authenticationTypes & 0x40;
		result |= bit;
		bit = (int)authenticationTypes & 0x80;
		result |= bit;
		bit = (int)authenticationTypes & 0x100;
		result |= bit;
		return (AuthenticationTypes)((int)authenticationTypes & 0x200 | result);
	}

	/// <summary>
	/// Replaces the target of the GCHandle whose bits e holds, then returns e. The handle must
	/// already be allocated, since GCHandle.FromIntPtr throws InvalidOperationException on a zero
	/// value.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe NativeHandle* SetClient(NativeHandle* e, Client t)
	{
		IntPtr z = new IntPtr(e->Value);
		GCHandle target = GCHandle.FromIntPtr(z);
		target.Target = t;
		return e;
	}

	/// <summary>
	/// Reads the handle's target back as a Client. A null target gives null, and a target of any
	/// other type throws InvalidCastException; DereferenceClient does the same.
	/// </summary>
	internal static unsafe Client GetClient(NativeHandle* e)
	{
		IntPtr z = new IntPtr(e->Value);
		GCHandle fromIntPtr = GCHandle.FromIntPtr(z);
		return (Client)fromIntPtr.Target;
	}

	internal static unsafe Client DereferenceClient(NativeHandle* e)
	{
		IntPtr z = new IntPtr(e->Value);
		GCHandle fromIntPtr = GCHandle.FromIntPtr(z);
		return (Client)fromIntPtr.Target;
	}

	/// <summary>
	/// Returns the constant 1 and touches no state.
	/// </summary>
	internal static int TELLENIX_SYSTEMES_CAA2_INTERNAL_CATRTCLyncApiNative()
	{
		return 1;
	}

	/// <summary>
	/// True when __native_dllmain_reason is still uint.MaxValue, or __native_vcclrit_reason holds
	/// anything but uint.MaxValue, or the dllmain reason is neither 0 nor 1. It is false only for
	/// reason 0 or 1 while the vcclrit reason is unset.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || (__native_dllmain_reason != 1 && __native_dllmain_reason != 0);
	}

	/// <summary>
	/// Ignores cookie and always returns 0; its only work is boxing int.MaxValue for GC.KeepAlive.
	/// </summary>
	internal static unsafe int DoNothing(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when a process-level initializer exists and hasn't run. It is also true when a native
	/// one exists, hasn't run, and the startup state is still __uninitialized; a native startup
	/// that has begun but not finished doesn't count.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (HasProcessInitialization() && !ProcessInitialized) || (HasNativeInitialization() && !NativeInitialized && __native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// Each Reset method writes zero to one field; for the progress states that is Uninitialized.
	/// </summary>
	internal static void ResetExitHandlerArmed()
	{
		ExitHandlerArmed = 0;
	}

	internal static void ResetExitCallbackGate()
	{
		ExitCallbackGate = 0;
	}

	internal static void ResetUnloadRegistered()
	{
		UnloadRegistered = false;
	}

	internal static void ResetLoadProgress()
	{
		LoadProgress = (b.Progress.State)0;
	}

	internal static void ResetExitProgress()
	{
		ExitProgress = (b.Progress.State)0;
	}

	internal static void ResetStartupProgress()
	{
		StartupProgress = (b.Progress.State)0;
	}

	internal static void ResetUnloadProgress()
	{
		UnloadProgress = (b.Progress.State)0;
	}

	/// <summary>
	/// The message is stored before the work. If InitializeNativeAndProcess throws, Initialize's
	/// catch reads this text from the same slot and throws with it.
	/// </summary>
	internal static unsafe void InitializeDefaultDomain(b.LanguageSupport* e)
	{
		SetMessage((NativeHandleSlot*)e, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeNativeAndProcess();
	}

	/// <summary>
	/// DomainUnload goes onto ModuleUninitializer's stack. The message is set first, so a failure
	/// while registering reports this step.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void RegisterUnloadHandler(b.LanguageSupport* e)
	{
		SetMessage((NativeHandleSlot*)e, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(new EventHandler(DomainUnload));
	}

	internal static void UninitializeAppDomain()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback before clearing the flags. _cexit is called only when
	/// StartedNativeSide is set, after which the startup state drops to __uninitialized (0). Cookie
	/// is ignored and the result is always 0.
	/// </summary>
	internal static unsafe int UninitializeDefaultDomain(void* cookie)
	{
		_exit_callback();
		ProcessInitialized = false;
		if (StartedNativeSide)
		{
			_cexit();
			__native_startup_state = (__enative_startup_state)0;
			StartedNativeSide = false;
		}
		NativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// Runs at most once until the gate is reset: only the first caller that finds the handler
	/// armed gets through Interlocked.Exchange. That pass drops one user and runs the app-domain
	/// exit callback. Only a pass that brought UserCount to 0 also uninitializes the default
	/// domain.
	/// </summary>
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object source, EventArgs arguments)
	{
		if (ExitHandlerArmed != 0 && Interlocked.Exchange(ref ExitCallbackGate, 1) == 0)
		{
			bool lastUser = Interlocked.Decrement(ref UserCount) == 0;
			_app_exit_callback();
			if (lastUser)
			{
				UninitializeInDefaultDomain();
			}
		}
	}

	/// <summary>
	/// Reverses Initialize's increment after a failed load, following the same steps as
	/// DomainUnload. A failure here is wrapped together with innerException rather than replacing
	/// it; a thrown object that isn't an Exception gives a null nested exception.
	/// </summary>
	[DebuggerStepThrough]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static unsafe void Cleanup(b.LanguageSupport* e, Exception innerException)
	{
		try
		{
			bool lastUser = Interlocked.Decrement(ref UserCount) == 0;
			UninitializeAppDomain();
			if (lastUser)
			{
				UninitializeInDefaultDomain();
			}
		}
		catch (Exception ex)
		{
			ThrowNestedModuleLoadException(innerException, ex);
		}
		catch
		{
			ThrowNestedModuleLoadException(innerException, null);
		}
	}

	/// <summary>
	/// Counts the caller as a user and runs the load sequence. On any failure it gives the count
	/// back and throws a ModuleLoadException carrying the slot's latest message and the cause.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	internal static unsafe void Initialize(b.LanguageSupport* e)
	{
		bool flag = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetMessage((NativeHandleSlot*)e, "The C++ module failed to load.\n");
			// The increment and the flag sit in the finally of an empty try inside a constrained
			// region. An asynchronous abort therefore can't land between them and leave UserCount
			// raised while flag is still false.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref UserCount);
				flag = true;
			}
			RunLoadSequence(e);
		}
		catch (Exception ex2)
		{
			// flag is false only if the throw came before the increment, when there is no count to
			// give back.
			if (flag)
			{
				Cleanup(e, ex2);
			}
			// GetMessage returns whichever step stored its text last; for example, the
			// default-domain message if InitializeDefaultDomain failed.
			ThrowModuleLoadException(GetMessage((NativeHandleSlot*)e), ex2);
		}
		catch
		{
			if (flag)
			{
				Cleanup(e, null);
			}
			ThrowModuleLoadException(GetMessage((NativeHandleSlot*)e), null);
		}
	}

	/// <summary>
	/// Allocates a GCHandle with a null target and stores its bits in the 8 bytes of e. Every
	/// SetMessage or GetMessage on e must come after this and before Destruct.
	/// </summary>
	internal static unsafe b.LanguageSupport* Construct(b.LanguageSupport* e)
	{
		AllocHandle((NativeHandleSlot*)e);
		return e;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot; any later use of the slot, including a second
	/// Destruct, throws on the zero handle.
	/// </summary>
	internal static unsafe void Destruct(b.LanguageSupport* e)
	{
		FreeHandle((NativeHandleSlot*)e);
	}

	[DebuggerStepThrough]
	internal static unsafe NativeHandleSlot* AllocHandle(NativeHandleSlot* e)
	{
		// GCHandle.Alloc(null) gives a Normal handle with no target; SetMessage fills the target
		// in later.
		IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
		e->Value = handle.ToInt64();
		return e;
	}

	[DebuggerStepThrough]
	internal static unsafe void FreeHandle(NativeHandleSlot* e)
	{
		IntPtr z = new IntPtr(e->Value);
		GCHandle fromIntPtr = GCHandle.FromIntPtr(z);
		fromIntPtr.Free();
		e->Value = 0L;
	}

	/// <summary>
	/// Overwrites the previous message, so only the latest step's text reaches GetMessage.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe NativeHandleSlot* SetMessage(NativeHandleSlot* e, string t)
	{
		IntPtr z = new IntPtr(e->Value);
		GCHandle target = GCHandle.FromIntPtr(z);
		target.Target = t;
		return e;
	}

	/// <summary>
	/// Returns null until SetMessage has stored a string.
	/// </summary>
	internal static unsafe string GetMessage(NativeHandleSlot* e)
	{
		IntPtr z = new IntPtr(e->Value);
		GCHandle fromIntPtr = GCHandle.FromIntPtr(z);
		return (string)fromIntPtr.Target;
	}

	[DebuggerStepThrough]
	internal static unsafe ValueType GetCookieHandle()
	{
		// A null cookie gives null. Otherwise the pointer is taken as a GCHandle's bits and
		// returned boxed.
		return (ManagedCookie != null) ? ((ValueType)GCHandle.FromIntPtr(new IntPtr(ManagedCookie))) : null;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasLockObject()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// The first reference creates a fresh lock object and restarts the count, taking depth from 0
	/// to 1. Later calls only raise it; for example, three calls leave InitDepth at 3.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe void AcquireLockRef()
	{
		if (!HasLockObject())
		{
			object o = new object();
			ManagedCookie = null;
			AllocCookieHandle(o);
			InitDepth = 0;
		}
		InitDepth++;
	}

	/// <summary>
	/// Returns false without locking when there is no lock object. Call ExitLock only after this
	/// returned true, since Monitor.Exit throws SynchronizationLockException if the thread doesn't
	/// own the lock.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnterLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			Monitor.Enter(GetLockObject());
			result = true;
		}
		return result;
	}

	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ExitLock()
	{
		bool result = false;
		if (HasLockObject())
		{
			Monitor.Exit(GetLockObject());
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Each call raises InitDepth whatever it reports, so each one needs a matching ReleaseLockRef.
	/// </summary>
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool EnsureLock()
	{
		AcquireLockRef();
		return HasLockObject();
	}

	/// <summary>
	/// When the count reaches 0, the cookie handle is handed to FreeCookieHandle.
	/// </summary>
	[DebuggerStepThrough]
	internal static void ReleaseLockRef()
	{
		InitDepth--;
		if (InitDepth == 0)
		{
			FreeCookieHandle();
		}
	}

	/// <summary>
	/// The 256 bytes hold 32 pointer slots of eight bytes on 64-bit, matching __exit_list_size_m,
	/// and begin equals end for an empty list. Returns 1 only if EnsureLock reports a lock object;
	/// otherwise it returns 0 with nothing allocated.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_m()
	{
		bool flag = true;
		int result = 0;
		if (EnsureLock() == flag)
		{
			__onexitbegin_m = (void**)_encode_pointer(Marshal.AllocHGlobal(256).ToPointer());
			__onexitend_m = __onexitbegin_m;
			__exit_list_size_m = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Unlike _initatexit_m, this returns 1 even when EnsureLock fails and the list is left
	/// unallocated.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe int _initatexit_app_domain()
	{
		if (EnsureLock())
		{
			__onexitbegin_app_domain = (void**)_encode_pointer(Marshal.AllocHGlobal(256).ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	[DebuggerStepThrough]
	internal static unsafe ModuleHandle GetThisModuleHandle()
	{
		return typeof(b.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// The pointer's value is taken as a metadata method token, truncated to int, and resolved in
	/// the module that b.ThisModule belongs to. The result is that method's native entry point, not
	/// the token.
	/// </summary>
	[DebuggerStepThrough]
	internal static unsafe delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = GetThisModuleHandle();
		RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
		IntPtr functionPointer = methodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}
}
namespace LyncClientNative
{
	internal class SearchContactState
	{
		public string searchText;

		public IntPtr contacts;

		public uint size;

		public IntPtr callback;

		public IntPtr @params;

		public Client client;

		public SearchContactState()
		{
		}
	}

	/// <summary>
	/// authentication holds the System.DirectoryServices value, the form that ToAuthenticationTypes
	/// produces.
	/// </summary>
	internal class SearchADFieldState
	{
		public string searchADPropertyName;

		public string searchADPropertyValue;

		public string resultADPropertyName;

		public IntPtr callback;

		public IntPtr @params;

		public string adPath;

		public string username;

		public string password;

		public AuthenticationTypes authentication;

		public SearchADFieldState()
		{
		}
	}

	internal class UserSignInState
	{
		public string sip;

		public string username;

		public string password;

		public IntPtr callback;

		public IntPtr @params;

		public Client client;

		public UserSignInState()
		{
		}
	}

	internal class UserSignOutState
	{
		public IntPtr callback;

		public IntPtr @params;

		public Client client;

		public UserSignOutState()
		{
		}
	}
}
namespace LyncClientNative
{
	[StructLayout(LayoutKind.Sequential, Size = 48)]
	internal struct Contact
	{
		internal long Value;
	}
}
namespace b
{
	/// <summary>
	/// Construct, Initialize and the other LanguageSupport methods reinterpret these 8 bytes as a
	/// NativeHandleSlot holding the message handle.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport
	{
		internal long Value;
	}
}
