/*
 * Supports a progress dialog and a geoname search window. It provides a thread that cycles a
 * progress bar, a queue and deque of progress states, raw vector helpers for 160-byte item records
 * and 28-byte strings, and handlers for a combo list box, a list box and an edit control. Every
 * routine reads and writes fields at fixed byte offsets through 32-bit pointers, so a layout
 * change must be matched wherever the same offset appears. The deque and its iterators share a
 * start index at 12 and a count at 16; the vectors keep begin, end and capacity-end at 4, 8 and
 * 12. Win32 messages go to the HWND held 32 bytes into each wrapped window object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
    
    /// <summary>
    /// Thread entry point whose argument is never read; it works only on the global
    /// progress_dialog, which must point to a live dialog for as long as the thread runs. The
    /// handle at offset 152 is the HWND of the control bound at offset 120 by
    /// ProgressDialogDoDataExchange, since window wrappers keep their HWND 32 bytes in (120 + 32 =
    /// 152).
    /// </summary>
    internal static unsafe uint ProgressDialogAnimateThread(void* lpParameter)
    {
        while (true)
        {
            // This runs as a thread procedure and never returns. It keeps stepping the progress
            // bar whose window handle is read at offset 152 of progress_dialog. PBM_GETPOS reads the current
            // position.
            int position = SendMessageW(*(int*)(checked((nint)progress_dialog) + 152), 1032u, 0u, 0);
            // The bar cycles from 0 to 10. For example, position 9 becomes 10, and on the next
            // pass 10 wraps to 0 through PBM_SETPOS (1026) with wParam 0.
            if (position == 10)
            {
                SendMessageW(*(int*)(checked((nint)progress_dialog) + 152), 1026u, 0u, 0);
            }
            else
            {
                // Any position other than 10 advances by one. A value above 10 keeps rising as
                // well, so this wraps only if the range lets the bar reach exactly 10.
                SendMessageW(*(int*)(checked((nint)progress_dialog) + 152), 1026u, (uint)unchecked(position + 1), 0);
            }
        }
    }

    
    /// <summary>
    /// Registers nbr with the managed atexit list so that it runs once during process shutdown.
    /// </summary>
    internal static unsafe void RegisterProgressDialogExitHandler()
    {
        // Passes a function pointer, so nbr must have a static void() signature.
        _atexit_m((delegate*<void>)(&nbr));
    }

    
    /// <summary>
    /// Destroys the queue by running the same nco routine that ProgressDequeDestruct uses, after
    /// viewing the queue as a deque.
    /// </summary>
    internal static unsafe void ProgressQueueDestruct(std.avr* queue)
    {
        nco((std.avs*)queue);
    }

    
    /// <summary>
    /// Releases only the member at offset 12 through rdq; the three words at 0, 4 and 8 are plain
    /// integers and need no cleanup.
    /// </summary>
    internal static unsafe void ProgressStateDestruct(ProgressDialog.InternalState* state)
    {
        rdq((std.dm*)((nint)state + 12));
    }

    
    /// <summary>
    /// Transfers data both ways between the dialog's controls and its fields. The text of control
    /// 1069 goes to the string at offset 116, and control 1068 is subclassed into the wrapper at
    /// offset 120, whose HWND the animate thread later reads.
    /// </summary>
    internal static unsafe void ProgressDialogDoDataExchange(ProgressDialog* dialog, CDataExchange* pDX)
    {
        DDX_Text(pDX, 1069, (ATL.CStringT*)((nint)dialog + 116));
        DDX_Control(pDX, 1068, (CWnd*)((nint)dialog + 120));
    }

    
    /// <summary>
    /// Returns the dialog's message map from ncb; the dialog pointer is not read.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ProgressDialogGetMessageMap(ProgressDialog* dialog)
    {
        return ncb();
    }

    
    /// <summary>
    /// Zeroes the four words after the first one. Because the count at offset 16 is zero, ProgressQueueEmpty
    /// reports the new queue as empty.
    /// </summary>
    internal static unsafe std.avr* ProgressQueueConstruct(std.avr* queue)
    {
        *(int*)((nint)queue + 4) = 0;
        *(int*)((nint)queue + 8) = 0;
        *(int*)((nint)queue + 12) = 0;
        *(int*)((nint)queue + 16) = 0;
        return queue;
    }

    
    /// <summary>
    /// The result is marshalled as a one-byte bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProgressQueueEmpty(std.avr* queue)
    {
        // Empty exactly when the element count at offset 16 is zero; the start index at 12 plays
        // no part.
        return (byte)(*(int*)((nint)queue + 16) == 0 ? 1 : 0) != 0;
    }

    
    /// <summary>
    /// Forwards to ncl on the underlying deque and returns the state pointer it yields.
    /// </summary>
    internal static unsafe ProgressDialog.InternalState* ncf(std.avr* queue)
    {
        return ncl((std.avs*)queue);
    }

    
    /// <summary>
    /// Adds _Val through ncm on the underlying deque, so the queue holds whatever ncm stores.
    /// </summary>
    internal static unsafe void ProgressQueuePush(std.avr* queue, ProgressDialog.InternalState* _Val)
    {
        ncm((std.avs*)queue, _Val);
    }

    
    /// <summary>
    /// Removes an element through ncn; calling it on an empty queue is left to ncn.
    /// </summary>
    internal static unsafe void ProgressQueuePop(std.avr* queue)
    {
        ncn((std.avs*)queue);
    }

    
    /// <summary>
    /// Cleanup for the deque is entirely inside nco.
    /// </summary>
    internal static unsafe void ProgressDequeDestruct(std.avs* deque)
    {
        nco(deque);
    }

    
    /// <summary>
    /// Zeroes the words at 4 through 16, which sets the count at 16 to zero so that
    /// ProgressDequeEmpty returns true.
    /// </summary>
    internal static unsafe std.avs* ProgressDequeConstruct(std.avs* deque)
    {
        *(int*)((nint)deque + 4) = 0;
        *(int*)((nint)deque + 8) = 0;
        *(int*)((nint)deque + 12) = 0;
        *(int*)((nint)deque + 16) = 0;
        return deque;
    }

    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProgressDequeEmpty(std.avs* deque)
    {
        return (byte)(*(int*)((nint)deque + 16) == 0 ? 1 : 0) != 0;
    }

    
    /// <summary>
    /// Builds the end iterator in the caller's buffer. Its position is the start index plus the
    /// count: a start of 3 with 5 elements gives 8.
    /// </summary>
    internal static unsafe std.avw* ProgressDequeEnd(std.avs* deque, std.avw* iterator)
    {
        uint end;
        uint begin = (uint)(*(int*)((nint)deque + 12));
        // The addition is unchecked, so a sum that overflows 32 bits wraps below begin; the next
        // test catches that case.
        end = unchecked((uint)(*(int*)((nint)deque + 16)) + begin);
        *(int*)iterator = 0;
        // begin > end happens only after such a wraparound; _invalid_parameter_noinfo is then
        // raised before the iterator is filled in.
        if (begin > end)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)iterator + 4) = (int)deque;
        *(int*)((nint)iterator + 8) = (int)end;
        // The iterator holds 0 at offset 0, the deque pointer at 4 and the absolute position at 8.
        return iterator;
    }

    
    /// <summary>
    /// Identity conversion: returns value as given, and the allocator is not read.
    /// </summary>
    internal static unsafe std.avx* ncr(std.avx* value, std.avt* _Al)
    {
        return value;
    }

    
    /// <summary>
    /// Allocators of this type carry no state, so the self-reference is the whole result.
    /// </summary>
    internal static unsafe std.avt* ProgressStateAllocatorSelf(std.avt* allocator)
    {
        return allocator;
    }

    
    /// <summary>
    /// Converting constructor from another allocator of the same kind; nothing is copied.
    /// </summary>
    [SpecialName]
    internal static unsafe std.avt* ProgressStateAllocatorSelf(std.avt* allocator, std.avt* other)
    {
        return allocator;
    }

    
    /// <summary>
    /// Frees the block with delete; count plays no part, so every block must come from a single
    /// allocation.
    /// </summary>
    internal static unsafe void DeallocateProgressStates(std.avt* allocator, ProgressDialog.InternalState* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    
    /// <summary>
    /// Copy-constructs a state in raw storage at _Ptr. It copies three words, then copy-constructs
    /// the member at offset 12 with rdp. A null _Ptr does nothing.
    /// </summary>
    internal static unsafe void ConstructProgressState(std.avt* allocator, ProgressDialog.InternalState* _Ptr, ProgressDialog.InternalState* _Val)
    {
        void* memory = _Ptr;
        ProgressDialog.InternalState* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                // A null slot counts as done so that the finally block does not delete it.
                constructed = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_Val;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_Val + 4);
                *(int*)((nint)_Ptr + 8) = *(int*)((nint)_Val + 8);
                // This is the only step that can throw; if it does, constructed stays false.
                rdp((std.dm*)((nint)_Ptr + 12), (std.dm*)((nint)_Val + 12));
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                // Frees the raw slot when rdp fails, and the exception still propagates to the
                // caller.
                delete(target, memory);
            }
        }
    }

    
    /// <summary>
    /// Destroys the state in place without freeing its memory; DeallocateProgressStates frees the
    /// block separately.
    /// </summary>
    internal static unsafe void DestroyProgressState(std.avt* allocator, ProgressDialog.InternalState* _Ptr)
    {
        rdq((std.dm*)((nint)_Ptr + 12));
    }

    
    /// <summary>
    /// Frees the block of pointer slots with delete; the states the slots point to are not touched.
    /// </summary>
    internal static unsafe void DeallocateProgressStatePointers(std.avy* allocator, ProgressDialog.InternalState** _Ptr, uint count)
    {
        delete(_Ptr);
    }

    
    /// <summary>
    /// The slots hold raw pointers, so destroying one releases nothing.
    /// </summary>
    internal static unsafe void DestroyProgressStatePointer(std.avy* allocator, ProgressDialog.InternalState** _Ptr)
    {
    }

    
    /// <summary>
    /// Dereferences by passing the iterator to ndi as the const iterator type, since both share the
    /// layout of word 0, deque pointer and position.
    /// </summary>
    internal static unsafe ProgressDialog.InternalState* ProgressDequeIteratorDereference(std.avw* iterator)
    {
        return ndi((std.awa*)iterator);
    }

    
    /// <summary>
    /// Copies the deque pointer and position from other, and resets word 0 to zero instead of
    /// copying it.
    /// </summary>
    [SpecialName]
    internal static unsafe std.avw* ProgressDequeIteratorConstruct(std.avw* iterator, std.avw* other)
    {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = *(int*)((nint)other + 4);
        *(int*)((nint)iterator + 8) = *(int*)((nint)other + 8);
        return iterator;
    }

    
    /// <summary>
    /// Returns a fixed upper bound on the element count; the deque is not read.
    /// </summary>
    internal static unsafe uint ProgressDequeMaxSize(std.avs* deque)
    {
        return 107374182u;
    }

    
    /// <summary>
    /// Identity conversion: returns value as given, and the allocator is not read.
    /// </summary>
    internal static unsafe std.avz* nde(std.avz* value, std.avt* _Al)
    {
        return value;
    }

    
    /// <summary>
    /// Builds an iterator at absolute position _Off in the deque _Pdeque, after checking the
    /// position lies inside the live range.
    /// </summary>
    internal static unsafe std.avw* ProgressDequeIteratorConstruct(std.avw* iterator, uint _Off, std._Container_base* _Pdeque)
    {
        *(int*)iterator = 0;
        bool valid = false;
        if (_Pdeque != null)
        {
            uint start = (uint)(*(int*)((nint)_Pdeque + 12));
            // Valid positions run from start through start plus count, end included. With start 3
            // and count 5, offsets 3 to 8 pass and 9 fails.
            valid = start <= _Off && _Off <= (uint)(*(int*)((nint)_Pdeque + 16) + (int)start);
        }
        // A null deque or an out-of-range offset raises _invalid_parameter_noinfo; the fields
        // below are written only if that call returns.
        if (!valid)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)iterator + 4) = (int)_Pdeque;
        *(int*)((nint)iterator + 8) = (int)_Off;
        return iterator;
    }

    
    /// <summary>
    /// Same copy as ProgressDequeIteratorConstruct, for the const iterator type: word 0 is zeroed
    /// and the container and position are copied.
    /// </summary>
    [SpecialName]
    internal static unsafe std.awa* ProgressDequeConstIteratorConstruct(std.awa* iterator, std.awa* _Right)
    {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)iterator + 8) = *(int*)((nint)_Right + 8);
        return iterator;
    }

    
    /// <summary>
    /// Sets the first word to zero and returns the same pointer.
    /// </summary>
    internal static unsafe std.awb* ndj(std.awb* value)
    {
        *(int*)value = 0;
        return value;
    }

    
    /// <summary>
    /// Returns the same fixed bound as ProgressDequeMaxSize, so both limits stay equal.
    /// </summary>
    internal static unsafe uint ProgressStateAllocatorMaxSize(std.avt* allocator)
    {
        return 107374182u;
    }

    
    /// <summary>
    /// Const version of the checked position constructor. The same rule applies: start &lt;= _Off
    /// &lt;= start + count, otherwise _invalid_parameter_noinfo.
    /// </summary>
    internal static unsafe std.awa* ProgressDequeConstIteratorConstruct(std.awa* iterator, uint _Off, std._Container_base* _Pdeque)
    {
        *(int*)iterator = 0;
        bool valid = false;
        if (_Pdeque != null)
        {
            uint start = (uint)(*(int*)((nint)_Pdeque + 12));
            valid = start <= _Off && _Off <= (uint)(*(int*)((nint)_Pdeque + 16) + (int)start);
        }
        if (!valid)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)((nint)iterator + 4) = (int)_Pdeque;
        *(int*)((nint)iterator + 8) = (int)_Off;
        return iterator;
    }

    
    /// <summary>
    /// Copies a range of 4-byte pointers into uninitialized storage as a single memmove and returns
    /// one past the last slot written.
    /// </summary>
    internal static unsafe ProgressDialog.InternalState** UninitializedCopyProgressStatePointers(ProgressDialog.InternalState** _First, ProgressDialog.InternalState** _Last, ProgressDialog.InternalState** _Dest, std.avy* _Al)
    {
        int byteCount;
        // The byte distance is shifted right by 2 to count pointers: a 12-byte range gives 3.
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        byteCount = unchecked((int)count * 4);
        // With 3 pointers, byteCount is 12 and the result is _Dest + 12; an empty range returns
        // _Dest unchanged.
        nint end = byteCount + (nint)_Dest;
        if (count > 0u)
        {
            // memmove_s is used instead of memcpy, so source and destination may overlap; the
            // destination size passed equals the copy size.
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (ProgressDialog.InternalState**)end;
    }

    
    /// <summary>
    /// Writes the pointer *_Val into _Count consecutive slots starting at _First.
    /// </summary>
    internal static unsafe void UninitializedFillProgressStatePointers(ProgressDialog.InternalState** _First, uint _Count, ProgressDialog.InternalState** _Val, std.avy* _Al)
    {
        uint remaining = _Count;
        ProgressDialog.InternalState** current = _First;
        // A zero count skips the do-while, which would otherwise run once and write a slot.
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = unchecked(remaining - 1u);
                // Steps by 4 bytes, the pointer size in this 32-bit layout.
                current = (ProgressDialog.InternalState**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    
    /// <summary>
    /// Pointer slots need no destruction, so this does nothing for any range.
    /// </summary>
    internal static unsafe void DestroyProgressStatePointerRange(ProgressDialog.InternalState** _First, ProgressDialog.InternalState** _Last, std.avy* _Al)
    {
    }

    
    /// <summary>
    /// Same as ConstructProgressState: if rdp throws, the finally block releases the slot. A null _Ptr is a no-op.
    /// </summary>
    internal static unsafe void ConstructProgressState(ProgressDialog.InternalState* _Ptr, ProgressDialog.InternalState* _Val)
    {
        void* memory = _Ptr;
        ProgressDialog.InternalState* target = _Ptr;
        bool constructed = false;
        try
        {
            if (_Ptr == null)
            {
                constructed = true;
            }
            else
            {
                *(int*)_Ptr = *(int*)_Val;
                *(int*)((nint)_Ptr + 4) = *(int*)((nint)_Val + 4);
                *(int*)((nint)_Ptr + 8) = *(int*)((nint)_Val + 8);
                rdp((std.dm*)((nint)_Ptr + 12), (std.dm*)((nint)_Val + 12));
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(target, memory);
            }
        }
    }

    
    /// <summary>
    /// Same as the allocator overload: the member at offset 12 is destroyed in place and the memory
    /// is kept.
    /// </summary>
    internal static unsafe void DestroyProgressState(ProgressDialog.InternalState* _Ptr)
    {
        rdq((std.dm*)((nint)_Ptr + 12));
    }

    
    /// <summary>
    /// A pointer slot has nothing to destroy.
    /// </summary>
    internal static unsafe void DestroyProgressStatePointer(ProgressDialog.InternalState** _Ptr)
    {
    }

    
    /// <summary>
    /// Rebinds from the state allocator to the pointer allocator; neither holds state, so the
    /// target is returned as is.
    /// </summary>
    internal static unsafe std.avy* RebindProgressStateAllocator(std.avy* allocator, std.avt* other)
    {
        return allocator;
    }

    
    /// <summary>
    /// Copy constructor: copies the three leading words, then copy-constructs the member at offset
    /// 12 with rdp. Unlike ConstructProgressState, nothing is freed if rdp throws.
    /// </summary>
    [SpecialName]
    internal static unsafe ProgressDialog.InternalState* ProgressStateCopyConstruct(ProgressDialog.InternalState* state, ProgressDialog.InternalState* _Right)
    {
        *(int*)state = *(int*)_Right;
        *(int*)((nint)state + 4) = *(int*)((nint)_Right + 4);
        *(int*)((nint)state + 8) = *(int*)((nint)_Right + 8);
        rdp((std.dm*)((nint)state + 12), (std.dm*)((nint)_Right + 12));
        return state;
    }

    
    /// <summary>
    /// Destroys the member at offset 12, then frees the object only when bit 0 of flags is set.
    /// Flags 1 both destroys and frees; flags 0 destroys only.
    /// </summary>
    internal static unsafe void* DeleteProgressState(ProgressDialog.InternalState* state, uint flags)
    {
        rdq((std.dm*)((nint)state + 12));
        if ((flags & 1u) != 0)
        {
            delete(state);
        }
        return state;
    }

    
    /// <summary>
    /// Reads the stored pointer out of the iterator word, giving the plain pointer for the copy and
    /// fill routines.
    /// </summary>
    internal static unsafe ProgressDialog.InternalState** Unwrap(ProgressDialog.InternalState*** _It)
    {
        return (ProgressDialog.InternalState**)(*(int*)_It);
    }

    
    /// <summary>
    /// Returns an empty tag value. Only its type matters, and it picks the pointer overloads below.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(ProgressDialog.InternalState*** first, ProgressDialog.InternalState*** last)
    {
        std._Scalar_ptr_iterator_tag tag = default;
        return tag;
    }

    
    /// <summary>
    /// Tagged version of the copy above with the same arithmetic: count = byte distance / 4 and one
    /// memmove_s. The tags only select this overload.
    /// </summary>
    internal static unsafe ProgressDialog.InternalState** UninitializedCopyProgressStatePointers(ProgressDialog.InternalState** _First, ProgressDialog.InternalState** _Last, ProgressDialog.InternalState** _Dest, std.avy* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag checkedTag)
    {
        int byteCount;
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        byteCount = unchecked((int)count * 4);
        nint end = byteCount + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return (ProgressDialog.InternalState**)end;
    }

    
    /// <summary>
    /// Tagged version of the fill: writes *_Val into _Count slots, and a zero count writes nothing.
    /// </summary>
    internal static unsafe void UninitializedFillProgressStatePointers(ProgressDialog.InternalState** _First, uint _Count, ProgressDialog.InternalState** _Val, std.avy* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag checkedTag)
    {
        uint remaining = _Count;
        ProgressDialog.InternalState** current = _First;
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = unchecked(remaining - 1u);
                current = (ProgressDialog.InternalState**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    
    /// <summary>
    /// Tagged no-op: pointer slots need no destruction.
    /// </summary>
    internal static unsafe void DestroyProgressStatePointerRange(ProgressDialog.InternalState** _First, ProgressDialog.InternalState** _Last, std.avy* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    
    /// <summary>
    /// Same unwrap as the one-argument overload: the iterator's first word is taken as the pointer.
    /// </summary>
    internal static unsafe ProgressDialog.InternalState** Unwrap(ProgressDialog.InternalState*** _It, std._Unchanged_checked_iterator_base_type_tag baseTypeTag)
    {
        return (ProgressDialog.InternalState**)(*(int*)_It);
    }

    
    /// <summary>
    /// Fills already-constructed slots. With pointer slots the work matches the uninitialized fill:
    /// _Count copies of *_Val.
    /// </summary>
    internal static unsafe void FillProgressStatePointers(ProgressDialog.InternalState** _First, uint _Count, ProgressDialog.InternalState** _Val)
    {
        uint remaining = _Count;
        ProgressDialog.InternalState** current = _First;
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = unchecked(remaining - 1u);
                current = (ProgressDialog.InternalState**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    
    /// <summary>
    /// Returns the caller's tag buffer unchanged; the iterator is not read.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* tag, ProgressDialog.InternalState*** iterator)
    {
        return tag;
    }

    
    /// <summary>
    /// Random-access tagged fill: the same loop, writing _Count copies of *_Val 4 bytes apart.
    /// </summary>
    internal static unsafe void FillProgressStatePointers(ProgressDialog.InternalState** _First, uint _Count, ProgressDialog.InternalState** _Val, std.random_access_iterator_tag category, std._Range_checked_iterator_tag checkedTag)
    {
        uint remaining = _Count;
        ProgressDialog.InternalState** current = _First;
        if (0u < _Count)
        {
            do
            {
                *(int*)current = *(int*)_Val;
                remaining = unchecked(remaining - 1u);
                current = (ProgressDialog.InternalState**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    
    /// <summary>
    /// Changes _Count and _First in place, which is fine because both are locals passed by value.
    /// </summary>
    internal static unsafe void FillProgressStatePointers(ProgressDialog.InternalState** _First, uint _Count, ProgressDialog.InternalState** _Val, std._Range_checked_iterator_tag checkedTag)
    {
        if (0u < _Count)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _Count = unchecked(_Count - 1u);
                _First = (ProgressDialog.InternalState**)((nint)_First + 4);
            }
            while (_Count > 0u);
        }
    }

    
    /// <summary>
    /// Sends PBM_SETRANGE (1025) with the bounds packed as low word = nLower, high word = nUpper.
    /// The range 0 to 10 gives lParam 0x000A0000. Each bound is masked to 16 bits, so -1 becomes
    /// 0xFFFF.
    /// </summary>
    internal static unsafe void ProgressCtrlSetRange(CProgressCtrl* progress, short nLower, short nUpper)
    {
        SendMessageW(*(int*)((nint)progress + 32), 1025u, 0u, (ushort)nUpper << 16 | (ushort)nLower);
    }

    
    /// <summary>
    /// Sends PBM_GETPOS (1032) to the control's HWND at offset 32 and returns the current position.
    /// </summary>
    internal static unsafe int ProgressCtrlGetPos(CProgressCtrl* progress)
    {
        return SendMessageW(*(int*)((nint)progress + 32), 1032u, 0u, 0);
    }

    
    /// <summary>
    /// Sends PBM_SETPOS (1026). The control returns the previous position, and that is the result.
    /// </summary>
    internal static unsafe int ProgressCtrlSetPos(CProgressCtrl* progress, int nPos)
    {
        return SendMessageW(*(int*)((nint)progress + 32), 1026u, (uint)nPos, 0);
    }

    
    /// <summary>
    /// Forwards to the CRT _stat64i32, which fills _Stat and returns 0 on success or -1 on failure.
    /// </summary>
    internal static unsafe int StatFile(sbyte* _Filename, stat* _Stat)
    {
        return _stat64i32(_Filename, (_stat64i32*)_Stat);
    }

    
    /// <summary>
    /// Closes the FTP session at most once. The flag is cleared after FtpQuit, so repeat calls do
    /// nothing.
    /// </summary>
    internal static unsafe void remote_done()
    {
        if (ftp_connected)
        {
            FtpQuit(ftp_connection);
            ftp_connected = false;
        }
    }

    
    /// <summary>
    /// Forwards to rqz and returns its result.
    /// </summary>
    internal static unsafe sbyte* strrchr(sbyte* _Str, int _Ch)
    {
        return rqz(_Str, _Ch);
    }

    
    /// <summary>
    /// Returns 1 without releasing anything; syncObject, count and previousCount are neither read
    /// nor written.
    /// </summary>
    internal static unsafe int SyncObjectUnlock(CSyncObject* syncObject, int count, int* previousCount)
    {
        return 1;
    }

    
    /// <summary>
    /// Returns the handle stored at offset 4 of the sync object.
    /// </summary>
    internal static unsafe void* SyncObjectGetHandle(CSyncObject* syncObject)
    {
        return (void*)(*(int*)((nint)syncObject + 4));
    }

    
    /// <summary>
    /// Calls SetEvent on the handle at offset 4. The return is nonzero on success and zero on
    /// failure, as the Win32 call returns it.
    /// </summary>
    internal static unsafe int EventSetEvent(CEvent* eventObject)
    {
        return SetEvent(*(int*)((nint)eventObject + 4));
    }

    
    /// <summary>
    /// Initializes the critical section embedded at offset 8 and returns 1, or 0 when
    /// initialization raises STATUS_NO_MEMORY (-1073741801).
    /// </summary>
    internal static unsafe int CriticalSectionInit(CCriticalSection* section)
    {
        int result;
        try
        {
            InitializeCriticalSection((_RTL_CRITICAL_SECTION*)((nint)section + 8));
        }
        catch when (-1073741801 == Marshal.GetExceptionCode())
        {
            // Only that status code is caught; any other structured exception passes to the
            // caller.
            result = 0;
            return result;
        }
        return 1;
    }

    
    /// <summary>
    /// Enters the critical section at offset 8, blocking until ownership is obtained, and returns
    /// 1.
    /// </summary>
    internal static unsafe int CriticalSectionLock(CCriticalSection* section)
    {
        try
        {
            EnterCriticalSection((_RTL_CRITICAL_SECTION*)((nint)section + 8));
        }
        catch when (-1073741801 == Marshal.GetExceptionCode())
        {
            // A STATUS_NO_MEMORY raised by EnterCriticalSection is turned into an MFC memory
            // exception, which does not return here.
            AfxThrowMemoryException();
        }
        return 1;
    }

    
    /// <summary>
    /// Calls the one-argument overload, so it waits on the same EnterCriticalSection path.
    /// </summary>
    internal static unsafe int CriticalSectionLock(CCriticalSection* section, uint dwTimeout)
    {
        return CriticalSectionLock(section);
    }

    
    /// <summary>
    /// Leaves the section at offset 8 and returns 1. The calling thread must own the section from
    /// an earlier lock.
    /// </summary>
    internal static unsafe int CriticalSectionUnlock(CCriticalSection* section)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((nint)section + 8));
        return 1;
    }

    
    /// <summary>
    /// Reports whether the byte at offset 28 of the command object is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool nfd(UpdateCmd* command)
    {
        return *(byte*)((nint)command + 28) != 0;
    }

    
    /// <summary>
    /// Runs rls on the object seen as its CListBox base.
    /// </summary>
    internal static unsafe void MyListBoxDestruct(MyListBox* listBox)
    {
        rls((CListBox*)listBox);
    }

    
    /// <summary>
    /// Forwards both exception pointers to nfp.
    /// </summary>
    internal static unsafe void nfo(boost.exception* exception, boost.exception* other)
    {
        nfp(exception, other);
    }

    
    /// <summary>
    /// Does nothing with the exception.
    /// </summary>
    internal static unsafe void nfq(std.exception* exception)
    {
    }

    
    /// <summary>
    /// Zeroes the single word of the count and returns it.
    /// </summary>
    internal static unsafe boost.detail.shared_count* SharedCountConstruct(boost.detail.shared_count* count)
    {
        *(int*)count = 0;
        return count;
    }

    
    /// <summary>
    /// Runs rdw on the std::exception base of the error object.
    /// </summary>
    internal static unsafe void BadWeakPtrDestruct(boost.bad_weak_ptr* error)
    {
        rdw((std.exception*)error);
    }

    
    /// <summary>
    /// Zeroes the first word, which makes FunctionBaseEmpty return true until a target is stored.
    /// </summary>
    internal static unsafe boost.function_base* FunctionBaseConstruct(boost.function_base* function)
    {
        *(int*)function = 0;
        return function;
    }

    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FunctionBaseEmpty(boost.function_base* function)
    {
        // Empty when the first word is zero.
        return (byte)(*(int*)function == 0 ? 1 : 0) != 0;
    }

    
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FunctionBaseHasTrivialCopyAndDestroy(boost.function_base* function)
    {
        // Tests bit 0 of the first word. A nonzero word with that bit clear reports non-trivial
        // copy and destroy.
        return (byte)(*(int*)function & 1) != 0;
    }

    
    /// <summary>
    /// Returns the runtime class that rlr yields.
    /// </summary>
    internal static unsafe CRuntimeClass* ngi()
    {
        return rlr();
    }

    
    /// <summary>
    /// Reports whether the byte at offset 744 of the search object is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ngs(SearchGeonameMFC* search)
    {
        return *(byte*)((nint)search + 744) != 0;
    }

    
    /// <summary>
    /// Subclasses control 1001 into the wrapper at offset 212 and control 1002 into the one at
    /// offset 296.
    /// </summary>
    internal static unsafe void SearchGeonameMFCDoDataExchange(SearchGeonameMFC* search, CDataExchange* pDX)
    {
        DDX_Control(pDX, 1001, (CWnd*)((nint)search + 212));
        DDX_Control(pDX, 1002, (CWnd*)((nint)search + 296));
    }

    
    /// <summary>
    /// Returns the search window's message map from ngx; the search pointer is not read.
    /// </summary>
    internal static unsafe AFX_MSGMAP* SearchGeonameMFCGetMessageMap(SearchGeonameMFC* search)
    {
        return ngx();
    }

    
    /// <summary>
    /// Returns the runtime class that rln yields.
    /// </summary>
    internal static unsafe CRuntimeClass* ngz()
    {
        return rln();
    }

    
    /// <summary>
    /// Returns the map from nhd; the box pointer is not read.
    /// </summary>
    internal static unsafe AFX_MSGMAP* ComboListBoxGetMessageMap(ComboListBox* box)
    {
        return nhd();
    }

    
    /// <summary>
    /// The value at offset 88 is what ComboListBoxMeasureItem reports as each item's height.
    /// </summary>
    internal static unsafe int ComboListBoxGetItemHeight(ComboListBox* box)
    {
        return *(int*)((nint)box + 88);
    }

    
    /// <summary>
    /// Stores the height read by ComboListBoxMeasureItem. It affects only items measured after this
    /// call.
    /// </summary>
    internal static unsafe void ComboListBoxSetItemHeight(ComboListBox* box, int value)
    {
        *(int*)((nint)box + 88) = value;
    }

    
    /// <summary>
    /// Returns the value at offset 92.
    /// </summary>
    internal static unsafe int nhg(ComboListBox* box)
    {
        return *(int*)((nint)box + 92);
    }

    
    /// <summary>
    /// Stores value at offset 92.
    /// </summary>
    internal static unsafe void nhh(ComboListBox* box, int value)
    {
        *(int*)((nint)box + 92) = value;
    }

    
    /// <summary>
    /// Writes the stored height into the itemHeight field at offset 16 of MEASUREITEMSTRUCT. The
    /// same height applies to every item.
    /// </summary>
    internal static unsafe void ComboListBoxMeasureItem(ComboListBox* box, tagMEASUREITEMSTRUCT* lpMeasureItemStruct)
    {
        *(int*)((nint)lpMeasureItemStruct + 16) = *(int*)((nint)box + 88);
    }

    
    /// <summary>
    /// Sets the flag byte at offset 97, which nhz clears, then calls nhk.
    /// </summary>
    internal static unsafe void nhq(ComboListBox* box)
    {
        *(sbyte*)((nint)box + 97) = 1;
        nhk(box);
        // EM_SETSEL (177) with a start of -1 removes any selection in the edit child at offset
        // 100.
        SendMessageW(*(int*)((nint)box + 100 + 32), 177u, uint.MaxValue, -1);
        // EM_SCROLLCARET (183) scrolls the caret into view in the edit child.
        SendMessageW(*(int*)((nint)box + 100 + 32), 183u, 0u, 0);
    }

    
    /// <summary>
    /// Passes the owning search object, stored as a pointer at offset 84, to nhp with true.
    /// </summary>
    internal static unsafe void nhr(ComboListBox* box)
    {
        nhp((SearchGeonameMFC*)(*(int*)((nint)box + 84)), arg: true);
    }

    
    /// <summary>
    /// Reads CB_GETCOUNT (326) and deletes with CB_DELETESTRING (324) from the last index down.
    /// Removing the last item first leaves the lower indices unchanged.
    /// </summary>
    internal static unsafe void ComboListBoxDeleteAllItems(ComboListBox* box)
    {
        int index = SendMessageW(*(int*)((nint)box + 32), 326u, 0u, 0) - 1;
        // A count of 0 makes index -1, so nothing is deleted. A count of 3 deletes indices 2, 1
        // and 0.
        if (index >= 0)
        {
            do
            {
                SendMessageW(*(int*)((nint)box + 32), 324u, (uint)index, 0);
                index += -1;
            }
            while (index >= 0);
        }
    }

    
    /// <summary>
    /// Owner-draw compare. The itemData values at offsets 16 and 24 are indexes into the owner's
    /// 160-byte item vector at offset 696. The string members at offset 28 of the two entries are
    /// compared with rhq and rhj.
    /// </summary>
    internal static unsafe int ComboListBoxCompareItem(ComboListBox* box, tagCOMPAREITEMSTRUCT* lpCompareItemStruct)
    {
        int firstIndex = *(int*)((nint)lpCompareItemStruct + 16);
        if (firstIndex >= 0)
        {
            std.awo* items = (std.awo*)(*(int*)((nint)box + 84) + 696);
            std.awo* firstItems = items;
            uint firstBegin = (uint)(*(int*)((nint)firstItems + 4));
            int firstCount;
            if (firstBegin == 0)
            {
                firstCount = 0;
            }
            else
            {
                // Element count is (end - begin) / 160. With begin 0x1000 and end 0x1140 that is
                // 320 / 160 = 2.
                firstCount = (*(int*)((nint)firstItems + 8) - (int)firstBegin) / 160;
            }
            // The unsigned comparison makes the first index valid only when it is below the count.
            // A first index that is negative or out of range returns -1.
            if ((uint)firstCount > (uint)firstIndex)
            {
                int secondIndex = *(int*)((nint)lpCompareItemStruct + 24);
                if (secondIndex >= 0)
                {
                    std.awo* secondItems = items;
                    uint secondBegin = (uint)(*(int*)((nint)secondItems + 4));
                    int secondCount;
                    if (secondBegin == 0)
                    {
                        secondCount = 0;
                    }
                    else
                    {
                        secondCount = (*(int*)((nint)secondItems + 8) - (int)secondBegin) / 160;
                    }
                    // A second index that is negative or out of range reaches the return 1 below.
                    if ((uint)secondCount > (uint)secondIndex)
                    {
                        // If rhq holds for the first string against the second, the first item
                        // sorts before the second.
                        if (rhq((std.dm*)((nint)ItemDataVectorAt((std.awo*)(*(int*)((nint)box + 84) + 696), (uint)(*(int*)((nint)lpCompareItemStruct + 16))) + 28), (std.dm*)((nint)ItemDataVectorAt(items, (uint)secondIndex) + 28)))
                        {
                            return -1;
                        }
                        // When rhq is false, a true rhj gives 0 (equal) and a false rhj gives 1.
                        return (!rhj((std.dm*)((nint)ItemDataVectorAt((std.awo*)(*(int*)((nint)box + 84) + 696), (uint)(*(int*)((nint)lpCompareItemStruct + 16))) + 28), (std.dm*)((nint)ItemDataVectorAt((std.awo*)(*(int*)((nint)box + 84) + 696), (uint)(*(int*)((nint)lpCompareItemStruct + 24))) + 28))) ? 1 : 0;
                    }
                }
                return 1;
            }
        }
        return -1;
    }

    
    /// <summary>
    /// Calls nhp for this search object with false.
    /// </summary>
    internal static unsafe void nhv(SearchGeonameMFC* search)
    {
        nhp(search, arg: false);
    }

    
    /// <summary>
    /// Same call as nhv: nhp with false.
    /// </summary>
    internal static unsafe void nhw(SearchGeonameMFC* search)
    {
        nhp(search, arg: false);
    }

    
    /// <summary>
    /// Saves the combo's CB_GETCURSEL (327) result at offset 288, which is -1 when nothing is
    /// selected. It then clears the edit child's selection and scrolls to its caret.
    /// </summary>
    internal static unsafe void ComboListBoxStoreCurSel(ComboListBox* box)
    {
        HWND__* hWnd = (HWND__*)(*(int*)((nint)box + 32));
        *(int*)((nint)box + 288) = SendMessageW(hWnd, 327u, 0u, 0);
        SendMessageW(*(int*)((nint)box + 100 + 32), 177u, uint.MaxValue, -1);
        SendMessageW(*(int*)((nint)box + 100 + 32), 183u, 0u, 0);
    }

    
    /// <summary>
    /// Clears the flag byte at offset 97 that nhq sets.
    /// </summary>
    internal static unsafe void nhz(ComboListBox* box)
    {
        *(sbyte*)((nint)box + 97) = 0;
    }

    
    /// <summary>
    /// Does nothing.
    /// </summary>
    internal static unsafe void nia(ComboListBox* box)
    {
    }

    
    /// <summary>
    /// Returns -1, which makes creation fail, only when rfb returns -1; any other result gives 0.
    /// </summary>
    internal static unsafe int ComboListBoxOnCreate(ComboListBox* box, tagCREATESTRUCTW* lpCreateStruct)
    {
        return -1 == rfb((CWnd*)box) ? (-1) : 0;
    }

    
    /// <summary>
    /// On the first color request for an edit (CTLCOLOR_EDIT, 1) or a list (CTLCOLOR_LISTBOX, 2),
    /// hands pWnd's HWND, or null, to rlc for the member at offset 100 or 200. The brush always
    /// comes from rlb.
    /// </summary>
    internal static unsafe HBRUSH__* ComboListBoxOnCtlColor(ComboListBox* box, CDC* pDC, CWnd* pWnd, uint nCtlColor)
    {
        if (nCtlColor == 1)
        {
            CWnd* editWindow = (CWnd*)((nint)box + 100);
            // The HWND test means rlc runs only while the member at offset 100 holds no window, so
            // later messages skip it.
            if (editWindow == null || *(int*)((nint)editWindow + 32) == 0)
            {
                HWND__* hWndInit;
                if (pWnd == null)
                {
                    hWndInit = null;
                }
                else
                {
                    hWndInit = (HWND__*)(*(int*)((nint)pWnd + 32));
                }
                rlc((CWnd*)((nint)box + 100), hWndInit);
            }
        }
        else if (nCtlColor == 2)
        {
            CWnd* listWindow = (CWnd*)((nint)box + 200);
            // The list member at offset 200 gets the same check as the edit member.
            if (listWindow == null || *(int*)((nint)listWindow + 32) == 0)
            {
                HWND__* hWndInit2;
                if (pWnd == null)
                {
                    hWndInit2 = null;
                }
                else
                {
                    hWndInit2 = (HWND__*)(*(int*)((nint)pWnd + 32));
                }
                rlc((CWnd*)((nint)box + 200), hWndInit2);
            }
        }
        return rlb((CWnd*)box, pDC, pWnd, nCtlColor);
    }

    
    /// <summary>
    /// Runs rla on the edit and list members that still hold an HWND, then rkz on the box. The
    /// children are handled before the box.
    /// </summary>
    internal static unsafe void ComboListBoxOnDestroy(ComboListBox* box)
    {
        ComboListBox* edit = (ComboListBox*)((nint)box + 100);
        CWnd* editWindow = (CWnd*)edit;
        if (editWindow != null && *(int*)((nint)editWindow + 32) != 0)
        {
            rla((CWnd*)edit);
        }
        ComboListBox* list = (ComboListBox*)((nint)box + 200);
        CWnd* listWindow = (CWnd*)list;
        if (listWindow != null && *(int*)((nint)listWindow + 32) != 0)
        {
            rla((CWnd*)list);
        }
        rkz((CWnd*)box);
    }

    
    /// <summary>
    /// Returns the runtime class that rky yields.
    /// </summary>
    internal static unsafe CRuntimeClass* nie()
    {
        return rky();
    }

    
    /// <summary>
    /// Returns the map from nii; the list box pointer is not read.
    /// </summary>
    internal static unsafe AFX_MSGMAP* MyListBoxGetMessageMap(MyListBox* listBox)
    {
        return nii();
    }

    
    /// <summary>
    /// The MSG message field sits at offset 4 and wParam at 8. WM_KEYDOWN (256) with VK_SPACE (32)
    /// is dispatched straight to its window and reported as handled by returning 1. All other
    /// messages go to rfc.
    /// </summary>
    internal static unsafe int MyListBoxPreTranslateMessage(MyListBox* listBox, tagMSG* pMsg)
    {
        if (*(int*)((nint)pMsg + 4) == 256 && *(int*)((nint)pMsg + 8) == 32)
        {
            TranslateMessage(pMsg);
            DispatchMessageW(pMsg);
            return 1;
        }
        return rfc((CWnd*)listBox, pMsg);
    }

    
    /// <summary>
    /// Returns the runtime class that rkx yields.
    /// </summary>
    internal static unsafe CRuntimeClass* nio()
    {
        return rkx();
    }

    
    /// <summary>
    /// Returns the map from nis; the edit pointer is not read.
    /// </summary>
    internal static unsafe AFX_MSGMAP* MyEditGetMessageMap(MyEdit* edit)
    {
        return nis();
    }

    
    /// <summary>
    /// Passes the edit window to rfb; nFlags and point are not forwarded.
    /// </summary>
    internal static unsafe void nit(MyEdit* edit, uint nFlags, CPoint point)
    {
        rfb((CWnd*)edit);
    }

    
    /// <summary>
    /// Stores the color at offset 88 and replaces the brush wrapper at offset 92. An existing brush
    /// handle is released by rfk before rfl attaches a new solid brush.
    /// </summary>
    internal static unsafe void MyEditSetBackgroundColor(MyEdit* edit, uint rgb)
    {
        *(int*)((nint)edit + 88) = (int)rgb;
        MyEdit* brush = (MyEdit*)((nint)edit + 92);
        CGdiObject* brushObject = (CGdiObject*)brush;
        if (brushObject != null && *(int*)((nint)brushObject + 4) != 0)
        {
            rfk((CGdiObject*)brush);
        }
        rfl((CGdiObject*)brush, (void*)CreateSolidBrush(rgb));
        // Invalidates the whole client area with erase set, so the control repaints with the new
        // brush.
        InvalidateRect(*(int*)((nint)edit + 32), 0, 1);
    }

    
    /// <summary>
    /// Zeroes begin, end and capacity-end, which makes the size and capacity read as 0.
    /// </summary>
    internal static unsafe std.awo* ItemDataVectorConstruct(std.awo* items)
    {
        *(int*)((nint)items + 4) = 0;
        *(int*)((nint)items + 8) = 0;
        *(int*)((nint)items + 12) = 0;
        return items;
    }

    
    /// <summary>
    /// All release work, including each element's cleanup, happens in ItemDataVectorFreeStorage.
    /// </summary>
    internal static unsafe void ItemDataVectorDestruct(std.awo* items)
    {
        ItemDataVectorFreeStorage(items);
    }

    
    internal static unsafe uint ItemDataVectorSize(std.awo* items)
    {
        uint begin = (uint)(*(int*)((nint)items + 4));
        int count;
        // A null begin pointer means no storage, so the size is 0 without reading end.
        if (begin == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((nint)items + 8) - (int)begin) / 160;
        }
        return (uint)count;
    }

    
    /// <summary>
    /// Returns the address of element _Pos after a bounds check. For position 2 that is begin +
    /// 320.
    /// </summary>
    internal static unsafe ItemDataStruct* ItemDataVectorAt(std.awo* items, uint _Pos)
    {
        uint begin = (uint)(*(int*)((nint)items + 4));
        // An empty vector or _Pos >= size raises _invalid_parameter_noinfo before the address is
        // formed.
        if (begin == 0 || (uint)((*(int*)((nint)items + 8) - (int)begin) / 160) <= _Pos)
        {
            _invalid_parameter_noinfo();
        }
        return (ItemDataStruct*)((int)(_Pos * 160u) + *(int*)((nint)items + 4));
    }

    
    /// <summary>
    /// Sets the first word to zero and returns the same pointer.
    /// </summary>
    internal static unsafe boost.exception_detail.awp* nje(boost.exception_detail.awp* value)
    {
        *(int*)value = 0;
        return value;
    }

    
    /// <summary>
    /// Passes the regex to njo as its base type.
    /// </summary>
    internal static unsafe void RegexDestruct(boost.aws* value)
    {
        njo((boost.awv*)value);
    }

    
    /// <summary>
    /// Both iterators must belong to the same non-null list, checked through word 0; otherwise
    /// _invalid_parameter_noinfo is raised.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListConstIteratorNotEquals(std.bx.const_iterator* iterator, std.bx.const_iterator* _Right)
    {
        uint container = (uint)(*(int*)iterator);
        if (container == 0 || unchecked((int)container) != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        // Returns true when the node pointers at offset 4 differ and false when they are equal.
        return (byte)((byte)(*(int*)((nint)iterator + 4) == *(int*)((nint)_Right + 4) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }

    
    /// <summary>
    /// Zeroes begin, end and capacity-end for an empty string vector.
    /// </summary>
    internal static unsafe std.fv* StringVectorConstruct(std.fv* strings)
    {
        *(int*)((nint)strings + 4) = 0;
        *(int*)((nint)strings + 8) = 0;
        *(int*)((nint)strings + 12) = 0;
        return strings;
    }

    
    /// <summary>
    /// Release of the strings and their storage is left to nkg.
    /// </summary>
    internal static unsafe void StringVectorDestruct(std.fv* strings)
    {
        nkg(strings);
    }

    
    /// <summary>
    /// Same size rule as the item vector with 28-byte elements: an end 84 bytes past begin gives 3.
    /// </summary>
    internal static unsafe uint StringVectorSize(std.fv* strings)
    {
        uint begin = (uint)(*(int*)((nint)strings + 4));
        int count;
        if (begin == 0)
        {
            count = 0;
        }
        else
        {
            count = (*(int*)((nint)strings + 8) - (int)begin) / 28;
        }
        return (uint)count;
    }

    
    /// <summary>
    /// Bounds-checked like ItemDataVectorAt; element _Pos is at begin + _Pos * 28.
    /// </summary>
    internal static unsafe std.dm* StringVectorAt(std.fv* strings, uint _Pos)
    {
        uint begin = (uint)(*(int*)((nint)strings + 4));
        if (begin == 0 || (uint)((*(int*)((nint)strings + 8) - (int)begin) / 28) <= _Pos)
        {
            _invalid_parameter_noinfo();
        }
        return (std.dm*)((int)(_Pos * 28u) + *(int*)((nint)strings + 4));
    }

    
    /// <summary>
    /// Returns the allocator as given.
    /// </summary>
    internal static unsafe std.hz* ListAllocatorSelf(std.hz* value)
    {
        return value;
    }

    
    /// <summary>
    /// Capacity uses the capacity-end word at offset 12 rather than end. Room for 4 elements means
    /// capacity-end is begin + 640.
    /// </summary>
    internal static unsafe uint ItemDataVectorCapacity(std.awo* items)
    {
        uint begin = (uint)(*(int*)((nint)items + 4));
        int capacity;
        if (begin == 0)
        {
            capacity = 0;
        }
        else
        {
            capacity = (*(int*)((nint)items + 12) - (int)begin) / 160;
        }
        return (uint)capacity;
    }

    
    /// <summary>
    /// Writes a checked iterator holding the vector at word 0 and the begin pointer at word 4.
    /// begin past end raises _invalid_parameter_noinfo first.
    /// </summary>
    internal static unsafe std.awe* ItemDataVectorBegin(std.awo* items, std.awe* result)
    {
        ItemDataStruct* first = (ItemDataStruct*)(*(int*)((nint)items + 4));
        *(int*)result = 0;
        if ((uint)first > (uint)(*(int*)((nint)items + 8)))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = (int)items;
        *(int*)((nint)result + 4) = (int)first;
        return result;
    }

    
    /// <summary>
    /// End iterator with the same layout, pointing at the end pointer under the same begin &lt;=
    /// end check.
    /// </summary>
    internal static unsafe std.awe* ItemDataVectorEnd(std.awo* items, std.awe* result)
    {
        ItemDataStruct* last = (ItemDataStruct*)(*(int*)((nint)items + 8));
        *(int*)result = 0;
        if ((uint)(*(int*)((nint)items + 4)) > (uint)last)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = (int)items;
        *(int*)((nint)result + 4) = (int)last;
        return result;
    }

    
    /// <summary>
    /// Sets up fresh storage for _Capacity elements and discards any earlier pointers without
    /// freeing them, so the vector must be empty beforehand.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ItemDataVectorAllocate(std.awo* items, uint _Capacity)
    {
        *(int*)((nint)items + 4) = 0;
        *(int*)((nint)items + 8) = 0;
        *(int*)((nint)items + 12) = 0;
        // A zero capacity allocates nothing and returns false, leaving all three pointers zero.
        if (_Capacity == 0)
        {
            return false;
        }
        // Capacities above 26843545 go to nkr before any memory is requested.
        if (26843545u < _Capacity)
        {
            nkr();
        }
        // After this, begin and end are both the new block and capacity-end is block + _Capacity *
        // 160. A capacity of 4 puts it 640 bytes in.
        ItemDataStruct* storage = nkt((std.awt*)items, _Capacity);
        *(int*)((nint)items + 4) = (int)storage;
        *(int*)((nint)items + 8) = (int)storage;
        *(int*)((nint)items + 12) = (int)(unchecked((int)_Capacity * 160) + (nint)storage);
        return true;
    }

    
    /// <summary>
    /// Runs ngr on each constructed element from begin to end, deletes the block, then zeroes all
    /// three pointers. A second call sees begin 0 and only re-zeroes them.
    /// </summary>
    internal static unsafe void ItemDataVectorFreeStorage(std.awo* items)
    {
        uint begin = (uint)(*(int*)((nint)items + 4));
        if (begin != 0)
        {
            ItemDataStruct* end = (ItemDataStruct*)(*(int*)((nint)items + 8));
            // The walk stops at end, not capacity-end, because slots past end were never
            // constructed.
            for (ItemDataStruct* item = (ItemDataStruct*)begin; item != end; item = (ItemDataStruct*)((nint)item + 160))
            {
                ngr(item);
            }
            delete((ItemDataStruct*)begin);
        }
        *(int*)((nint)items + 4) = 0;
        *(int*)((nint)items + 8) = 0;
        *(int*)((nint)items + 12) = 0;
    }

    
    /// <summary>
    /// Identity conversion: returns value as given, and the allocator is not read.
    /// </summary>
    internal static unsafe std.aww* njz(std.aww* value, std.awt* _Al)
    {
        return value;
    }

    
    /// <summary>
    /// This allocator holds no state, so it returns itself.
    /// </summary>
    internal static unsafe std.awt* ItemDataAllocatorSelf(std.awt* allocator)
    {
        return allocator;
    }

    
    /// <summary>
    /// Converting constructor from another item allocator; nothing is copied.
    /// </summary>
    [SpecialName]
    internal static unsafe std.awt* ItemDataAllocatorSelf(std.awt* allocator, std.awt* other)
    {
        return allocator;
    }

    
    /// <summary>
    /// Measures the wide string with rkj and passes the half-open range [p, p + length) to rkw with
    /// flags f.
    /// </summary>
    internal static unsafe boost.aws* RegexConstruct(boost.aws* path, char* p, uint f)
    {
        uint length = rkj(p);
        // Each char is 2 bytes, so a 5-character pattern ends 10 bytes past p.
        return rkw(path, p, (char*)((int)(length * 2u) + (nint)p), f);
    }

    
    /// <summary>
    /// Zeroes both words of the shared pointer and returns it.
    /// </summary>
    internal static unsafe boost.awv* SharedPtrConstruct(boost.awv* value)
    {
        *(int*)((nint)value + 4) = 0;
        *(int*)value = 0;
        return value;
    }
}
