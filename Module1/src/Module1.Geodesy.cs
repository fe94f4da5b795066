/*
 * Provides native interop helpers and coordinate math for this class, working through raw pointers
 * and fixed byte offsets rather than typed fields. CRT, MFC and kernel32 imports back three groups
 * of helpers. One group manages conversion buffers that switch between a caller's fixed buffer and
 * the heap. Another turns HRESULTs and Win32 error codes into MFC exceptions. A third holds list,
 * node and allocator shims, most of which pass pointers through unchanged. The geodesy part does a
 * datum shift, converts between Gauss-Krueger and geographic coordinates, and compares coordinate
 * items by distance to shared static reference_* values.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;

internal partial class Module1
{
	[DllImport("__Internal", CallingConvention=CallingConvention.ThisCall, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void DestructMember(std.dm* p0);

	/// <summary>
	/// DeleteNode releases node storage through this import, so nodes it deletes must have been
	/// allocated by the matching native allocator.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint ="??3@YAXPAX@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void delete(void* p0);

	[DllImport("kernel32.dll", EntryPoint ="GetLastError", CallingConvention=CallingConvention.StdCall, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static uint GetLastError();

	/// <summary>
	/// calloc, _recalloc and free all come from the same runtime DLL, so heap buffers from
	/// AllocConvMemory can be grown or released here without mixing heaps.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint ="calloc", CallingConvention=CallingConvention.Cdecl, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void* calloc(uint p0, uint p1);

	[DllImport("msvcrt.dll", EntryPoint ="_recalloc", CallingConvention=CallingConvention.Cdecl, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void* _recalloc(void* p0, uint p1, uint p2);

	[DllImport("mfc90u.dll", EntryPoint ="?AfxThrowMemoryException@@YGXXZ", CallingConvention=CallingConvention.StdCall, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void AfxThrowMemoryException();

	[DllImport("mfc90u.dll", EntryPoint ="?AfxThrowOleException@@YGXJ@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void AfxThrowOleException(int p0);

	[DllImport("msvcrt.dll", EntryPoint ="free", CallingConvention=CallingConvention.Cdecl, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void free(void* p0);

	/* integer power by repeated squaring */
	static private double PowInt(double value, uint exponent)
	{
		// Squares the base once per exponent bit and multiplies it into the result on set bits.
		// For exponent 2: bit 0 is clear, the exponent becomes 1 and value becomes v*v, then bit 0
		// is set, so the result is v*v. Exponent 0 returns 1.
		double result = 1.0;
		while (true)
		{
			if ((exponent & 1) != 0)
				result = result * value;
			exponent = exponent >> 1;
			if (exponent == 0) break;
			value = value * value;
		}
		return result;}

	static internal unsafe std.jg* ConstructList(std.jg* list, std.ih* _Parg, std.mj* _Al)
	{
		return list;}

	static internal unsafe void ConstructNodePointer(std.uu* allocator, std.jg._Node** _Ptr, std.jg._Node** _Val)
	{
		if (_Ptr != null)
			*_Ptr = *_Val;}

	/// <summary>
	/// Returns the same fixed count whatever allocator is passed, and the allocator is never read.
	/// </summary>
	static internal unsafe uint MaxSize(std.uh* allocator)
	{
		return 97612893;}

	static internal unsafe std.ur* ConstructList(std.ur* list, std.um* _Al)
	{
		return list;}

	static internal unsafe std.kv* ConstructAllocator(std.kv* allocator, std.ih _Parg)
	{
		return allocator;}

	static internal unsafe uint MaxSize(std.um* allocator)
	{
		return 97612893;}

	/// <summary>
	/// Pairs with AllocConvMemory: only a heap block is freed, and the caller's fixed buffer is
	/// left alone.
	/// </summary>
	static internal unsafe void FreeConvMemory(sbyte *pBuff, sbyte *pszFixedBuffer, int nFixedBufferLength)
	{
		if (pBuff != pszFixedBuffer)
			free(pBuff);}

	static internal unsafe void FreeConvMemory(char *pBuff, char *pszFixedBuffer, int nFixedBufferLength)
	{
		if (pBuff != pszFixedBuffer)
			free(pBuff);}

	/// <summary>
	/// *ppBuff must be either pszFixedBuffer or a block from calloc/_recalloc, because a heap
	/// pointer is handed to _recalloc or free.
	/// </summary>
	static internal unsafe void AllocConvMemory(sbyte** ppBuff, int nLength, sbyte *pszFixedBuffer, int nFixedBufferLength)
	{
		if (ppBuff == null)
			ThrowHResult(unchecked((int)0x80070057));
		if (nLength < 0)
			ThrowHResult(unchecked((int)0x80070057));
		if (pszFixedBuffer == null)
			ThrowHResult(unchecked((int)0x80070057));
		sbyte*	current = *ppBuff;
		// Heap case: a larger request grows the block in place with _recalloc, which keeps the old
		// bytes. A request that fits frees the block and falls back to the fixed buffer.
		if (current != pszFixedBuffer)
		{
			if (nLength > nFixedBufferLength)
			{
				sbyte*	resized = (sbyte*)_recalloc(current, (uint)nLength, 1);
				if (resized == null)
					ThrowHResult(unchecked((int)0x8007000E));
				*ppBuff = resized;
			}
			else
			{
				free(current);
				*ppBuff = pszFixedBuffer;
			}
		}
		else if (nLength > nFixedBufferLength)
			*ppBuff = (sbyte*)calloc((uint)nLength, 1);
		else
			*ppBuff = pszFixedBuffer;
		// Catches a failed calloc from the branch above; the _recalloc branch has already checked
		// its own result.
		if (*ppBuff == null)
			ThrowHResult(unchecked((int)0x8007000E));}

	static internal unsafe void DestroyNodeValue(std.jg._Node* _Ptr)
	{
		Config.LayerProperties*	properties;
		// The value begins 16 bytes into the node, and the properties begin 8 bytes into the
		// value. The destroyed member therefore sits at node + 40.
		std.hj*	value = (std.hj*)((byte*)_Ptr + 16);
		properties = (Config.LayerProperties*)((byte*)value + 8);
		DestructMember((std.dm*)((byte*)properties + 16));}

	/// <summary>
	/// Same logic as the byte overload, but nLength counts 2-byte chars, so calloc and _recalloc
	/// use element size 2.
	/// </summary>
	static internal unsafe void AllocConvMemory(char **ppBuff, int nLength, char *pszFixedBuffer, int nFixedBufferLength)
	{
		if (ppBuff == null)
			ThrowHResult(unchecked((int)0x80070057));
		if (nLength < 0)
			ThrowHResult(unchecked((int)0x80070057));
		if (pszFixedBuffer == null)
			ThrowHResult(unchecked((int)0x80070057));
		char*	current = *ppBuff;
		if (current != pszFixedBuffer)
		{
			if (nLength > nFixedBufferLength)
			{
				char*	resized = (char*)_recalloc(current, (uint)nLength, 2);
				if (resized == null)
					ThrowHResult(unchecked((int)0x8007000E));
				*ppBuff = resized;
			}
			else
			{
				free(current);
				*ppBuff = pszFixedBuffer;
			}
		}
		else if (nLength > nFixedBufferLength)
			*ppBuff = (char*)calloc((uint)nLength, 2);
		else
			*ppBuff = pszFixedBuffer;
		if (*ppBuff == null)
			ThrowHResult(unchecked((int)0x8007000E));}

	static internal unsafe std.uu* ConstructAllocator(std.uu* allocator, std.mj* other)
	{
		return allocator;}

	static internal unsafe void DestroyNodePointer(std.jg._Node** _Ptr)
	{
		return;}

	static internal unsafe std.ux* ConstructAllocator(std.ux* allocator, std.um* other)
	{
		return allocator;}

	/// <summary>
	/// Copies the pointer only when the destination slot is non-null; a null slot is silently
	/// skipped.
	/// </summary>
	static internal unsafe void ConstructNodePointer(std.ur._Node** _Ptr, std.ur._Node** _Val)
	{
		if (_Ptr != null)
			*_Ptr = *_Val;}

	static internal unsafe void DestroyNodePointer(std.ur._Node** _Ptr)
	{
		return;}

	static internal unsafe std.mr* ConstructAllocator(std.mr* allocator, std.mj* other)
	{
		return allocator;}

	static internal unsafe void ConstructNodePointer(std.jg._Node** _Ptr, std.jg._Node** _Val)
	{
		if (_Ptr != null)
			*_Ptr = *_Val;}

	static internal unsafe std.uw* ConstructAllocator(std.uw* allocator, std.um* other)
	{
		return allocator;}

	static internal unsafe void* DeleteNode(std.jg._Node* node, uint flags)
	{
		Config.LayerProperties*	properties;
		std.hj*	value = (std.hj*)((byte*)node + 16);
		properties = (Config.LayerProperties*)((byte*)value + 8);
		DestructMember((std.dm*)((byte*)properties + 16));
		// Bit 0 of flags decides whether storage is released after the member is destroyed. The
		// node address is returned in either case.
		if ((flags & 1) != 0)
			delete(node);
		return node;}

	static internal unsafe void DestructNode(std.jg._Node* node)
	{
		Config.LayerProperties*	properties;
		std.hj*	value = (std.hj*)((byte*)node + 16);
		properties = (Config.LayerProperties*)((byte*)value + 8);
		DestructMember((std.dm*)((byte*)properties + 16));}

	static internal void ThrowHResult(int hr)
	{
		// The memory HRESULT gets MFC's memory exception; every other code goes to
		// AfxThrowOleException carrying the code.
		if (hr == unchecked((int)0x8007000E))
			AfxThrowMemoryException();
		AfxThrowOleException(hr);}

	static internal void ThrowLastError()
	{
		uint	error = GetLastError();
		uint	hr;
		// Zero, or a value that already has the high bit set (so reads as negative int), passes
		// through unchanged. Any positive Win32 code keeps its low 16 bits under the 0x8007
		// prefix, e.g. 5 becomes 0x80070005.
		if ((int)error <= 0)
			hr = error;
		else
			hr = (error & 0xFFFF) | 0x80070000;
		ThrowHResult((int)hr);}

	static internal unsafe double FirstCoordinate(CoordinateItem* item)
	{
		// The byte at offset 173 is passed as a flag to glx, and the same flag is used for the
		// second coordinate at offset 28.
		return glx((std.cx*)item, *((byte*)item + 173) != 0);}

	static internal unsafe double SecondCoordinate(CoordinateItem* item)
	{
		return glx((std.cx*)((byte*)item + 28), *((byte*)item + 173) != 0);}

	static internal unsafe CompCoordItem* InitCompCoordItem(CompCoordItem* item)
	{
		return item;}

	/// <summary>
	/// Sets the layout the comparers rely on: nx at 0, ny at 4, lat at 8, lon at 16, zone at 24 and
	/// zone letter at 28.
	/// </summary>
	static internal unsafe CompCoordItem* InitCompCoordItem(CompCoordItem* item, int _nx, int _ny, double _lat, double _lon, int _izone, sbyte _zone_letter)
	{
		*(int*)item = _nx;
		*(int*)((byte*)item + 4) = _ny;
		*(double*)((byte*)item + 8) = _lat;
		*(double*)((byte*)item + 16) = _lon;
		*(int*)((byte*)item + 24) = _izone;
		*(sbyte*)((byte*)item + 28) = _zone_letter;
		return item;}

	/// <summary>
	/// Copies the same six fields out of a CoordinateItem, whose copies sit at offsets 140 to 172.
	/// </summary>
	static internal unsafe CompCoordItem* InitCompCoordItem(CompCoordItem* item, CoordinateItem* src)
	{
		*(int*)item = *(int*)((byte*)src + 140);
		*(int*)((byte*)item + 4) = *(int*)((byte*)src + 144);
		*(double*)((byte*)item + 8) = *(double*)((byte*)src + 152);
		*(double*)((byte*)item + 16) = *(double*)((byte*)src + 160);
		*(int*)((byte*)item + 24) = *(int*)((byte*)src + 168);
		*(sbyte*)((byte*)item + 28) = *(sbyte*)((byte*)src + 172);
		return item;}

	/* sum of the deviations of the three triangle angles from 60 degrees */
	static internal double TriangleShapeDeviation(double x1, double y1, double x2, double y2, double x3, double y3)
	{
		// Works out the three side lengths. The angle at each vertex comes from the dot product of
		// the two edges leaving it, divided by their lengths.
		double	abX = x2 - x1;
		double	abY = y2 - y1;
		double	ab = System.Math.Sqrt(PowInt(abY, 2) + PowInt(abX, 2));
		double	acX = x3 - x1;
		double	acY = y3 - y1;
		double	ac = System.Math.Sqrt(PowInt(acY, 2) + PowInt(acX, 2));
		double	bcX = x3 - x2;
		double	bcY = y3 - y2;
		double	bc = System.Math.Sqrt(PowInt(bcY, 2) + PowInt(bcX, 2));
		// An equilateral triangle gives 0. For (0,0),(1,0),(0,1) the angles are 90, 45 and 45
		// degrees, so the sum is 30+15+15 = 60 degrees, about 1.047 radians. Coincident points
		// divide by zero.
		return System.Math.Abs(System.Math.Acos((-abY * bcY + -abX * bcX) / (bc * ab)) - 1.0471666666666668) + System.Math.Abs(System.Math.Acos((acY * abY + acX * abX) / (ac * ab)) - 1.0471666666666668) + System.Math.Abs(System.Math.Acos((-bcY * -acY + -bcX * -acX) / (bc * ac)) - 1.0471666666666668);}

	[return: MarshalAs(UnmanagedType.U1)]
	static internal unsafe bool HasEnoughPoints(Projection* projection)
	{
		int	result;
		// Reads a begin pointer at offset 112 and an end pointer at offset 116; the byte span
		// shifted right by 5 counts 32-byte elements. A null begin means false. A 96-byte span
		// gives 3 elements and so true.
		uint	first = *(uint*)((byte*)projection + 108 + 4);
		if (first != 0 && (uint)((*(int*)((byte*)projection + 108 + 8) - (int)first) >> 5) >= 3)
			result = 1;
		else
			result = 0;
		return (byte)result != 0;}

	/// <summary>
	/// nx is read at offset 0 and ny at offset 4, as InitCompCoordItem lays them out.
	/// </summary>
	static internal unsafe int IsCloserOnScreen(CompCoordItem* i1, CompCoordItem* i2)
	{
		int	result;
		// ny is measured against reference_screen_y and nx against reference_screen_x. This returns 1 only when i1 is strictly
		// nearer, so a tie returns 0.
		if (System.Math.Sqrt(System.Math.Pow(*(int*)((byte*)i1 + 4) - reference_screen_y, 2.0) + System.Math.Pow(*(int*)i1 - reference_screen_x, 2.0)) < System.Math.Sqrt(System.Math.Pow(*(int*)((byte*)i2 + 4) - reference_screen_y, 2.0) + System.Math.Pow(*(int*)i2 - reference_screen_x, 2.0)))
			result = 1;
		else
			result = 0;
		return result;}

	static internal unsafe int IsCloserInDegrees(CompCoordItem* i1, CompCoordItem* i2)
	{
		// Plain Euclidean distance in degree units, with no scaling of longitude by latitude. A
		// tie returns 0.
		double	latDiff1 = (*(double*)((byte*)i1 + 8)) - reference_latitude;
		double	lonDiff1 = (*(double*)((byte*)i1 + 16)) - reference_longitude;
		double	distance1 = System.Math.Sqrt(PowInt(lonDiff1, 2) + PowInt(latDiff1, 2));
		double	latDiff2 = (*(double*)((byte*)i2 + 8)) - reference_latitude;
		double	lonDiff2 = (*(double*)((byte*)i2 + 16)) - reference_longitude;
		int	result;
		if (distance1 < System.Math.Sqrt(PowInt(lonDiff2, 2) + PowInt(latDiff2, 2)))
			result = 1;
		else
			result = 0;
		return result;}

	static internal unsafe void ReleaseSurface(Projection* projection)
	{
		hnm((std.ga*)((byte*)projection + 124));}

	static internal unsafe void DestroyProjection(Projection* projection)
	{
		// hkz gets the projection together with its member at offset 172 before hlc is called on
		// the whole projection.
		hkz(projection, (std.dm*)((byte*)projection + 172));
		hlc(projection);}

	static internal unsafe void ProjectionCleanupStub(Projection* projection)
	{
		return;}

	/* datum shift of a geographic coordinate between two ellipsoids */
	static internal unsafe std.ee* DatumShift(std.ee* result, std.ee* src_coord, double src_a, double src_f, double dst_a, double dst_f, double src_dx, double src_dy, double src_dz, double dst_dx, double dst_dy, double dst_dz)
	{
		double	lat = (*(double*)src_coord);
		double	lon = (*(double*)((byte*)src_coord + 8));
		// Works in the abridged Molodensky form. src_f and dst_f are inverse flattenings, so
		// flattening holds f and 1/dst_f - flattening holds the flattening change.
		double	latRad = lat * 3.1415926535 / 180;
		double	lonRad = lon * 3.1415926535 / 180;
		double	flattening = 1 / src_f;
		// The shifts are source minus destination, so for dx, dy and dz the delta is taken with
		// that sign.
		double	dx = src_dx - dst_dx;
		double	dy = src_dy - dst_dy;
		double	ecc = System.Math.Sqrt(flattening * 2 - flattening * flattening);
		double	cosLat = System.Math.Cos(latRad);
		double	sinLat = System.Math.Sin(latRad);
		double	sinLon = System.Math.Sin(lonRad);
		double	cosLon = System.Math.Cos(lonRad);
		double	e2 = ecc * ecc;
		// With w, the result below uses (1-e2)*a/w^1.5 as the meridian radius and a/sqrt(w) as the
		// prime-vertical radius. The shifts come out in arcseconds, and dividing by 3600 turns
		// them into degrees before they are added to the input.
		double	w = 1 - e2 * sinLat * sinLat;
		double	arcSecond = System.Math.Sin(4.84813681095679e-06);
		*(double*)result = (System.Math.Sin(latRad * 2) * ((1 / dst_f - flattening) * src_a + (dst_a - src_a) * flattening) + ((src_dz - dst_dz) * cosLat - (sinLat * dx * cosLon + sinLat * dy * sinLon))) / ((1 - e2) * src_a / System.Math.Pow(w, 1.5) * arcSecond) / 3600 + lat;
		*(double*)((byte*)result + 8) = (cosLon * dy - sinLon * dx) / (src_a / System.Math.Sqrt(w) * cosLat * arcSecond) / 3600 + lon;
		return result;}

	static internal unsafe std.ee* DatumShift(Projection* src_proj, std.ee* result, std.ee* src_coord, Projection* dst_proj)
	{
		// Each projection supplies semi-major axis at 64, inverse flattening at 80, and dx/dy/dz
		// at 40, 48 and 56.
		DatumShift(result, src_coord, *(double*)((byte*)src_proj + 64), *(double*)((byte*)src_proj + 80), *(double*)((byte*)dst_proj + 64), *(double*)((byte*)dst_proj + 80), *(double*)((byte*)src_proj + 40), *(double*)((byte*)src_proj + 48), *(double*)((byte*)src_proj + 56), *(double*)((byte*)dst_proj + 40), *(double*)((byte*)dst_proj + 48), *(double*)((byte*)dst_proj + 56));
		return result;}

	/* Gauss-Krueger easting/northing to geographic latitude/longitude in degrees */
	static internal unsafe std.ee* GaussKruegerToGeographic(S42_Projection* projection, std.ee* result, XYCoordinate* src_coord)
	{
		double	easting = *(double*)src_coord;
		double	northing = *(double*)((byte*)src_coord + 8);
		double	semiMajor = *(double*)((byte*)projection + 64);
		// Offset 88 holds the squared eccentricity, so ecc is its square root and e2 gets the same
		// value back below.
		double	ecc = System.Math.Sqrt(*(double*)((byte*)projection + 88));
		// The leading millions of the easting give the zone. For easting 7,412,345 that is zone 7,
		// false easting 7,500,000 and central meridian 39 degrees, so x = -87,655.
		int	zone = (int)(easting / 1000000);
		double	falseEasting = (zone * 1000000.0) + 500000;
		double	centralMeridian;
		// Zones above 30 get meridians west of Greenwich: zone 31 gives -177 and zone 60 gives -3.
		if (zone > 30)
			centralMeridian = (zone * 6) - 363;
		else
			centralMeridian = (zone * 6) - 3.0;
		double	lon0 = centralMeridian * 3.1415926535 / 180;
		double	lat0 = 3.1415926535 * 0 / 180;
		double	x = easting - falseEasting;
		double	y = northing - 0;
		double	e2 = ecc * ecc;
		double	oneMinusE2 = (1 - e2);
		double	root = System.Math.Sqrt(oneMinusE2);
		double	e1 = (1 - root) / (root + 1);
		double	ecc4 = PowInt(ecc, 4);
		double	ecc6 = PowInt(ecc, 6);
		double	arcFactor = 1 - e2 * 0.25;
		// With lat0 = 0 every sine term is zero, so arc reduces to the northing itself. No scale
		// factor is applied, so the northing is treated as true meridian arc length.
		double	arc = ((arcFactor - ecc4 * 3 * 0.015625 - ecc6 * 5 * 0.00390625) * lat0 - System.Math.Sin(lat0 * 2) * (ecc * 3 * ecc * 0.125 + ecc4 * 3 * 0.03125 + ecc6 * 45 * 0.0009765625) + System.Math.Sin(lat0 * 4) * (ecc6 * 45 * 0.0009765625 + ecc4 * 15 * 0.00390625) - System.Math.Sin(lat0 * 6) * 35 * ecc6 / 3072) * semiMajor + y;
		double	mu = arc / ((arcFactor - ecc4 * 3 * 0.015625 - ecc6 * 5 * 0.00390625) * semiMajor);
		double	e1Cube = PowInt(e1, 3);
		double	e1Fourth = PowInt(e1, 4);
		// Footpoint latitude, found by a series in e1 from the rectifying latitude mu.
		double	footLat = System.Math.Sin(mu * 4) * (e1 * 21 * e1 * 0.0625 - e1Fourth * 55 * 0.03125) + (System.Math.Sin(mu * 2) * (e1 * 3 * 0.5 - e1Cube * 27 * 0.03125) + mu) + System.Math.Sin(mu * 6) * 151 * e1Cube / 96 + System.Math.Sin(mu * 8) * 1097 * e1Fourth * 0.001953125;
		double	ep2 = e2 / oneMinusE2;
		double	cosFoot = System.Math.Cos(footLat);
		double	c1 = cosFoot * ep2 * cosFoot;
		double	tanFoot = System.Math.Tan(footLat);
		double	t1 = tanFoot * tanFoot;
		double	sinFoot = System.Math.Sin(footLat);
		double	w = 1 - sinFoot * e2 * sinFoot;
		double	n1 = semiMajor / System.Math.Sqrt(w);
		double	r1 = oneMinusE2 * semiMajor / System.Math.Pow(w, 1.5);
		double	d = x / n1;
		double	d4 = PowInt(d, 4);
		double	d6 = PowInt(d, 6);
		double	c1Term = c1 * 3 * c1;
		double	lat = footLat - (d * d * 0.5 - (t1 * 3 + 5 + c1 * 10 - c1 * 4 * c1 - ep2 * 9) * d4 / 24 + (t1 * 90 + 61 + c1 * 298 + t1 * 45 * t1 - ep2 * 252 - c1Term) * d6 / 720) * (tanFoot * n1 / r1);
		double	d3 = PowInt(d, 3);
		double	d5 = PowInt(d, 5);
		*(double*)result = lat * 180 / 3.1415926535;
		*(double*)((byte*)result + 8) = (((5 - c1 * 2 + t1 * 28 - c1Term + ep2 * 8 + t1 * 24 * t1) * d5 / 120 + (d - (t1 * 2 + 1 + c1) * d3 / 6)) / cosFoot + lon0) * 180 / 3.1415926535;
		return result;}

	/* geographic latitude/longitude in degrees to Gauss-Krueger easting/northing in the given zone */
	static internal unsafe XYCoordinate* GeographicToGaussKrueger(S42_Projection* projection, XYCoordinate* result, std.ee* src_coord, int new_zone)
	{
		double	lat = *(double*)src_coord;
		double	lon = *(double*)((byte*)src_coord + 8);
		double	semiMajor = *(double*)((byte*)projection + 64);
		double	ecc = System.Math.Sqrt(*(double*)((byte*)projection + 88));
		int	meridian;
		if (new_zone > 30)
			meridian = (new_zone * 6) - 363;
		else
			meridian = (new_zone * 6) - 3;
		double	meridianDeg = meridian;
		double	falseEasting = (new_zone * 1000000.0) + 500000;
		double	centralMeridian;
		// For zones 1 to 60 this rounding gives back the meridian just computed, always an odd
		// multiple of 3. For example, 39/6 truncates to 6, then (6+0.5)*6 = 39.
		if (meridianDeg < 0)
			centralMeridian = (((int)(meridianDeg / 6) - 0.5) * 6);
		else
			centralMeridian = (((int)(meridianDeg / 6) + 0.5) * 6);
		double	lat0 = 3.1415926535 * 0 / 180;
		double	latRad = lat * 3.1415926535 / 180;
		double	e2 = ecc * ecc;
		double	ep2 = e2 / (1 - e2);
		double	sinLat = System.Math.Sin(latRad);
		double	nu = semiMajor / System.Math.Sqrt(1 - sinLat * e2 * sinLat);
		double	tanLat = System.Math.Tan(latRad);
		double	t = tanLat * tanLat;
		double	cosLat = System.Math.Cos(latRad);
		double	c = cosLat * ep2 * cosLat;
		double	a = (lon * 3.1415926535 / 180 - centralMeridian * 3.1415926535 / 180) * cosLat;
		double	ecc4 = PowInt(ecc, 4);
		double	ecc6 = PowInt(ecc, 6);
		double	arcFactor = 1 - e2 * 0.25;
		double	e2Term = ecc * 3 * ecc * 0.125;
		double	arc = ((arcFactor - ecc4 * 3 * 0.015625 - ecc6 * 5 * 0.00390625) * latRad - System.Math.Sin(latRad * 2) * (ecc4 * 3 * 0.03125 + e2Term + ecc6 * 45 * 0.0009765625) + System.Math.Sin(latRad * 4) * (ecc6 * 45 * 0.0009765625 + ecc4 * 15 * 0.00390625) - System.Math.Sin(latRad * 6) * 35 * ecc6 / 3072) * semiMajor;
		// Multiplied by lat0 = 0, so arc0 is zero and the northing is measured from the equator.
		double	arc0 = (arcFactor - ecc4 * 3 * 0.015625 - ecc6 * 5 * 0.00390625 - System.Math.Sin(lat0 * 2) * (ecc4 * 3 * 0.03125 + e2Term + ecc6 * 45 * 0.0009765625) + System.Math.Sin(lat0 * 4) * (ecc6 * 45 * 0.0009765625 + ecc4 * 15 * 0.00390625) - System.Math.Sin(lat0 * 6) * 35 * ecc6 / 3072) * (lat0 * semiMajor);
		double	a3 = PowInt(a, 3);
		double	a5 = PowInt(a, 5);
		double	t2 = t * t;
		double	easting = ((5 - t * 18 + t2 + c * 72 - ep2 * 58) * a5 / 120 + ((1 - t + c) * a3 / 6 + a)) * nu;
		double	a4 = PowInt(a, 4);
		double	a6 = PowInt(a, 6);
		*(double*)result = easting + falseEasting;
		*(double*)((byte*)result + 8) = ((5 - t + c * 9 + c * 4 * c) * a4 / 24 + a * a * 0.5 + (61 - t * 58 + t2 + c * 600 - ep2 * 330) * a6 / 720) * (tanLat * nu) + (arc - arc0) + 0;
		*(int*)((byte*)result + 16) = 0;
		*(sbyte*)((byte*)result + 20) = 48;
		return result;}

	/* zone is derived from the longitude */
	static internal unsafe XYCoordinate* GeographicToGaussKrueger(S42_Projection* projection, XYCoordinate* result, std.ee* src_coord)
	{
		double	zone;
		// Positive longitudes count zones eastward: 37.6 gives 7.27, truncated to 7, whose
		// meridian is 39. Zero and negative longitudes count back from 60: -80 gives 60 - 13 = 47,
		// whose meridian is -81.
		if (*(double*)((byte*)src_coord + 8) > 0)
			zone = (*(double*)((byte*)src_coord + 8) / 6) + 1;
		else
			zone = 60 - (int)(*(double*)((byte*)src_coord + 8) / -6);
		GeographicToGaussKrueger(projection, result, src_coord, (int)zone);
		return result;}

	static internal double ReferenceMeridian()
	{
		// 0/3600 is integer division and adds nothing, so the value is 17 + 40/60, about 17.6667.
		return 0 / 3600 + (17 + 40.0 / 60);}
}
