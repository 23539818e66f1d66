/*
 * Runs the lync module's flag conversions and its client-handle round trip on numbers from the
 * command line. When a brep file, unit and status are also given, it queries the kernel module
 * through the brep ID interface. The extern aliases keep the two modules' same-named Module1
 * classes apart. The exit code is 2 for too few arguments, 1 when the brep file can't be read, and
 * 0 otherwise.
 */
extern alias kernel;
extern alias lync;
using System;
using System.Runtime.InteropServices;
using LyncClientApi;
using KernelModule = kernel::Module1;
using LyncModule = lync::Module1;

// The host's part: hands numbers from the command line to the modules, as the native host would.
internal static class Program
{
	private static unsafe int Main(string[] args)
	{
		// Four numbers are required; fewer prints usage and exits with 2.
		if (args.Length < 4)
		{
			Console.Error.WriteLine("usage: Host.exe providers fields options authentication [brep-file unit status]");
			return 2;
		}
		// Each conversion prints its result as an int, so -1 comes back as -1 and other values
		// show which bits survived; for example, providers 69 prints 5.
		Console.WriteLine("search providers: " + (int)LyncModule.ToSearchProviders((lync::LyncClientNative.ESearchProviders)int.Parse(args[0])));
		Console.WriteLine("search fields: " + (int)LyncModule.ToSearchFields((lync::LyncClientNative.ESearchFields)int.Parse(args[1])));
		Console.WriteLine("search options: " + (int)LyncModule.ToSearchOptions((lync::LyncClientNative.ESearchOptions)int.Parse(args[2])));
		Console.WriteLine("authentication types: " + LyncModule.ToAuthenticationTypes((lync::LyncClientNative.EAuthenticationTypes)int.Parse(args[3])));
		Client client = new Client();
		// The slot starts with a null target. SetClient fills it, and both readers must hand back
		// the same instance, which ReferenceEquals shows. The slot is freed once the checks are
		// done.
		GCHandle slot = GCHandle.Alloc(null);
		lync::NativeHandle handle = new lync::NativeHandle { Value = GCHandle.ToIntPtr(slot).ToInt64() };
		LyncModule.SetClient(&handle, client);
		Console.WriteLine("GetClient gives the client back: " + ReferenceEquals(LyncModule.GetClient(&handle), client));
		Console.WriteLine("DereferenceClient gives the client back: " + ReferenceEquals(LyncModule.DereferenceClient(&handle), client));
		slot.Free();
		// With fewer than seven arguments the kernel part is skipped.
		return (args.Length < 7) ? 0 : QueryBrep(args[4], (kernel::IwUnits)int.Parse(args[5]), int.Parse(args[6]));
	}

	// the stand-in kernel's own reader of its plain brep format
	[DllImport("IwKernel")]
	private static extern unsafe kernel::IwBrep* ReadBrepFile(kernel::IwContext* context, string fileName);

	private static unsafe int QueryBrep(string fileName, kernel::IwUnits units, int status)
	{
		Console.WriteLine("export units of kernel unit " + units + ": " + KernelModule.IwToHwUnits(units));
		Console.WriteLine("status " + status + " accepted: " + KernelModule.IsAcceptedStatus((kernel::SeatRecord*)null, status));
		kernel::IwContext context;
		KernelModule.IwContext_Construct(&context, KernelModule.IwMemPool_Create(0, 0, 0), 0, 0, 0, 0);
		kernel::IwBrep* brep = ReadBrepFile(&context, fileName);
		// A null brep means the file couldn't be read, giving exit code 1.
		if (brep == null)
		{
			return 1;
		}
		kernel::IwBrepIDInterface ids;
		KernelModule.IwBrepIDInterface_Construct(&ids, brep);
		double tolerance;
		// The queries take null as their first argument and still answer for the brep handed to
		// IwBrepIDInterface_Construct.
		KernelModule.QueryBrepTolerance(null, &tolerance);
		Console.WriteLine("brep tolerance: " + tolerance);
		// the id interface numbers the brep's objects from 1
		for (int id = 1; id <= 1024; id++)
		{
			// Ids past 1024 aren't visited, and an id that is neither a loop nor an edgeuse prints
			// nothing.
			if (KernelModule.IwBrepIDInterface_GetLoop(&ids, id) != null)
			{
				bool outer;
				KernelModule.QueryIsOuterLoop(null, id, &outer);
				Console.WriteLine("loop " + id + (outer ? ": outer" : ": inner"));
			}
			if (KernelModule.IwBrepIDInterface_GetEdgeuse(&ids, id) != null)
			{
				kernel::NBIOrientationType orientation;
				int uvCurve, startVertex, endVertex, edge;
				KernelModule.QueryEdgeHalfInfo(null, id, &orientation, &uvCurve, &startVertex, &endVertex, &edge);
				Console.WriteLine("edgeuse " + id + ": " + orientation + ", uv curve " + uvCurve + ", vertices " + startVertex + " to " + endVertex + ", edge " + edge);
			}
		}
		// Releases the interface the queries used; the tests show GetBrepIDInterface returns null
		// afterwards.
		KernelModule.ReleaseNurbsBrepInterface(null);
		return 0;
	}
}
