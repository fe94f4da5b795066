/*
 * Provides raw-pointer helpers for vectors of 64-bit and 32-bit integers, an ordered map keyed by
 * int pairs, COM string, variant and smart-pointer wrappers, and a socket-backed FTP struct.
 * Containers and iterators are reached by byte offset. An int vector keeps its begin, end and
 * capacity-end pointers at offsets 4, 8 and 12. A checked iterator keeps its owning container at
 * offset 0 and its element pointer at offset 4. Construction, size, comparison and difference
 * helpers all read these same slots, so a layout change has to touch them together. Copy and move
 * helpers count elements from pointer distance and copy bytes with memmove_s, while the FTP
 * helpers share one NetBuf layout whose state field at offset 24 decides which other fields apply.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;


internal partial class Module1
{
	/// <summary>
	/// 536870911 times 8 bytes is 4294967288. That is the largest element count whose byte size
	/// stays below 2^32.
	/// </summary>
	internal unsafe static uint Int64VectorMaxSize(std.afq* a)
	{
		return 536870911U;
	}

	/// <summary>
	/// Left empty because plain longs need no per-element teardown; the storage itself is released
	/// by Deallocate.
	/// </summary>
	internal unsafe static void Int64VectorDestroyRange(std.afq* a, long* _First, long* _Last)
	{
	}

	internal unsafe static void Deallocate(std.afs* a, long* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// Zeroes the owner slot, then requires a non-null container whose first pointer (offset 4) and
	/// last pointer (offset 8) bracket _Ptr inclusively. A pointer equal to last, the end position,
	/// therefore passes. A failed check calls _invalid_parameter_noinfo before the owner and the
	/// pointer are stored at offsets 0 and 4.
	/// </summary>
	internal unsafe static std.afr* Int64VectorConstIteratorConstruct(std.afr* a, long* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)a = 0;
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 4)) > (nuint)_Ptr || (nuint)_Ptr > (uint)(*(int*)((nint)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)a = (int)_Pvector;
		*(int*)((nint)a + 4) = (int)_Ptr;
		return a;
	}

	internal unsafe static std.afv* jxi(std.afv* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static uint MaxSize(std.afs* a)
	{
		return 536870911U;
	}

	/// <summary>
	/// Only the bound at offset 4 is written; _Func is never read. The long is stored as an int,
	/// the width GreaterEqualBinderInvoke compares against.
	/// </summary>
	internal unsafe static std.afo* BindGreaterEqual(std.afo* a, std.afw* _Func, long* _Right)
	{
		*(int*)((nint)a + 4) = (int)(*_Right);
		return a;
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive 8-byte slots starting at _First. A count of 0 skips the
	/// loop and writes nothing; a count of 3 sets the slots at _First, _First plus 8 bytes and
	/// _First plus 16 bytes.
	/// </summary>
	internal unsafe static void UninitializedFillN(long* _First, uint _Count, long* _Val, std.afs* _Al)
	{
		long* ptr;
		uint num = _Count;
		ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = (long*)((nint)ptr + 8);
			}
			while (num > 0U);
		}
	}

	internal unsafe static void DestroyRange(long* _First, long* _Last, std.afs* _Al)
	{
	}

	/// <summary>
	/// Counts elements as the byte distance shifted right by 3, copies that many bytes with
	/// memmove_s, and returns the slot just past the last copied element. For example, 4 longs make
	/// 32 bytes, so the result is _Ptr plus 32 bytes. An empty range copies nothing and returns
	/// _Ptr.
	/// </summary>
	internal unsafe static long* Int64VectorUninitializedMove(std.afq* a, long* _First, long* _Last, long* _Ptr)
	{
		int num;
		uint num2 = (uint)(int)((nint)_Last - (nint)_First >> 3);
		num = (int)num2 * 8;
		nint num3 = num + (nint)_Ptr;
		if (num2 > 0U)
		{
			memmove_s(_Ptr, (uint)num, _First, (uint)num);
		}
		return (long*)num3;
	}

	/// <summary>
	/// Stops only when ptr equals _Last exactly, so _Last must lie a whole number of 8-byte steps
	/// after _First.
	/// </summary>
	internal unsafe static void Fill(long* _First, long* _Last, long* _Val)
	{
		long* ptr = _First;
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				*ptr = *_Val;
				ptr = (long*)((nint)ptr + 8);
			}
			while ((nint)ptr != (nint)_Last);
		}
	}

	/// <summary>
	/// _Dest marks the end of the destination, not its start. The copy lands just below _Dest and
	/// the returned pointer is the new start: 3 longs with _Dest at 0x2018 give 24 bytes and a
	/// start of 0x2000. Because memmove_s handles overlapping ranges, elements can be shifted
	/// upward inside one buffer.
	/// </summary>
	internal unsafe static long* CopyBackward(long* _First, long* _Last, long* _Dest)
	{
		int num;
		long* ptr;
		int num2;
		num2 = (int)((nint)_Last - (nint)_First >> 3);
		num = num2 * 8;
		ptr = (long*)((nint)_Dest - num);
		if (num2 > 0)
		{
			memmove_s(ptr, (uint)num, _First, (uint)num);
		}
		return ptr;
	}

	internal unsafe static std.afo* GreaterEqualBinderConstruct(std.afo* a, std.afw* _Func, int* _Right)
	{
		*(int*)((nint)a + 4) = *_Right;
		return a;
	}

	/// <summary>
	/// Reads the element pointer from offset 4 of the iterator, the same slot SetIteratorPointer
	/// and AssignFromCheckedBase write.
	/// </summary>
	internal unsafe static long* GetCheckedBase(std.afp* _It)
	{
		return (long*)(*(int*)((nint)_It + 4));
	}

	internal unsafe static void AssignFromCheckedBase(std.afp* _Dest, long** _Src)
	{
		*(int*)((nint)_Dest + 4) = *(int*)_Src;
	}

	/// <summary>
	/// Returns an empty tag value. The tagged overloads in this file take such tags only to select
	/// an overload and never read them.
	/// </summary>
	internal unsafe static std._Scalar_ptr_iterator_tag GetPointerCategory(long** a, long** b)
	{
		std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
		return tag;
	}

	/// <summary>
	/// Performs the same fill as the untagged overload above; the allocator and tag arguments are
	/// unused.
	/// </summary>
	internal unsafe static void UninitializedFillN(long* _First, uint _Count, long* _Val, std.afs* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		long* ptr;
		uint num = _Count;
		ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = (long*)((nint)ptr + 8);
			}
			while (num > 0U);
		}
	}

	internal unsafe static void DestroyRange(long* _First, long* _Last, std.afs* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	/// <summary>
	/// Uses the same arithmetic as Int64VectorUninitializedMove but takes no vector argument. It
	/// returns _Dest advanced by the copied byte count.
	/// </summary>
	internal unsafe static long* UninitializedMove(long* _First, long* _Last, long* _Dest, std.afs* _Al)
	{
		int num;
		uint num2 = (uint)(int)((nint)_Last - (nint)_First >> 3);
		num = (int)num2 * 8;
		nint num3 = num + (nint)_Dest;
		if (num2 > 0U)
		{
			memmove_s(_Dest, (uint)num, _First, (uint)num);
		}
		return (long*)num3;
	}

	/// <summary>
	/// Treats the iterator as a bare element pointer and dereferences it once.
	/// </summary>
	internal unsafe static long* GetCheckedBase(long** _It)
	{
		return (long*)(*(int*)_It);
	}

	/// <summary>
	/// Advances the by-value copy of _First itself rather than a separate cursor. The caller's
	/// pointer is unchanged.
	/// </summary>
	internal unsafe static void FillUnchecked(long* _First, long* _Last, long* _Val)
	{
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				*_First = *_Val;
				_First = (long*)((nint)_First + 8);
			}
			while ((nint)_First != (nint)_Last);
		}
	}

	internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* a, long** b, long** c)
	{
		return a;
	}

	internal unsafe static std._Undefined_move_tag GetMoveCategory(long** a)
	{
		std._Undefined_move_tag tag = default(std._Undefined_move_tag);
		return tag;
	}

	/// <summary>
	/// Tagged form of CopyBackward with the same end-anchored result; none of the three tags alter
	/// the path.
	/// </summary>
	internal unsafe static long* CopyBackward(long* _First, long* _Last, long* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		int num;
		long* ptr;
		int num2;
		num2 = (int)((nint)_Last - (nint)_First >> 3);
		num = num2 * 8;
		ptr = (long*)((nint)_Dest - num);
		if (num2 > 0)
		{
			memmove_s(ptr, (uint)num, _First, (uint)num);
		}
		return ptr;
	}

	/// <summary>
	/// Overwrites only the element pointer at offset 4 and keeps the owning container at offset 0.
	/// </summary>
	internal unsafe static void SetIteratorPointer(std.afp* a, long* _Base)
	{
		*(int*)((nint)a + 4) = (int)_Base;
	}

	/// <summary>
	/// Returns true when *_Left is at least the bound stored at offset 4, so equality counts as
	/// true. With a bound of 5, the inputs 4, 5 and 6 give false, true and true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GreaterEqualBinderInvoke(std.afo* a, int* _Left)
	{
		int num;
		if (*_Left < *(int*)((nint)a + 4))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	/// <summary>
	/// Gives the same comparison with both operands passed in directly: 3 against 3 gives true, and
	/// 2 against 3 gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool GreaterEqualInvoke(std.afw* a, int* _Left, int* _Right)
	{
		int num;
		if (*_Left < *_Right)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal unsafe static long* GetCheckedBase(std.afp* _It, std._Different_checked_iterator_base_type_tag __unnamed001)
	{
		return (long*)(*(int*)((nint)_It + 4));
	}

	/// <summary>
	/// This fill is count-based rather than end-pointer-based, so no end address needs to line up
	/// with an 8-byte step.
	/// </summary>
	internal unsafe static void FillN(long* _First, uint _Count, long* _Val)
	{
		long* ptr;
		uint num = _Count;
		ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = (long*)((nint)ptr + 8);
			}
			while (num > 0U);
		}
	}

	internal unsafe static long* UninitializedMove(long* _First, long* _Last, long* _Dest, std.afs* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		int num;
		uint num2 = (uint)(int)((nint)_Last - (nint)_First >> 3);
		num = (int)num2 * 8;
		nint num3 = num + (nint)_Dest;
		if (num2 > 0U)
		{
			memmove_s(_Dest, (uint)num, _First, (uint)num);
		}
		return (long*)num3;
	}

	internal unsafe static long* GetCheckedBase(long** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
	{
		return (long*)(*(int*)_It);
	}

	/// <summary>
	/// Uses the same end-anchored copy as the other CopyBackward overloads.
	/// </summary>
	internal unsafe static long* CopyBackward(long* _First, long* _Last, long* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		int num;
		long* ptr;
		int num2;
		num2 = (int)((nint)_Last - (nint)_First >> 3);
		num = num2 * 8;
		ptr = (long*)((nint)_Dest - num);
		if (num2 > 0)
		{
			memmove_s(ptr, (uint)num, _First, (uint)num);
		}
		return ptr;
	}

	internal unsafe static long* GetIteratorPointer(std.afp* a)
	{
		return (long*)(*(int*)((nint)a + 4));
	}

	internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* a, long** b)
	{
		return a;
	}

	internal unsafe static void FillN(long* _First, uint _Count, long* _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
	{
		long* ptr;
		uint num = _Count;
		ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = (long*)((nint)ptr + 8);
			}
			while (num > 0U);
		}
	}

	/// <summary>
	/// Uses the same byte copy as UninitializedMove. Since the elements are plain longs, placing
	/// them needs no per-element construction.
	/// </summary>
	internal unsafe static long* UninitializedCopy(long* _First, long* _Last, long* _Dest, std.afs* _Al)
	{
		int num;
		uint num2 = (uint)(int)((nint)_Last - (nint)_First >> 3);
		num = (int)num2 * 8;
		nint num3 = num + (nint)_Dest;
		if (num2 > 0U)
		{
			memmove_s(_Dest, (uint)num, _First, (uint)num);
		}
		return (long*)num3;
	}

	/// <summary>
	/// Consumes the by-value _Count and _First directly; the caller's values are unaffected.
	/// </summary>
	internal unsafe static void FillN(long* _First, uint _Count, long* _Val, std._Range_checked_iterator_tag __unnamed003)
	{
		if (0U < _Count)
		{
			do
			{
				*_First = *_Val;
				_Count -= 1U;
				_First = (long*)((nint)_First + 8);
			}
			while (_Count > 0U);
		}
	}

	internal unsafe static long* UninitializedCopy(long* _First, long* _Last, long* _Dest, std.afs* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		int num;
		uint num2 = (uint)(int)((nint)_Last - (nint)_First >> 3);
		num = (int)num2 * 8;
		nint num3 = num + (nint)_Dest;
		if (num2 > 0U)
		{
			memmove_s(_Dest, (uint)num, _First, (uint)num);
		}
		return (long*)num3;
	}

	/// <summary>
	/// _time64 returns the current time in seconds since the epoch and also writes it through _Time
	/// when that pointer is non-null.
	/// </summary>
	internal unsafe static long CurrentTime64(long* _Time)
	{
		return _time64(_Time);
	}

	internal unsafe static sbyte* strchr(sbyte* _Str, int _Ch)
	{
		return rqx(_Str, _Ch);
	}

	/// <summary>
	/// A null source leaves the copy null without allocating. Otherwise SysStringByteLen supplies
	/// the source's byte length and SysAllocStringByteLen copies exactly that many bytes, so
	/// embedded nulls survive. The destination is written before the check, and only a failed
	/// allocation from a non-null source raises the HRESULT.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CComBSTR* ComBSTRCopyConstruct(ATL.CComBSTR* a, ATL.CComBSTR* src)
	{
		char* ptr;
		uint num = (uint)(*(int*)src);
		if ((byte)(num == 0U ? 1 : 0) != 0)
		{
			ptr = null;
		}
		else
		{
			ptr = SysAllocStringByteLen(*(int*)src, SysStringByteLen(num));
		}
		*(int*)a = (int)ptr;
		if ((byte)(*(int*)src == 0 ? 1 : 0) == 0 && (byte)(ptr == null ? 1 : 0) != 0)
		{
			ThrowHResult(-2147024882);
		}
		return a;
	}

	/// <summary>
	/// Returns a freshly allocated copy that the caller owns; a null string gives null and raises
	/// nothing.
	/// </summary>
	internal unsafe static char* ComBSTRCopy(ATL.CComBSTR* a)
	{
		uint num = (uint)(*(int*)a);
		if ((byte)(num == 0U ? 1 : 0) != 0)
		{
			return null;
		}
		return SysAllocStringByteLen(*(int*)a, SysStringByteLen(num));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool ComBSTRIsNull(ATL.CComBSTR* a)
	{
		return (byte)(*(int*)a == 0 ? 1 : 0) != 0;
	}

	/// <summary>
	/// The type field is zeroed first so that VariantCopy sees an empty destination with nothing to
	/// clear. On failure the destination gets type 10 and the failing HRESULT at offset 8, and then
	/// the error is raised.
	/// </summary>
	[SpecialName]
	internal unsafe static ATL.CComVariant* ComVariantCopyConstruct(ATL.CComVariant* a, ATL.CComVariant* varSrc)
	{
		*(short*)a = 0;
		int num = VariantCopy((tagVARIANT*)a, (tagVARIANT*)varSrc);
		if (num < 0)
		{
			*(short*)a = 10;
			*(int*)((nint)a + 8) = num;
			ThrowHResult(num);
		}
		return a;
	}

	/// <summary>
	/// Returns the copy's result code and raises nothing. ComVariantInternalCopy is the raising form.
	/// </summary>
	internal unsafe static int ComVariantCopy(ATL.CComVariant* a, tagVARIANT* pSrc)
	{
		return VariantCopy((tagVARIANT*)a, pSrc);
	}

	/// <summary>
	/// Handles failure the same way as ComVariantCopyConstruct. The difference is that the
	/// destination's existing contents are left for VariantCopy to clear.
	/// </summary>
	internal unsafe static void ComVariantInternalCopy(ATL.CComVariant* a, tagVARIANT* pSrc)
	{
		int num;
		num = VariantCopy((tagVARIANT*)a, pSrc);
		if (num < 0)
		{
			*(short*)a = 10;
			*(int*)((nint)a + 8) = num;
			ThrowHResult(num);
		}
	}

	[SpecialName]
	internal unsafe static ATL.CFileTimeSpan* FileTimeSpanCopyFrom(ATL.CFileTimeSpan* a, ATL.CFileTimeSpan* span)
	{
		*(long*)a = (long)(*(ulong*)span);
		return a;
	}

	internal static int _AfxInitManaged()
	{
		return 0;
	}

	[SpecialName]
	internal unsafe static CArchive* ArchiveCopyConstruct(CArchive* a, CArchive* arSrc)
	{
		// Only the string at offset 20 is passed to req; no field of arSrc is copied.
		req((ATL.CStringT*)((nint)a + 20));
		return a;
	}

	[SpecialName]
	internal unsafe static CDumpContext* DumpContextCopyConstruct(CDumpContext* a, CDumpContext* dcSrc)
	{
		return a;
	}

	/// <summary>
	/// Only a struct in state 0, the case FtpClose handles by also closing the struct linked at
	/// offset 32, yields the text buffer at offset 68. A null struct or any other state gives null.
	/// </summary>
	internal unsafe static sbyte* FtpLastResponse(NetBuf* nControl)
	{
		if (nControl != null && *(int*)((nint)nControl + 24) == 0)
		{
			return (sbyte*)nControl + 68;
		}
		return null;
	}

	/// <summary>
	/// Option numbers start at 1 and are shifted into a 0-based switch. Option 1 accepts only the
	/// values 1 or 2, while options 2, 4 and 5 store val at offsets 48, 52 and 60. Option 3 splits
	/// val: 2500 stores 2 at offset 40 and 500 times 1000, which is 500000, at offset 44. Unknown
	/// options and a rejected option 1 return 0, and accepted ones return 1. nControl must be
	/// non-null.
	/// </summary>
	internal unsafe static int FtpOptions(int opt, int val, NetBuf* nControl)
	{
		int result = 0;
		switch (opt - 1)
		{
		case 0:
			if (val == 1 || val == 2)
			{
				*(int*)((nint)nControl + 36) = val;
				result = 1;
			}
			break;
		case 1:
			*(int*)((nint)nControl + 48) = val;
			result = 1;
			break;
		case 2:
		{
			result = 1;
			int num2;
			num2 = val / 1000;
			*(int*)((nint)nControl + 40) = num2;
			*(int*)((nint)nControl + 44) = (val - num2 * 1000) * 1000;
			break;
		}
		case 3:
			result = 1;
			*(int*)((nint)nControl + 52) = val;
			break;
		case 4:
			result = 1;
			*(int*)((nint)nControl + 60) = val;
			break;
		}
		return result;
	}

	/// <summary>
	/// Dispatches on the state field at offset 24. Unknown states return 1 and free nothing. State
	/// 0 first closes the data connection linked at offset 32, then its own socket, and returns 0.
	/// States 1 and 2 release the buffer at offset 20, shut the socket down and close it, then
	/// hand over to the linked control struct.
	/// </summary>
	internal unsafe static int FtpClose(NetBuf* nData)
	{
		int num;
		uint num2;
		NetBuf* ctrl;
		num = *(int*)((nint)nData + 24);
		switch (num)
		{
		case 0:
			// Clears this struct's link at offset 28 before recursively closing the struct linked
			// at offset 32.
			if (*(int*)((nint)nData + 32) != 0)
			{
				*(int*)((nint)nData + 28) = 0;
				FtpClose((NetBuf*)(*(int*)((nint)nData + 32)));
			}
			closesocket((uint)(*(int*)((nint)nData + 8)));
			free(nData);
			return 0;
		case 1:
			break;
		case 2:
			if (*(int*)((nint)nData + 20) != 0)
			{
				kao(null, 0, nData);
			}
			break;
		default:
			return 1;
		}
		// States 1 and 2 join here. State 2 has already handed its buffer to kao, and the buffer
		// is freed only after that.
		num2 = (uint)(*(int*)((nint)nData + 20));
		if (num2 != 0U)
		{
			free((void*)num2);
		}
		shutdown((uint)(*(int*)((nint)nData + 8)), 2);
		closesocket((uint)(*(int*)((nint)nData + 8)));
		// The link is read before the free, because nData can no longer be read after the next
		// line.
		ctrl = (NetBuf*)(*(int*)((nint)nData + 28));
		free(nData);
		if (ctrl != null)
		{
			*(int*)((nint)ctrl + 32) = 0;
			return kap(50, ctrl);
		}
		return 1;
	}

	internal unsafe static int FtpNlst(sbyte* outputfile, sbyte* path, NetBuf* nControl)
	{
		// Listing and transfer calls all go through kat and differ only in the operation number, 1
		// to 4, and the mode. Both listings fix the mode at 65, while FtpGet and FtpPut pass the
		// caller's mode.
		return kat(outputfile, path, nControl, 1, 65);
	}

	internal unsafe static int FtpDir(sbyte* outputfile, sbyte* path, NetBuf* nControl)
	{
		return kat(outputfile, path, nControl, 2, 65);
	}

	internal unsafe static int FtpGet(sbyte* outputfile, sbyte* path, sbyte mode, NetBuf* nControl)
	{
		return kat(outputfile, path, nControl, 3, mode);
	}

	internal unsafe static int FtpPut(sbyte* inputfile, sbyte* path, sbyte mode, NetBuf* nControl)
	{
		return kat(inputfile, path, nControl, 4, mode);
	}

	internal unsafe static void DestroyGeoTools(GeoTools* a)
	{
	}

	internal unsafe static void GridVisualizerDrawLine(GridVisualizer* a, HDC__* hdc, int ix, int iy, int ix1, int iy1)
	{
		// MoveToEx moves the current position without drawing. LineTo then draws to (ix1, iy1) and
		// leaves the position there. The visualizer argument is unused.
		MoveToEx(hdc, ix, iy, null);
		LineTo(hdc, ix1, iy1);
	}

	internal unsafe static std.fu* IntPairConstruct(std.fu* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		return a;
	}

	internal unsafe static std.fu* IntPairMapNodeKey(std.jq._Node* _Pnode)
	{
		// Key and value both start at node offset 12, so the key is the first member of the stored
		// pair.
		return (std.fu*)((nint)_Pnode + 12);
	}

	internal unsafe static std.cj.iterator* kbn(std.cj* a, std.cj.iterator* b, std.fu* _Keyval)
	{
		// Looks up the node through kbu, then returns an iterator that records map a as its owner
		// and points at that node.
		std.jq._Node* ptr = kbu(a, _Keyval);
		*(int*)b = 0;
		*(int*)((nint)b + 4) = (int)ptr;
		if (a == null)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)b = (int)a;
		return b;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntPairMapKeyLess(std.co* a, std.fu* _Left, std.fu* _Right)
	{
		int num;
		int num2;
		num2 = *(int*)_Left;
		num = *(int*)_Right;
		// Orders pairs lexicographically: the first ints decide, and the second ints only break a
		// tie. (1,5) against (1,7) gives true, (2,0) against (1,9) gives false, and equal pairs
		// give false.
		if (num2 >= num && (num < num2 || *(int*)((nint)_Left + 4) >= *(int*)((nint)_Right + 4)))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal unsafe static std.alb* IntPairMapNodeValue(std.jq._Node* _Pnode)
	{
		return (std.alb*)((nint)_Pnode + 12);
	}

	internal unsafe static uint IntPairMapSize(std.cj* a)
	{
		// The element count is kept at offset 8 of the map.
		return (uint)(*(int*)((nint)a + 8));
	}

	internal unsafe static std.fu* IntPairMapValueKey(std.alb* _Val)
	{
		return (std.fu*)_Val;
	}

	internal unsafe static std.cj.iterator* IntPairMapIteratorConstruct(std.cj.iterator* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		return a;
	}

	internal unsafe static std.cj.iterator* kbw(std.cj.iterator* a)
	{
		kcc((std.cj.const_iterator*)a);
		return a;
	}

	internal unsafe static uint IntPairMapMaxSize(std.cj* a)
	{
		return 268435455U;
	}

	internal unsafe static std.cj.const_iterator* IntPairMapConstIteratorConstruct(std.cj.const_iterator* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		return a;
	}

	internal unsafe static std.cj.const_iterator* kbz(std.cj.const_iterator* a)
	{
		kcc(a);
		return a;
	}

	internal unsafe static uint MaxSize(std.jk* a)
	{
		return 268435455U;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntPairLess(std.fu* _Left, std.fu* _Right)
	{
		int num;
		int num2;
		num2 = *(int*)_Left;
		num = *(int*)_Right;
		// Uses the same lexicographic rule as IntPairMapKeyLess, without a comparator object.
		if (num2 >= num && (num < num2 || *(int*)((nint)_Left + 4) >= *(int*)((nint)_Right + 4)))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	internal unsafe static ImageReader* ConstructImageReader(ImageReader* a)
	{
		return a;
	}

	internal unsafe static void DestroyImageReader(ImageReader* a)
	{
	}

	internal unsafe static void kck()
	{
		// Registers kcl with _atexit_m so that it runs at shutdown; kcm and kco do the same for
		// kcn and kcp.
		_atexit_m((delegate*<void>)(&kcl));
	}

	internal unsafe static void kcm()
	{
		_atexit_m((delegate*<void>)(&kcn));
	}

	internal unsafe static void kco()
	{
		_atexit_m((delegate*<void>)(&kcp));
	}

	internal unsafe static void* DeleteImportFromGPX(ImportFromGPX* a, uint b)
	{
		// kcr runs on every call. Memory is freed only when bit 0 of b is set, and a is returned
		// either way, so without that bit the caller keeps the storage.
		kcr(a);
		if ((b & 1U) != 0U)
		{
			delete(a);
		}
		return a;
	}

	/// <summary>
	/// An empty vector has all three pointers null. IntVectorSize and IntVectorCapacity report 0
	/// when begin is null.
	/// </summary>
	internal unsafe static std.dy* IntVectorConstruct(std.dy* a)
	{
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		*(int*)((nint)a + 12) = 0;
		return a;
	}

	internal unsafe static void IntVectorDestruct(std.dy* a)
	{
		// The begin pointer owns the whole block. Nulling all three pointers afterwards means a
		// second call deletes nothing.
		uint num = (uint)(*(int*)((nint)a + 4));
		if (num != 0U)
		{
			delete((void*)num);
		}
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		*(int*)((nint)a + 12) = 0;
	}

	internal unsafe static std.alg* IntVectorBegin(std.dy* a, std.alg* b)
	{
		int* ptr = (int*)(*(int*)((nint)a + 4));
		*(int*)b = 0;
		// Fails the parameter check when begin lies above end, then returns an iterator owned by a
		// and positioned at begin.
		if ((nuint)ptr > (uint)(*(int*)((nint)a + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)b = (int)a;
		*(int*)((nint)b + 4) = (int)ptr;
		return b;
	}

	internal unsafe static std.alg* IntVectorEnd(std.dy* a, std.alg* b)
	{
		int* ptr = (int*)(*(int*)((nint)a + 8));
		*(int*)b = 0;
		// Mirrors IntVectorBegin but positions the iterator at the end pointer, one past the last
		// element.
		if ((uint)(*(int*)((nint)a + 4)) > (nuint)ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(int*)b = (int)a;
		*(int*)((nint)b + 4) = (int)ptr;
		return b;
	}

	internal unsafe static IPOIPtr* ConstructNullComPtr(IPOIPtr* a, int @null)
	{
		*(int*)a = 0;
		if (@null != 0)
		{
			_com_issue_error(E_POINTER);
		}
		return a;
	}

	internal unsafe static DialogStore.IPOI* GetInterface(IPOIPtr* a)
	{
		// Raises E_POINTER rather than returning a null interface.
		if (*(int*)a == 0)
		{
			_com_issue_error(E_POINTER);
		}
		return (DialogStore.IPOI*)(*(int*)a);
	}

	internal unsafe static IPOIDatabasePtr* ConstructNullComPtr(IPOIDatabasePtr* a, int @null)
	{
		*(int*)a = 0;
		if (@null != 0)
		{
			_com_issue_error(E_POINTER);
		}
		return a;
	}

	/// <summary>
	/// Unlike GetInterface, this returns the stored pointer without a null check.
	/// </summary>
	internal unsafe static SpatialLibrarySharp.IPOIDatabase* GetInterfaceUnchecked(IPOIDatabasePtr* a)
	{
		return (SpatialLibrarySharp.IPOIDatabase*)(*(int*)a);
	}

	internal unsafe static std.alk.alm* kdo(std.alk.alm* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		return a;
	}

	internal unsafe static IImportGPXPtr* CreateInstance(IImportGPXPtr* a, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		int num;
		*(int*)a = 0;
		num = kei(a, clsid, pOuter, dwClsContext);
		if (num < 0 && num != E_NOINTERFACE)
		{
			_com_issue_error(num);
		}
		return a;
	}

	internal unsafe static DialogStore.IImportGPX* GetInterface(IImportGPXPtr* a)
	{
		if (*(int*)a == 0)
		{
			_com_issue_error(E_POINTER);
		}
		return (DialogStore.IImportGPX*)(*(int*)a);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntVectorConstIteratorNotEquals(std.aln* a, std.aln* _Right)
	{
		uint num = (uint)(*(int*)a);
		// Comparing an unowned iterator, or iterators owned by different vectors, fails the
		// parameter check. Otherwise the result is true when the element pointers differ.
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (byte)((byte)(*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) == 0 ? 1 : 0) != 0;
	}

	internal unsafe static uint IntVectorCapacity(std.dy* a)
	{
		// Capacity is capacity-end minus begin in bytes, shifted right by 2. Begin at 0x1000 and
		// capacity-end at 0x1020 give 32 bytes, which is 8 ints.
		uint num = (uint)(*(int*)((nint)a + 4));
		int num2;
		if (num == 0U)
		{
			num2 = 0;
		}
		else
		{
			num2 = *(int*)((nint)a + 12) - (int)num >> 2;
		}
		return (uint)num2;
	}

	internal unsafe static uint IntVectorSize(std.dy* a)
	{
		// Works like capacity but uses the end pointer at offset 8: begin at 0x1000 and end at
		// 0x100C give 3.
		uint num = (uint)(*(int*)((nint)a + 4));
		int num2;
		if (num == 0U)
		{
			num2 = 0;
		}
		else
		{
			num2 = *(int*)((nint)a + 8) - (int)num >> 2;
		}
		return (uint)num2;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntVectorAllocateStorage(std.dy* a, uint _Capacity)
	{
		int* ptr;
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		*(int*)((nint)a + 12) = 0;
		if (_Capacity == 0U)
		{
			return false;
		}
		if (1073741823U < _Capacity)
		{
			keq();
		}
		ptr = kes((std.hk*)a, _Capacity);
		*(int*)((nint)a + 4) = (int)ptr;
		*(int*)((nint)a + 8) = (int)ptr;
		*(int*)((nint)a + 12) = (int)((int)_Capacity * 4 + (nint)ptr);
		return true;
	}

	internal unsafe static void IntVectorFreeStorage(std.dy* a)
	{
		uint num = (uint)(*(int*)((nint)a + 4));
		if (num != 0U)
		{
			delete((void*)num);
		}
		*(int*)((nint)a + 4) = 0;
		*(int*)((nint)a + 8) = 0;
		*(int*)((nint)a + 12) = 0;
	}

	internal unsafe static int* IntVectorUninitializedFill(std.dy* a, int* _Ptr, uint _Count, int* _Val)
	{
		int* ptr;
		uint num = _Count;
		ptr = _Ptr;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = (int*)((nint)ptr + 4);
			}
			while (num > 0U);
		}
		// Returns the slot after the last one filled, _Ptr plus _Count times 4 bytes; a count of 0
		// returns _Ptr.
		return (int*)((int)(_Count * 4U) + (nint)_Ptr);
	}

	internal unsafe static std.jh* kec(std.jh* a, std.hk* _Al)
	{
		return a;
	}

	internal unsafe static std.hk* ConstructAllocator(std.hk* a)
	{
		return a;
	}

	internal unsafe static std.alk.all* keh(std.alk.all* a)
	{
		*(int*)a = 0;
		*(int*)((nint)a + 4) = 0;
		return a;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IntVectorConstIteratorEquals(std.aln* a, std.aln* _Right)
	{
		uint num = (uint)(*(int*)a);
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return (byte)(*(int*)((nint)a + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) != 0;
	}

	internal unsafe static std.alg* IntVectorIteratorConstruct(std.alg* a, int* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)a = 0;
		// Applies the same owner and inclusive range check as Int64VectorConstIteratorConstruct,
		// here over int elements.
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 4)) > (nuint)_Ptr || (nuint)_Ptr > (uint)(*(int*)((nint)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)a = (int)_Pvector;
		*(int*)((nint)a + 4) = (int)_Ptr;
		return a;
	}

	internal unsafe static std.alo* kem(std.alo* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static uint IntVectorMaxSize(std.dy* a)
	{
		// 1073741823 times 4 bytes is 4294967292, the largest int count whose byte size stays
		// below 2^32.
		return 1073741823U;
	}

	internal unsafe static void IntVectorDestroyRange(std.dy* a, int* _First, int* _Last)
	{
	}

	internal unsafe static void Deallocate(std.hk* a, int* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	internal unsafe static std.aln* IntVectorConstIteratorConstruct(std.aln* a, int* _Ptr, std._Container_base* _Pvector)
	{
		*(int*)a = 0;
		if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 4)) > (nuint)_Ptr || (nuint)_Ptr > (uint)(*(int*)((nint)_Pvector + 8)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)a = (int)_Pvector;
		*(int*)((nint)a + 4) = (int)_Ptr;
		return a;
	}

	internal unsafe static int IntVectorIteratorDifference(std.alg* a, std.aln* _Right)
	{
		uint num = (uint)(*(int*)a);
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// Divides the byte gap by 4: pointers 0x1010 and 0x1000 give 4. Both iterators must share
		// the same non-null owner.
		return *(int*)((nint)a + 4) - *(int*)((nint)_Right + 4) >> 2;
	}

	internal unsafe static std.alp* kfa(std.alp* a)
	{
		*(int*)a = 0;
		return a;
	}

	internal unsafe static uint MaxSize(std.hk* a)
	{
		return 1073741823U;
	}

	internal unsafe static int IntVectorConstIteratorDifference(std.aln* a, std.aln* _Right)
	{
		uint num = (uint)(*(int*)a);
		if (num == 0U || (int)num != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)a + 4) - *(int*)((nint)_Right + 4) >> 2;
	}

	internal unsafe static int* Copy(int* _First, int* _Last, int* _Dest)
	{
		int num;
		// Copies forward into _Dest and returns the position after the last copied int; an empty
		// range returns _Dest.
		int num2 = (int)((nint)_Last - (nint)_First >> 2);
		num = num2 * 4;
		nint num3 = num + (nint)_Dest;
		if (num2 > 0)
		{
			memmove_s(_Dest, (uint)num, _First, (uint)num);
		}
		return (int*)num3;
	}

	internal unsafe static void UninitializedFillN(int* _First, uint _Count, int* _Val, std.hk* _Al)
	{
		int* ptr;
		uint num = _Count;
		ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = (int*)((nint)ptr + 4);
			}
			while (num > 0U);
		}
	}

	internal unsafe static void DestroyRange(int* _First, int* _Last, std.hk* _Al)
	{
	}

	internal unsafe static int* IntVectorUninitializedMove(std.dy* a, int* _First, int* _Last, int* _Ptr)
	{
		int num;
		// Uses 4-byte steps where the Int64 version uses 8, so the right shift is 2 instead of 3.
		uint num2 = (uint)(int)((nint)_Last - (nint)_First >> 2);
		num = (int)num2 * 4;
		nint num3 = num + (nint)_Ptr;
		if (num2 > 0U)
		{
			memmove_s(_Ptr, (uint)num, _First, (uint)num);
		}
		return (int*)num3;
	}

	internal unsafe static void Fill(int* _First, int* _Last, int* _Val)
	{
		int* ptr = _First;
		// Stops only when ptr equals _Last, so the range must span a whole number of 4-byte steps.
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				*ptr = *_Val;
				ptr = (int*)((nint)ptr + 4);
			}
			while ((nint)ptr != (nint)_Last);
		}
	}

	internal unsafe static int* CopyBackward(int* _First, int* _Last, int* _Dest)
	{
		int num;
		int* ptr;
		int num2;
		// Copies into the block ending at _Dest: 2 ints with _Dest at 0x3008 copy 8 bytes and
		// return 0x3000.
		num2 = (int)((nint)_Last - (nint)_First >> 2);
		num = num2 * 4;
		ptr = (int*)((nint)_Dest - num);
		if (num2 > 0)
		{
			memmove_s(ptr, (uint)num, _First, (uint)num);
		}
		return ptr;
	}

	internal unsafe static int* GetCheckedBase(int** _It)
	{
		// Reads the stored element pointer through one dereference, as the long overload does.
		return (int*)(*(int*)_It);
	}

	internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* a, int** b, int** c)
	{
		return a;
	}

	internal unsafe static std._Scalar_ptr_iterator_tag GetPointerCategory(int** a, int** b)
	{
		std._Scalar_ptr_iterator_tag tag = default(std._Scalar_ptr_iterator_tag);
		return tag;
	}

	/// <summary>
	/// Tagged form of Copy with identical arithmetic; the tags only select the overload.
	/// </summary>
	internal unsafe static int* Copy(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		int num;
		int num2 = (int)((nint)_Last - (nint)_First >> 2);
		num = num2 * 4;
		nint num3 = num + (nint)_Dest;
		if (num2 > 0)
		{
			memmove_s(_Dest, (uint)num, _First, (uint)num);
		}
		return (int*)num3;
	}

	internal unsafe static void UninitializedFillN(int* _First, uint _Count, int* _Val, std.hk* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		int* ptr;
		uint num = _Count;
		ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = (int*)((nint)ptr + 4);
			}
			while (num > 0U);
		}
	}

	internal unsafe static void DestroyRange(int* _First, int* _Last, std.hk* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	internal unsafe static int* UninitializedMove(int* _First, int* _Last, int* _Dest, std.hk* _Al)
	{
		int num;
		// Counts ints from the byte distance and returns _Dest plus the copied bytes.
		uint num2 = (uint)(int)((nint)_Last - (nint)_First >> 2);
		num = (int)num2 * 4;
		nint num3 = num + (nint)_Dest;
		if (num2 > 0U)
		{
			memmove_s(_Dest, (uint)num, _First, (uint)num);
		}
		return (int*)num3;
	}

	internal unsafe static void FillUnchecked(int* _First, int* _Last, int* _Val)
	{
		// Advances the by-value _First until it meets _Last, so the caller's pointer is unchanged.
		if ((nint)_First != (nint)_Last)
		{
			do
			{
				*_First = *_Val;
				_First = (int*)((nint)_First + 4);
			}
			while ((nint)_First != (nint)_Last);
		}
	}

	internal unsafe static std._Undefined_move_tag GetMoveCategory(int** a)
	{
		std._Undefined_move_tag tag = default(std._Undefined_move_tag);
		return tag;
	}
}
