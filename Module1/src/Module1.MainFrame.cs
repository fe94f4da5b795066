/*
 * Low-level helpers for a main frame window. They include raw copy and fill routines over pointer
 * ranges, accessors that read the element pointer stored at offset 4 of checked iterators, and
 * destroy and deleting-destroy wrappers. Others set up time and datum values, handle menus and
 * commands for CMainFrame, create COM smart pointers and check container iterators. Frame handlers
 * work through fixed byte offsets into CMainFrame, mostly the child view at offset 1488 and the
 * handle at offset 1520 passed to InvalidateRect. The track, submap and altitude-profile windows
 * sit in static fields so each opens once. FocusMainView and ApplyTrackAtCoordinate read the
 * static main_frame, so it must be set first.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// HRESULT that the CreateInstance wrappers treat as a non-fatal outcome: a failure with this
    /// code is returned without raising an error.
    /// </summary>
    private const int E_NOINTERFACE = -2147467262;
    /// <summary>
    /// HRESULT raised by every GetInterface wrapper when the held interface pointer is null.
    /// </summary>
    private const int E_POINTER = -2147467261;

    /// <summary>
    /// Copies the pointer range [_First, _Last) so that it ends just before _Dest and returns the
    /// start of the copied block. Elements are treated as 4 bytes each, and memmove_s makes
    /// overlapping source and destination safe to copy.
    /// </summary>
    internal static unsafe std.dy** CopyBackwardDyPointers(std.dy** _First, std.dy** _Last, std.dy** _Dest, std.random_access_iterator_tag category, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeTag)
    {
        // Byte distance shifted right by 2 gives the element count. For example, _First 0x1000 and
        // _Last 0x100C give 12 bytes, so 3 elements.
        int count = (int)((nint)_Last - (nint)_First >> 2);
        int byteCount = count * 4;
        // The destination block is placed below _Dest. With 3 elements, destStart is _Dest minus
        // 12, and that is also the return value.
        std.dy** destStart = (std.dy**)((nint)_Dest - byteCount);
        if (count > 0)
        {
            // With count zero nothing is copied, but destStart, equal to _Dest, is still returned.
            memmove_s(destStart, (uint)byteCount, _First, (uint)byteCount);
        }
        return destStart;
    }

    /// <summary>
    /// Random-access variant for TrackLevel elements, whose stride in this code is 120 bytes. It
    /// copies each element through lpu from the last one back to the first, so a destination that
    /// overlaps the source from above is read before it is overwritten.
    /// </summary>
    internal static unsafe TrackLevel* CopyBackwardTrackLevels(TrackLevel* _First, TrackLevel* _Last, TrackLevel* _Dest, std.random_access_iterator_tag category, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeTag)
    {
        // The byte span divided and multiplied by 120 gives whole elements only. A 360-byte span
        // is 3 elements, so the returned start is _Dest minus 360.
        TrackLevel* destStart = (TrackLevel*)((nint)_Dest - ((nint)_Last - (nint)_First) / 120 * 120);
        TrackLevel* source = _Last;
        if (_First != _Last)
        {
            // A fixed distance between the source and destination blocks. Adding it to each source
            // address gives the matching destination slot, so only one pointer has to move in the
            // loop.
            nint offset = (nint)_Dest - (nint)_Last;
            do
            {
                source = (TrackLevel*)((nint)source - 120);
                // lpu receives the destination slot first and the source second. An empty range
                // skips the loop and returns _Dest.
                lpu((TrackLevel*)(offset + (nint)source), source);
            } while (source != _First);
        }
        return destStart;
    }

    /// <summary>
    /// The iterator is already a plain pointer, so the value it holds is returned as is.
    /// </summary>
    internal static unsafe lm** GetUncheckedLmIterator(lm*** _It, std._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        return *_It;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive 4-byte slots starting at _First. A zero count writes
    /// nothing. The value is re-read on every pass.
    /// </summary>
    internal static unsafe void FillLmPointers(lm** _First, uint _Count, lm** _Val)
    {
        uint remaining = _Count;
        lm** target = _First;
        if (0u < _Count)
        {
            do
            {
                *target = *_Val;
                remaining = remaining - 1u;
                target = (lm**)((nint)target + 4);
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Checked iterators here keep their container in the first word and the element pointer at
    /// offset 4. This returns that second word.
    /// </summary>
    internal static unsafe BoundingBoxSimple* UnwrapBoundingBoxIterator(std.aor* _It)
    {
        return *(BoundingBoxSimple**)((nint)_It + 4);
    }

    /// <summary>
    /// Tag-dispatch helpers like this one carry no data: they return a default tag value and only
    /// select which overload runs.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(std.aor* iterator, BoundingBoxSimple** pointer)
    {
        std._Nonscalar_ptr_iterator_tag category = default;
        return category;
    }

    internal static unsafe Block* UnwrapBlockIterator(std.aos* _It)
    {
        return *(Block**)((nint)_It + 4);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(std.aos* iterator, Block** pointer)
    {
        std._Nonscalar_ptr_iterator_tag category = default;
        return category;
    }

    /// <summary>
    /// Empty: the pointed-to types need no cleanup, so destroying one in place does nothing.
    /// </summary>
    internal static unsafe void Destroy(std.ee* _Ptr)
    {
    }

    internal static unsafe void Destroy(BoundingBoxSimple* _Ptr)
    {
    }

    internal static unsafe void Destroy(Block* _Ptr)
    {
    }

    /// <summary>
    /// In-place destruction forwards to ktj without freeing the memory. DeleteLinkLevel runs the
    /// same call and can also free it.
    /// </summary>
    internal static unsafe void Destroy(LinkLevel* _Ptr)
    {
        ktj(_Ptr);
    }

    /// <summary>
    /// Placement-style construction of a TrackLevel copy from _Val through ktt. A null _Ptr skips
    /// construction but still counts as success.
    /// </summary>
    internal static unsafe void ConstructTrackLevel(TrackLevel* _Ptr, TrackLevel* _Val)
    {
        bool constructed = false;
        try
        {
            if (_Ptr != null)
            {
                ktt(_Ptr, _Val);
            }
            constructed = true;
        }
        finally
        {
            // Only reached with constructed false if ktt threw. The slot is then handed to delete
            // with _Ptr as both arguments before the exception propagates.
            if (!constructed)
            {
                delete(_Ptr, _Ptr);
            }
        }
    }

    internal static unsafe void Destroy(TrackLevel* _Ptr)
    {
        ksm(_Ptr);
    }

    /// <summary>
    /// Deleting-destroy wrapper. It always runs ktj, then frees the object only when bit 0 of flags
    /// is set. It returns self either way, so a caller must not use the result after asking for
    /// deletion.
    /// </summary>
    internal static unsafe void* DeleteLinkLevel(LinkLevel* self, uint flags)
    {
        ktj(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Same pattern as DeleteLinkLevel, with ksm as the in-place cleanup.
    /// </summary>
    internal static unsafe void* DeleteTrackLevel(TrackLevel* self, uint flags)
    {
        ksm(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Returns the caller's tag storage unchanged. The category is fixed by the overload chosen,
    /// not computed.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, std.alg* iterator, int** pointer)
    {
        return category;
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(std.alg* iterator, int** pointer)
    {
        std._Scalar_ptr_iterator_tag category = default;
        return category;
    }

    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, std.aof* iterator, double** pointer)
    {
        return category;
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(std.aof* iterator, double** pointer)
    {
        std._Scalar_ptr_iterator_tag category = default;
        return category;
    }

    /// <summary>
    /// All GetCheckedBase and GetIteratorPointer overloads read the same second word of the
    /// iterator, differing only in the element type returned.
    /// </summary>
    internal static unsafe int* GetCheckedBase(std.aln* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(int**)((nint)_It + 4);
    }

    internal static unsafe int* GetCheckedBase(std.alg* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(int**)((nint)_It + 4);
    }

    internal static unsafe double* GetCheckedBase(std.aoj* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(double**)((nint)_It + 4);
    }

    internal static unsafe double* GetCheckedBase(std.aof* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(double**)((nint)_It + 4);
    }

    internal static unsafe std.ee* GetCheckedBase(std.aok* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(std.ee**)((nint)_It + 4);
    }

    internal static unsafe std.ee* GetCheckedBase(std.aol* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(std.ee**)((nint)_It + 4);
    }

    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, double** pointer)
    {
        return category;
    }

    /// <summary>
    /// Fills _Count doubles with *_Val, stepping 8 bytes per element. For example, _Count 3 writes
    /// _First[0..2] and leaves _First pointing past them.
    /// </summary>
    internal static unsafe void FillDoubles(double* _First, uint _Count, double* _Val, std.random_access_iterator_tag category, std._Range_checked_iterator_tag rangeTag)
    {
        uint remaining = _Count;
        double* target = _First;
        if (0u < _Count)
        {
            do
            {
                *target = *_Val;
                remaining = remaining - 1u;
                target = (double*)((nint)target + 8);
            } while (remaining > 0u);
        }
    }

    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, std.dy*** pointer)
    {
        return category;
    }

    /// <summary>
    /// Same fill as FillLmPointers but for dy pointers, stepping 4 bytes.
    /// </summary>
    internal static unsafe void FillDyPointers(std.dy** _First, uint _Count, std.dy** _Val, std.random_access_iterator_tag category, std._Range_checked_iterator_tag rangeTag)
    {
        uint remaining = _Count;
        std.dy** target = _First;
        if (0u < _Count)
        {
            do
            {
                *target = *_Val;
                remaining = remaining - 1u;
                target = (std.dy**)((nint)target + 4);
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Copies [_First, _Last) forward into _Dest and returns one past the last slot written. For
    /// example, 3 pointers return _Dest plus 12 bytes. The allocator argument is not used.
    /// </summary>
    internal static unsafe std.dy** UninitializedCopyDyPointers(std.dy** _First, std.dy** _Last, std.dy** _Dest, std.hp* _Al)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int byteCount = (int)count * 4;
        // The end pointer is computed before the copy, so an empty range returns _Dest unchanged.
        nint destEnd = byteCount + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (std.dy**)destEnd;
    }

    /// <summary>
    /// Forward-iterator variant: it walks both pointers down by one 120-byte element per step and
    /// copies with lpu. On exit _Dest points at the first copied element, which is returned.
    /// </summary>
    internal static unsafe TrackLevel* CopyBackwardTrackLevels(TrackLevel* _First, TrackLevel* _Last, TrackLevel* _Dest, std.forward_iterator_tag category, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeTag)
    {
        if (_First != _Last)
        {
            do
            {
                _Last = (TrackLevel*)((nint)_Last - 120);
                _Dest = (TrackLevel*)((nint)_Dest - 120);
                lpu(_Dest, _Last);
            } while (_Last != _First);
        }
        return _Dest;
    }

    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* category, lm*** pointer)
    {
        return category;
    }

    internal static unsafe void FillLmPointers(lm** _First, uint _Count, lm** _Val, std.random_access_iterator_tag category, std._Range_checked_iterator_tag rangeTag)
    {
        uint remaining = _Count;
        lm** target = _First;
        if (0u < _Count)
        {
            do
            {
                *target = *_Val;
                remaining = remaining - 1u;
                target = (lm**)((nint)target + 4);
            } while (remaining > 0u);
        }
    }

    /// <summary>
    /// Returns the BoundingBoxSimple pointer stored at offset 4 of the iterator. The container word
    /// at offset 0 is ignored.
    /// </summary>
    internal static unsafe BoundingBoxSimple* GetCheckedBase(std.aor* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(BoundingBoxSimple**)((nint)_It + 4);
    }

    internal static unsafe Block* GetCheckedBase(std.aos* _It, std._Different_checked_iterator_base_type_tag baseTag)
    {
        return *(Block**)((nint)_It + 4);
    }

    /// <summary>
    /// Returns the element pointer stored at offset 4 of the iterator, with no container or range
    /// check.
    /// </summary>
    internal static unsafe int* GetIteratorPointer(std.alg* iterator)
    {
        return *(int**)((nint)iterator + 4);
    }

    internal static unsafe int* GetIteratorPointer(std.aln* iterator)
    {
        return *(int**)((nint)iterator + 4);
    }

    internal static unsafe double* GetIteratorPointer(std.aof* iterator)
    {
        return *(double**)((nint)iterator + 4);
    }

    internal static unsafe double* GetIteratorPointer(std.aoj* iterator)
    {
        return *(double**)((nint)iterator + 4);
    }

    internal static unsafe std.ee* GetIteratorPointer(std.aok* iterator)
    {
        return *(std.ee**)((nint)iterator + 4);
    }

    internal static unsafe std.ee* GetIteratorPointer(std.aol* iterator)
    {
        return *(std.ee**)((nint)iterator + 4);
    }

    internal static unsafe BoundingBoxSimple* GetIteratorPointer(std.aor* iterator)
    {
        return *(BoundingBoxSimple**)((nint)iterator + 4);
    }

    internal static unsafe Block* GetIteratorPointer(std.aos* iterator)
    {
        return *(Block**)((nint)iterator + 4);
    }

    /// <summary>
    /// Variant without the category tag. It advances _First and _Count themselves instead of
    /// copies, and writes *_Val into _Count doubles.
    /// </summary>
    internal static unsafe void FillDoubles(double* _First, uint _Count, double* _Val, std._Range_checked_iterator_tag rangeTag)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1u;
                _First = (double*)((nint)_First + 8);
            } while (_Count > 0u);
        }
    }

    internal static unsafe void FillDyPointers(std.dy** _First, uint _Count, std.dy** _Val, std._Range_checked_iterator_tag rangeTag)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1u;
                _First = (std.dy**)((nint)_First + 4);
            } while (_Count > 0u);
        }
    }

    /// <summary>
    /// Tag-dispatched overload with the same body as the four-argument UninitializedCopyDyPointers:
    /// a memmove_s of count times 4 bytes, returning _Dest plus that byte count.
    /// </summary>
    internal static unsafe std.dy** UninitializedCopyDyPointers(std.dy** _First, std.dy** _Last, std.dy** _Dest, std.hp* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeTag)
    {
        uint count = (uint)(int)((nint)_Last - (nint)_First >> 2);
        int byteCount = (int)count * 4;
        nint destEnd = byteCount + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (std.dy**)destEnd;
    }

    internal static unsafe void FillLmPointers(lm** _First, uint _Count, lm** _Val, std._Range_checked_iterator_tag rangeTag)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1u;
                _First = (lm**)((nint)_First + 4);
            } while (_Count > 0u);
        }
    }

    /// <summary>
    /// Stores the current time as a 64-bit count from _time64 into the first 8 bytes of the CTime,
    /// which GetTime later reads back.
    /// </summary>
    internal static unsafe ATL.CTime* InitCurrentTime(ATL.CTime* self)
    {
        *(long*)self = _time64(0);
        return self;
    }

    /// <summary>
    /// Stores the given 64-bit time value directly. InitCurrentTime differs only in asking _time64
    /// for the current value.
    /// </summary>
    internal static unsafe ATL.CTime* InitTime(ATL.CTime* self, long time)
    {
        *(long*)self = time;
        return self;
    }

    internal static unsafe long GetTime(ATL.CTime* self)
    {
        return *(long*)self;
    }

    internal static unsafe EllipsoidItem* ConstructEllipsoidItem(EllipsoidItem* self)
    {
        return self;
    }

    /// <summary>
    /// Stores the id in the first 4 bytes, then initializes the string object that follows at
    /// offset 4 through rdl.
    /// </summary>
    internal static unsafe DatumItem* ConstructDatumItem(DatumItem* self, int _uid)
    {
        *(int*)self = _uid;
        rdl((std.cx*)((nint)self + 4));
        return self;
    }

    /// <summary>
    /// Derives two ellipsoid values from the semi-major value at offset 56 and the divisor at
    /// offset 72, and stores them at offsets 64 and 80. The divisor must be non-zero.
    /// </summary>
    internal static unsafe void ComputeDatumParameters(DatumItem* self)
    {
        double semiMajor = *(double*)((nint)self + 56);
        // For example, a value of 300 with divisor 3 gives 300 minus 100, so 200 is stored at
        // offset 64.
        double semiMinor = semiMajor - semiMajor / *(double*)((nint)self + 72);
        *(double*)((nint)self + 64) = semiMinor;
        // The value stored at offset 80 is (a² − b²) / a². Continuing the example: (90000 − 40000)
        // / 90000 ≈ 0.5556.
        double semiMajorSquared = semiMajor * semiMajor;
        *(double*)((nint)self + 80) = (semiMajorSquared - semiMinor * semiMinor) / semiMajorSquared;
    }

    internal static unsafe void DestroyString(std.dr* self)
    {
        rdm((std.cx*)self);
    }

    internal static unsafe void DestroyString(std.ds* self)
    {
        rdm((std.cx*)self);
    }

    /// <summary>
    /// Stores only the ellipsoid pointer in the first field. The GeoTools object does not take
    /// ownership of the ellipsoid in this code.
    /// </summary>
    internal static unsafe GeoTools* ConstructGeoTools(GeoTools* self, EllipsoidItem* _ellipsoid)
    {
        *(EllipsoidItem**)self = _ellipsoid;
        return self;
    }

    /// <summary>
    /// Allocates an 8-byte MyDate, constructs it through ouz and stores it in the static my_date,
    /// not inside self. A null allocation leaves my_date null.
    /// </summary>
    internal static unsafe TmpMyDate* ConstructTmpMyDate(TmpMyDate* self)
    {
        MyDate* memory = (MyDate*)@new(8u);
        bool constructed = false;
        MyDate* date;
        try
        {
            if (memory != null)
            {
                date = ouz(memory);
            }
            else
            {
                date = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // Reached only if ouz threw. The raw block is freed so the exception does not leak
                // it.
                delete(memory);
            }
        }
        my_date = date;
        return self;
    }

    /// <summary>
    /// Frees the shared my_date and clears it, so a second call deletes null.
    /// </summary>
    internal static unsafe void DestroyTmpMyDate(TmpMyDate* self)
    {
        delete(my_date);
        my_date = null;
    }

    /// <summary>
    /// Reads the byte at offset 248 of the DEM, so any non-zero value counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetDemStatusFlag(DEM* self)
    {
        return *(byte*)((nint)self + 248) != 0;
    }

    /// <summary>
    /// Sets the static parent_window shared by every caller. A later call replaces the earlier
    /// value.
    /// </summary>
    internal static unsafe void SetParentWindow(CWnd* _parent)
    {
        parent_window = _parent;
    }

    internal static unsafe CRuntimeClass* GetThisRuntimeClass()
    {
        return rjv();
    }

    internal static unsafe AFX_MSGMAP* GetMainFrameMessageMap(CMainFrame* self)
    {
        return lwf();
    }

    internal static unsafe std.dm* GetPathString(MyPath* self)
    {
        return (std.dm*)self;
    }

    internal static unsafe void DestroyPath(MyPath* self)
    {
        rdq((std.dm*)self);
    }

    /// <summary>
    /// Registers lwr through _atexit_m so it runs when the process shuts down.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&lwr));
    }

    /// <summary>
    /// Deleting-destroy wrapper for DEM: iet cleans up in place and bit 0 of flags decides whether
    /// the memory is freed.
    /// </summary>
    internal static unsafe void* DeleteDem(DEM* self, uint flags)
    {
        iet(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    internal static unsafe void* DeleteUpdateMapView(UpdateMapView* self, uint flags)
    {
        pni(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Cleans up only the string member at offset 20, then frees the object if bit 0 of flags is
    /// set. DestroyMapListCacheDir runs the same cleanup without freeing.
    /// </summary>
    internal static unsafe void* DeleteMapListCacheDir(MapListCacheDir* self, uint flags)
    {
        rdq((std.dm*)((nint)self + 20));
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    internal static unsafe void DestroyMapListCacheDir(MapListCacheDir* self)
    {
        rdq((std.dm*)((nint)self + 20));
    }

    /// <summary>
    /// Same deleting-destroy pattern, with qaa as the in-place cleanup.
    /// </summary>
    internal static unsafe void* DeleteMapListCache(MapListCache* self, uint flags)
    {
        qaa(self);
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Forwards only while coordinate_forwarding is set and coordinate_target is non-null.
    /// </summary>
    internal static unsafe void ForwardToDialog(XYCoordinate* c)
    {
        if (coordinate_forwarding && coordinate_target != null)
        {
            gmh(coordinate_target, c);
        }
    }

    /// <summary>
    /// Drops the position silently when no mouse_position_target is registered.
    /// </summary>
    internal static unsafe void ForwardMousePosition(int x, int y)
    {
        if (mouse_position_target != null)
        {
            rbb(mouse_position_target, x, y);
        }
    }

    /// <summary>
    /// Window-creation hook: the base rje runs first, and a zero result stops creation by returning
    /// 0.
    /// </summary>
    internal static unsafe int MainFramePreCreateWindow(CMainFrame* self, tagCREATESTRUCTW* cs)
    {
        // On success, bit 512 of the int at offset 44 of the create structure is cleared. The int
        // at offset 40 then receives the class registered by AfxRegisterWndClass with all-zero
        // arguments.
        if (rje((CFrameWnd*)self, cs) == 0)
        {
            return 0;
        }
        *(int*)((nint)cs + 44) = *(int*)((nint)cs + 44) & -513;
        *(int*)((nint)cs + 40) = (int)AfxRegisterWndClass(0u, 0, 0, 0);
        return 1;
    }

    /// <summary>
    /// Focus arriving at the frame is passed to the child view at offset 1488 through rff. pOldWnd
    /// is not used.
    /// </summary>
    internal static unsafe void MainFrameOnSetFocus(CMainFrame* self, CWnd* pOldWnd)
    {
        rff((CWnd*)((nint)self + 1488));
    }

    internal static unsafe void MainFrameNoOp(CMainFrame* self)
    {
    }

    /// <summary>
    /// A null popup menu is passed to iga as handle 0. Otherwise the value at offset 4 of the CMenu
    /// is passed. The base frame handler rjc then runs in all cases.
    /// </summary>
    internal static unsafe void MainFrameOnInitMenuPopup(CMainFrame* self, CMenu* pPopupMenu, uint nIndex, int bSysMenu)
    {
        int menuHandle;
        if (pPopupMenu == null)
        {
            menuHandle = 0;
        }
        else
        {
            menuHandle = *(int*)((nint)pPopupMenu + 4);
        }
        iga(menuHandle);
        rjc((CFrameWnd*)self, pPopupMenu, nIndex, bSysMenu);
    }

    /// <summary>
    /// Tears down the print dialog through the base CDialog cleanup rev.
    /// </summary>
    internal static unsafe void DestroyPrintDialog(CPrintDialog* self)
    {
        rev((CDialog*)self);
    }

    /// <summary>
    /// Sets the byte at offset 1040 to 1 before building the dialog, so the flag is set even if
    /// allocation or construction fails.
    /// </summary>
    internal static unsafe void MainFrameOpenCoordinatesDialog(CMainFrame* self)
    {
        *(sbyte*)((nint)self + 1040) = 1;
        // An 848-byte block is constructed through hwi with the child view and this frame as
        // arguments. A null block is skipped without error.
        coordinates* dialog = (coordinates*)@new(848u);
        bool constructed = false;
        try
        {
            if (dialog != null)
            {
                hwi(dialog, (CChildView*)((nint)self + 1488), (CWnd*)self);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                // On a throw from hwi, the partly built block is released through jez using the
                // unwind helper.
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&jez), dialog);
            }
        }
    }

    /// <summary>
    /// Flips the byte at offset 3128: zero becomes 1 and any non-zero becomes 0. A null rectangle
    /// with erase false then invalidates the whole client area of the handle at offset 1520 without
    /// erasing it.
    /// </summary>
    internal static unsafe void MainFrameToggleOverlayA(CMainFrame* self)
    {
        *(sbyte*)((nint)self + 3128) = (sbyte)(*(byte*)((nint)self + 3128) == 0 ? 1 : 0);
        InvalidateRect(*(int*)((nint)self + 1520), 0, 0);
    }

    /// <summary>
    /// Moves the view to the two doubles at offsets 2424 and 2432. The int casts truncate toward
    /// zero, so 12.9 becomes 12 and −3.7 becomes −3.
    /// </summary>
    internal static unsafe void MainFrameGoToPosition(CMainFrame* self)
    {
        gsg((CChildView*)((nint)self + 1488), (int)(*(double*)((nint)self + 2424)), (int)(*(double*)((nint)self + 2432)));
    }

    /// <summary>
    /// Only one track dialog exists at a time: a new one is built only while track_dialog is null, and track_dialog
    /// keeps it. If allocation returns null, track_dialog stays null and the next command tries again.
    /// </summary>
    internal static unsafe void MainFrameOpenTrackDialog(CMainFrame* self)
    {
        if (track_dialog == null)
        {
            TrackDialog* memory = (TrackDialog*)@new(484u);
            bool constructed = false;
            TrackDialog* dialog;
            try
            {
                if (memory != null)
                {
                    // The track pointer at offset 1160 is passed to otd as a Track, so the dialog
                    // opens on the frame's current track.
                    DrawableTrack* track = *(DrawableTrack**)((nint)self + 1160);
                    dialog = otd(memory, (Track*)track, (CChildView*)((nint)self + 1488), (CWnd*)self);
                }
                else
                {
                    dialog = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&jez), memory);
                }
            }
            track_dialog = dialog;
        }
    }

    /// <summary>
    /// Same single-instance rule as the track dialog, using submap_dialog.
    /// </summary>
    internal static unsafe void MainFrameOpenSubmapDialog(CMainFrame* self)
    {
        if (submap_dialog == null)
        {
            SubmapSelectionDialog* memory = (SubmapSelectionDialog*)@new(224u);
            bool constructed = false;
            SubmapSelectionDialog* dialog;
            try
            {
                if (memory != null)
                {
                    dialog = ojv(memory, (CChildView*)((nint)self + 1488), (CWnd*)self);
                }
                else
                {
                    dialog = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&jez), memory);
                }
            }
            submap_dialog = dialog;
        }
    }

    /// <summary>
    /// Same toggle-and-repaint pattern as MainFrameToggleOverlayA, on the byte at offset 2896.
    /// </summary>
    internal static unsafe void MainFrameToggleOverlayB(CMainFrame* self)
    {
        *(sbyte*)((nint)self + 2896) = (sbyte)(*(byte*)((nint)self + 2896) == 0 ? 1 : 0);
        InvalidateRect(*(int*)((nint)self + 1520), 0, 0);
    }

    /// <summary>
    /// Same single-instance rule using altitude_profile. If construction throws, the raw 20-byte block is
    /// deleted directly instead of through the unwind helper.
    /// </summary>
    internal static unsafe void MainFrameOpenAltitudeProfile(CMainFrame* self)
    {
        if (altitude_profile == null)
        {
            CAltitudeProfile* memory = (CAltitudeProfile*)@new(20u);
            bool constructed = false;
            CAltitudeProfile* profile;
            try
            {
                if (memory != null)
                {
                    profile = gdq(memory, (CWnd*)self);
                }
                else
                {
                    profile = null;
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    delete(memory);
                }
            }
            altitude_profile = profile;
        }
    }

    internal static unsafe void MainFrameOnUpdateCommand(CMainFrame* self, CCmdUI* pCmdUI)
    {
    }

    /// <summary>
    /// Uses the static main_frame rather than a parameter, so it works from code without a frame
    /// pointer but requires main_frame to be set.
    /// </summary>
    internal static unsafe void FocusMainView()
    {
        rff((CWnd*)((nint)main_frame + 1488));
    }

    /// <summary>
    /// Zoom-in and zoom-out send the same grl call and differ only in the first argument, 45 here
    /// and 43 in MainFrameZoomIn.
    /// </summary>
    internal static unsafe void MainFrameZoomOut(CMainFrame* self)
    {
        grl((CChildView*)((nint)self + 1488), 45u, 1u, 0u);
    }

    internal static unsafe void MainFrameZoomIn(CMainFrame* self)
    {
        grl((CChildView*)((nint)self + 1488), 43u, 1u, 0u);
    }

    internal static unsafe void MainFrameViewCommand(CMainFrame* self)
    {
        grj((CChildView*)((nint)self + 1488));
    }

    internal static unsafe void MainFrameRunCommand(CMainFrame* self)
    {
        mal(self);
    }

    internal static unsafe void MainFrameOnUpdateOtherCommand(CMainFrame* self, CCmdUI* pCmdUI)
    {
    }

    /// <summary>
    /// Same toggle-and-repaint pattern on the byte at offset 2897, next to the flag
    /// MainFrameToggleOverlayB flips.
    /// </summary>
    internal static unsafe void MainFrameToggleOverlayC(CMainFrame* self)
    {
        *(sbyte*)((nint)self + 2897) = (sbyte)(*(byte*)((nint)self + 2897) == 0 ? 1 : 0);
        InvalidateRect(*(int*)((nint)self + 1520), 0, 0);
    }

    /// <summary>
    /// Looks up an index for the coordinate with oxd on the TrackHolder at offset 1100 of
    /// main_frame, then passes that index to ows with false.
    /// </summary>
    internal static unsafe void ApplyTrackAtCoordinate(std.ee* coord)
    {
        int index = oxd((TrackHolder*)((nint)main_frame + 1100), coord);
        ows((TrackHolder*)((nint)main_frame + 1100), index, false);
    }

    /// <summary>
    /// Passes the value at offset 3172 of the frame to png with both flags true.
    /// </summary>
    internal static unsafe void MainFrameRefreshMapUpdate(CMainFrame* self)
    {
        png(*(int*)((nint)self + 3172), true, true);
    }

    /// <summary>
    /// Clears the smart pointer first so a failed creation leaves no stale interface. A negative
    /// HRESULT raises through _com_issue_error, except E_NOINTERFACE, which is returned quietly.
    /// The other CreateInstance wrappers follow this pattern.
    /// </summary>
    internal static unsafe aqz* CreateInstance(aqz* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(void**)self = null;
        int result = mcn(self, clsid, pOuter, dwClsContext);
        if (result < 0 && result != E_NOINTERFACE)
        {
            _com_issue_error(result);
        }
        return self;
    }

    /// <summary>
    /// Vector assignment. Both vectors keep first, last and end-of-storage pointers at offsets 4, 8
    /// and 12, with 4-byte elements. Self-assignment returns at once.
    /// </summary>
    internal static unsafe std.sg* AssignSearchingInterfaces(std.sg* self, std.sg* _Right)
    {
        if (self != _Right)
        {
            searching_interface** rightFirst = *(searching_interface***)((nint)_Right + 4);
            searching_interface** rightLast = *(searching_interface***)((nint)_Right + 8);
            // A null first pointer means an empty vector, so the count is 0 and the subtraction is
            // not trusted.
            int rightCount = rightFirst == null ? 0 : (int)((nint)rightLast - (nint)rightFirst >> 2);
            // When the source is empty, mbk is called on self and no elements are copied.
            if (rightCount == 0)
            {
                mbk(self);
            }
            else
            {
                searching_interface** myFirst = *(searching_interface***)((nint)self + 4);
                int mySize = myFirst == null ? 0 : (int)(*(nint*)((nint)self + 8) - (nint)myFirst >> 2);
                // When the source fits within the current size, mkz copies it over the front and
                // last is moved to first plus rightCount. For example, 2 elements over 5 leave 2.
                if ((uint)rightCount <= (uint)mySize)
                {
                    mkz(rightFirst, rightLast, myFirst);
                    *(searching_interface***)((nint)self + 8) = *(searching_interface***)((nint)self + 4) + rightCount;
                }
                else
                {
                    // When the source is larger than the size but within capacity, the first
                    // gtl(self) source elements overwrite existing slots and mla appends the rest
                    // after the current last. For example, size 2, capacity 8 and source 5 copy 2,
                    // then append 3.
                    int myCapacity = myFirst == null ? 0 : (int)(*(nint*)((nint)self + 12) - (nint)myFirst >> 2);
                    if ((uint)rightCount <= (uint)myCapacity)
                    {
                        searching_interface** rightMiddle = rightFirst + gtl(self);
                        mkz(rightFirst, rightMiddle, myFirst);
                        *(searching_interface***)((nint)self + 8) = mla(self, rightMiddle, *(searching_interface***)((nint)_Right + 8), *(searching_interface***)((nint)self + 8));
                    }
                    else
                    {
                        // Otherwise the storage is too small: the old buffer is freed and gvc
                        // requests room for the source count. mla copies the whole source only if
                        // gvc returns true.
                        if (myFirst != null)
                        {
                            delete(myFirst);
                        }
                        if (gvc(self, gtl(_Right)))
                        {
                            *(searching_interface***)((nint)self + 8) = mla(self, *(searching_interface***)((nint)_Right + 4), *(searching_interface***)((nint)_Right + 8), *(searching_interface***)((nint)self + 4));
                        }
                    }
                }
            }
        }
        return self;
    }

    internal static unsafe IMapsLocationsPtr* CreateInstance(IMapsLocationsPtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(void**)self = null;
        int result = mdv(self, clsid, pOuter, dwClsContext);
        if (result < 0 && result != E_NOINTERFACE)
        {
            _com_issue_error(result);
        }
        return self;
    }

    /// <summary>
    /// Returns the raw interface after checking the smart pointer holds one. A null pointer raises
    /// E_POINTER instead of being returned.
    /// </summary>
    internal static unsafe DialogStore.IMapsLocations* GetInterface(IMapsLocationsPtr* self)
    {
        if (*(void**)self == null)
        {
            _com_issue_error(E_POINTER);
        }
        return *(DialogStore.IMapsLocations**)self;
    }

    internal static unsafe IPOIPtr* CreateInstance(IPOIPtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(void**)self = null;
        int result = mdx(self, clsid, pOuter, dwClsContext);
        if (result < 0 && result != E_NOINTERFACE)
        {
            _com_issue_error(result);
        }
        return self;
    }

    internal static unsafe IPOIDatabasePtr* CreateInstance(IPOIDatabasePtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(void**)self = null;
        int result = mdy(self, clsid, pOuter, dwClsContext);
        if (result < 0 && result != E_NOINTERFACE)
        {
            _com_issue_error(result);
        }
        return self;
    }

    internal static unsafe SpatialLibrarySharp.IPOIDatabase* GetInterface(IPOIDatabasePtr* self)
    {
        if (*(void**)self == null)
        {
            _com_issue_error(E_POINTER);
        }
        return *(SpatialLibrarySharp.IPOIDatabase**)self;
    }

    /// <summary>
    /// Builds an end iterator: the container word is set to self and the second word is copied from
    /// offset 4 of the container.
    /// </summary>
    internal static unsafe std.aqx.iterator* End(std.aqx* self, std.aqx.iterator* result)
    {
        *(void**)((nint)result + 4) = *(void**)((nint)self + 4);
        *(std.aqx**)result = self;
        return result;
    }

    internal static unsafe IDialogStorePtr* CreateInstance(IDialogStorePtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(void**)self = null;
        int result = mei(self, clsid, pOuter, dwClsContext);
        if (result < 0 && result != E_NOINTERFACE)
        {
            _com_issue_error(result);
        }
        return self;
    }

    internal static unsafe DialogStore.IDialogStore* GetInterface(IDialogStorePtr* self)
    {
        if (*(void**)self == null)
        {
            _com_issue_error(E_POINTER);
        }
        return *(DialogStore.IDialogStore**)self;
    }

    /// <summary>
    /// Sets or clears one bit in the word returned by gvx, at the bit position stored at offset 8.
    /// For example, position 5 uses mask 0x20: true ORs it in, false ANDs with its complement.
    /// </summary>
    internal static unsafe std.si* AssignBit(std.si* self, [MarshalAs(UnmanagedType.U1)] bool _Val)
    {
        if (_Val)
        {
            uint* word = gvx(self);
            *word = *word | 1u << *(int*)((nint)self + 8);
        }
        else
        {
            uint* word = gvx(self);
            *word = *word & ~(1u << *(int*)((nint)self + 8));
        }
        return self;
    }

    /// <summary>
    /// Iterators compare equal only by their node word, but first both must belong to the same
    /// non-null container. A mismatch calls _invalid_parameter_noinfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(std.aqx.const_iterator* self, std.aqx.const_iterator* _Right)
    {
        void* container = *(void**)self;
        if (container == null || container != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((nint)self + 4) == *(void**)((nint)_Right + 4);
    }

    /// <summary>
    /// Same container check as IteratorsEqual, with the node words compared for inequality.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(std.aqx.const_iterator* self, std.aqx.const_iterator* _Right)
    {
        void* container = *(void**)self;
        if (container == null || container != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((nint)self + 4) != *(void**)((nint)_Right + 4);
    }

    internal static unsafe ICheckIntegrityPtr* CreateInstance(ICheckIntegrityPtr* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(void**)self = null;
        int result = meo(self, clsid, pOuter, dwClsContext);
        if (result < 0 && result != E_NOINTERFACE)
        {
            _com_issue_error(result);
        }
        return self;
    }

    internal static unsafe DialogStore.ICheckIntegrity* GetInterface(ICheckIntegrityPtr* self)
    {
        if (*(void**)self == null)
        {
            _com_issue_error(E_POINTER);
        }
        return *(DialogStore.ICheckIntegrity**)self;
    }

    internal static unsafe arc* CreateInstance(arc* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        *(void**)self = null;
        int result = meq(self, clsid, pOuter, dwClsContext);
        if (result < 0 && result != E_NOINTERFACE)
        {
            _com_issue_error(result);
        }
        return self;
    }

    internal static unsafe DialogStore.IMoveToLocation* GetInterface(arc* self)
    {
        if (*(void**)self == null)
        {
            _com_issue_error(E_POINTER);
        }
        return *(DialogStore.IMoveToLocation**)self;
    }

    internal static unsafe void DestroyString(std.ari* self)
    {
        rdm((std.cx*)self);
    }

    internal static unsafe void DestroyPairValue(std.arh* self)
    {
        rdq((std.dm*)((nint)self + 16));
    }

    /// <summary>
    /// Returns the address of the key stored 12 bytes into the node, without copying it.
    /// </summary>
    internal static unsafe std.cx* GetNodeKey(std.arj._Node* _Pnode)
    {
        return (std.cx*)((nint)_Pnode + 12);
    }

    internal static unsafe std.aqv.iterator* End(std.aqv* self, std.aqv.iterator* result)
    {
        *(void**)((nint)result + 4) = *(void**)((nint)self + 4);
        *(std.aqv**)result = self;
        return result;
    }

    /// <summary>
    /// Looks up the node with mfd and wraps it in an iterator for self. A null self reaches
    /// _invalid_parameter_noinfo before the container word is written.
    /// </summary>
    internal static unsafe std.aqv.iterator* Find(std.aqv* self, std.aqv.iterator* result, std.cx* _Keyval)
    {
        std.arj._Node* node = mfd(self, _Keyval);
        *(void**)result = null;
        *(std.arj._Node**)((nint)result + 4) = node;
        if (self == null)
        {
            _invalid_parameter_noinfo();
        }
        *(std.aqv**)result = self;
        return result;
    }

    /// <summary>
    /// Returns the address of the node's nil-marker byte at offset 65, so callers can read or set
    /// it in place.
    /// </summary>
    internal static unsafe sbyte* GetNodeIsNil(std.ij._Node* _Pnode)
    {
        return (sbyte*)((nint)_Pnode + 65);
    }

    internal static unsafe std.cx* GetNodeKey(std.ij._Node* _Pnode)
    {
        return (std.cx*)((nint)_Pnode + 16);
    }

    /// <summary>
    /// The left-child link is the node's first field, so the node address itself is returned.
    /// </summary>
    internal static unsafe std.ij._Node** GetNodeLeft(std.ij._Node* _Pnode)
    {
        return (std.ij._Node**)_Pnode;
    }

    internal static unsafe std.ij._Node** GetNodeRight(std.ij._Node* _Pnode)
    {
        return (std.ij._Node**)((nint)_Pnode + 8);
    }

    internal static unsafe std.ca.iterator* End(std.ca* self, std.ca.iterator* result)
    {
        *(void**)((nint)result + 4) = *(void**)((nint)self + 4);
        *(std.ca**)result = self;
        return result;
    }

    /// <summary>
    /// Same wrapping as the other Find, using mfn and std.ij nodes.
    /// </summary>
    internal static unsafe std.ca.iterator* Find(std.ca* self, std.ca.iterator* result, std.cx* _Keyval)
    {
        std.ij._Node* node = mfn(self, _Keyval);
        *(void**)result = null;
        *(std.ij._Node**)((nint)result + 4) = node;
        if (self == null)
        {
            _invalid_parameter_noinfo();
        }
        *(std.ca**)result = self;
        return result;
    }

    /// <summary>
    /// Follows the pointer at offset 4 of the container and returns the address of the field at
    /// offset 4 of that node. The pointer at offset 4 must be non-null.
    /// </summary>
    internal static unsafe std.ij._Node** GetRootReference(std.ca* self)
    {
        return (std.ij._Node**)((nint)(*(std.ij._Node**)((nint)self + 4)) + 4);
    }

    internal static unsafe std.cx* GetPairKey(std.ds* _Val)
    {
        return (std.cx*)_Val;
    }

    internal static unsafe std.ik* ConstructEmpty(std.ik* self)
    {
        return self;
    }

    internal static unsafe std.iv* ConstructEmpty(std.iv* self)
    {
        return self;
    }

    /// <summary>
    /// Container word is cleared, the node is stored, then the container is set. A null _Plist
    /// triggers _invalid_parameter_noinfo before that assignment.
    /// </summary>
    internal static unsafe std.ca.iterator* ConstructIterator(std.ca.iterator* self, std.ij._Node* _Pnode, std.ca* _Plist)
    {
        *(void**)self = null;
        *(std.ij._Node**)((nint)self + 4) = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        *(std.ca**)self = _Plist;
        return self;
    }

    /// <summary>
    /// Advancing is delegated to mic through the const iterator view. The same object is returned
    /// so calls can be chained.
    /// </summary>
    internal static unsafe std.ca.iterator* PreIncrement(std.ca.iterator* self)
    {
        mic((std.ca.const_iterator*)self);
        return self;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(std.ca.const_iterator* self, std.ca.const_iterator* _Right)
    {
        void* container = *(void**)self;
        if (container == null || container != *(void**)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(void**)((nint)self + 4) == *(void**)((nint)_Right + 4);
    }

    /// <summary>
    /// Returns the node word at offset 4 without the container check done by the comparison
    /// helpers.
    /// </summary>
    internal static unsafe std.ij._Node* GetIteratorNode(std.ca.const_iterator* self)
    {
        return *(std.ij._Node**)((nint)self + 4);
    }

    /// <summary>
    /// Capacity in elements is the distance from first to end-of-storage divided by 4. A null first
    /// gives 0.
    /// </summary>
    internal static unsafe uint GetCapacity(std.sg* self)
    {
        void* first = *(void**)((nint)self + 4);
        int capacity;
        if (first == null)
        {
            capacity = 0;
        }
        else
        {
            capacity = (int)(*(nint*)((nint)self + 12) - (nint)first >> 2);
        }
        return (uint)capacity;
    }

    /// <summary>
    /// Begin requires first &lt;= last. If not, _invalid_parameter_noinfo is called before the
    /// iterator is filled in.
    /// </summary>
    internal static unsafe std.aqw* Begin(std.sg* self, std.aqw* result)
    {
        searching_interface** first = *(searching_interface***)((nint)self + 4);
        *(void**)result = null;
        if (!(first <= *(searching_interface***)((nint)self + 8)))
        {
            _invalid_parameter_noinfo();
        }
        *(std.sg**)result = self;
        *(searching_interface***)((nint)result + 4) = first;
        return result;
    }

    /// <summary>
    /// Mirror of Begin: the same ordering check, with the iterator pointing at last.
    /// </summary>
    internal static unsafe std.aqw* End(std.sg* self, std.aqw* result)
    {
        searching_interface** last = *(searching_interface***)((nint)self + 8);
        *(void**)result = null;
        if (!(*(searching_interface***)((nint)self + 4) <= last))
        {
            _invalid_parameter_noinfo();
        }
        *(std.sg**)result = self;
        *(searching_interface***)((nint)result + 4) = last;
        return result;
    }
}
