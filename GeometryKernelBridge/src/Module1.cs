/*
 * Keeps the module's load and unload state, runs its unload path, and declares the native kernel,
 * C runtime and Windows exports the rest of the class calls. Loading starts in the static
 * constructor: LoadNativeModule counts one user and runs RunLoadSequence. On failure, Cleanup
 * undoes that before ModuleLoadException is thrown with the message last stored in the GC handle
 * slot. On load it creates exit lists of encoded function pointers for the process and for the
 * domain; OnDomainUnload, Cleanup and RunExitCallbackAndCleanup run them newest first. A
 * reference-counted state object lives while either list does.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using ModuleLoading;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType gives each of these statics one address for the life of the domain, so
	/// a pointer taken to it stays valid. RunLoadSequence sets this to Started and then to
	/// Initialized; only ResetStartupProgress puts it back.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State StartupProgressState;

	/// <summary>
	/// Set by RunLoadSequence once OnDomainUnload has been registered; ClearUnloadRegistered is its
	/// only reset.
	/// </summary>
	[FixedAddressValueType]
	internal static bool IsUnloadRegistered;

	/// <summary>
	/// Written only by ResetShutdownProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State ShutdownProgressState;

	/// <summary>
	/// Moves to Started and then Initialized around InitializeDefaultDomain, and only when
	/// NeedsInitialization was true.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State AttachProgressState;

	/// <summary>
	/// One-shot guard for OnDomainUnload: the first caller swaps it from 0 to 1 and only that
	/// caller runs the exit lists.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitHandlerInvoked;

	/// <summary>
	/// Set to 1 as the last step of RunLoadSequence; while it is 0, OnDomainUnload does nothing.
	/// </summary>
	[FixedAddressValueType]
	internal static int ExitHandlerEnabled;

	/// <summary>
	/// Written only by ResetThreadProgress.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress.State ThreadProgressState;

	/// <summary>
	/// Capacity of the domain exit list in entries, not bytes: 32 when created, doubled by
	/// _atexit_m_appdomain when full, and 0 after RunExitList frees the list.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Both bounds are stored as EncodePointer results and must pass through DecodePointer before
	/// use; end points one past the newest entry, so begin equal to end means an empty list.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void** __onexitbegin_app_domain;

	[FixedAddressValueType]
	internal unsafe static void** __onexitend_app_domain;

	/// <summary>
	/// Number of live exit lists sharing the managed state object. Each _initatexit_* call adds
	/// one, and each RunExitList that frees a list removes one.
	/// </summary>
	[FixedAddressValueType]
	internal static int InitRefCount;

	/// <summary>
	/// GCHandle, kept as a raw pointer, to the object EnterStateLock locks on; null when no state
	/// object exists.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ManagedStateHandle;

	/// <summary>
	/// Nothing to release; the pointer is not read.
	/// </summary>
	internal unsafe static void ReleaseBoolStruct(std._Bool_struct* value)
	{
		return;
	}

	/// <summary>
	/// Finds the memory pool through the block itself, so the block must still be a live IwObject
	/// when this runs; context is not used.
	/// </summary>
	internal unsafe static void FreeNativeBlockWithPool(void* ptr, IwContext* context)
	{
		Module1.iwos_Free(ptr, Module1.IwObject_GetMemPool((IwObject*)ptr));
	}

	internal unsafe static void ReleaseIwVector3d(IwVector3d* vector)
	{
		return;
	}

	/// <summary>
	/// Returns the same pointer without writing through it. The Init and Release helpers for these
	/// vector types do no work on the vector.
	/// </summary>
	internal unsafe static Vector2d* InitVector2d(Vector2d* vector)
	{
		return vector;
	}

	internal unsafe static void ReleaseVector2d(Vector2d* vector)
	{
		return;
	}

	internal unsafe static Vector3d* InitVector3d(Vector3d* vector)
	{
		return vector;
	}

	internal unsafe static void ReleaseVector3d(Vector3d* vector)
	{
		return;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Vector3dEquals(Vector3d* left, Vector3d* right)
	{
		return false;
	}

	/// <summary>
	/// Returns its argument unchanged; nothing is set up.
	/// </summary>
	internal unsafe static NURBSBrepInterface* InitNurbsBrepInterface(NURBSBrepInterface* brepInterface)
	{
		return brepInterface;
	}

	/// <summary>
	/// Ignores its argument and releases the shared Brep ID interface that the Query methods below
	/// fetch through GetBrepIDInterface.
	/// </summary>
	internal unsafe static void ReleaseNurbsBrepInterface(NURBSBrepInterface* brepInterface)
	{
		Module1.ReleaseBrepIDInterface();
		return;
	}

	/// <summary>
	/// Reads the tolerance of the brep behind the shared ID interface; brepInterface is never read.
	/// The result goes into the caller's slot and the code returned is NOERR whatever the kernel
	/// gives.
	/// </summary>
	internal unsafe static NBIErrorCode QueryBrepTolerance(NURBSBrepInterface* brepInterface, double* brepTolerance)
	{
		IwBrep* iwBrep = Module1.IwBrepIDInterface_GetBrep(Module1.GetBrepIDInterface());
		*(double*)brepTolerance = Module1.IwBrep_GetTolerance(iwBrep);
		return NBIErrorCode.NBIERROR_NOERR;
	}

	/// <summary>
	/// Looks loopID up in the shared ID interface and writes 1 or 0 as a single byte through
	/// isOuterLoop; any nonzero result from IwLoop_IsOuterLoop counts as outer.
	/// </summary>
	internal unsafe static NBIErrorCode QueryIsOuterLoop(NURBSBrepInterface* brepInterface, int loopID, bool* isOuterLoop)
	{
		bool flag = Module1.IwLoop_IsOuterLoop(Module1.IwBrepIDInterface_GetLoop(Module1.GetBrepIDInterface(), loopID)) != 0;
		*(sbyte*)isOuterLoop = (sbyte)(flag ? 1 : 0);
		return NBIErrorCode.NBIERROR_NOERR;
	}

	/// <summary>
	/// Fills five output slots for the edge-use that edgeHalfID names in the shared ID interface.
	/// Each output pointer must be writable, and every ID comes from IwBrepIDInterface_GetID on
	/// that same interface.
	/// </summary>
	internal unsafe static NBIErrorCode QueryEdgeHalfInfo(NURBSBrepInterface* brepInterface, int edgeHalfID, NBIOrientationType* orientationInLoop, int* uvCurveID, int* startVertexID, int* endVertexID, int* sharedEdgeID)
	{
		IwEdgeuse* edgeUse = Module1.IwBrepIDInterface_GetEdgeuse(Module1.GetBrepIDInterface(), edgeHalfID);
		*orientationInLoop = NBIOrientationType.NBIORIENTATION_FORWARD;
		// Orientation starts as FORWARD and becomes BACKWARD only for IW_OT_OPPOSITE; every other
		// orientation value leaves FORWARD.
		bool flag = Module1.IwEdgeuse_GetOrientation(edgeUse) == IwOrTy.IW_OT_OPPOSITE;
		if (flag)
		{
			*orientationInLoop = NBIOrientationType.NBIORIENTATION_BACKWARD;
		}
		IwBSplineCurve* uvCurve = Module1.IwEdgeuse_GetUVCurve(edgeUse);
		*uvCurveID = Module1.IwBrepIDInterface_GetID(Module1.GetBrepIDInterface(), (void*)uvCurve);
		// The start vertex is the one on the edge-use's vertex-use. The end vertex is whatever
		// IwEdge_GetOtherVertex returns for that start on the edge-use's edge.
		IwVertex* startVertex = Module1.IwVertexuse_GetVertex(Module1.IwEdgeuse_GetVertexuse(edgeUse));
		IwVertex* endVertex = Module1.IwEdge_GetOtherVertex(Module1.IwEdgeuse_GetEdge(edgeUse), startVertex);
		*startVertexID = Module1.IwBrepIDInterface_GetID(Module1.GetBrepIDInterface(), (void*)startVertex);
		*endVertexID = Module1.IwBrepIDInterface_GetID(Module1.GetBrepIDInterface(), (void*)endVertex);
		// Same call as the one used for the end vertex, so sharedEdgeID is the ID of the edge both
		// vertices were taken from.
		IwEdge* sharedEdge = Module1.IwEdgeuse_GetEdge(edgeUse);
		*sharedEdgeID = Module1.IwBrepIDInterface_GetID(Module1.GetBrepIDInterface(), (void*)sharedEdge);
		return NBIErrorCode.NBIERROR_NOERR;
	}

	/// <summary>
	/// Returns the constant 12040 without reading the record, so IsAcceptedStatus(r,
	/// GetStatusCode(r)) gives 1 for this record type.
	/// </summary>
	internal unsafe static int GetStatusCode(SeatRecord* record)
	{
		return 12040;
	}

	/// <summary>
	/// Returns 1 when status is 12040 or 11001 and 0 for any other value; the record is not read.
	/// Example: 11001 passes the first inequality test and CompareTo then gives 0, so the result is
	/// 1; 500 gives 0.
	/// </summary>
	internal unsafe static int IsAcceptedStatus(SeatRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			// CompareTo returns 0 only on equality, so this is an equality test against 11001.
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same constant and the same two accepted values as the SeatRecord pair.
	/// </summary>
	internal unsafe static int GetStatusCode(BoltRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(BoltRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Again the SeatRecord rule: constant 12040, accepted when the status is 12040 or 11001.
	/// </summary>
	internal unsafe static int GetStatusCode(ShelfRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(ShelfRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// A null pointer is passed over; any other pointer goes straight to the imported free.
	/// </summary>
	internal unsafe static void iwi_Free(void* ptr_mem_block)
	{
		bool flag = ptr_mem_block != null;
		if (flag)
		{
			Module1.free(ptr_mem_block);
		}
	}

	internal unsafe static void iwi_WriteBuffer(sbyte* buff)
	{
		return;
	}

	internal unsafe static void CopyVector2d(Vector2d* vector, Vector2d* pVectorOrigin)
	{
		return;
	}

	internal unsafe static void CopyVector3d(Vector3d* vector, Vector3d* pVectorOrigin)
	{
		return;
	}

	/// <summary>
	/// Forwards the facet to the LocaleFacetDestructor export declared with the loading code.
	/// </summary>
	internal unsafe static void DestroyLocaleFacet(std.locale.facet* facet)
	{
		Module1.LocaleFacetDestructor(facet);
		return;
	}

	/// <summary>
	/// Same steps as FreeNativeBlockWithPool: the pool is read from the block before it is freed.
	/// </summary>
	internal unsafe static void FreeNativeBlockWithPoolAlt(void* ptr, IwContext* context)
	{
		Module1.iwos_Free(ptr, Module1.IwObject_GetMemPool((IwObject*)ptr));
	}

	/// <summary>
	/// These four pass the attribute on as its IwAttribute base with a plain pointer cast, so no
	/// offset is applied; IwAttribute_Destroy receives the same address.
	/// </summary>
	internal unsafe static void DestroyPolyEdgeShadowAttr(IwPolyEdgeShadowAttr* attribute)
	{
		Module1.IwAttribute_Destroy((IwAttribute*)attribute);
	}

	internal unsafe static void DestroyPolyEdgeOrigAttr(IwPolyEdgeOrigAttr* attribute)
	{
		Module1.IwAttribute_Destroy((IwAttribute*)attribute);
	}

	internal unsafe static void DestroyPolyFaceShadowAttr(IwPolyFaceShadowAttr* attribute)
	{
		Module1.IwAttribute_Destroy((IwAttribute*)attribute);
	}

	internal unsafe static void DestroyPolyFaceOrigAttr(IwPolyFaceOrigAttr* attribute)
	{
		Module1.IwAttribute_Destroy((IwAttribute*)attribute);
	}

	/// <summary>
	/// Cast to the IwMeshToNurbs base without pointer adjustment, then destroyed through that type.
	/// </summary>
	internal unsafe static void DestroyQuadMeshToNurbs(IwQuadMeshToNurbs* converter)
	{
		Module1.IwMeshToNurbs_Destroy((IwMeshToNurbs*)converter);
		return;
	}

	/// <summary>
	/// The pointer is not passed on: the SubDNurbsInterfaceDestructor export takes no argument.
	/// </summary>
	internal unsafe static void DestroySubDNurbsInterface(SubDNurbsInterface* subDInterface)
	{
		Module1.SubDNurbsInterfaceDestructor();
		return;
	}

	/// <summary>
	/// Destroyed through its HwProgressTrackerInterface base, cast without pointer adjustment.
	/// </summary>
	internal unsafe static void DestroyDecimalTracker(DecimalTrackerInterface* tracker)
	{
		Module1.HwProgressTrackerInterface_Destroy((HwProgressTrackerInterface*)tracker);
		return;
	}

	/// <summary>
	/// Maps each IwUnits member to the HwUnits member for the same unit; for example IWUNITS_INCH
	/// gives HWUNITS_INCH and IWUNITS_UNDEFINED gives HWUNITS_UNDEFINED.
	/// </summary>
	internal static HwUnits IwToHwUnits(IwUnits units)
	{
		HwUnits result;
		switch (units)
		{
		case IwUnits.IWUNITS_METER:
			result = HwUnits.HWUNITS_METER;
			break;
		case IwUnits.IWUNITS_CENTIMETER:
			result = HwUnits.HWUNITS_CENTIMETER;
			break;
		case IwUnits.IWUNITS_MILLIMETER:
			result = HwUnits.HWUNITS_MILLIMETER;
			break;
		case IwUnits.IWUNITS_MICROMETER:
			result = HwUnits.HWUNITS_MICROMETER;
			break;
		case IwUnits.IWUNITS_NANOMETER:
			result = HwUnits.HWUNITS_NANOMETER;
			break;
		case IwUnits.IWUNITS_FOOT:
			result = HwUnits.HWUNITS_FOOT;
			break;
		case IwUnits.IWUNITS_INCH:
			result = HwUnits.HWUNITS_INCH;
			break;
		case IwUnits.IWUNITS_MIL:
			result = HwUnits.HWUNITS_MIL;
			break;
		case IwUnits.IWUNITS_KILOMETER:
			result = HwUnits.HWUNITS_KILOMETER;
			break;
		case IwUnits.IWUNITS_MILE:
			result = HwUnits.HWUNITS_MILE;
			break;
		case IwUnits.IWUNITS_YARD:
			result = HwUnits.HWUNITS_YARD;
			break;
		case IwUnits.IWUNITS_UNDEFINED:
			result = HwUnits.HWUNITS_UNDEFINED;
			break;
		// Any value outside the listed members, such as an integer cast to IwUnits, becomes
		// nanometers, not UNDEFINED.
		default:
			result = HwUnits.HWUNITS_NANOMETER;
			break;
		}
		return result;
	}

	/// <summary>
	/// Destroyed through its HwAbstractMessageLogger base, cast without pointer adjustment.
	/// </summary>
	internal unsafe static void DestroyNullLogger(HwNullLogger* logger)
	{
		Module1.HwAbstractMessageLogger_Destroy((HwAbstractMessageLogger*)logger);
		return;
	}

	/// <summary>
	/// The record types from here to LugRecord repeat the SeatRecord pair exactly: GetStatusCode
	/// gives 12040, and IsAcceptedStatus gives 1 only for 12040 or 11001.
	/// </summary>
	internal unsafe static int GetStatusCode(BeaconRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(BeaconRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(CradleRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(CradleRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(SleeveRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(SleeveRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(ReelRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(ReelRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(TrayRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(TrayRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(GasketRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(GasketRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(WedgeRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(WedgeRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// CaseRecord, NodeRecord and BucketRecord follow that rule too; none of these methods reads
	/// its record.
	/// </summary>
	internal unsafe static int GetStatusCode(CaseRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(CaseRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(NodeRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(NodeRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(BucketRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(BucketRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(CrateRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(CrateRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	internal unsafe static int GetStatusCode(LugRecord* record)
	{
		return 12040;
	}

	internal unsafe static int IsAcceptedStatus(LugRecord* record, int status)
	{
		bool flag = 12040 != status;
		int result;
		if (flag)
		{
			result = ((11001.CompareTo(status) != 0) ? 0 : 1);
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Reads the first eight bytes of the record as a pointer and passes it to HwFree when it is
	/// nonzero; the field keeps its value afterwards.
	/// </summary>
	internal unsafe static void ReleaseFpHandle(Record24A* record)
	{
		ulong num = (ulong)(*(long*)record);
		bool flag = num != 0UL;
		if (flag)
		{
			Module1.HwFree((void*)num);
		}
		return;
	}

	/// <summary>
	/// Same steps as ReleaseFpHandle, for the other record type.
	/// </summary>
	internal unsafe static void ReleaseFyHandle(Record24B* record)
	{
		ulong num = (ulong)(*(long*)record);
		bool flag = num != 0UL;
		if (flag)
		{
			Module1.HwFree((void*)num);
		}
		return;
	}

	/// <summary>
	/// Both reason fields start at uint.MaxValue in their declarations, which makes this true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsSafeForManagedCode()
	{
		bool result;
		// True when __native_dllmain_reason is uint.MaxValue, when __native_vcclrit_reason has
		// been moved off uint.MaxValue, or when the dllmain reason is neither 0 nor 1. Example:
		// dllmain 1 with vcclrit MaxValue gives false; dllmain 2 gives true.
		bool flag = Module1.__native_dllmain_reason == uint.MaxValue || Module1.__native_vcclrit_reason != uint.MaxValue || (Module1.__native_dllmain_reason != 1u && Module1.__native_dllmain_reason != 0u);
		if (flag)
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Carries both the load error and the error raised while undoing it; nestedException is null
	/// when the cleanup threw a non-Exception object.
	/// </summary>
	internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
	{
		throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Throws ModuleLoadException with a message only.
	/// </summary>
	internal static void ThrowModuleLoadFailure(string errorMessage)
	{
		throw new ModuleLoadException(errorMessage);
	}

	/// <summary>
	/// innerException is null when LoadNativeModule caught a non-Exception throw.
	/// </summary>
	internal static void ThrowModuleLoadFailureWithInner(string errorMessage, Exception innerException)
	{
		throw new ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// RegisterForUnloadEvents uses this to hook OnDomainUnload into ModuleUninitializer.
	/// </summary>
	internal static void RegisterUnloadHandler(EventHandler handler)
	{
		ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Ignores the cookie and returns 0; the KeepAlive call touches no state of this class.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int NoOpCookieCallback(void* cookie)
	{
		GC.KeepAlive(0x7FFFFFFF);
		return 0;
	}

	/// <summary>
	/// True while either init step is pending: the process exit list is not yet created, or the
	/// native side is neither marked initialized nor out of __uninitialized. RunLoadSequence uses
	/// it to decide whether InitializeDefaultDomain runs.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool NeedsInitialization()
	{
		return (Module1.HasProcessInitialization() && !Module1.ProcessInitialized) || (Module1.HasNativeInitialization() && !Module1.NativeInitialized && Module1.__native_startup_state == __enative_startup_state.__uninitialized);
	}

	/// <summary>
	/// True only while RunLoadSequence is inside its try block.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLoaderActive()
	{
		return Module1.LoadSequenceRunning;
	}

	/// <summary>
	/// These Reset and Clear methods return single load and unload flags to their starting values;
	/// none of them touches the exit lists or UserCount.
	/// </summary>
	internal static void ResetExitHandlerEnabled()
	{
		Module1.ExitHandlerEnabled = 0;
		return;
	}

	internal static void ResetExitHandlerInvoked()
	{
		Module1.ExitHandlerInvoked = 0;
	}

	internal static void ClearUnloadRegistered()
	{
		Module1.IsUnloadRegistered = false;
	}

	internal static void ResetStartupProgress()
	{
		Module1.StartupProgressState = Progress.State.Uninitialized;
		return;
	}

	internal static void ResetAttachProgress()
	{
		Module1.AttachProgressState = Progress.State.Uninitialized;
		return;
	}

	internal static void ResetThreadProgress()
	{
		Module1.ThreadProgressState = Progress.State.Uninitialized;
		return;
	}

	internal static void ResetShutdownProgress()
	{
		Module1.ShutdownProgressState = Progress.State.Uninitialized;
		return;
	}

	/// <summary>
	/// Stores the default-domain failure message first, so an exception from
	/// InitializeNativeAndProcess is reported with that text.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void InitializeDefaultDomain(LanguageSupport* languageSupport)
	{
		Module1.SetGCHandleMessage((GCHandleSlot*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		Module1.InitializeNativeAndProcess();
		return;
	}

	/// <summary>
	/// The message is replaced before registering, so a failure here is reported as a registration
	/// failure rather than an earlier stage.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void RegisterForUnloadEvents(LanguageSupport* languageSupport)
	{
		Module1.SetGCHandleMessage((GCHandleSlot*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
		Module1.RegisterUnloadHandler(new EventHandler(Module1.OnDomainUnload));
		return;
	}

	/// <summary>
	/// Runs the domain exit list; once RunLoadSequence has finished, that list holds
	/// RunAtexitDestructors.
	/// </summary>
	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		Module1._app_exit_callback();
		return;
	}

	/// <summary>
	/// Runs the process exit list, then clears the process and native flags so NeedsInitialization
	/// would report true again. The cookie is ignored and the result is always 0.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int RunExitCallbackAndCleanup(void* cookie)
	{
		Module1._exit_callback();
		Module1.ProcessInitialized = false;
		bool flag = Module1.StartedNativeSide;
		// _cexit runs only if this module moved the native state off __uninitialized. The state is
		// then set back, so a later load can start it again.
		if (flag)
		{
			Module1._cexit();
			Module1.__native_startup_state = __enative_startup_state.__uninitialized;
			Module1.StartedNativeSide = false;
		}
		Module1.NativeInitialized = false;
		return 0;
	}

	/// <summary>
	/// Runs only after a completed load, and only on its first call. It drops one user and runs the
	/// domain list; if that was the last user it also runs the process list.
	/// </summary>
	[PrePrepareMethod]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void OnDomainUnload(object source, EventArgs arguments)
	{
		bool flag = Module1.ExitHandlerEnabled != 0 && Interlocked.Exchange(ref Module1.ExitHandlerInvoked, 1) == 0;
		if (flag)
		{
			// The user count drops before the domain list runs, but the process list waits for it.
			// Example: with UserCount 1 the count reaches 0, the domain list runs, then the
			// process list.
			bool flag2 = Interlocked.Decrement(ref Module1.UserCount) == 0;
			Module1.RunAppExitCallback();
			bool flag3 = flag2;
			if (flag3)
			{
				Module1.UninitializeInDefaultDomain();
			}
		}
		return;
	}

	/// <summary>
	/// Undoes a failed load with the same user decrement and list runs as OnDomainUnload, but
	/// without its one-shot guard or its ExitHandlerEnabled check.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void Cleanup(LanguageSupport* languageSupport, Exception innerException)
	{
		try
		{
			bool flag = Interlocked.Decrement(ref Module1.UserCount) == 0;
			Module1.RunAppExitCallback();
			bool flag2 = flag;
			if (flag2)
			{
				Module1.UninitializeInDefaultDomain();
			}
		}
		catch (Exception nestedException)
		{
			// A failure while undoing the load becomes ModuleLoadExceptionHandlerException holding
			// both the load error and this one.
			Module1.ThrowNestedLoadFailure(innerException, nestedException);
		}
		catch
		{
			// A non-Exception throw has no object to keep, so only the load error is passed on.
			Module1.ThrowNestedLoadFailure(innerException, null);
		}
		return;
	}

	/// <summary>
	/// The slot lives in the caller's LanguageSupport struct; its handle stays allocated until
	/// DisposeGCHandleSlot, which the static constructor calls in a finally block.
	/// </summary>
	[SecurityCritical]
	internal unsafe static LanguageSupport* InitGCHandleSlot(LanguageSupport* languageSupport)
	{
		Module1.AllocGCHandleSlot((GCHandleSlot*)languageSupport);
		return languageSupport;
	}

	[SecurityCritical]
	internal unsafe static void DisposeGCHandleSlot(LanguageSupport* languageSupport)
	{
		Module1.FreeGCHandleSlot((GCHandleSlot*)languageSupport);
		return;
	}

	/// <summary>
	/// Runs the whole load: it counts a user, runs RunLoadSequence, and on any failure undoes the
	/// count and throws ModuleLoadException carrying the message of the stage that failed.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void LoadNativeModule(LanguageSupport* languageSupport)
	{
		bool flag = false;
		// Because a thread abort does not interrupt a finally block, the empty try keeps the
		// increment and the flag together. Cleanup therefore runs exactly when the count was
		// raised.
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			// Generic message; InitializeDefaultDomain and RegisterForUnloadEvents overwrite it
			// when their stages begin.
			Module1.SetGCHandleMessage((GCHandleSlot*)languageSupport, "The C++ module failed to load.\n");
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref Module1.UserCount);
				flag = true;
			}
			// If this throws, flag is already true, so the catch blocks below always undo the
			// increment.
			Module1.RunLoadSequence(languageSupport);
		}
		catch (Exception innerException)
		{
			bool flag2 = flag;
			if (flag2)
			{
				Module1.Cleanup(languageSupport, innerException);
			}
			// The message is read after Cleanup, so it is the text of the failing stage. If
			// Cleanup throws instead, its nested exception escapes and this line is not reached.
			Module1.ThrowModuleLoadFailureWithInner(Module1.GetGCHandleMessage((GCHandleSlot*)languageSupport), innerException);
		}
		catch
		{
			bool flag3 = flag;
			if (flag3)
			{
				Module1.Cleanup(languageSupport, null);
			}
			Module1.ThrowModuleLoadFailureWithInner(Module1.GetGCHandleMessage((GCHandleSlot*)languageSupport), (Exception)null);
		}
		return;
	}

	/// <summary>
	/// Allocates a normal GCHandle with no target and stores its IntPtr as a 64-bit value at the
	/// start of the slot.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static GCHandleSlot* AllocGCHandleSlot(GCHandleSlot* slot)
	{
		IntPtr value = (IntPtr)GCHandle.Alloc(null);
		*(long*)slot = (long)value.ToPointer();
		return slot;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot, so a slot must be freed only once: a zeroed slot no
	/// longer holds a valid handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void FreeGCHandleSlot(GCHandleSlot* slot)
	{
		IntPtr ptr = new IntPtr(*(long*)slot);
		((GCHandle)ptr).Free();
		*(long*)slot = 0L;
		return;
	}

	/// <summary>
	/// Replaces the handle's target with the message and returns the same slot.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static GCHandleSlot* SetGCHandleMessage(GCHandleSlot* slot, string message)
	{
		IntPtr ptr = new IntPtr(*(long*)slot);
		GCHandle gchandle = (GCHandle)ptr;
		gchandle.Target = message;
		return slot;
	}

	/// <summary>
	/// The cast to string requires the target to be a string or null; SetGCHandleMessage only ever
	/// stores strings.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetGCHandleMessage(GCHandleSlot* slot)
	{
		IntPtr ptr = new IntPtr(*(long*)slot);
		GCHandle gchandle = (GCHandle)ptr;
		return (string)gchandle.Target;
	}

	/// <summary>
	/// Destroys and deletes every node on FacetListHead while holding a Lockit lock of kind 0,
	/// leaving the head null.
	/// </summary>
	internal unsafe static void RunFacetDestructors()
	{
		bool locked = false;
		int lockKind = 0;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				// The lock and the flag are set together in a finally, so the outer finally
				// unlocks exactly when the lock was taken.
				Module1.LockitLock(lockKind);
				locked = true;
			}
			while (Module1.FacetListHead != null)
			{
				std._Fac_node* node = Module1.FacetListHead;
				// A node's first field is its next pointer, and the head advances before the node
				// is destroyed. With A then B then null, A goes first, then B, and the loop ends
				// on null.
				Module1.FacetListHead = *(std._Fac_node**)Module1.FacetListHead;
				Module1.DestroyFacetNode(node, 1u);
			}
		}
		finally
		{
			if (locked)
			{
				Module1.LockitUnlock(lockKind);
			}
		}
		return;
	}

	internal unsafe static void* DestroyFacetNode(std._Fac_node* node, uint flags)
	{
		Module1.FacetNodeDestructor(node);
		// Bit 1 of flags also deletes the node's memory, and RunFacetDestructors always passes 1.
		// Either way the pointer that was passed in is returned.
		if ((flags & 1u) != 0u)
		{
			Module1.delete((void*)node);
		}
		return (void*)node;
	}

	/// <summary>
	/// Puts RunAtexitDestructors on the domain exit list, so facet cleanup happens whenever
	/// OnDomainUnload or Cleanup runs that list.
	/// </summary>
	internal unsafe static void RegisterAtexitDestructors()
	{
		Module1._atexit_m_appdomain((delegate*<void>)&Module1.RunAtexitDestructors);
		return;
	}

	internal static void RunAtexitDestructors()
	{
		Module1.RunFacetDestructors();
		return;
	}

	/// <summary>
	/// Returns the GCHandle boxed, or null when none is held; callers unbox it to reach the target
	/// or to free it.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static ValueType GetManagedStateObject()
	{
		ValueType result = null;
		bool flag = Module1.ManagedStateHandle != null;
		if (flag)
		{
			IntPtr value = new IntPtr(Module1.ManagedStateHandle);
			result = (ValueType)GCHandle.FromIntPtr(value);
		}
		return result;
	}

	/// <summary>
	/// The stored pointer is cleared before a new handle is allocated, so any earlier handle is no
	/// longer reachable through ManagedStateHandle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void SetManagedStateObject(object value)
	{
		Module1.ManagedStateHandle = null;
		Module1.AllocManagedStateHandle(value);
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasManagedState()
	{
		return Module1.GetManagedState() != null;
	}

	/// <summary>
	/// The first reference creates a fresh state object and resets the count to 0 before adding
	/// one. Example: _initatexit_m followed by _initatexit_app_domain leaves InitRefCount at 2.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void AcquireInitRef()
	{
		bool flag = !Module1.HasManagedState();
		if (flag)
		{
			Module1.SetManagedStateObject(new object());
			Module1.InitRefCount = 0;
		}
		Module1.InitRefCount = Module1.InitRefCount + 1;
		return;
	}

	/// <summary>
	/// When the count reaches 0 the handle is freed and ManagedStateHandle is nulled; after both
	/// exit lists have run, the count goes 2 to 1 to 0.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ReleaseInitRef()
	{
		Module1.InitRefCount = Module1.InitRefCount + -1;
		bool flag = Module1.InitRefCount == 0;
		if (flag)
		{
			Module1.FreeManagedStateHandle();
		}
		return;
	}

	/// <summary>
	/// Monitor.Enter throws ArgumentNullException when no state object exists; TryEnterStateLock
	/// checks for that first.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void EnterStateLock()
	{
		Monitor.Enter(Module1.GetManagedState());
		return;
	}

	/// <summary>
	/// Must pair with an earlier EnterStateLock on the same thread and the same state object.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitStateLock()
	{
		Monitor.Exit(Module1.GetManagedState());
		return;
	}

	/// <summary>
	/// Returns false without locking when no state object exists.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterStateLock()
	{
		bool result = false;
		bool flag = Module1.HasManagedState();
		if (flag)
		{
			Module1.EnterStateLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Returns false without unlocking when no state object exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitStateLock()
	{
		bool result = false;
		bool flag = Module1.HasManagedState();
		if (flag)
		{
			Module1.ExitStateLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// AcquireInitRef always leaves a state object behind, so this returns true whenever
	/// AcquireInitRef returns normally.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IncrementAndCheckInit()
	{
		Module1.AcquireInitRef();
		return Module1.HasManagedState();
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void DecrementInit()
	{
		Module1.ReleaseInitRef();
		return;
	}

	/// <summary>
	/// Creates the process exit list with 256 bytes, room for 32 eight-byte pointers. Begin and end
	/// both hold the encoded start, which means the list is empty. Returns 1 when the list was
	/// made.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_m()
	{
		bool flag = Module1.IncrementAndCheckInit();
		int result = 0;
		bool flag2 = flag;
		if (flag2)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			Module1.__onexitbegin_m = (void**)Module1.EncodePointer(intPtr.ToPointer());
			Module1.__onexitend_m = Module1.__onexitbegin_m;
			Module1.__exit_list_size_m = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup for the domain exit list, but the result is 1 whatever the check gives.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		bool flag = Module1.IncrementAndCheckInit();
		bool flag2 = flag;
		if (flag2)
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			Module1.__onexitbegin_app_domain = (void**)Module1.EncodePointer(intPtr.ToPointer());
			Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
			Module1.__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// The module that contains ThisModule; ResolveMethodPointer resolves its tokens here.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetThisModuleHandle()
	{
		return typeof(ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the pointer's value as a method token of this module and returns the native entry
	/// point of the method it names.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		ModuleHandle moduleHandle = Module1.GetThisModuleHandle();
		// The int cast keeps only the low 32 bits of the pointer value as the token.
		RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(IntPtr)(void*)methodToken);
		IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
		return (delegate*<void*>)functionPointer.ToPointer();
	}

	/// <summary>
	/// Windows DecodePointer: reverses EncodePointer within this process. Every exit-list bound and
	/// entry passes through it before use.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer", ExactSpelling = true)]
	[SuppressUnmanagedCodeSecurity]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	public unsafe static extern void* DecodePointer(void* Ptr);

	/// <summary>
	/// Returns a null pointer encoded the same way as EncodePointer results, so it can be compared
	/// with stored encoded values.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_encoded_null", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* _encoded_null();

	/// <summary>
	/// Windows EncodePointer: exit-list values are stored encoded, and only DecodePointer in this
	/// process turns them back into usable pointers.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer", ExactSpelling = true)]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	public unsafe static extern void* EncodePointer(void* Ptr);

	/// <summary>
	/// The IwKernel imports from here on use Cdecl, so the caller removes the arguments.
	/// SetLastError saves the thread's last error for Marshal.GetLastWin32Error, and an EntryPoint
	/// of '#' plus a number selects the export by ordinal rather than by name.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22088", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void LocaleFacetIncref(std.locale.facet* facet);

	/// <summary>
	/// U1 marshaling reads the returned bool as one byte, with any nonzero value meaning true.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "IosBaseGood", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IosBaseGood(std.ios_base* stream);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23963", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IosBaseFlags(std.ios_base* stream);

	/// <summary>
	/// The two IosBaseWidth overloads bind different ordinals: one takes only the stream, the other
	/// also takes a width, and both return a long.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#24012", SetLastError = true)]
	internal unsafe static extern long IosBaseWidth(std.ios_base* stream);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#24024", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern long IosBaseWidth(std.ios_base* stream, long width);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22739", SetLastError = true)]
	internal unsafe static extern void DestroyStreambuf(std.br* buffer);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "DestroyIos", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyIos(std.bs* stream);

	/// <summary>
	/// reraise is passed as a single byte.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22738", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IosSetState(std.bs* stream, int state, [MarshalAs(UnmanagedType.U1)] bool reraise);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22467", SetLastError = true)]
	internal unsafe static extern std.br* IosRdbuf(std.bs* stream);

	/// <summary>
	/// Each OstreamInsert overload binds its own ordinal and is chosen by the managed type of the
	/// value, double, bool or uint; each returns a stream pointer.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22525", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.bt* OstreamInsert(std.bt* stream, double value);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22528", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.bt* OstreamFlush(std.bt* stream);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22754", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int StreambufPutChar(std.br* buffer, sbyte character);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22735", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StreambufEback(std.br* buffer);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22736", SetLastError = true)]
	internal unsafe static extern sbyte* StreambufGptr(std.br* buffer);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22737", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* StreambufPptr(std.br* buffer);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22740", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* StreambufEgptr(std.br* buffer);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20537", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void StreambufSetg(std.br* buffer, sbyte* first, sbyte* next, sbyte* last);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22548", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StreambufPbase(std.br* buffer);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22742", SetLastError = true)]
	internal unsafe static extern sbyte* StreambufEpptr(std.br* buffer);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22443", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte IosFill(std.bs* stream);

	/// <summary>
	/// Takes and returns a pointer of the same stream type; ConstructStreambuf below does the same
	/// for buffers.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22470", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.bs* ConstructIos(std.bs* stream);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22466", SetLastError = true)]
	internal unsafe static extern std.br* ConstructStreambuf(std.br* buffer);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22520", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bt* IosTie(std.bs* stream);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23393", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void OstreamOsfx(std.bt* stream);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22745", SetLastError = true)]
	internal unsafe static extern long StreambufPutN(std.br* buffer, sbyte* text, long count);

	/// <summary>
	/// The @ prefix lets the keyword new serve as the method name; the size is a 64-bit byte count.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19787", SetLastError = true)]
	internal unsafe static extern void* @new(ulong size);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23955", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxQueryExceptionSize();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23956", SetLastError = true)]
	internal unsafe static extern int __CxxDetectRethrow(void* exceptionPointers);

	/// <summary>
	/// QueryBrepTolerance writes this double into its caller's slot.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20214", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double IwBrep_GetTolerance(IwBrep* brep);

	/// <summary>
	/// fileName is a raw byte pointer, so the caller must supply a null-terminated byte string; no
	/// string marshaling takes place.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18170", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IwBrep_WriteToFile(IwBrep* brep, sbyte* fileName, IwFileType fileType, int option);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20189", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwVertex_Destroy(IwVertex* vertex);

	/// <summary>
	/// Takes a caller-owned IwVector3d and returns an IwVector3d pointer.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20478", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwVector3d* IwVertex_GetPoint(IwVertex* vertex, IwVector3d* point);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19317", SetLastError = true)]
	internal unsafe static extern double IwVertex_GetTolerance(IwVertex* vertex);

	/// <summary>
	/// Writes into a caller-owned SocketRecord passed by pointer, so that record's managed layout
	/// has to match the native one.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16447", SetLastError = true)]
	internal unsafe static extern void IwLoopuse_GetEdgeuses(IwLoopuse* loopUse, SocketRecord* edgeUses);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16446", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwFaceuse* IwLoopuse_GetFaceuse(IwLoopuse* loopUse);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20969", SetLastError = true)]
	internal unsafe static extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

	/// <summary>
	/// Builds into caller memory and returns a context pointer; the overload further down adds an
	/// IwMemPool argument and binds a different ordinal.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19843", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwContext* IwContext_Construct(IwContext* context, uint option1, uint option2, uint option3, uint option4);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19989", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwContext_Destroy(IwContext* context);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22029", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwDelete(void* block);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20163", SetLastError = true)]
	internal unsafe static extern void IwSolutionArray_Destroy(IwSolutionArray* solutions);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21963", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void iwos_WriteBuffer(sbyte* buffer);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23959", SetLastError = true)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* exceptionStorage, int rethrow);

	/// <summary>
	/// DestroyFacetNode calls this after FacetNodeDestructor when bit 1 of its flags is set.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22468", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void delete(void* block);

	/// <summary>
	/// Both FreeNativeBlockWithPool variants call this with the pool read from the block through
	/// IwObject_GetMemPool.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21990", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void iwos_Free(void* block, IwMemPool* pool);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17798", SetLastError = true)]
	internal unsafe static extern void IwLoop_Destroy(IwLoop* loop);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17805", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwFace* IwLoop_GetFace(IwLoop* loop);

	/// <summary>
	/// Two IwLoopuse pointers come back through slots owned by the caller.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17800", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwLoop_GetLoopuses(IwLoop* loop, IwLoopuse** first, IwLoopuse** second);

	/// <summary>
	/// Returns an int; QueryIsOuterLoop treats any nonzero value as true.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17801", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IwLoop_IsOuterLoop(IwLoop* loop);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23954", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buildObject);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23964", SetLastError = true)]
	internal unsafe static extern void CxxReleaseObject(void* exceptionObject);

	/// <summary>
	/// Eleven arguments: the surface, then ten pointers to caller-owned values and records; the
	/// result is an int.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19502", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IwBSplineSurface_GetCanonical(IwBSplineSurface* surface, uint* uDegree, uint* vDegree, BraceRecord* controlPoints, IwBSplineSurfaceForm* form, BushingRecord* uKnots, BushingRecord* vKnots, CollarRecord* uMultiplicities, CollarRecord* vMultiplicities, IwKnotType* knotType, CollarRecord* weights);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16426", SetLastError = true)]
	internal unsafe static extern void IwEdge_Destroy(IwEdge* edge);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16427", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwCurve* IwEdge_GetCurve(IwEdge* edge);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#15774", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern double IwEdge_GetTolerance(IwEdge* edge);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#15813", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwExtent1d* IwEdge_GetInterval(IwEdge* edge, IwExtent1d* interval);

	/// <summary>
	/// QueryEdgeHalfInfo passes the start vertex here to get the end vertex of the same edge.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16425", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwVertex* IwEdge_GetOtherVertex(IwEdge* edge, IwVertex* vertex);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20177", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwMapPtrToPtr_Destroy(IwMapPtrToPtr* map);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17527", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwCacheObj_Destroy(IwCacheObj* cacheObject);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22009", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void iwos_ErrorMessage(int errorCode, sbyte* fileName, uint line, sbyte* message);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16618", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwBSplineCurve_Destroy(IwBSplineCurve* curve);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#15226", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IwBSplineCurve_GetControlPoints(IwBSplineCurve* curve, BraceRecord* controlPoints, CollarRecord* weights);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21839", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwSAGObject_Destroy(IwSAGObject* sagObject);

	/// <summary>
	/// Takes no argument. The Query methods above fetch their ID interface here instead of using
	/// their brepInterface parameter, and ReleaseNurbsBrepInterface calls ReleaseBrepIDInterface
	/// below.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17199", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwBrepIDInterface* GetBrepIDInterface();

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17222", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ReleaseBrepIDInterface();

	/// <summary>
	/// The item is a void pointer, so any topology pointer can be passed; QueryEdgeHalfInfo uses it
	/// for a curve, two vertices and an edge.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18274", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IwBrepIDInterface_GetID(IwBrepIDInterface* idInterface, void* item);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18278", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwBrep* IwBrepIDInterface_GetBrep(IwBrepIDInterface* idInterface);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18350", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwBrepIDInterface_GetObjects(IwBrepIDInterface* idInterface, KeyRecord* ids, BoltRecord* items);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18249", SetLastError = true)]
	internal unsafe static extern void IwBrepIDInterface_GetFaceLoopIDs(IwBrepIDInterface* idInterface, int id, KeyRecord* ids);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18250", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwBrepIDInterface_GetLoopEdgeIDs(IwBrepIDInterface* idInterface, int id, KeyRecord* ids);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18280", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwBrepIDInterface_GetAllFaceIDs(IwBrepIDInterface* idInterface, KeyRecord* ids);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18245", SetLastError = true)]
	internal unsafe static extern IwFace* IwBrepIDInterface_GetFace(IwBrepIDInterface* idInterface, int id);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18248", SetLastError = true)]
	internal unsafe static extern IwEdge* IwBrepIDInterface_GetEdge(IwBrepIDInterface* idInterface, int id);

	/// <summary>
	/// QueryEdgeHalfInfo starts from the edge-use this returns for edgeHalfID.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18251", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwEdgeuse* IwBrepIDInterface_GetEdgeuse(IwBrepIDInterface* idInterface, int id);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18253", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwVertex* IwBrepIDInterface_GetVertex(IwBrepIDInterface* idInterface, int id);

	/// <summary>
	/// QueryIsOuterLoop looks its loopID up here.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18247", SetLastError = true)]
	internal unsafe static extern IwLoop* IwBrepIDInterface_GetLoop(IwBrepIDInterface* idInterface, int id);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18246", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwCurve* IwBrepIDInterface_GetCurve(IwBrepIDInterface* idInterface, int id);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18252", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwSurface* IwBrepIDInterface_GetSurface(IwBrepIDInterface* idInterface, int id);

	/// <summary>
	/// Count and size are 32-bit here, unlike calloc further down, which takes 64-bit values.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21991", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* iwos_Calloc(uint count, uint size, IwMemPool* pool);

	/// <summary>
	/// Called on the block about to be freed, so the pool is read before iwos_Free runs.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21824", SetLastError = true)]
	internal unsafe static extern IwMemPool* IwObject_GetMemPool(IwObject* iwObject);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16289", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwObject_OperatorDelete(void* block);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21835", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwObject_Destroy(IwObject* iwObject);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23958", SetLastError = true)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* exceptionPointers, void* exceptionStorage);

	/// <summary>
	/// Five arguments: a source pointer, an int offset, two type pointers and an int flag; returns
	/// a void pointer.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23960", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* __RTDynamicCast(void* source, int vfDelta, void* sourceType, void* targetType, int isReference);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16433", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwEdgeuse_Destroy(IwEdgeuse* edgeUse);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16434", SetLastError = true)]
	internal unsafe static extern IwVertexuse* IwEdgeuse_GetVertexuse(IwEdgeuse* edgeUse);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16432", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwEdge* IwEdgeuse_GetEdge(IwEdgeuse* edgeUse);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16438", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwBSplineCurve* IwEdgeuse_GetUVCurve(IwEdgeuse* edgeUse);

	/// <summary>
	/// QueryEdgeHalfInfo compares this result with IW_OT_OPPOSITE alone.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16437", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwOrTy IwEdgeuse_GetOrientation(IwEdgeuse* edgeUse);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17313", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwVertexuse_Destroy(IwVertexuse* vertexUse);

	/// <summary>
	/// Gives QueryEdgeHalfInfo its start vertex from the edge-use's vertex-use.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17314", SetLastError = true)]
	internal unsafe static extern IwVertex* IwVertexuse_GetVertex(IwVertexuse* vertexUse);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21826", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwAObject_Destroy(IwAObject* attributedObject);

	/// <summary>
	/// Takes a 32-bit attribute id and returns an IwAttribute pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21828", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwAttribute* IwAObject_FindAttribute(IwAObject* attributedObject, uint attributeId);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16219", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwCurve_Notify(IwCurve* curve, IwNotifyOperation operation, void* oldValue, void* newValue);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21934", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwCacheMgr_Destroy(IwCacheMgr* cacheManager);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23970", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* destination, void* source, ulong count);

	/// <summary>
	/// The four Destroy*Attr helpers pass their attributes here through a plain cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21829", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwAttribute_Destroy(IwAttribute* attribute);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16741", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwFace_Destroy(IwFace* face);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16742", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwSurface* IwFace_GetSurface(IwFace* face);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16736", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwFaceuse* IwFace_GetFaceuse(IwFace* face);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16743", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwFace_GetLoops(IwFace* face, ShelfRecord* loops);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#15983", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern double IwFace_GetTolerance(IwFace* face);

	/// <summary>
	/// No arguments; the bool comes back as a single byte.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22042", SetLastError = true)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool IwIsInitialized();

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19372", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwWriteMessage(sbyte* message);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21938", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwosWriteMessage(sbyte* message);

	/// <summary>
	/// The three ConstructStdException overloads take another exception, a message pointer, or a
	/// message pointer plus an int flag, each bound to its own ordinal.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23344", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ConstructStdException(std.exception* exception, std.exception* source);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23348", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ConstructStdException(std.exception* exception, sbyte** message);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23351", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void DestroyStdException(std.exception* exception);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19914", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwTopology_Destroy(IwTopology* topology);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22624", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* realloc(void* block, ulong size);

	/// <summary>
	/// These allocation imports take 64-bit sizes; iwi_Free calls free only after its null check.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22625", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* malloc(ulong size);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22627", SetLastError = true)]
	internal unsafe static extern void* calloc(ulong count, ulong size);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22628", SetLastError = true)]
	internal unsafe static extern void free(void* block);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23345", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.exception* ConstructStdException(std.exception* exception, sbyte** message, int noCopy);

	/// <summary>
	/// Returns a 64-bit index value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22089", SetLastError = true)]
	internal unsafe static extern ulong LocaleIdToIndex(std.locale.id* id);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22087", SetLastError = true)]
	internal unsafe static extern std.locale.facet* LocaleFacetDecref(std.locale.facet* facet);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22147", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CodecvtAlwaysNoconv(std.codecvt_base* codecvt);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23970", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool IosBaseFail(std.ios_base* stream);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23978", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IosBaseSetFlags(std.ios_base* stream, int flags);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23984", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern long IosBasePrecision(std.ios_base* stream, long precision);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22724", SetLastError = true)]
	internal unsafe static extern void DestroyOstream(std.bt* stream);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22725", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.bt* OstreamInsert(std.bt* stream, [MarshalAs(UnmanagedType.U1)] bool value);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22729", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bt* OstreamInsert(std.bt* stream, uint value);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22286", SetLastError = true)]
	internal unsafe static extern void DestroyIstream(std.ah* stream);

	/// <summary>
	/// The IstreamExtract overloads differ in the output pointer type, bool, int, uint or double,
	/// and each binds its own ordinal.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22287", SetLastError = true)]
	internal unsafe static extern std.ah* IstreamExtract(std.ah* stream, bool* value);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22289", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.ah* IstreamExtract(std.ah* stream, int* value);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22288", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ah* IstreamExtract(std.ah* stream, uint* value);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22290", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ah* IstreamExtract(std.ah* stream, double* value);

	/// <summary>
	/// CodecvtIn and CodecvtOut share one shape: a state pointer, source bounds with a mid pointer
	/// written back, and destination bounds with their own mid pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22013", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int CodecvtIn(std.bq* codecvt, int* state, sbyte* first1, sbyte* last1, sbyte** mid1, sbyte* first2, sbyte* last2, sbyte** mid2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22015", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CodecvtOut(std.bq* codecvt, int* state, sbyte* first1, sbyte* last1, sbyte** mid1, sbyte* first2, sbyte* last2, sbyte** mid2);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22542", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* StreambufBufferBegin(std.br* buffer);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22543", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* StreambufBufferEnd(std.br* buffer);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20540", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IosClear(std.bs* stream, int state, [MarshalAs(UnmanagedType.U1)] bool reraise);

	/// <summary>
	/// Takes a stream, a buffer pointer, a one-byte bool and int flags; ConstructIstream below has
	/// the same shape.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20538", SetLastError = true)]
	internal unsafe static extern std.bt* ConstructOstream(std.bt* stream, std.br* buffer, [MarshalAs(UnmanagedType.U1)] bool isStd, int initFlags);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20562", SetLastError = true)]
	internal unsafe static extern std.ah* ConstructIstream(std.ah* stream, std.br* buffer, [MarshalAs(UnmanagedType.U1)] bool isStd, int initFlags);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22009", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int CodecvtUnshift(std.bq* codecvt, int* state, sbyte* first, sbyte* last, sbyte** mid);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20537", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.locale* StreambufGetLocale(std.br* buffer, std.locale* locale);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22744", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void StreambufInit(std.br* buffer);

	/// <summary>
	/// The seven-pointer overload of StreambufInit binds a different ordinal from the one that
	/// takes only the buffer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22134", SetLastError = true)]
	internal unsafe static extern void StreambufInit(std.br* buffer, sbyte** getFirst, sbyte** getNext, int* getCount, sbyte** putFirst, sbyte** putNext, int* putCount);

	/// <summary>
	/// Takes a facet slot and a locale; returns a 64-bit value.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22666", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern ulong LocaleGetFacet(std.locale.facet** facet, std.locale* locale);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19522", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int HwDetermineFileType(HwFilename* fileName, HwTranslatorCode* translatorCode);

	/// <summary>
	/// ReleaseFpHandle and ReleaseFyHandle call this only for nonzero pointers.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17012", SetLastError = true)]
	internal unsafe static extern void HwFree(void* block);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19249", SetLastError = true)]
	internal unsafe static extern void IwVariationalSurface_Destroy(IwVariationalSurface* surface);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#25005", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fclose(_iobuf* file);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16374", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwSSEvaluator_Destroy(IwSSEvaluator* evaluator);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17452", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwBrepData_Destroy(IwBrepData* brepData);

	/// <summary>
	/// Twelve arguments; units is passed by pointer here, while WritePolygonFile below takes it by
	/// value.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19140", SetLastError = true)]
	internal unsafe static extern int ReadPolygonFile(IwContext* context, sbyte* fileName, CursorRecord* points, PlateRecord* polygons, SpacerRecord* normals, TokenRecord* colors, AnchorRecord* textures, IwUnits* units, IwFileType fileType, PinRecord* groups1, PinRecord* groups2, PinRecord* groups3);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19174", SetLastError = true)]
	internal unsafe static extern int WritePolygonFile(sbyte* fileName, CursorRecord* points, PlateRecord* polygons, SpacerRecord* normals, TokenRecord* colors, AnchorRecord* textures, IwUnits units, IwFileType fileType, uint option1, uint option2);

	/// <summary>
	/// The brep comes back through an IwBrep double pointer, and the int result is returned
	/// separately.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19327", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IwPolyBrep_ConvertToBrep(IwPolyBrep* polyBrep, IwProgressTracker* tracker, IwBrep** brep);

	/// <summary>
	/// Fifteen arguments, ending with a tracker and an IwBrep double pointer; quality uses the
	/// nested IwSSExec.SubDQuality type.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19326", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IwSSExec_CreateSubDBrep(IwContext* context, IwPolyBrep* polyBrep, IwBrep* referenceBrep, double tolerance, int level, IwSSExec.SubDQuality quality, int option, IwSubdivisionSurfaceType surfaceType, IwAxis2Placement* placement, int flag1, int flag2, int flag3, double angle, IwProgressTracker* tracker, IwBrep** brep);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16363", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwPolyBrep_GetFaces(IwPolyBrep* polyBrep, GripRecord* faces);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16441", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IwPolyBrep_Check(IwPolyBrep* polyBrep);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16488", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwPolyBrep_Destroy(IwPolyBrep* polyBrep);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19282", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void HwProgressTrackerInterface_Destroy(HwProgressTrackerInterface* tracker);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17321", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwGrid2D_Destroy(IwGrid2D* grid);

	/// <summary>
	/// A tolerance followed by seven 32-bit sizes; builds into caller memory and returns the same
	/// pointer type.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17534", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwPolyBrep* IwPolyBrep_Construct(IwPolyBrep* polyBrep, double tolerance, uint size1, uint size2, uint size3, uint size4, uint size5, uint size6, uint size7);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17531", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwPolyBrep_GetEdges(IwPolyBrep* polyBrep, LinkRecord2* edges);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17532", SetLastError = true)]
	internal unsafe static extern void IwPolyBrep_GetVertices(IwPolyBrep* polyBrep, HingeRecord* vertices);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19310", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int IwPolyBrep_LoadData(IwPolyBrep* polyBrep, IwPolyBrepData* data, StubRecord* items);

	/// <summary>
	/// The two CreatePolyBrep overloads differ only in the faces record type, WedgeRecord or
	/// GasketRecord, and bind different ordinals.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19649", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwPolyBrep* CreatePolyBrep(IwContext* context, double tolerance, GasketRecord* points, BushingRecord* values, WedgeRecord* faces, BraceRecord* list1, BraceRecord* list2, BraceRecord* list3, BushingRecord* values1, BushingRecord* values2, BushingRecord* values3, BushingRecord* values4, BushingRecord* values5, BushingRecord* values6, Record80A* extra1, Record80B* extra2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19616", SetLastError = true)]
	internal unsafe static extern IwPolyBrep* CreatePolyBrep(IwContext* context, double tolerance, GasketRecord* points, BushingRecord* values, GasketRecord* faces, BraceRecord* list1, BraceRecord* list2, BraceRecord* list3, BushingRecord* values1, BushingRecord* values2, BushingRecord* values3, BushingRecord* values4, BushingRecord* values5, BushingRecord* values6, Record80A* extra1, Record80B* extra2);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19616", SetLastError = true)]
	internal unsafe static extern int WritePolyBrepData(IwContext* context, sbyte* fileName, GasketRecord* points, BushingRecord* values, WedgeRecord* faces, BraceRecord* list1, BraceRecord* list2, BraceRecord* list3, CaseRecord* cases1, CaseRecord* cases2, CaseRecord* cases3, CaseRecord* cases4, CaseRecord* cases5, CaseRecord* cases6, NodeRecord* nodes, BucketRecord* buckets);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16520", SetLastError = true)]
	internal unsafe static extern int IwPolyBrep_Validate(IwPolyBrep* polyBrep);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18499", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IwPolyBrep_WriteToFile(IwPolyBrep* polyBrep, sbyte* fileName, IwFileType fileType);

	/// <summary>
	/// Size first, then context; IwObjectAllocate below has the same shape.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21994", SetLastError = true)]
	internal unsafe static extern void* IwContextAllocate(ulong size, IwContext* context);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17147", SetLastError = true)]
	internal unsafe static extern void IwAssembly_Destroy(IwAssembly* assembly);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#25015", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern ulong fwrite(void* buffer, ulong size, ulong count, _iobuf* file);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19845", SetLastError = true)]
	internal unsafe static extern IwContext* IwContext_Construct(IwContext* context, IwMemPool* pool, uint option1, uint option2, uint option3, uint option4);

	/// <summary>
	/// unitsAndScale is passed by value as an HwUnitsAndScale2 struct; every other argument except
	/// the tolerance is a pointer.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18443", SetLastError = true)]
	internal unsafe static extern int HwTSLibSatWrite(HwFilename* fileName, HwExportOptions* options, HwAbstractMessageLogger* logger, HwProgressTrackerInterface* tracker, HwHeaderInfo* header, double tolerance, HwUnitsAndScale2 unitsAndScale, BraceRecord* points, CursorRecord* vertices, PlateRecord* polygons, AnchorRecord* list1, AnchorRecord* list2, GripRecord* faces, TokenRecord* colors);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16678", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwTriangleBag_Destroy(IwTriangleBag* triangleBag);

	/// <summary>
	/// Destination size and count are both 64-bit; the int result is returned to the caller.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#28176", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int memcpy_s(void* destination, ulong destinationSize, void* source, ulong count);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19127", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwMTNCompositeEdge_Destroy(IwMTNCompositeEdge* edge);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18555", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwPolyEdge_Destroy(IwPolyEdge* edge);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17328", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwAssemblyInstance_Destroy(IwAssemblyInstance* instance);

	/// <summary>
	/// The two HwStdString_Construct overloads take a byte string or another HwStdString and bind
	/// different ordinals.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19628", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HwStdString* HwStdString_Construct(HwStdString* text, sbyte* value);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19635", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern HwStdString* HwStdString_Construct(HwStdString* text, HwStdString* value);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19695", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void HwStdString_Destroy(HwStdString* text);

	/// <summary>
	/// Three vector pointers in, a double out.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18561", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern double IwVector3d_Angle(IwVector3d* first, IwVector3d* second, IwVector3d* reference);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19523", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwBSplineSurface_Destroy(IwBSplineSurface* surface);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16962", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwSurfaceFitting_Destroy(IwSurfaceFitting* fitting);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21016", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void _lock_file(_iobuf* file);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16678", SetLastError = true)]
	internal unsafe static extern void IwSurfaceMorphing_Destroy(IwSurfaceMorphing* morphing);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17151", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwProgressTracker* IwProgressTracker_Construct(IwProgressTracker* tracker);

	/// <summary>
	/// A message pointer plus two doubles, start then end.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17153", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwProgressTracker_Update(IwProgressTracker* tracker, sbyte* message, double start, double end);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#24943", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int setvbuf(_iobuf* file, sbyte* buffer, int mode, ulong size);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18803", SetLastError = true)]
	internal unsafe static extern void HwAbstractMessageLogger_Destroy(HwAbstractMessageLogger* logger);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16699", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwMapPtrToPtr_GetKeys(IwMapPtrToPtr* map, SeatRecord* keys);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#16701", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwMapPtrToPtr_GetValues(IwMapPtrToPtr* map, SeatRecord* values);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#25003", SetLastError = true)]
	internal unsafe static extern int fsetpos(_iobuf* file, long* position);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19962", SetLastError = true)]
	internal unsafe static extern VertexSubDAttr* VertexSubDAttr_Construct(VertexSubDAttr* attribute);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18086", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwBlendSection_Destroy(IwBlendSection* section);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#24990", SetLastError = true)]
	internal unsafe static extern int @remove(sbyte* fileName);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19623", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwPolyBrepData_Destroy(IwPolyBrepData* data);

	/// <summary>
	/// The count comes back through a uint pointer and the data through an IwPolyBrepData double
	/// pointer.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19650", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int ReadPolyBrepData(IwContext* context, uint* count, StubRecord* items, IwPolyBrepData** data, IwDatabaseIO* databaseIO);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#24989", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fgetc(_iobuf* file);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18568", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern IwBrepIDInterface* IwBrepIDInterface_Construct(IwBrepIDInterface* idInterface, IwBrep* brep);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#15206", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwAxis2Placement* IwAxis2Placement_Construct(IwAxis2Placement* placement, IwVector3d* origin);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17074", SetLastError = true)]
	internal unsafe static extern void IwAxis2Placement_Transform(IwAxis2Placement* placement, double angle, IwVector3d* axis);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17147", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwSSExec_SetOption(IwSSExec* exec, int option);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#24970", SetLastError = true)]
	internal unsafe static extern int fflush(_iobuf* file);

	/// <summary>
	/// The offset is 64-bit and the origin is an int.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#25004", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int _fseeki64(_iobuf* file, long offset, int origin);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#25002", SetLastError = true)]
	internal unsafe static extern int fgetpos(_iobuf* file, long* position);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#17810", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwGrid_Destroy(IwGrid* grid);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19791", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* IwObjectAllocate(ulong size, IwContext* context);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18532", SetLastError = true)]
	internal unsafe static extern void IwPolyVertex_Destroy(IwPolyVertex* vertex);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18548", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwPolyVertex_GetNeighbors(IwPolyVertex* vertex, HingeRecord* neighbors);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18553", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IwPolyVertex_GetValence(IwPolyVertex* vertex);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#20038", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern sbyte* strstr(sbyte* text, sbyte* pattern);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18330", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwHermiteSurfaceGrid_Destroy(IwHermiteSurfaceGrid* grid);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#24999", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int ungetc(int character, _iobuf* file);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21831", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwAObject_AddAttribute(IwAObject* attributedObject, IwAttribute* attribute);

	/// <summary>
	/// An int kind followed by two 32-bit sizes; returns a pool pointer.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21992", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern IwMemPool* IwMemPool_Create(int kind, uint blockSize, uint blockCount);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#21017", SetLastError = true)]
	internal unsafe static extern void _unlock_file(_iobuf* file);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18343", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwSSBrep_SetFlag(IwSSBrep* brep, [MarshalAs(UnmanagedType.U1)] bool value);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18708", SetLastError = true)]
	internal unsafe static extern void IwMTNCompositeFace_Destroy(IwMTNCompositeFace* face);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18710", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void IwPolyFace_Destroy(IwPolyFace* face);

	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18716", SetLastError = true)]
	internal unsafe static extern IwVector3d* IwPolyFace_GetNormal(IwPolyFace* face, IwVector3d* normal, int option1, int option2);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18712", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IwPolyFace_IsPlanar(IwPolyFace* face, int option, double tolerance);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#25014", SetLastError = true)]
	internal unsafe static extern _iobuf* OpenFileShared(sbyte* fileName, int mode, int shareFlag);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#22115", SetLastError = true)]
	internal unsafe static extern std.locale._Locimp* LocaleInit();

	/// <summary>
	/// RunFacetDestructors pairs this with LockitUnlock, both with lock kind 0.
	/// </summary>
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23969", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void LockitLock(int lockKind);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23970", SetLastError = true)]
	internal static extern void LockitUnlock(int lockKind);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#23679", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern std.bad_cast* ConstructBadCast(std.bad_cast* exception, sbyte* message);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#19019", SetLastError = true)]
	internal unsafe static extern void IwMeshToNurbs_Destroy(IwMeshToNurbs* converter);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18487", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void HwHeaderInfo_Destroy(HwHeaderInfo* header);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18555", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int IwPolyEdge_GetSharpness(IwPolyEdge* edge, double* sharpness);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18538", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern VertexSubDAttr* IwPolyVertex_GetSubDAttr(IwPolyVertex* vertex);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18554", SetLastError = true)]
	internal unsafe static extern int IwPolyVertex_GetSharpness(IwPolyVertex* vertex, double* sharpness);

	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#25012", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int fputc(int character, _iobuf* file);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("IwKernel", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "#18608", SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void IwCPolyFace_Destroy(IwCPolyFace* face);

	/// <summary>
	/// Declared without DllImport: PreserveSig with Unmanaged marks a body supplied as unmanaged
	/// code inside this module, not one loaded from a library.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// Taken from the C runtime library by name rather than by ordinal; it takes an int error
	/// number.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "_amsg_exit", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _amsg_exit(int errorNumber);

	/// <summary>
	/// Same binding as _getFiberPtrId: no library, with the body in unmanaged code inside this
	/// module.
	/// </summary>
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	/// <summary>
	/// Windows Sleep: blocks the calling thread for the given number of milliseconds.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("KERNEL32.dll", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, EntryPoint = "Sleep", SetLastError = true)]
	internal static extern void Sleep(uint milliseconds);

	/// <summary>
	/// C runtime exit-time cleanup that does not end the process; RunExitCallbackAndCleanup calls
	/// it only when StartedNativeSide is set.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("MSVCR100.dll", EntryPoint = "_cexit", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void _cexit();

	/// <summary>
	/// Takes exception pointers and returns an int.
	/// </summary>
	[DllImport("MSVCR100.dll", EntryPoint = "__FrameUnwindFilter", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

	/// <summary>
	/// Bound to the runtime export named in EntryPoint; takes no arguments and returns nothing.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[DllImport("VCRUNTIME100.dll", EntryPoint = "terminateHAJPGBBDLNBADKEOHDEHPEAFKPKLDJFP", ExactSpelling = true, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	internal static extern void terminate();
}
