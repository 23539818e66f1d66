/*
 * Tests for a mixed-mode module reached through the lync alias, all sharing its static state, so
 * test parallelization is turned off. They check that the enum conversions keep every flag bit,
 * and that a client stored behind a native handle comes back as the same object. They also check
 * that the module is set up once, and that domain unload runs the exit list once and clears every
 * start-up flag, after which the unload test sets the module up again.
 */
extern alias lync;
using System;
using System.DirectoryServices;
using System.Runtime.InteropServices;
using LyncClientApi;
using Xunit;
using lync::LyncClientNative;
using Module1 = lync::Module1;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LyncClientNativeTests
{
	/// <summary>
	/// Bumped by CountExitListRun, which the unload test adds to the exit list so it can count the
	/// runs.
	/// </summary>
	private static int exitListRuns;

	private static void CountExitListRun()
	{
		exitListRuns++;
	}

	[Fact]
	public void SearchParametersKeepEachFlagBit()
	{
		// Walks single bits 1 through 0x20, six values. 0x3F below is all six together, and -1
		// sets every bit, which must also pass through unchanged.
		for (int bit = 1; bit <= 0x20; bit <<= 1)
		{
			Assert.Equal((SearchProviders)bit, Module1.ToSearchProviders((ESearchProviders)bit));
		}
		for (int bit = 1; bit <= 0x100; bit <<= 1)
		{
			Assert.Equal((SearchFields)bit, Module1.ToSearchFields((ESearchFields)bit));
		}
		for (int bit = 1; bit <= 4; bit <<= 1)
		{
			Assert.Equal((SearchOptions)bit, Module1.ToSearchOptions((ESearchOptions)bit));
		}
		Assert.Equal((SearchProviders)0x3F, Module1.ToSearchProviders((ESearchProviders)0x3F));
		Assert.Equal((SearchProviders)(-1), Module1.ToSearchProviders((ESearchProviders)(-1)));
		Assert.Equal((SearchFields)(-1), Module1.ToSearchFields((ESearchFields)(-1)));
		Assert.Equal((SearchOptions)(-1), Module1.ToSearchOptions((ESearchOptions)(-1)));
	}

	[Fact]
	public void AuthenticationTypesKeepEachFlagAndNoneStaysNone()
	{
		Assert.Equal(AuthenticationTypes.None, Module1.ToAuthenticationTypes((EAuthenticationTypes)0));
		Assert.Equal(AuthenticationTypes.Encryption, Module1.ToAuthenticationTypes((EAuthenticationTypes)2));
		Assert.Equal(AuthenticationTypes.Secure | AuthenticationTypes.ReadonlyServer | AuthenticationTypes.ServerBind, Module1.ToAuthenticationTypes((EAuthenticationTypes)(1 | 4 | 0x200)));
	}

	[Fact]
	public unsafe void ClientBehindANativeHandleComesBack()
	{
		// The handle's Value is the address of a new GCHandle with no target. The slot is freed at
		// the end because a GCHandle is never reclaimed on its own.
		GCHandle slot = GCHandle.Alloc(null);
		lync::NativeHandle handle = new lync::NativeHandle { Value = GCHandle.ToIntPtr(slot).ToInt64() };
		Client client = new Client();
		Assert.True(Module1.SetClient(&handle, client) == &handle);
		Assert.Same(client, Module1.GetClient(&handle));
		Assert.Same(client, Module1.DereferenceClient(&handle));
		slot.Free();
	}

	[Fact]
	public void StaticConstructorLoadsTheModuleOnce()
	{
		Assert.Equal(1, Module1.UserCount);
		Assert.False(Module1.NeedsInitialization());
		Assert.True(Module1.UnloadRegistered);
		Assert.Equal(1, Module1.ExitHandlerArmed);
		Assert.True(Module1.HasLockObject());
	}

	[Fact]
	public unsafe void DomainUnloadRunsTheExitListOnceAndUninitializesTheDefaultDomain()
	{
		Assert.Equal(1, Module1.UserCount);
		// Decodes the list's end pointer and writes the encoded callback into that slot. It then
		// stores the end, moved on by one entry and encoded again.
		void** end = (void**)Module1._decode_pointer(Module1.__onexitend_app_domain);
		*end = Module1._encode_pointer((delegate*<void>)&CountExitListRun);
		Module1.__onexitend_app_domain = (void**)Module1._encode_pointer(end + 1);
		exitListRuns = 0;
		Module1.DomainUnload(null, EventArgs.Empty);
		// The second call must not run the list again: exitListRuns stays at 1.
		Module1.DomainUnload(null, EventArgs.Empty);
		Assert.Equal(1, exitListRuns);
		Assert.Equal(0, Module1.UserCount);
		Assert.True(Module1.__onexitbegin_app_domain == null && Module1.__onexitbegin_m == null);
		Assert.False(Module1.ProcessInitialized || Module1.NativeInitialized || Module1.StartedNativeSide);
		Assert.Equal((lync::__enative_startup_state)0, Module1.__native_startup_state);
		Assert.False(Module1.HasLockObject());
		// Sets the module up again with a stack-allocated language-support object, then destructs
		// that object.
		Module1.ResetExitCallbackGate();
		lync::b.LanguageSupport languageSupport;
		Module1.Initialize(Module1.Construct(&languageSupport));
		Module1.Destruct(&languageSupport);
	}
}
