/*
 * Low-level helpers work on raw 32-bit layouts of handle vectors, red-black tree containers and
 * several file, archive and menu objects, reading and writing fields at fixed byte offsets. The
 * vector helpers treat each element as a 4-byte pointer: counts come from byte differences shifted
 * right by 2, bulk copies go through memmove_s, and fills write one value slot by slot. The
 * iterators here are an owner pointer at offset 0 and a position at offset 4; comparison and
 * subtraction first require both to share a nonzero owner and call _invalid_parameter_noinfo
 * otherwise. Tree accessors expose node fields and the header node held at container offset 4, and
 * the Delete helpers run a cleanup routine and free memory only when bit 0 of the flags is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// rdq is bound with ThisCall, so on 32-bit x86 its single argument travels as the object
    /// pointer in ECX; DestroyString reaches it with std.bkg and std.bkf pointers reinterpreted as
    /// std.dm.
    /// </summary>
    [DllImport("__Internal", CallingConvention=CallingConvention.ThisCall, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void rdq(std.dm* p0);
    /// <summary>
    /// memmove_s takes destination, destination size in bytes, source and byte count, copies
    /// correctly when the two regions overlap, and returns a nonzero error code when it refuses the
    /// copy; every caller here passes the same byte count as both size and count.
    /// </summary>
    [DllImport("msvcrt.dll", EntryPoint="memmove_s", CallingConvention=CallingConvention.Cdecl, SetLastError=true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int memmove_s(void* p0, uint p1, void* p2, uint p3);
    /// <summary>
    /// The result is the element distance between two vector iterator positions; both must belong
    /// to the same nonzero container, checked through the owner word at offset 0.
    /// </summary>
    internal unsafe static int HwndVectorIteratorSubtract(std.bia* _This, std.biv* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        // Positions at offset 4 are byte addresses and elements are 4 bytes, so the byte
        // difference is shifted right by 2: 0x1010 minus 0x1000 gives 16, then 4 elements. The
        // shift is arithmetic, so a left iterator behind the right one gives a negative count, for
        // example -8 >> 2 = -2.
        return *(int*)((int)_This + 4) - *(int*)((int)_Right + 4) >> 2;
    }
    /// <summary>
    /// The set const iterator gets its owner at offset 0 and its node at offset 4. The owner is
    /// first zeroed and only filled in after the null check on _Plist, so the iterator holds a zero
    /// owner while the check runs.
    /// </summary>
    internal unsafe static std.bib.const_iterator* HwndSetConstIteratorConstruct(std.bib.const_iterator* _This, std.bio._Node* _Pnode, std.bib* _Plist)
    {
        *(int*)_This = 0;
        *(int*)((int)_This + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)_This = (int)_Plist;
        return _This;
    }
    /// <summary>
    /// psh hands the iterator to psw and returns the same pointer, so calls can be chained on the
    /// result.
    /// </summary>
    internal unsafe static std.bib.const_iterator* psh(std.bib.const_iterator* _This)
    {
        Module1.psw(_This);
        return _This;
    }
    internal unsafe static std.biw* psj(std.biw* _This)
    {
        *(int*)_This = 0;
        return _This;
    }
    /// <summary>
    /// 1073741823 is 2^30 - 1, that is (2^32 / 4) - 1: the largest count of 4-byte handle slots
    /// whose byte size, 0xFFFFFFFC, still fits in a 32-bit unsigned value.
    /// </summary>
    internal unsafe static uint HwndAllocatorMaxSize(std.bii* _This)
    {
        return 1073741823u;
    }
    /// <summary>
    /// Each node's right subtree, linked at offset 8, is freed by a recursive call, while the left
    /// link at offset 0 is followed by the loop. Recursion depth therefore grows only with the
    /// right links along a path, and a long left chain costs loop iterations instead of stack
    /// frames.
    /// </summary>
    internal unsafe static void HwndSetEraseSubtree(std.bib* _This, std.bio._Node* _Rootnode)
    {
        std.bio._Node* node = _Rootnode;
        // The byte at offset 17 is the flag that HwndSetNodeConstruct always clears when it builds a node, so the
        // walk continues only through nodes HwndSetNodeConstruct made and stops at the first node where that byte
        // is nonzero.
        if (*(sbyte*)((int)_Rootnode + 17) == 0)
        {
            do
            {
                Module1.HwndSetEraseSubtree(_This, (std.bio._Node*)(*(int*)((int)node + 8)));
                node = (std.bio._Node*)(*(int*)node);
                // The left link was read into node before this delete, because the node's memory
                // must not be read once freed; _Rootnode then trails as the next node to free.
                Module1.delete(_Rootnode);
                _Rootnode = node;
            }
            while (*(sbyte*)((int)node + 17) == 0);
        }
    }
    /// <summary>
    /// _This is returned without any field being written.
    /// </summary>
    internal unsafe static std.bix* HwndSetBaseConstruct(std.bix* _This, std.bic* _Parg, std.bii* _Al)
    {
        return _This;
    }
    internal unsafe static void HwndSetDestroyNode(std.bis* _This, std.bio._Node* _Ptr)
    {
    }
    /// <summary>
    /// _Ptr must lie between the container's first pointer at offset 4 and its last pointer at
    /// offset 8, with last itself accepted as the end position: with first 0x2000 and last 0x2008,
    /// positions 0x2000 to 0x2008 pass and 0x200C fails the check.
    /// </summary>
    internal unsafe static std.biv* HwndVectorConstIteratorConstruct(std.biv* _This, HWND__** _Ptr, std._Container_base* _Pvector)
    {
        *(int*)_This = 0;
        // A null container fails before any of its fields is read, because || stops at the first
        // true operand.
        if (_Pvector == null || (uint)(*(int*)((int)_Pvector + 4)) > (uint)_Ptr || !((uint)_Ptr <= (uint)(*(int*)((int)_Pvector + 8))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)_This = (int)_Pvector;
        *(int*)((int)_This + 4) = (int)_Ptr;
        return _This;
    }
    /// <summary>
    /// Same owner rule and shifted byte difference as HwndVectorIteratorSubtract, applied to two
    /// const iterators.
    /// </summary>
    internal unsafe static int HwndVectorConstIteratorSubtract(std.biv* _This, std.biv* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) - *(int*)((int)_Right + 4) >> 2;
    }
    /// <summary>
    /// psf reuses ptf by viewing the mutable iterator as a const one, which relies on both iterator
    /// kinds having the same layout.
    /// </summary>
    internal unsafe static std.bib.iterator* psf(std.bib.iterator* _This)
    {
        Module1.ptf((std.bib.const_iterator*)_This);
        return _This;
    }
    /// <summary>
    /// Offsets 0, 4 and 8 receive _Larg, _Parg and _Rarg, the value goes to 12 and _Carg to 16.
    /// Offset 17 always starts as 0, which is the byte HwndSetEraseSubtree tests.
    /// </summary>
    internal unsafe static std.bio._Node* HwndSetNodeConstruct(std.bio._Node* _This, std.bio._Node* _Larg, std.bio._Node* _Parg, std.bio._Node* _Rarg, HWND__** _Val, sbyte _Carg)
    {
        *(int*)_This = (int)_Larg;
        *(int*)((int)_This + 4) = (int)_Parg;
        *(int*)((int)_This + 8) = (int)_Rarg;
        *(int*)((int)_This + 12) = *(int*)_Val;
        *(sbyte*)((int)_This + 16) = _Carg;
        *(sbyte*)((int)_This + 17) = 0;
        return _This;
    }
    /// <summary>
    /// Only the first word is zeroed before the pointer is returned; psj, qdr, qds and qdt follow
    /// the same shape for their own types.
    /// </summary>
    internal unsafe static std.biz* psy(std.biz* _This)
    {
        *(int*)_This = 0;
        return _This;
    }
    internal unsafe static std.bio* HwndSetNodeBaseConstruct(std.bio* _This, std.bic* _Parg, std.bii* _Al)
    {
        return _This;
    }
    /// <summary>
    /// Copies the node pointer held in *_Val into *_Ptr. A null _Ptr skips the write, but whenever
    /// _Ptr is not null _Val must point at a readable slot.
    /// </summary>
    internal unsafe static void HwndSetConstructNodePointer(std.biu* _This, std.bio._Node** _Ptr, std.bio._Node** _Val)
    {
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    /// <summary>
    /// ptd, like psf, passes the iterator to ptf and returns it for chaining.
    /// </summary>
    internal unsafe static std.bib.const_iterator* ptd(std.bib.const_iterator* _This)
    {
        Module1.ptf(_This);
        return _This;
    }
    internal unsafe static std.biq* HwndSetTraitsConstruct(std.biq* _This, std.bic _Parg)
    {
        return _This;
    }
    /// <summary>
    /// A default bidirectional_iterator_tag is passed so the overload of ptv taking that tag is
    /// chosen; the distance comes back through _Off rather than as a return value.
    /// </summary>
    internal unsafe static void HwndSetDistance(std.bib.iterator _First, std.bib.iterator _Last, uint* _Off)
    {
        Module1.ptv(_First, _Last, _Off, default(std.bidirectional_iterator_tag));
    }
    /// <summary>
    /// The empty body follows from the elements being plain handle pointers, which need no
    /// per-element teardown before their storage is reused or freed.
    /// </summary>
    internal unsafe static void DestroyHwndRange(HWND__** _First, HWND__** _Last, std.bii* _Al)
    {
    }
    /// <summary>
    /// Writes the handle in *_Val into _Count consecutive 4-byte slots starting at _First. A count
    /// of 0 writes nothing; a count of 3 at 0x2000 writes the slots at 0x2000, 0x2004 and 0x2008.
    /// The caller must supply room for _Count slots.
    /// </summary>
    internal unsafe static void UninitializedFillHwnds(HWND__** _First, uint _Count, HWND__** _Val, std.bii* _Al)
    {
        uint remaining = _Count;
        HWND__** current = _First;
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1u;
                current = (HWND__**)((int)current + 4);
            }
            while (remaining > 0u);
        }
    }
    /// <summary>
    /// Copies the handles in [_First, _Last) to _Ptr and returns the address just past the last
    /// copied slot. With _First at 0x1000 and _Last at 0x100C, count is 3, bytes is 12 and the
    /// result is _Ptr + 12. _Last must not lie before _First, and _Ptr needs room for count slots.
    /// </summary>
    internal unsafe static HWND__** HwndVectorUninitializedCopy(std.bie* _This, HWND__** _First, HWND__** _Last, HWND__** _Ptr)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int bytes = (int)count * 4;
        int end = bytes + (int)_Ptr;
        // An empty range skips memmove_s entirely but still returns _Ptr, since end was computed
        // as _Ptr + 0.
        if (count > 0u)
        {
            Module1.memmove_s(_Ptr, (uint)bytes, _First, (uint)bytes);
        }
        return (HWND__**)end;
    }
    /// <summary>
    /// Assigns *_Val to every slot from _First up to but not including _Last; with _First 0x3000
    /// and _Last 0x300C three slots are written. Equal bounds write nothing.
    /// </summary>
    internal unsafe static void FillHwndRange(HWND__** _First, HWND__** _Last, HWND__** _Val)
    {
        HWND__** current = _First;
        if ((int)_First != (int)_Last)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                current = (HWND__**)((int)current + 4);
            }
            while ((int)current != (int)_Last);
        }
    }
    /// <summary>
    /// Copies [_First, _Last) so that the copy ends at _Dest and returns where it starts. With 2
    /// elements (8 bytes) and _Dest at 0x4010, the data lands at 0x4008 to 0x400F and 0x4008 is
    /// returned. Because memmove_s handles overlap, this can shift elements toward higher addresses
    /// inside one buffer.
    /// </summary>
    internal unsafe static HWND__** CopyBackwardHwnds(HWND__** _First, HWND__** _Last, HWND__** _Dest)
    {
        int count = (int)_Last - (int)_First >> 2;
        int bytes = count * 4;
        HWND__** start = (HWND__**)((int)_Dest - bytes);
        // An empty range still returns _Dest, since start equals _Dest when bytes is 0.
        if (count > 0)
        {
            Module1.memmove_s(start, (uint)bytes, _First, (uint)bytes);
        }
        return start;
    }
    internal unsafe static void HwndSetDestroyNodePointer(std.bio._Node** _Ptr)
    {
    }
    internal unsafe static std.biu* HwndSetNodePointerAllocatorConstruct(std.biu* _This, std.bii* _Al)
    {
        return _This;
    }
    internal unsafe static void HwndSetDestroyNode(std.bio._Node* _Ptr)
    {
    }
    internal unsafe static std.bis* HwndSetNodeAllocatorConstruct(std.bis* _This, std.bii* _Al)
    {
        return _This;
    }
    internal unsafe static void HwndSetConstructNodePointer(std.bio._Node** _Ptr, std.bio._Node** _Val)
    {
        // A null destination is skipped, as in HwndSetConstructNodePointer.
        if (_Ptr != null)
        {
            *(int*)_Ptr = *(int*)_Val;
        }
    }
    /// <summary>
    /// Only the tag's type matters: the result pointer comes back untouched so that callers can
    /// pick an overload by the tag type.
    /// </summary>
    internal unsafe static std.bidirectional_iterator_tag* GetIteratorCategory(std.bidirectional_iterator_tag* _Result, std.bib.iterator* _Iter)
    {
        return _Result;
    }
    /// <summary>
    /// A default _Scalar_ptr_iterator_tag marks the range as plain pointers, which is the tag the
    /// scalar overloads of DestroyHwndRange and UninitializedCopyHwnds accept.
    /// </summary>
    internal unsafe static std._Scalar_ptr_iterator_tag GetPointerCategory(HWND__*** _First, HWND__*** _Last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }
    internal unsafe static void DestroyHwndRange(HWND__** _First, HWND__** _Last, std.bii* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
    {
    }
    /// <summary>
    /// Tagged overload with the same count-driven fill as UninitializedFillHwnds; the tag arguments
    /// carry no data and only select this overload.
    /// </summary>
    internal unsafe static void UninitializedFillHwnds(HWND__** _First, uint _Count, HWND__** _Val, std.bii* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        uint remaining = _Count;
        HWND__** current = _First;
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1u;
                current = (HWND__**)((int)current + 4);
            }
            while (remaining > 0u);
        }
    }
    internal unsafe static HWND__** UninitializedMoveHwnds(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.bii* _Al)
    {
        // Same forward copy as HwndVectorUninitializedCopy: the result is _Dest plus 4 bytes per element. An empty range
        // copies nothing and returns _Dest.
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int bytes = (int)count * 4;
        int end = bytes + (int)_Dest;
        if (count > 0u)
        {
            Module1.memmove_s(_Dest, (uint)bytes, _First, (uint)bytes);
        }
        return (HWND__**)end;
    }
    /// <summary>
    /// Unwraps a pointer-based iterator by reading the handle-slot pointer it holds, so callers can
    /// work on the raw address.
    /// </summary>
    internal unsafe static HWND__** GetCheckedBase(HWND__*** _It)
    {
        return (HWND__**)(*(int*)_It);
    }
    internal unsafe static void FillHwndRangeUnchecked(HWND__** _First, HWND__** _Last, HWND__** _Val)
    {
        // Fill rule as in FillHwndRange: nothing is written when the range is empty, and _Last must sit a
        // whole number of elements after _First.
        if ((int)_First != (int)_Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (HWND__**)((int)_First + 4);
            }
            while ((int)_First != (int)_Last);
        }
    }
    /// <summary>
    /// As with the other GetIteratorCategory overloads, the pointer is returned untouched and only
    /// the random_access_iterator_tag type carries meaning.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* _Result, HWND__*** _First, HWND__*** _Last)
    {
        return _Result;
    }
    /// <summary>
    /// A default _Undefined_move_tag selects the overloads such as MoveBackwardHwnds and
    /// UninitializedMoveHwnds that take that tag, which here copy bytes.
    /// </summary>
    internal unsafe static std._Undefined_move_tag GetMoveCategory(HWND__*** _Iter)
    {
        return default(std._Undefined_move_tag);
    }
    internal unsafe static HWND__** MoveBackwardHwnds(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        // Same backward copy as CopyBackwardHwnds: the range is placed so it ends at _Dest, and its start is
        // returned.
        int count = (int)_Last - (int)_First >> 2;
        int bytes = count * 4;
        HWND__** start = (HWND__**)((int)_Dest - bytes);
        if (count > 0)
        {
            Module1.memmove_s(start, (uint)bytes, _First, (uint)bytes);
        }
        return start;
    }
    /// <summary>
    /// Same count-driven fill as UninitializedFillHwnds; since the slots hold plain pointers,
    /// overwriting a live handle and writing into fresh storage take the same steps.
    /// </summary>
    internal unsafe static void FillHwnds(HWND__** _First, uint _Count, HWND__** _Val)
    {
        uint remaining = _Count;
        HWND__** current = _First;
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1u;
                current = (HWND__**)((int)current + 4);
            }
            while (remaining > 0u);
        }
    }
    /// <summary>
    /// A move of plain pointers is a byte copy, so this tagged overload repeats the forward
    /// memmove_s copy and returns _Dest plus 4 bytes per element.
    /// </summary>
    internal unsafe static HWND__** UninitializedMoveHwnds(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.bii* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int bytes = (int)count * 4;
        int end = bytes + (int)_Dest;
        if (count > 0u)
        {
            Module1.memmove_s(_Dest, (uint)bytes, _First, (uint)bytes);
        }
        return (HWND__**)end;
    }
    /// <summary>
    /// Same unwrapping as the one-argument GetCheckedBase; the tag only selects the overload.
    /// </summary>
    internal unsafe static HWND__** GetCheckedBase(HWND__*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return (HWND__**)(*(int*)_It);
    }
    /// <summary>
    /// Tagged overload with the same backward placement as CopyBackwardHwnds: the range ends at
    /// _Dest and its start is returned.
    /// </summary>
    internal unsafe static HWND__** CopyBackwardHwnds(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int count = (int)_Last - (int)_First >> 2;
        int bytes = count * 4;
        HWND__** start = (HWND__**)((int)_Dest - bytes);
        if (count > 0)
        {
            Module1.memmove_s(start, (uint)bytes, _First, (uint)bytes);
        }
        return start;
    }
    internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* _Result, HWND__*** _Iter)
    {
        return _Result;
    }
    /// <summary>
    /// Tagged overload of FillHwnds with the same count-driven fill; the tags carry no data.
    /// </summary>
    internal unsafe static void FillHwnds(HWND__** _First, uint _Count, HWND__** _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
    {
        uint remaining = _Count;
        HWND__** current = _First;
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = remaining - 1u;
                current = (HWND__**)((int)current + 4);
            }
            while (remaining > 0u);
        }
    }
    /// <summary>
    /// Forward copy like HwndVectorUninitializedCopy: with 4 elements the copy covers 16 bytes from
    /// _Dest and _Dest + 16 is returned; an empty range returns _Dest.
    /// </summary>
    internal unsafe static HWND__** UninitializedCopyHwnds(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.bii* _Al)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int bytes = (int)count * 4;
        int end = bytes + (int)_Dest;
        if (count > 0u)
        {
            Module1.memmove_s(_Dest, (uint)bytes, _First, (uint)bytes);
        }
        return (HWND__**)end;
    }
    /// <summary>
    /// _First and _Count are advanced in place; they are parameters passed by value, so the
    /// caller's values stay unchanged.
    /// </summary>
    internal unsafe static void FillHwnds(HWND__** _First, uint _Count, HWND__** _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        if (0u < _Count)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _Count = _Count - 1u;
                _First = (HWND__**)((int)_First + 4);
            }
            while (_Count > 0u);
        }
    }
    /// <summary>
    /// Tagged overload of UninitializedCopyHwnds with the same copy and return value.
    /// </summary>
    internal unsafe static HWND__** UninitializedCopyHwnds(HWND__** _First, HWND__** _Last, HWND__** _Dest, std.bii* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        uint count = (uint)((int)_Last - (int)_First >> 2);
        int bytes = (int)count * 4;
        int end = bytes + (int)_Dest;
        if (count > 0u)
        {
            Module1.memmove_s(_Dest, (uint)bytes, _First, (uint)bytes);
        }
        return (HWND__**)end;
    }
    /// <summary>
    /// puy sets the byte at offset 96 of the WebFile to 1 and writes nothing else.
    /// </summary>
    internal unsafe static void puy(WebFile* _This)
    {
        *(sbyte*)((int)_This + 96) = 1;
    }
    internal unsafe static void pvb(WebFile* _This)
    {
    }
    /// <summary>
    /// Runs kit on the object, then frees it only when bit 0 of _Flags is set; other bits have no
    /// effect. With _Flags 0 only kit runs, which suits an object whose storage belongs to
    /// something else. The returned pointer after a delete is just an address and must not be
    /// dereferenced.
    /// </summary>
    internal unsafe static void* DeleteLocalIndirectServer(LocalIndirectServer* _This, uint _Flags)
    {
        Module1.kit(_This);
        if ((_Flags & 1u) != 0u)
        {
            Module1.delete(_This);
        }
        return _This;
    }
    /// <summary>
    /// Same cleanup-then-optional-free pattern as DeleteLocalIndirectServer, with hfi as the
    /// cleanup step.
    /// </summary>
    internal unsafe static void* DeleteConfig(Config* _This, uint _Flags)
    {
        Module1.hfi(_This);
        if ((_Flags & 1u) != 0u)
        {
            Module1.delete(_This);
        }
        return _This;
    }
    /// <summary>
    /// Same pattern as DeleteLocalIndirectServer, with pwi as the cleanup step.
    /// </summary>
    internal unsafe static void* DeleteBadFiles(BadFiles* _This, uint _Flags)
    {
        Module1.pwi(_This);
        if ((_Flags & 1u) != 0u)
        {
            Module1.delete(_This);
        }
        return _This;
    }
    /// <summary>
    /// Maps a reason code to one letter: 0 to 7 give C, I, S, R, N, F, T and O in that order, and
    /// every other value, negatives included, gives U; for example 3 yields R. The return is
    /// marshalled as an unsigned 16-bit value, the width of a UTF-16 char.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char BadFilesReasonLetter(BadFiles* _This, int _reason)
    {
        char result;
        switch (_reason)
        {
            case 0:
                result = 'C';
                break;
            case 1:
                result = 'I';
                break;
            case 2:
                result = 'S';
                break;
            case 3:
                result = 'R';
                break;
            case 4:
                result = 'N';
                break;
            case 5:
                result = 'F';
                break;
            case 6:
                result = 'T';
                break;
            case 7:
                result = 'O';
                break;
            default:
                result = 'U';
                break;
        }
        return result;
    }
    /// <summary>
    /// The ZIPFile sub-object starts 24 bytes into the reader; qsl receives it with the name and
    /// the size pointer, and its result is returned unchanged.
    /// </summary>
    internal unsafe static sbyte* ZipReaderReadFile(ZIPReader* _This, std.dm* _filename, int* _size)
    {
        return Module1.qsl((ZIPFile*)((int)_This + 24), _filename, _size);
    }
    /// <summary>
    /// Allocates and builds a FileListMany for the holder and stores the result at offset 16,
    /// overwriting whatever that word held.
    /// </summary>
    internal unsafe static void ZipHolderCreateFileList(ZIPHolder* _This)
    {
        // 2304 bytes are reserved before jic builds the list in place from the value at offset 24
        // and the holder viewed as a ZIP; when @new returns null, filelist is null and that null
        // is stored.
        FileListMany* memory = (FileListMany*)Module1.@new(2304u);
        // constructed stays false only if jic throws; the finally block then frees the raw memory
        // so a failed build does not keep it, and the exception keeps propagating.
        bool constructed = false;
        FileListMany* filelist;
        try
        {
            if (memory != null)
            {
                filelist = Module1.jic(memory, (std.dm*)((int)_This + 24), (ZIP*)_This);
            }
            else
            {
                filelist = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory);
            }
        }
        *(int*)((int)_This + 16) = (int)filelist;
    }
    /// <summary>
    /// Same pattern as DeleteLocalIndirectServer, with igg as the cleanup step.
    /// </summary>
    internal unsafe static void* DeleteMyMenu(MyMenu* _This, uint _Flags)
    {
        Module1.igg(_This);
        if ((_Flags & 1u) != 0u)
        {
            Module1.delete(_This);
        }
        return _This;
    }
    internal unsafe static void pyi(WebFile* _This, int list_type)
    {
    }
    internal unsafe static void pym(WebFile* _This, int level)
    {
    }
    /// <summary>
    /// _This points 24 bytes into a WebFile, so subtracting 24 recovers the start of the full
    /// object before forwarding to the seven-argument pyo with fixed extra arguments.
    /// </summary>
    internal unsafe static dq* pyo(WebFile* _This, dq* input_stream, std.dm* filename, int mode)
    {
        return Module1.pyo((WebFile*)((int)_This - 24), true, false, input_stream, filename, mode, false);
    }
    /// <summary>
    /// Same 24-byte adjustment as pyo, forwarding to the three-argument pyp with true as the extra
    /// argument; U1 marshals the bool as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pyp(WebFile* _This, std.dm* filename)
    {
        return Module1.pyp((WebFile*)((int)_This - 24), true, filename);
    }
    /// <summary>
    /// Same pattern as DeleteLocalIndirectServer, with pod as the cleanup step.
    /// </summary>
    internal unsafe static void* DeleteWeb(WEB* _This, uint _Flags)
    {
        Module1.pod(_This);
        if ((_Flags & 1u) != 0u)
        {
            Module1.delete(_This);
        }
        return _This;
    }
    /// <summary>
    /// pzh reports whether the byte at offset 56 of the BaseFile is nonzero; any nonzero value
    /// counts as true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pzh(BaseFile* _This)
    {
        return *(byte*)((int)_This + 56) != 0;
    }
    /// <summary>
    /// Same pattern as DeleteLocalIndirectServer, with qsf as the cleanup step.
    /// </summary>
    internal unsafe static void* DeleteZipFile(ZIPFile* _This, uint _Flags)
    {
        Module1.qsf(_This);
        if ((_Flags & 1u) != 0u)
        {
            Module1.delete(_This);
        }
        return _This;
    }
    /// <summary>
    /// Same pattern as DeleteLocalIndirectServer, with qru as the cleanup step.
    /// </summary>
    internal unsafe static void* DeleteZipWriter(ZIPWriter* _This, uint _Flags)
    {
        Module1.qru(_This);
        if ((_Flags & 1u) != 0u)
        {
            Module1.delete(_This);
        }
        return _This;
    }
    /// <summary>
    /// qaj is true only when the word at offset 0 is nonzero and the int at offset 12 is below the
    /// int at offset 16: 3 and 5 give true, 5 and 5 give false. The &amp;&amp; short-circuits, so
    /// offsets 12 and 16 are read only when offset 0 is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool qaj(MapListCacheDir* _This)
    {
        return *(int*)_This != 0 && *(int*)((int)_This + 12) < *(int*)((int)_This + 16);
    }
    /// <summary>
    /// Sets the int at offset 0 to _Off and clears the 64-bit value at offset 8 and the int at
    /// offset 16; bytes 4 to 7 are left as they were.
    /// </summary>
    internal unsafe static std.cc* StreamPositionConstruct(std.cc* _This, int _Off)
    {
        *(int*)_This = _Off;
        *(long*)((int)_This + 8) = 0L;
        *(int*)((int)_This + 16) = 0;
        return _This;
    }
    /// <summary>
    /// The end iterator of a tree container points at the header node whose address is stored at
    /// container offset 4, with the container itself as owner. GetLeftmostReference,
    /// GetRootReference and GetRightmostReference read the same header at offsets 0, 4 and 8.
    /// </summary>
    internal unsafe static std.bjw.iterator* End(std.bjw* _This, std.bjw.iterator* _Result)
    {
        *(int*)((int)_Result + 4) = *(int*)((int)_This + 4);
        *(int*)_Result = (int)_This;
        return _Result;
    }
    internal unsafe static std.bjb.iterator* End(std.bjb* _This, std.bjb.iterator* _Result)
    {
        *(int*)((int)_Result + 4) = *(int*)((int)_This + 4);
        *(int*)_Result = (int)_This;
        return _Result;
    }
    internal unsafe static std.bja.iterator* End(std.bja* _This, std.bja.iterator* _Result)
    {
        *(int*)((int)_Result + 4) = *(int*)((int)_This + 4);
        *(int*)_Result = (int)_This;
        return _Result;
    }
    internal unsafe static std.fw* nov(std.fw* _This)
    {
        *(int*)_This = 0;
        *(int*)((int)_This + 4) = 0;
        return _This;
    }
    /// <summary>
    /// Same layout as the other End overloads: position from container offset 4, owner is the
    /// container.
    /// </summary>
    internal unsafe static std.bjl.iterator* End(std.bjl* _This, std.bjl.iterator* _Result)
    {
        *(int*)((int)_Result + 4) = *(int*)((int)_This + 4);
        *(int*)_Result = (int)_This;
        return _Result;
    }
    /// <summary>
    /// Same layout as the other End overloads: position from container offset 4, owner is the
    /// container.
    /// </summary>
    internal unsafe static std.bjm.iterator* End(std.bjm* _This, std.bjm.iterator* _Result)
    {
        *(int*)((int)_Result + 4) = *(int*)((int)_This + 4);
        *(int*)_Result = (int)_This;
        return _Result;
    }
    /// <summary>
    /// Clears the three pointer words at offsets 4, 8 and 12; offset 0 is not written.
    /// </summary>
    internal unsafe static std.bjz* VectorConstructEmpty(std.bjz* _This)
    {
        *(int*)((int)_This + 4) = 0;
        *(int*)((int)_This + 8) = 0;
        *(int*)((int)_This + 12) = 0;
        return _This;
    }
    /// <summary>
    /// Frees the buffer at offset 4, skipping the delete when it is null, then clears all three
    /// words so the vector reads as empty.
    /// </summary>
    internal unsafe static void VectorReleaseStorage(std.bjz* _This)
    {
        uint buffer = (uint)(*(int*)((int)_This + 4));
        if (buffer != 0u)
        {
            Module1.delete((void*)buffer);
        }
        *(int*)((int)_This + 4) = 0;
        *(int*)((int)_This + 8) = 0;
        *(int*)((int)_This + 12) = 0;
    }
    /// <summary>
    /// An iterator built here has a zero owner, so passing it to IteratorsDiffer trips the owner
    /// check.
    /// </summary>
    internal unsafe static std.bjw.const_iterator* ConstIteratorConstruct(std.bjw.const_iterator* _This)
    {
        *(int*)_This = 0;
        *(int*)((int)_This + 4) = 0;
        return _This;
    }
    /// <summary>
    /// Two iterators differ when their positions at offset 4 differ; both must share one nonzero
    /// owner at offset 0, otherwise _invalid_parameter_noinfo is called before the comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.bjw.const_iterator* _This, std.bjw.const_iterator* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) != *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Same clearing of offsets 4, 8 and 12 as VectorConstructEmpty, for the ZIPReader pointer
    /// vector.
    /// </summary>
    internal unsafe static std.fx* ZipReaderVectorConstructEmpty(std.fx* _This)
    {
        *(int*)((int)_This + 4) = 0;
        *(int*)((int)_This + 8) = 0;
        *(int*)((int)_This + 12) = 0;
        return _This;
    }
    internal unsafe static void ZipReaderVectorReleaseStorage(std.fx* _This)
    {
        // Same as VectorReleaseStorage: zeroing the pointers after the delete makes a repeated call a no-op.
        uint buffer = (uint)(*(int*)((int)_This + 4));
        if (buffer != 0u)
        {
            Module1.delete((void*)buffer);
        }
        *(int*)((int)_This + 4) = 0;
        *(int*)((int)_This + 8) = 0;
        *(int*)((int)_This + 12) = 0;
    }
    /// <summary>
    /// The check first &lt;= last also holds for an empty vector with both words 0, so an empty
    /// vector yields a begin position of 0 owned by _This.
    /// </summary>
    internal unsafe static std.bjo* ZipReaderVectorBegin(std.fx* _This, std.bjo* _Result)
    {
        ZIPReader** first = (ZIPReader**)(*(int*)((int)_This + 4));
        *(int*)_Result = 0;
        if (!((uint)first <= (uint)(*(int*)((int)_This + 8))))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)_Result = (int)_This;
        *(int*)((int)_Result + 4) = (int)first;
        return _Result;
    }
    /// <summary>
    /// The end position is the last pointer from offset 8, so for an empty vector it equals the
    /// begin position.
    /// </summary>
    internal unsafe static std.bjo* ZipReaderVectorEnd(std.fx* _This, std.bjo* _Result)
    {
        ZIPReader** last = (ZIPReader**)(*(int*)((int)_This + 8));
        *(int*)_Result = 0;
        // The same ordering check as ZipReaderVectorBegin, made while building the end iterator.
        if (!((uint)(*(int*)((int)_This + 4)) <= (uint)last))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)_Result = (int)_This;
        *(int*)((int)_Result + 4) = (int)last;
        return _Result;
    }
    /// <summary>
    /// Forwards to the three-argument qci with 0 as the last argument.
    /// </summary>
    internal unsafe static void qci(std.fx* _This, uint _Newsize)
    {
        Module1.qci(_This, _Newsize, 0);
    }
    /// <summary>
    /// Element count of the ZIPReader pointer vector: 0 when no buffer exists, otherwise (last -
    /// first) &gt;&gt; 2, so first 0x3000 and last 0x3010 give 4.
    /// </summary>
    internal unsafe static uint ZipReaderVectorSize(std.fx* _This)
    {
        uint first = (uint)(*(int*)((int)_This + 4));
        int result;
        if (first == 0u)
        {
            result = 0;
        }
        else
        {
            result = *(int*)((int)_This + 8) - (int)first >> 2;
        }
        return (uint)result;
    }
    /// <summary>
    /// _Pos must be below the element count, and a vector with no buffer fails for every _Pos. The
    /// slot address is first + _Pos * 4, so _Pos 2 with first 0x3000 gives 0x3008.
    /// </summary>
    internal unsafe static ZIPReader** ZipReaderVectorAt(std.fx* _This, uint _Pos)
    {
        uint first = (uint)(*(int*)((int)_This + 4));
        if (first == 0u || _Pos >= (uint)(*(int*)((int)_This + 8) - (int)first >> 2))
        {
            Module1._invalid_parameter_noinfo();
        }
        return (ZIPReader**)((int)(_Pos * 4u) + *(int*)((int)_This + 4));
    }
    /// <summary>
    /// qcm returns the int at offset 8 reinterpreted as unsigned.
    /// </summary>
    internal unsafe static uint qcm(std.bjt* _This)
    {
        return (uint)(*(int*)((int)_This + 8));
    }
    internal unsafe static std.bjt.bju* qcn(std.bjt.bju* _This)
    {
        *(int*)_This = 0;
        *(int*)((int)_This + 4) = 0;
        return _This;
    }
    /// <summary>
    /// Same owner check and position comparison as the std.bjw overload of IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.bjb.const_iterator* _This, std.bjb.const_iterator* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) != *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Same owner check and position comparison as the std.bjw overload of IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.bja.const_iterator* _This, std.bja.const_iterator* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) != *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Same owner check and position comparison as the std.bjw overload of IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.bke* _This, std.bke* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) != *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Same owner check and position comparison as the std.bjw overload of IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.aqv.const_iterator* _This, std.aqv.const_iterator* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) != *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Like the std.bjw overload, this yields a zero owner, which the equality and difference
    /// checks reject.
    /// </summary>
    internal unsafe static std.bjm.const_iterator* ConstIteratorConstruct(std.bjm.const_iterator* _This)
    {
        *(int*)_This = 0;
        *(int*)((int)_This + 4) = 0;
        return _This;
    }
    /// <summary>
    /// The opposite of IteratorsDiffer for the same iterator type, with the same owner check before
    /// the comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsEqual(std.bjm.const_iterator* _This, std.bjm.const_iterator* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) == *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Same owner check and position comparison as the std.bjw overload of IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.bjm.const_iterator* _This, std.bjm.const_iterator* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) != *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Equality with the same owner check as the std.bjm overload.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsEqual(std.bjl.const_iterator* _This, std.bjl.const_iterator* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) == *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Same owner check and position comparison as the std.bjw overload of IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.bjl.const_iterator* _This, std.bjl.const_iterator* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) != *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Same owner check and position comparison as the std.bjw overload of IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.bkh* _This, std.bkh* _Right)
    {
        uint container = *(uint*)_This;
        if (container == 0u || container != *(uint*)_Right)
        {
            Module1._invalid_parameter_noinfo();
        }
        return *(int*)((int)_This + 4) != *(int*)((int)_Right + 4);
    }
    /// <summary>
    /// Both DestroyString overloads hand their object to rdq as a std.dm, so std.bkg and std.bkf
    /// must share the layout rdq works on.
    /// </summary>
    internal unsafe static void DestroyString(std.bkg* _This)
    {
        Module1.rdq((std.dm*)_This);
    }
    internal unsafe static void DestroyString(std.bkf* _This)
    {
        Module1.rdq((std.dm*)_This);
    }
    internal unsafe static std.bkk* qdr(std.bkk* _This)
    {
        *(int*)_This = 0;
        return _This;
    }
    internal unsafe static std.bkn* qds(std.bkn* _This)
    {
        *(int*)_This = 0;
        return _This;
    }
    internal unsafe static std.bko* qdt(std.bko* _This)
    {
        *(int*)_This = 0;
        return _This;
    }
    /// <summary>
    /// The value of a std.bkp node starts 16 bytes into the node.
    /// </summary>
    internal unsafe static std.bka* GetNodeValue(std.bkp._Node* _Pnode)
    {
        return (std.bka*)((int)_Pnode + 16);
    }
    internal unsafe static std.bkp._Node** GetLeftmostReference(std.bjw* _This)
    {
        return (std.bkp._Node**)(*(int*)((int)_This + 4));
    }
    /// <summary>
    /// In a std.bkq node the left, parent and right links sit at offsets 0, 4 and 8, the value pair
    /// at 12, the color byte at 28 and the nil flag at 29, so the value occupies at most the 16
    /// bytes from 12 to 27.
    /// </summary>
    internal unsafe static sbyte* GetNodeColor(std.bkq._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 28);
    }
    internal unsafe static sbyte* GetNodeIsNil(std.bkq._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 29);
    }
    internal unsafe static aow* GetNodeKey(std.bkq._Node* _Pnode)
    {
        return (aow*)((int)_Pnode + 12);
    }
    internal unsafe static std.bkq._Node** GetNodeLeft(std.bkq._Node* _Pnode)
    {
        return (std.bkq._Node**)_Pnode;
    }
    internal unsafe static std.bkq._Node** GetNodeParent(std.bkq._Node* _Pnode)
    {
        return (std.bkq._Node**)((int)_Pnode + 4);
    }
    internal unsafe static std.bkq._Node** GetNodeRight(std.bkq._Node* _Pnode)
    {
        return (std.bkq._Node**)((int)_Pnode + 8);
    }
    /// <summary>
    /// Key and value share offset 12 because the key is the first member of the pair, as GetPairKey
    /// shows.
    /// </summary>
    internal unsafe static std.bjy* GetNodeValue(std.bkq._Node* _Pnode)
    {
        return (std.bjy*)((int)_Pnode + 12);
    }
    /// <summary>
    /// Calls qie with the key, then wraps the node it returns in an iterator owned by _This; a null
    /// _This fails the check only after qie has already been called with it.
    /// </summary>
    internal unsafe static std.bjb.iterator* BoundByKey(std.bjb* _This, std.bjb.iterator* _Result, aow* _Keyval)
    {
        std.bkq._Node* node = Module1.qie(_This, _Keyval);
        *(int*)_Result = 0;
        *(int*)((int)_Result + 4) = (int)node;
        if (_This == null)
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)_Result = (int)_This;
        return _Result;
    }
    /// <summary>
    /// The header node's address is stored at container offset 4, and the header's own first word
    /// holds the leftmost link, so that address is returned as the slot.
    /// </summary>
    internal unsafe static std.bkq._Node** GetLeftmostReference(std.bjb* _This)
    {
        return (std.bkq._Node**)(*(int*)((int)_This + 4));
    }
    internal unsafe static std.bkq._Node** GetRightmostReference(std.bjb* _This)
    {
        // These are offsets from the header node address stored at offset 4: this accessor returns
        // header + 8, and GetRootReference returns header + 4.
        return (std.bkq._Node**)(*(int*)((int)_This + 4) + 8);
    }
    internal unsafe static std.bkq._Node** GetRootReference(std.bjb* _This)
    {
        return (std.bkq._Node**)(*(int*)((int)_This + 4) + 4);
    }
    internal unsafe static aow* GetPairKey(std.bjy* _Val)
    {
        return (aow*)_Val;
    }
    internal unsafe static std.bkr* qep(std.bkr* _This)
    {
        return _This;
    }
    /// <summary>
    /// The node is released with a single delete.
    /// </summary>
    internal unsafe static void DeallocateNode(std.bky* _This, std.bkq._Node* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }
    internal unsafe static void DestroyNode(std.bky* _This, std.bkq._Node* _Ptr)
    {
    }
    /// <summary>
    /// In a std.bkz node the links sit at offsets 0, 4 and 8, the key at 16, the color byte at 40
    /// and the nil flag at 41, so the value spans at most the 24 bytes from 16 to 39.
    /// </summary>
    internal unsafe static sbyte* GetNodeColor(std.bkz._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 40);
    }
    internal unsafe static sbyte* GetNodeIsNil(std.bkz._Node* _Pnode)
    {
        return (sbyte*)((int)_Pnode + 41);
    }
    internal unsafe static aow* GetNodeKey(std.bkz._Node* _Pnode)
    {
        return (aow*)((int)_Pnode + 16);
    }
    internal unsafe static std.bkz._Node** GetNodeLeft(std.bkz._Node* _Pnode)
    {
        return (std.bkz._Node**)_Pnode;
    }
    internal unsafe static std.bkz._Node** GetNodeParent(std.bkz._Node* _Pnode)
    {
        return (std.bkz._Node**)((int)_Pnode + 4);
    }
    internal unsafe static std.bkz._Node** GetNodeRight(std.bkz._Node* _Pnode)
    {
        return (std.bkz._Node**)((int)_Pnode + 8);
    }
    internal unsafe static std.bja.iterator* BoundByKey(std.bja* _This, std.bja.iterator* _Result, aow* _Keyval)
    {
        std.bkz._Node* node = Module1.qin(_This, _Keyval);
        *(int*)_Result = 0;
        *(int*)((int)_Result + 4) = (int)node;
        // As in BoundByKey: the lookup goes through qin, and the owner is recorded after the null check.
        if (_This == null)
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)_Result = (int)_This;
        return _Result;
    }
    /// <summary>
    /// As in the std.bjb overload, the header's first word is the leftmost link, so the header
    /// address itself is returned.
    /// </summary>
    internal unsafe static std.bkz._Node** GetLeftmostReference(std.bja* _This)
    {
        return (std.bkz._Node**)(*(int*)((int)_This + 4));
    }
    internal unsafe static std.bkz._Node** GetRightmostReference(std.bja* _This)
    {
        // Same layout as GetRightmostReference and GetRootReference: header + 8 here, header + 4 in GetRootReference.
        return (std.bkz._Node**)(*(int*)((int)_This + 4) + 8);
    }
    internal unsafe static std.bkz._Node** GetRootReference(std.bja* _This)
    {
        return (std.bkz._Node**)(*(int*)((int)_This + 4) + 4);
    }
    /// <summary>
    /// qfj returns _This unchanged.
    /// </summary>
    internal unsafe static std.bla* qfj(std.bla* _This)
    {
        return _This;
    }
    internal unsafe static void DeallocateNode(std.blg* _This, std.bkz._Node* _Ptr, uint __unnamed001)
    {
        Module1.delete(_Ptr);
    }
    internal unsafe static void DestroyNode(std.blg* _This, std.bkz._Node* _Ptr)
    {
    }
}
