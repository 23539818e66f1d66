// The native types that GeometryKernelBridge's imports only point at: opaque, as LyncClientNative writes its own, and the enums that the signatures name.
using System.Runtime.InteropServices;

/// <summary>
/// Each 8-byte struct here pairs LayoutKind.Sequential with Size = 8 and a single long, so sizeof
/// and Marshal.SizeOf both give 8 and the field spans the whole value; a block of N of them takes 8
/// * N bytes, e.g. 10 records take 80.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct AnchorRecord
{
	/// <summary>
	/// Value is the only field, so reading or writing it moves all 8 bytes at once, and
	/// default(AnchorRecord) holds 0 in it.
	/// </summary>
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BeaconRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BoltRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BraceRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BucketRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct BushingRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CaseRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CollarRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CradleRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CrateRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CursorRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct DecimalTrackerInterface
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GasketRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct GripRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HingeRecord
{
	internal long Value;
}

/// <summary>
/// HwAbstractMessageLogger and HwNullLogger have the same shape but are separate structs, and
/// structs cannot inherit, so a value of one becomes the other only through an explicit pointer
/// cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HwAbstractMessageLogger
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HwExportOptions
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HwFilename
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HwHeaderInfo
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HwNullLogger
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HwProgressTrackerInterface
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HwStdString
{
	internal long Value;
}

/// <summary>
/// With no members, HwTranslatorCode is an int enum that names nothing: any int casts in and out
/// unchanged, and ToString prints the number, e.g. 3 prints "3".
/// </summary>
internal enum HwTranslatorCode
{
}

internal enum HwUnits
{
	/// <summary>
	/// Members take values in declaration order from 0, so HWUNITS_METER is 0, HWUNITS_INCH is 6
	/// and HWUNITS_UNDEFINED is 11; inserting or reordering a member shifts every later value.
	/// </summary>
	HWUNITS_METER,
	HWUNITS_CENTIMETER,
	HWUNITS_MILLIMETER,
	HWUNITS_MICROMETER,
	HWUNITS_NANOMETER,
	HWUNITS_FOOT,
	HWUNITS_INCH,
	HWUNITS_MIL,
	HWUNITS_KILOMETER,
	HWUNITS_MILE,
	HWUNITS_YARD,
	HWUNITS_UNDEFINED,
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct HwUnitsAndScale2
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwAObject
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwAssembly
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwAssemblyInstance
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwAttribute
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwAxis2Placement
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwBSplineCurve
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwBSplineSurface
{
	internal long Value;
}

/// <summary>
/// IwBSplineSurfaceForm, like the other empty enums here, still has a default value of 0, which an
/// unset field of this type holds.
/// </summary>
internal enum IwBSplineSurfaceForm
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwBlendSection
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwBrep
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwBrepData
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwBrepIDInterface
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwCPolyFace
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwCacheMgr
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwCacheObj
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwContext
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwCurve
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwDatabaseIO
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwEdge
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwEdgeuse
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwExtent1d
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwFace
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwFaceuse
{
	internal long Value;
}

internal enum IwFileType
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwGrid
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwGrid2D
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwHermiteSurfaceGrid
{
	internal long Value;
}

internal enum IwKnotType
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwLoop
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwLoopuse
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwMTNCompositeEdge
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwMTNCompositeFace
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwMapPtrToPtr
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwMemPool
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwMeshToNurbs
{
	internal long Value;
}

internal enum IwNotifyOperation
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwObject
{
	internal long Value;
}

// the kernel gives 0 for the same orientation
internal enum IwOrTy
{
	/// <summary>
	/// A value cast from 0 equals default(IwOrTy) but matches no member, so Enum.IsDefined returns
	/// false for it and ToString prints "0"; tests for this case compare against IW_OT_OPPOSITE
	/// rather than a named zero.
	/// </summary>
	IW_OT_OPPOSITE = 1,
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyBrep
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyBrepData
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyEdge
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyEdgeOrigAttr
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyEdgeShadowAttr
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyFace
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyFaceOrigAttr
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyFaceShadowAttr
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwPolyVertex
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwProgressTracker
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwQuadMeshToNurbs
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwSAGObject
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwSSBrep
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwSSEvaluator
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwSolutionArray
{
	internal long Value;
}

internal enum IwSubdivisionSurfaceType
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwSurface
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwSurfaceFitting
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwSurfaceMorphing
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwTopology
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwTriangleBag
{
	internal long Value;
}

internal enum IwUnits
{
	/// <summary>
	/// IwUnits lists the same twelve names in the same order as HwUnits, so a plain cast keeps the
	/// name, e.g. (IwUnits)HwUnits.HWUNITS_MIL gives IWUNITS_MIL, both 7; reordering one enum
	/// without the other breaks that match.
	/// </summary>
	IWUNITS_METER,
	IWUNITS_CENTIMETER,
	IWUNITS_MILLIMETER,
	IWUNITS_MICROMETER,
	IWUNITS_NANOMETER,
	IWUNITS_FOOT,
	IWUNITS_INCH,
	IWUNITS_MIL,
	IWUNITS_KILOMETER,
	IWUNITS_MILE,
	IWUNITS_YARD,
	IWUNITS_UNDEFINED,
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwVariationalSurface
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwVector3d
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwVertex
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwVertexuse
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct KeyRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LinkRecord2
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct LugRecord
{
	internal long Value;
}

internal enum NBIErrorCode
{
	/// <summary>
	/// NBIERROR_NOERR takes 0, so a zero-initialized NBIErrorCode reads as NBIERROR_NOERR; any
	/// non-zero code has no name here and prints as its number.
	/// </summary>
	NBIERROR_NOERR,
}

internal enum NBIOrientationType
{
	/// <summary>
	/// FORWARD is 0 and BACKWARD is 1; IwOrTy also uses 1 for IW_OT_OPPOSITE, yet the two are
	/// distinct types, so moving a value between them takes an explicit cast.
	/// </summary>
	NBIORIENTATION_FORWARD,
	NBIORIENTATION_BACKWARD,
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NURBSBrepInterface
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct NodeRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PinRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PlateRecord
{
	internal long Value;
}

/// <summary>
/// Size = 24 reserves 24 bytes though only Value is declared: Value overlays bytes 0 to 7, bytes 8
/// to 23 have no field and are reached only through a pointer, and copying the struct by value
/// still copies all 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Record24A
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct Record24B
{
	internal long Value;
}

/// <summary>
/// Record80A and Record80B work the same way at 80 bytes: Value covers the first 8 and the other 72
/// carry no field; sizeof gives 80, so stepping a Record80A* by one advances 80 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct Record80A
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct Record80B
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ReelRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SeatRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ShelfRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SleeveRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SocketRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SpacerRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct StubRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct SubDNurbsInterface
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TokenRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct TrayRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Vector2d
{
	internal long Value;
}

/// <summary>
/// Vector2d and Vector3d are 8 bytes each with one long, the same shape as every record here, and
/// are distinct from IwVector3d, so none converts to another without an explicit pointer cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Vector3d
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct VertexSubDAttr
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct WedgeRecord
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _iobuf
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _s__ThrowInfo
{
	internal long Value;
}

/// <summary>
/// In Windows this structure holds two pointers, an exception record then a context record, which
/// in a 64-bit process fills the 16 bytes set by Size; Value overlays only the first, so the
/// pointer at offset 8 is read through a pointer to the struct.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _EXCEPTION_POINTERS
{
	internal long Value;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct IwSSExec
{
	internal long Value;

	/// <summary>
	/// SubDQuality is nested, so it is named IwSSExec.SubDQuality; nesting adds nothing to
	/// IwSSExec's 8 bytes, and with no members the enum only carries raw ints.
	/// </summary>
	internal enum SubDQuality
	{
	}
}

/// <summary>
/// The enum is int-based with two members, 0 and 1; a value of 2 cast in would match neither, so it
/// would fail both equality tests made against this type.
/// </summary>
internal enum __enative_startup_state
{
	/// <summary>
	/// __uninitialized is 0, so Module1.__native_startup_state, a static field with no initializer,
	/// starts there; InitializeNativeAndProcess moves it to __initialized only from that state, and
	/// a second call finds __initialized and skips that block.
	/// </summary>
	__uninitialized,
	__initialized
}

namespace std
{
	// a node of the list of locale facets to destroy: the next node, then its facet
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Fac_node
	{
		/// <summary>
		/// Value overlays the first 8 of the 16 bytes; the second 8 bytes have no field, so reading
		/// them takes an offset of 8 from the node's address.
		/// </summary>
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Bool_struct
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ah
	{
		internal long Value;
	}

	/// <summary>
	/// bad_cast and exception are separate 8-byte structs with no inheritance between them, since
	/// structs cannot derive, so a bad_cast value does not convert to std.exception.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct bad_cast
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct bq
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct br
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct bs
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct bt
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct codecvt_base
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct exception
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ios_base
	{
		internal long Value;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct locale
	{
		/// <summary>
		/// Types nested in locale are declared inside it only for naming, as std.locale.facet,
		/// std.locale._Locimp and std.locale.id; they are not fields, so locale itself stays 8
		/// bytes.
		/// </summary>
		internal long Value;

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct facet
		{
			internal long Value;
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct _Locimp
		{
			internal long Value;
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct id
		{
			internal long Value;
		}
	}
}
