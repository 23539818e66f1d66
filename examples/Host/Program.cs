extern alias lync;
using System;
using System.Runtime.InteropServices;
using LyncClientApi;
using LyncModule = lync::Module1;

// The host's part: hands numbers from the command line to the modules, as the native host would.
internal static class Program
{
	private static unsafe int Main(string[] args)
	{
		if (args.Length < 4)
		{
			Console.Error.WriteLine("usage: Host.exe providers fields options authentication");
			return 2;
		}
		Console.WriteLine("search providers: " + (int)LyncModule.ToSearchProviders((lync::LyncClientNative.ESearchProviders)int.Parse(args[0])));
		Console.WriteLine("search fields: " + (int)LyncModule.ToSearchFields((lync::LyncClientNative.ESearchFields)int.Parse(args[1])));
		Console.WriteLine("search options: " + (int)LyncModule.ToSearchOptions((lync::LyncClientNative.ESearchOptions)int.Parse(args[2])));
		Console.WriteLine("authentication types: " + LyncModule.ToAuthenticationTypes((lync::LyncClientNative.EAuthenticationTypes)int.Parse(args[3])));
		Client client = new Client();
		GCHandle slot = GCHandle.Alloc(null);
		lync::NativeHandle handle = new lync::NativeHandle { Value = GCHandle.ToIntPtr(slot).ToInt64() };
		LyncModule.SetClient(&handle, client);
		Console.WriteLine("GetClient gives the client back: " + ReferenceEquals(LyncModule.GetClient(&handle), client));
		Console.WriteLine("DereferenceClient gives the client back: " + ReferenceEquals(LyncModule.DereferenceClient(&handle), client));
		slot.Free();
		return 0;
	}
}
