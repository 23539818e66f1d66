/*
 * Checks the kernel module through its Module1: unit mapping, status acceptance for each record
 * type, and brep queries over a small text file. It also checks that every destroy and free path
 * returns its block, and that a full domain unload leads to a clean reload. Memory checks compare
 * the live-block count that Blocks reads from a pool before and after.
 */
extern alias kernel;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;
using kernel::std;
using HwUnits = kernel::HwUnits;
using IwUnits = kernel::IwUnits;
using Module1 = kernel::Module1;

public class GeometryKernelBridgeTests
{
	[DllImport("IwKernel")]
	private static extern unsafe kernel::IwBrep* ReadBrepFile(kernel::IwContext* context, string fileName);

	// the stand-in's pool starts with the count of its live blocks
	private static unsafe long Blocks(kernel::IwMemPool* pool)
	{
		return *(long*)pool;
	}

	[Fact]
	public void KernelUnitsGoToTheirExportUnits()
	{
		foreach (IwUnits units in Enum.GetValues(typeof(IwUnits)))
		{
			// Each IwUnits value must map to the HwUnits member of the same name with the prefix
			// swapped. The value 99, outside the enum, falls back to HWUNITS_NANOMETER.
			Assert.Equal(units.ToString().Replace("IWUNITS_", "HWUNITS_"), Module1.IwToHwUnits(units).ToString());
		}
		Assert.Equal(HwUnits.HWUNITS_NANOMETER, Module1.IwToHwUnits((IwUnits)99));
	}

	[Fact]
	public void StatusCodesAcceptOnly12040And11001ForEachRecordType()
	{
		// GetStatusCode and IsAcceptedStatus are overloaded per record type, so reflection visits
		// every overload with IntPtr.Zero as the record. Exactly 15 GetStatusCode overloads must
		// exist, each returning 12040.
		MethodInfo[] methods = typeof(Module1).GetMethods(BindingFlags.Static | BindingFlags.NonPublic);
		int recordTypes = 0;
		foreach (MethodInfo method in methods)
		{
			object record = IntPtr.Zero;
			if (method.Name == "GetStatusCode")
			{
				recordTypes++;
				Assert.Equal(12040, method.Invoke(null, new object[] { record }));
			}
			else if (method.Name == "IsAcceptedStatus")
			{
				// Only 12040 and 11001 are accepted, while neighbours such as 12041 and 0 are not.
				// The result is an int 1 or 0, not a bool.
				Assert.Equal(1, method.Invoke(null, new object[] { record, 12040 }));
				Assert.Equal(1, method.Invoke(null, new object[] { record, 11001 }));
				Assert.Equal(0, method.Invoke(null, new object[] { record, 12041 }));
				Assert.Equal(0, method.Invoke(null, new object[] { record, 0 }));
			}
		}
		Assert.Equal(15, recordTypes);
	}

	[Fact]
	public unsafe void BrepQueriesAnswerThroughTheKernel()
	{
		string fileName = Path.GetTempFileName();
		// Counting the object lines after the tolerance line from 1 puts the inner and outer loop
		// at ids 5 and 6.
		File.WriteAllText(fileName, "tolerance 0.25\nvertex\nvertex\nedge 1 2\ncurve\nloop inner\nloop outer\nedgeuse 6 3 4 2 opposite\nedgeuse 5 3 4 1 same\n");
		kernel::IwContext context;
		Module1.IwContext_Construct(&context, Module1.IwMemPool_Create(0, 0, 0), 0, 0, 0, 0);
		kernel::IwBrepIDInterface ids;
		Module1.IwBrepIDInterface_Construct(&ids, ReadBrepFile(&context, fileName));
		// The file can go once ReadBrepFile returns; the queries that follow still answer from the
		// brep already read.
		File.Delete(fileName);
		double tolerance;
		bool inner, outer;
		Assert.Equal(kernel::NBIErrorCode.NBIERROR_NOERR, Module1.QueryBrepTolerance(null, &tolerance));
		Module1.QueryIsOuterLoop(null, 5, &inner);
		Module1.QueryIsOuterLoop(null, 6, &outer);
		Assert.Equal(0.25, tolerance);
		Assert.False(inner);
		Assert.True(outer);
		kernel::NBIOrientationType orientation;
		int uvCurve, startVertex, endVertex, edge;
		// The edgeuse marked opposite runs its edge's vertices 1 2 backward, from 2 to 1. The one
		// queried as id 9, marked same, keeps 1 to 2.
		Module1.QueryEdgeHalfInfo(null, 7, &orientation, &uvCurve, &startVertex, &endVertex, &edge);
		Assert.Equal(kernel::NBIOrientationType.NBIORIENTATION_BACKWARD, orientation);
		Assert.Equal(new[] { 4, 2, 1, 3 }, new[] { uvCurve, startVertex, endVertex, edge });
		Module1.QueryEdgeHalfInfo(null, 9, &orientation, &uvCurve, &startVertex, &endVertex, &edge);
		Assert.Equal(kernel::NBIOrientationType.NBIORIENTATION_FORWARD, orientation);
		Assert.Equal(new[] { 1, 2 }, new[] { startVertex, endVertex });
	}

	[Fact]
	public unsafe void ReleasingKernelObjectsReachesTheKernelsDestroyAndFreeCalls()
	{
		kernel::IwMemPool* pool = Module1.IwMemPool_Create(0, 0, 0);
		kernel::IwContext context;
		Module1.IwContext_Construct(&context, pool, 0, 0, 0, 0);
		// Ten 16-byte blocks come from pool, and each goes back through a different release path.
		// A count of 0 afterwards shows that every path reached the kernel's free.
		Module1.FreeNativeBlockWithPool(Module1.IwObjectAllocate(16, &context), &context);
		Module1.FreeNativeBlockWithPoolAlt(Module1.IwObjectAllocate(16, &context), &context);
		Module1.DestroyPolyEdgeShadowAttr((kernel::IwPolyEdgeShadowAttr*)Module1.IwObjectAllocate(16, &context));
		Module1.DestroyPolyEdgeOrigAttr((kernel::IwPolyEdgeOrigAttr*)Module1.IwObjectAllocate(16, &context));
		Module1.DestroyPolyFaceShadowAttr((kernel::IwPolyFaceShadowAttr*)Module1.IwObjectAllocate(16, &context));
		Module1.DestroyPolyFaceOrigAttr((kernel::IwPolyFaceOrigAttr*)Module1.IwObjectAllocate(16, &context));
		Module1.DestroyQuadMeshToNurbs((kernel::IwQuadMeshToNurbs*)Module1.IwObjectAllocate(16, &context));
		Module1.DestroyDecimalTracker((kernel::DecimalTrackerInterface*)Module1.IwObjectAllocate(16, &context));
		Module1.DestroyNullLogger((kernel::HwNullLogger*)Module1.IwObjectAllocate(16, &context));
		Module1.DestroyLocaleFacet((locale.facet*)Module1.IwObjectAllocate(16, &context));
		Assert.Equal(0, Blocks(pool));
		void* block = Module1.malloc(16);
		kernel::IwMemPool* heap = Module1.IwObject_GetMemPool((kernel::IwObject*)block);
		// Counted after block is allocated. Block is then freed (-1), two handles are allocated
		// and released (net 0), and the null and zero releases change nothing, so the count ends
		// one lower.
		long heapBlocks = Blocks(heap);
		Module1.iwi_Free(block);
		Module1.iwi_Free(null);
		long handle = (long)Module1.malloc(16);
		Module1.ReleaseFpHandle((kernel::Record24A*)&handle);
		handle = (long)Module1.malloc(16);
		Module1.ReleaseFyHandle((kernel::Record24B*)&handle);
		handle = 0;
		Module1.ReleaseFpHandle((kernel::Record24A*)&handle);
		Assert.Equal(heapBlocks - 1, Blocks(heap));
		kernel::IwBrepIDInterface ids;
		// Each release must clear the interface that GetBrepIDInterface returns, even one built
		// over a null brep.
		Module1.IwBrepIDInterface_Construct(&ids, null);
		Module1.ReleaseNurbsBrepInterface(null);
		Assert.True(Module1.GetBrepIDInterface() == null);
		Module1.IwBrepIDInterface_Construct(&ids, null);
		Module1.DestroySubDNurbsInterface(null);
		Assert.True(Module1.GetBrepIDInterface() == null);
	}

	[Fact]
	public unsafe void ModuleLoadsOnceAndDomainUnloadRunsItsExitListOnce()
	{
		// The module was loaded once before the test runs, which leaves one user and an armed exit
		// handler.
		Assert.Equal(1, Module1.UserCount);
		Assert.False(Module1.NeedsInitialization() || Module1.IsLoaderActive());
		Assert.True(Module1.IsUnloadRegistered);
		Assert.Equal(1, Module1.ExitHandlerEnabled);
		Assert.True(Module1.TryEnterStateLock());
		Assert.True(Module1.TryExitStateLock());
		void* first = Module1.@new(16);
		kernel::IwMemPool* heap = Module1.IwObject_GetMemPool((kernel::IwObject*)first);
		long heapBlocks = Blocks(heap);
		for (int i = 0; i < 2; i++)
		{
			// Each 16-byte node holds the next pointer and then the facet pointer, and is pushed
			// onto FacetListHead. The two passes add four blocks to the heap count, which the
			// unload must return.
			long* node = (long*)Module1.@new(16);
			long* facet = (long*)Module1.@new(16);
			*facet = 1;
			node[0] = (long)Module1.FacetListHead;
			node[1] = (long)facet;
			Module1.FacetListHead = (_Fac_node*)node;
		}
		// The second call must do nothing: the list is already empty, and UserCount stays at 0
		// rather than going to -1.
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Module1.OnDomainUnload(null, EventArgs.Empty);
		Assert.True(Module1.FacetListHead == null);
		Assert.Equal(heapBlocks, Blocks(heap));
		Assert.Equal(0, Module1.UserCount);
		Assert.True(Module1.__onexitbegin_app_domain == null && Module1.__onexitbegin_m == null);
		Assert.False(Module1.ProcessInitialized || Module1.NativeInitialized || Module1.StartedNativeSide);
		Assert.Equal((kernel::__enative_startup_state)0, Module1.__native_startup_state);
		// With the module torn down there is no lock object, so entering the state lock fails.
		Assert.False(Module1.TryEnterStateLock());
		Module1.delete(first);
		// Clears the exit flag and loads the module again through a fresh handle slot, which is
		// disposed once the load returns.
		Module1.ResetExitHandlerInvoked();
		kernel::ModuleLoading.LanguageSupport languageSupport;
		Module1.LoadNativeModule(Module1.InitGCHandleSlot(&languageSupport));
		Module1.DisposeGCHandleSlot(&languageSupport);
	}
}
