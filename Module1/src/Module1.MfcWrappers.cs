/*
 * Low-level helpers that work on raw memory, reading every pointer as a 32-bit int and every
 * element as 4 bytes. Copy, move and fill routines for arrays of searching_interface pointers and
 * of uint go through memmove_s or simple store loops. Each returns the end of the written range,
 * so calls can be chained. Bit-iterator helpers read a three-int record: slot 1 points to a 32-bit
 * word and slot 2 holds a bit index. Other helpers wrap Win32 calls that take a handle read from a
 * fixed int slot of an MFC object, build bounding boxes, compute triangle coordinates, and reach
 * into tree containers through a head-node pointer kept at int slot 1. None of them keeps state of
 * its own.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Slots 1 and 2 are copied first, and slot 0 of self stays 0 until the source's slot 0 has
    /// been checked. A zero slot 0 in _It is reported through _invalid_parameter_noinfo before it
    /// is copied.
    /// </summary>
    internal unsafe static std.sn* BitIteratorCopy(std.sn* self, std.sn* _It)
    {
        *(int*)self = 0;
        *((int*)self + 1) = *((int*)_It + 1);
        *((int*)self + 2) = *((int*)_It + 2);
        if (*(int*)_It == 0)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)self = *(int*)_It;
        return self;
    }
    /// <summary>
    /// Returns the caller's tag pointer unchanged; only the static overload choice made by the
    /// argument types carries meaning.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* tag, std.sn* first, std.sn* last)
    {
        return tag;
    }
    /// <summary>
    /// Returns a default-initialised tag value; callers use only its type, to pick an overload.
    /// </summary>
    internal unsafe static std._Nonscalar_ptr_iterator_tag GetPointerCategory(std.sn* first, std.sn* last)
    {
        std._Nonscalar_ptr_iterator_tag result = default(std._Nonscalar_ptr_iterator_tag);
        return result;
    }
    /// <summary>
    /// Block copy of pointer-sized elements, returning _Dest advanced by the bytes written.
    /// Example: _First=0x1000, _Last=0x100C gives _Count 3, _Size 12, and the result is _Dest+12.
    /// </summary>
    internal unsafe static searching_interface** UninitializedCopy(searching_interface** _First, searching_interface** _Last, searching_interface** _Dest, std.sk* _Al)
    {
        // Subtraction binds tighter than >>, so this is the byte distance divided by 4. The two
        // pointers must be 4-byte aligned relative to each other, or the remainder is dropped.
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        searching_interface** _Result = (searching_interface**)((byte*)_Dest + _Size);
        if (_Count != 0)
        {
            // memmove_s is used with destination size equal to the copy size, so it tolerates
            // overlap, but _Dest must have room for _Size bytes.
            memmove_s(_Dest, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Stores the 32-bit value at _Val into each 4-byte slot from _First up to _Last. The loop
    /// stops only on exact equality, so _Last must be a whole number of elements past _First; an
    /// empty range writes nothing.
    /// </summary>
    internal unsafe static void Fill(searching_interface** _First, searching_interface** _Last, searching_interface** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (searching_interface**)((byte*)_First + 4);
            }
            while (_First != _Last);
        }
    }
    /// <summary>
    /// Returns a default tag value used only to select the move overload; position is not read.
    /// </summary>
    internal unsafe static std._Undefined_move_tag GetMoveCategory(searching_interface*** position)
    {
        std._Undefined_move_tag result = default(std._Undefined_move_tag);
        return result;
    }
    /// <summary>
    /// _Dest marks the end of the destination, and the copy fills the _Count slots just before it.
    /// Example: 3 elements and _Dest=0x2010 give _Result=0x2004, with 12 bytes moved there. The
    /// returned start lets a caller keep moving backward.
    /// </summary>
    internal unsafe static searching_interface** CopyBackward(searching_interface** _First, searching_interface** _Last, searching_interface** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        // Going back by the byte size gives the start of the destination, which is also the value
        // returned.
        searching_interface** _Result = (searching_interface**)((byte*)_Dest - _Size);
        if (_Count > 0)
        {
            // memmove_s handles the overlapping case of shifting elements toward higher addresses
            // inside one buffer.
            memmove_s(_Result, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Reads the 32-bit value stored at _It and returns it as a raw element pointer.
    /// </summary>
    internal unsafe static uint* Unwrap(uint** _It)
    {
        return (uint*)(*(int*)_It);
    }
    internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* tag, uint** first, uint** last)
    {
        return tag;
    }
    /// <summary>
    /// Same block copy as UninitializedCopy, for uint elements, returning _Dest plus the copied
    /// byte count. Example: 5 elements copy 20 bytes.
    /// </summary>
    internal unsafe static uint* Copy(uint* _First, uint* _Last, uint* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        uint* _Result = (uint*)((byte*)_Dest + _Size);
        if (_Count > 0)
        {
            memmove_s(_Dest, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// uint version of the forward block copy. A zero _Count skips memmove_s, and _Dest itself is
    /// returned.
    /// </summary>
    internal unsafe static uint* UninitializedCopy(uint* _First, uint* _Last, uint* _Dest, std.sx* _Al)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        uint* _Result = (uint*)((byte*)_Dest + _Size);
        if (_Count != 0)
        {
            memmove_s(_Dest, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// uint version of Fill: one 4-byte store per element until _First reaches _Last.
    /// </summary>
    internal unsafe static void Fill(uint* _First, uint* _Last, uint* _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *(int*)_First = *(int*)_Val;
                _First = (uint*)((byte*)_First + 4);
            }
            while (_First != _Last);
        }
    }
    internal unsafe static std._Undefined_move_tag GetMoveCategory(uint** position)
    {
        std._Undefined_move_tag result = default(std._Undefined_move_tag);
        return result;
    }
    /// <summary>
    /// uint version of the backward copy: _Dest is the end of the target, and the start of the
    /// copied block is returned.
    /// </summary>
    internal unsafe static uint* CopyBackward(uint* _First, uint* _Last, uint* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        uint* _Result = (uint*)((byte*)_Dest - _Size);
        if (_Count > 0)
        {
            memmove_s(_Result, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Writes *_Val into _Count consecutive uint slots. A _Count of 0 writes nothing, and the
    /// caller must own _Count*4 bytes at _First.
    /// </summary>
    internal unsafe static void UninitializedFillN(uint* _First, uint _Count, uint* _Val, std.sx* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        uint* _Ptr = _First;
        for (uint _Idx = _Count; _Idx > 0u; _Idx--)
        {
            *(int*)_Ptr = *(int*)_Val;
            _Ptr = (uint*)((byte*)_Ptr + 4);
        }
    }
    /// <summary>
    /// Delegates to mnh on the same record read as std.sz*, and returns self so the call can be
    /// chained.
    /// </summary>
    internal unsafe static std.sn* BitIteratorIncrement(std.sn* self)
    {
        mnh((std.sz*)self);
        return self;
    }
    /// <summary>
    /// Compares only slots 1 and 2, so two iterators with equal word pointer and bit index count as
    /// equal whatever slot 0 holds.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BitIteratorNotEquals(std.sz* self, std.sz* _Right)
    {
        int equal;
        if (*((int*)self + 1) == *((int*)_Right + 1) && *((int*)self + 2) == *((int*)_Right + 2))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        return equal == 0;
    }
    /// <summary>
    /// Moving back is passed to had as a negated offset. Example: _Off=3 calls had(self, -3).
    /// </summary>
    internal unsafe static std.sn* BitIteratorMoveBack(std.sn* self, int _Off)
    {
        had((std.sz*)self, -_Off);
        return self;
    }
    /// <summary>
    /// Const form of the increment: the same mnh call, without a cast.
    /// </summary>
    internal unsafe static std.sz* BitConstIteratorIncrement(std.sz* self)
    {
        mnh(self);
        return self;
    }
    /// <summary>
    /// Equality on the same two slots as BitIteratorNotEquals, with the owner ignored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BitIteratorEquals(std.sz* self, std.sz* _Right)
    {
        int equal;
        if (*((int*)self + 1) == *((int*)_Right + 1) && *((int*)self + 2) == *((int*)_Right + 2))
        {
            equal = 1;
        }
        else
        {
            equal = 0;
        }
        return equal != 0;
    }
    /// <summary>
    /// Unwrap overload chosen by the checked-iterator tag; it reads the stored pointer value, just
    /// like the untagged Unwrap.
    /// </summary>
    internal unsafe static searching_interface** Unwrap(searching_interface*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return (searching_interface**)(*(int*)_It);
    }
    /// <summary>
    /// Tag-selected copy of pointer elements. It skips memmove_s unless _Count is positive and
    /// returns _Dest plus _Count*4.
    /// </summary>
    internal unsafe static searching_interface** UninitializedCopy(searching_interface** _First, searching_interface** _Last, searching_interface** _Dest, std.sk* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        searching_interface** _Result = (searching_interface**)((byte*)_Dest + _Size);
        if (_Count > 0)
        {
            memmove_s(_Dest, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Writes *_Val into _Count pointer slots starting at _First. The caller guarantees room for
    /// them.
    /// </summary>
    internal unsafe static void FillN(searching_interface** _First, uint _Count, searching_interface** _Val)
    {
        searching_interface** _Ptr = _First;
        for (uint _Idx = _Count; _Idx > 0u; _Idx--)
        {
            *(int*)_Ptr = *(int*)_Val;
            _Ptr = (searching_interface**)((byte*)_Ptr + 4);
        }
    }
    /// <summary>
    /// Tagged overload with the same steps as the first BitIteratorCopy: slots 1 and 2 are copied,
    /// slot 0 of _It is checked, then slot 0 is copied.
    /// </summary>
    internal unsafe static std.sn* BitIteratorCopy(std.sn* self, std.sn* _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        *(int*)self = 0;
        *((int*)self + 1) = *((int*)_It + 1);
        *((int*)self + 2) = *((int*)_It + 2);
        if (*(int*)_It == 0)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)self = *(int*)_It;
        return self;
    }
    /// <summary>
    /// The move is a plain byte copy, the same as the forward copy. The source slots keep their
    /// values afterward, and the end of the destination is returned.
    /// </summary>
    internal unsafe static searching_interface** UninitializedMove(searching_interface** _First, searching_interface** _Last, searching_interface** _Dest, std.sk* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        searching_interface** _Result = (searching_interface**)((byte*)_Dest + _Size);
        if (_Count > 0)
        {
            memmove_s(_Dest, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Tagged backward copy of pointer elements. _Dest is the end of the target, and the returned
    /// pointer is its new start.
    /// </summary>
    internal unsafe static searching_interface** CopyBackward(searching_interface** _First, searching_interface** _Last, searching_interface** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        searching_interface** _Result = (searching_interface**)((byte*)_Dest - _Size);
        if (_Count > 0)
        {
            memmove_s(_Result, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Tagged Unwrap for uint iterators: returns the pointer value stored at _It.
    /// </summary>
    internal unsafe static uint* Unwrap(uint** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
    {
        return (uint*)(*(int*)_It);
    }
    /// <summary>
    /// uint move, done as a byte copy into _Dest. Returns _Dest plus _Count*4.
    /// </summary>
    internal unsafe static uint* UninitializedMove(uint* _First, uint* _Last, uint* _Dest, std.sx* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        uint* _Result = (uint*)((byte*)_Dest + _Size);
        if (_Count > 0)
        {
            memmove_s(_Dest, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Tagged uint backward copy, with the same arithmetic as the untagged form. Example: 2
    /// elements and _Dest=0x3008 return 0x3000.
    /// </summary>
    internal unsafe static uint* CopyBackward(uint* _First, uint* _Last, uint* _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        uint* _Result = (uint*)((byte*)_Dest - _Size);
        if (_Count > 0)
        {
            memmove_s(_Result, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Stores *_Val into _Count uint slots. A zero count leaves memory untouched.
    /// </summary>
    internal unsafe static void FillN(uint* _First, uint _Count, uint* _Val)
    {
        uint* _Ptr = _First;
        for (uint _Idx = _Count; _Idx > 0u; _Idx--)
        {
            *(int*)_Ptr = *(int*)_Val;
            _Ptr = (uint*)((byte*)_Ptr + 4);
        }
    }
    /// <summary>
    /// Copies one bit from _Right's position to self's position. Each side's word comes from gvx,
    /// and its bit index sits in int slot 2. Example: _Right index 5 with word 0x20 sets bit 3 of
    /// self's word when self's index is 3 (word |= 0x8). If _Right's bit is clear, self's bit is
    /// cleared instead.
    /// </summary>
    internal unsafe static std.si* AssignBit(std.si* self, std.si* _Right)
    {
        // C# masks an int shift count to its low 5 bits, so an index of 33 acts like 1. Indices
        // are expected in 0..31.
        int _Mask = 1 << *((int*)_Right + 2);
        if ((*(int*)gvx(_Right) & _Mask) != 0)
        {
            *(int*)gvx(self) |= 1 << *((int*)self + 2);
        }
        else
        {
            *(int*)gvx(self) &= ~(1 << *((int*)self + 2));
        }
        return self;
    }
    /// <summary>
    /// Routes through BitIteratorStepBack on the record read as std.sz*, and returns self for
    /// chaining.
    /// </summary>
    internal unsafe static std.sn* BitIteratorDecrement(std.sn* self)
    {
        BitIteratorStepBack((std.sz*)self);
        return self;
    }
    internal unsafe static std.sz* BitConstIteratorDecrement(std.sz* self)
    {
        BitIteratorStepBack(self);
        return self;
    }
    /// <summary>
    /// Steps one bit back. Inside a word, only the index in slot 2 drops by one. At index 0, the
    /// iterator moves to the previous 32-bit word at index 31. Example: word pointer 0x2008 at bit
    /// 0 becomes 0x2004 at bit 31.
    /// </summary>
    internal unsafe static void BitIteratorStepBack(std.sz* self)
    {
        int _Pos = *((int*)self + 2);
        if (_Pos != 0)
        {
            *((int*)self + 2) = _Pos - 1;
        }
        else
        {
            // Crossing a word boundary needs a nonzero slot 0 and word pointer, which are checked
            // before the object reached from slot 0 is dereferenced.
            if (*(int*)self == 0 || *((int*)self + 1) == 0)
            {
                _invalid_parameter_noinfo();
            }
            // The int at slot 0 is treated as an address, and 4 bytes past it sit two ints, at
            // offsets 1 and 2, that bound the valid range of word pointers.
            std.so* container = (std.so*)(*(int*)self + 4);
            uint* _Idx = (uint*)(*((int*)container + 1));
            if (_Idx > (uint*)(*((int*)container + 2)))
            {
                _invalid_parameter_noinfo();
            }
            // The current word must lie strictly after the range start, or stepping back 4 bytes
            // would leave the range.
            if ((uint*)(*((int*)self + 1)) <= _Idx)
            {
                _invalid_parameter_noinfo();
            }
            *((int*)self + 1) = *((int*)self + 1) + -4;
            *((int*)self + 2) = 31;
        }
    }
    /// <summary>
    /// Single-iterator form of the category lookup; it returns the supplied tag pointer unchanged.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* tag, searching_interface*** first)
    {
        return tag;
    }
    /// <summary>
    /// Tag-selected fill of _Count pointer slots with *_Val, one 4-byte store each.
    /// </summary>
    internal unsafe static void FillN(searching_interface** _First, uint _Count, searching_interface** _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
    {
        searching_interface** _Ptr = _First;
        for (uint _Idx = _Count; _Idx > 0u; _Idx--)
        {
            *(int*)_Ptr = *(int*)_Val;
            _Ptr = (searching_interface**)((byte*)_Ptr + 4);
        }
    }
    /// <summary>
    /// The same forward block copy as Copy for uint: copies only for a positive count and returns
    /// _Dest plus the byte count.
    /// </summary>
    internal unsafe static uint* mnw(uint* _First, uint* _Last, uint* _Dest, std.sx* _Al)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        uint* _Result = (uint*)((byte*)_Dest + _Size);
        if (_Count > 0)
        {
            memmove_s(_Dest, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Returns the caller's tag pointer; first is not read.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* tag, uint** first)
    {
        return tag;
    }
    /// <summary>
    /// Tag-selected uint fill, _Count stores of *_Val.
    /// </summary>
    internal unsafe static void FillN(uint* _First, uint _Count, uint* _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
    {
        uint* _Ptr = _First;
        for (uint _Idx = _Count; _Idx > 0u; _Idx--)
        {
            *(int*)_Ptr = *(int*)_Val;
            _Ptr = (uint*)((byte*)_Ptr + 4);
        }
    }
    /// <summary>
    /// Overload with only the range-checked tag, doing the same pointer fill loop.
    /// </summary>
    internal unsafe static void FillN(searching_interface** _First, uint _Count, searching_interface** _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        searching_interface** _Ptr = _First;
        for (uint _Idx = _Count; _Idx > 0u; _Idx--)
        {
            *(int*)_Ptr = *(int*)_Val;
            _Ptr = (searching_interface**)((byte*)_Ptr + 4);
        }
    }
    /// <summary>
    /// Tagged uint copy with the positive-count guard. Example: 4 elements move 16 bytes, and
    /// _Dest+16 is returned.
    /// </summary>
    internal unsafe static uint* UninitializedCopy(uint* _First, uint* _Last, uint* _Dest, std.sx* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
    {
        int _Count = (int)_Last - (int)_First >> 2;
        int _Size = _Count << 2;
        uint* _Result = (uint*)((byte*)_Dest + _Size);
        if (_Count > 0)
        {
            memmove_s(_Dest, (uint)_Size, _First, (uint)_Size);
        }
        return _Result;
    }
    /// <summary>
    /// Range-checked-tag uint fill. The caller must provide _Count writable slots.
    /// </summary>
    internal unsafe static void FillN(uint* _First, uint _Count, uint* _Val, std._Range_checked_iterator_tag __unnamed003)
    {
        uint* _Ptr = _First;
        for (uint _Idx = _Count; _Idx > 0u; _Idx--)
        {
            *(int*)_Ptr = *(int*)_Val;
            _Ptr = (uint*)((byte*)_Ptr + 4);
        }
    }
    /// <summary>
    /// Forwards to the wide-character DeleteFileW; nonzero means success, as in Win32.
    /// </summary>
    internal unsafe static int DeleteFile(char* lpFileName)
    {
        return DeleteFileW(lpFileName);
    }
    /// <summary>
    /// The int at slot 8 of the CWnd is the handle passed to every window call in this file. The
    /// raw device context from GetDC is wrapped through riy.
    /// </summary>
    internal unsafe static CDC* WndGetDC(CWnd* self)
    {
        return riy(GetDC(*((int*)self + 8)));
    }
    /// <summary>
    /// A null CDC gives a null handle instead of a read through null. Otherwise the handle is the
    /// int at slot 1.
    /// </summary>
    internal unsafe static HDC__* DCGetSafeHdc(CDC* self)
    {
        return (self == null) ? null : (HDC__*)(*((int*)self + 1));
    }
    /// <summary>
    /// Tears down the dialog part through rev, with the object viewed as a CDialog.
    /// </summary>
    internal unsafe static void CommonDialogDestruct(CCommonDialog* self)
    {
        rev((CDialog*)self);
    }
    /// <summary>
    /// Each CMenu wrapper passes the int at slot 1 of the menu object as the menu handle.
    /// </summary>
    internal unsafe static uint MenuGetMenuState(CMenu* self, uint nID, uint nFlags)
    {
        return GetMenuState(*((int*)self + 1), nID, nFlags);
    }
    internal unsafe static void WndUpdateWindow(CWnd* self)
    {
        UpdateWindow(*((int*)self + 8));
    }
    internal unsafe static int MenuAppendMenu(CMenu* self, uint nFlags, uint nIDNewItem, char* lpszNewItem)
    {
        return AppendMenuW(*((int*)self + 1), nFlags, nIDNewItem, lpszNewItem);
    }
    /// <summary>
    /// Returns the item ID at position nPos exactly as GetMenuItemID reports it, with no mapping.
    /// </summary>
    internal unsafe static uint MenuGetMenuItemID(CMenu* self, int nPos)
    {
        return GetMenuItemID(*((int*)self + 1), nPos);
    }
    /// <summary>
    /// The int count is cast to uint, so a negative error result becomes a large unsigned value.
    /// </summary>
    internal unsafe static uint MenuGetMenuItemCount(CMenu* self)
    {
        return (uint)GetMenuItemCount(*((int*)self + 1));
    }
    /// <summary>
    /// The raw submenu handle is wrapped through rib, the same helper WndGetMenu uses.
    /// </summary>
    internal unsafe static CMenu* MenuGetSubMenu(CMenu* self, int nPos)
    {
        return rib(GetSubMenu(*((int*)self + 1), nPos));
    }
    /// <summary>
    /// The resource ID is narrowed to 16 bits before forwarding. Example: 0x10001 becomes 1.
    /// </summary>
    internal unsafe static int ToolBarLoadToolBar(CToolBar* self, uint nIDResource)
    {
        return ToolBarLoadToolBar(self, (ushort)nIDResource);
    }
    /// <summary>
    /// Returns the int at slot 32 of the control bar as an unsigned value.
    /// </summary>
    internal unsafe static uint mol(CControlBar* self)
    {
        return (uint)(*((int*)self + 32));
    }
    /// <summary>
    /// Relies on CRect having the same layout as tagRECT, so the rectangle is shifted in place by x
    /// and y.
    /// </summary>
    internal unsafe static void RectOffsetRect(CRect* self, int x, int y)
    {
        OffsetRect((tagRECT*)self, x, y);
    }
    /// <summary>
    /// The screen rectangle of the window's handle is written to lpRect.
    /// </summary>
    internal unsafe static void WndGetWindowRect(CWnd* self, tagRECT* lpRect)
    {
        GetWindowRect(*((int*)self + 8), lpRect);
    }
    /// <summary>
    /// Forwards to CopyFileW. A nonzero bFailIfExists makes the call fail when the target already
    /// exists.
    /// </summary>
    internal unsafe static int CopyFile(char* lpExistingFileName, char* lpNewFileName, int bFailIfExists)
    {
        return CopyFileW(lpExistingFileName, lpNewFileName, bFailIfExists);
    }
    internal unsafe static void WndDrawMenuBar(CWnd* self)
    {
        DrawMenuBar(*((int*)self + 8));
    }
    /// <summary>
    /// The arguments are reordered: SetMenuItemInfoW takes the by-position flag before the item
    /// info pointer.
    /// </summary>
    internal unsafe static int MenuSetMenuItemInfo(CMenu* self, uint uItem, tagMENUITEMINFOW* lpMenuItemInfo, int fByPos)
    {
        return SetMenuItemInfoW(*((int*)self + 1), uItem, fByPos, lpMenuItemInfo);
    }
    internal unsafe static int MenuRemoveMenu(CMenu* self, uint nPosition, uint nFlags)
    {
        return RemoveMenu(*((int*)self + 1), nPosition, nFlags);
    }
    /// <summary>
    /// Up to nMaxCount characters of the item text are written to lpString, and the count returned
    /// is the one from GetMenuStringW.
    /// </summary>
    internal unsafe static int MenuGetMenuString(CMenu* self, uint nIDItem, char* lpString, int nMaxCount, uint nFlags)
    {
        return GetMenuStringW(*((int*)self + 1), nIDItem, lpString, nMaxCount, nFlags);
    }
    /// <summary>
    /// Wraps the window's menu handle through rib.
    /// </summary>
    internal unsafe static CMenu* WndGetMenu(CWnd* self)
    {
        return rib(GetMenu(*((int*)self + 8)));
    }
    /// <summary>
    /// The message map comes from mov and does not depend on self.
    /// </summary>
    internal unsafe static AFX_MSGMAP* MapViewAppGetMessageMap(CMap_viewApp* self)
    {
        return mov();
    }
    /// <summary>
    /// Destruction is handed to rka with the object viewed as a CWinApp.
    /// </summary>
    internal unsafe static void MapViewAppDestruct(CMap_viewApp* self)
    {
        rka((CWinApp*)self);
    }
    internal unsafe static void AboutDlgDestruct(CAboutDlg* self)
    {
        rev((CDialog*)self);
    }
    internal unsafe static void AboutDlgDoDataExchange(CAboutDlg* self, CDataExchange* pDX)
    {
    }
    /// <summary>
    /// Returns the map from mpi, with self not read.
    /// </summary>
    internal unsafe static AFX_MSGMAP* AboutDlgGetMessageMap(CAboutDlg* self)
    {
        return mpi();
    }
    /// <summary>
    /// The command first goes to lxs together with the int at slot 8, and then to rjw. The result
    /// of rjw is what the caller sees.
    /// </summary>
    internal unsafe static int MapViewAppOnDDECommand(CMap_viewApp* self, char* lpszCommand)
    {
        lxs(*((int*)self + 8), lpszCommand);
        return rjw((CWinApp*)self, lpszCommand);
    }
    /// <summary>
    /// Passes the arguments straight to SendMessageW on the window's handle and returns its result.
    /// </summary>
    internal unsafe static int WndSendMessage(CWnd* self, uint message, uint wParam, int lParam)
    {
        return SendMessageW(*((int*)self + 8), message, wParam, lParam);
    }
    /// <summary>
    /// The same body as WndSendMessage: a direct SendMessageW on the handle at slot 8.
    /// </summary>
    internal unsafe static int mpn(CWnd* self, uint message, uint wParam, int lParam)
    {
        return SendMessageW(*((int*)self + 8), message, wParam, lParam);
    }
    /// <summary>
    /// The resource ID is passed as a pointer value, the Win32 integer-resource convention.
    /// AfxFindResourceHandle, given the ID and the type value 14, chooses the module that LoadIconW
    /// reads from.
    /// </summary>
    internal unsafe static HICON__* WinAppLoadIcon(CWinApp* self, uint nIDResource)
    {
        ushort resourceId = (ushort)nIDResource;
        return (HICON__*)(LoadIconW(AfxFindResourceHandle((char*)resourceId, (char*)14), (char*)resourceId));
    }
    /// <summary>
    /// Sends message 128 with bBigIcon as wParam and the icon as lParam. The result is returned as
    /// an icon pointer.
    /// </summary>
    internal unsafe static HICON__* WndSetIcon(CWnd* self, HICON__* hIcon, int bBigIcon)
    {
        return (HICON__*)(SendMessageW(*((int*)self + 8), 128u, (uint)bBigIcon, (int)hIcon));
    }
    internal unsafe static void WndDragAcceptFiles(CWnd* self, int bAccept)
    {
        DragAcceptFiles(*((int*)self + 8), bAccept);
    }
    /// <summary>
    /// Returns 1 unconditionally.
    /// </summary>
    internal unsafe static int mpr(CWinApp* self)
    {
        return 1;
    }
    /// <summary>
    /// x != x is true only for NaN, so the box counts as unset only when all eight doubles are NaN.
    /// A single real coordinate makes the result false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool BoundingBoxIsUnset(BoundingBox* self)
    {
        double unset;
        if (*(double*)self != *(double*)self &&
            *((double*)self + 1) != *((double*)self + 1) &&
            *((double*)self + 4) != *((double*)self + 4) &&
            *((double*)self + 5) != *((double*)self + 5) &&
            *((double*)self + 6) != *((double*)self + 6) &&
            *((double*)self + 7) != *((double*)self + 7) &&
            *((double*)self + 2) != *((double*)self + 2) &&
            *((double*)self + 3) != *((double*)self + 3))
        {
            unset = 1.0;
        }
        else
        {
            unset = 0.0;
        }
        return unset != 0.0;
    }
    /// <summary>
    /// Returns the int at byte 128 of the object.
    /// </summary>
    internal unsafe static int mpv(GranularityLayers* self)
    {
        return *(int*)((byte*)self + 128u);
    }
    /// <summary>
    /// Reduces eight doubles into two pairs. Slot 0 gets the largest of the doubles at byte offsets
    /// 0, 16, 32 and 48, and slot 1 gets the smallest of those at 8, 24, 40 and 56. The pair at
    /// byte 16 holds the smallest of the first group, plus a value from hbw.
    /// </summary>
    internal unsafe static BoundingBoxSimple* BoundingBoxSimpleConstruct(BoundingBoxSimple* self, BoundingBox* bbox)
    {
        *(double*)self = 0.0;
        *((double*)self + 1) = 0.0;
        double* lowerCorner = (double*)((byte*)self + 16u);
        *lowerCorner = 0.0;
        *(lowerCorner + 1) = 0.0;
        double* x2_ptr_ = (double*)((byte*)bbox + 48u);
        double* y1_ptr_ = (double*)((byte*)bbox + 16u);
        double* greaterA;
        // Each comparison keeps the second operand on ties or NaN, because < is false in both
        // cases.
        if (*y1_ptr_ < *x2_ptr_)
        {
            greaterA = x2_ptr_;
        }
        else
        {
            greaterA = y1_ptr_;
        }
        double* y2_ptr_ = (double*)((byte*)bbox + 32u);
        double* greaterB;
        if (*y2_ptr_ < *(double*)bbox)
        {
            greaterB = (double*)bbox;
        }
        else
        {
            greaterB = y2_ptr_;
        }
        double* greatest;
        // Example: with 1, 4, 2, 3 at offsets 0, 16, 32, 48, greaterA is 4, greaterB is 2, and
        // slot 0 becomes 4.
        if (*greaterB < *greaterA)
        {
            greatest = greaterA;
        }
        else
        {
            greatest = greaterB;
        }
        *(double*)self = *greatest;
        double* x4_ptr_ = (double*)((byte*)bbox + 56u);
        double* y4_ptr_ = (double*)((byte*)bbox + 24u);
        double* lesserA;
        if (*x4_ptr_ < *y4_ptr_)
        {
            lesserA = x4_ptr_;
        }
        else
        {
            lesserA = y4_ptr_;
        }
        double* x1_ptr_ = (double*)((byte*)bbox + 8u);
        double* box_ptr_ = (double*)((byte*)bbox + 40u);
        double* lesserB;
        if (*x1_ptr_ < *box_ptr_)
        {
            lesserB = x1_ptr_;
        }
        else
        {
            lesserB = box_ptr_;
        }
        double* least;
        if (*lesserA < *lesserB)
        {
            least = lesserA;
        }
        else
        {
            least = lesserB;
        }
        *((double*)self + 1) = *least;
        // The same four doubles as above, now reduced to their minimum. With 1, 4, 2, 3 this gives
        // lesserC=3 and lesserD=1, so lowerCorner[0] is 1.
        double* x2_ptr_2 = (double*)((byte*)bbox + 48u);
        double* y1_ptr_2 = (double*)((byte*)bbox + 16u);
        double* lesserC;
        if (*x2_ptr_2 < *y1_ptr_2)
        {
            lesserC = x2_ptr_2;
        }
        else
        {
            lesserC = y1_ptr_2;
        }
        double* y2_ptr_2 = (double*)((byte*)bbox + 32u);
        double* lesserD;
        if (*(double*)bbox < *y2_ptr_2)
        {
            lesserD = (double*)bbox;
        }
        else
        {
            lesserD = y2_ptr_2;
        }
        double* leastSecond;
        if (*lesserC < *lesserD)
        {
            leastSecond = lesserC;
        }
        else
        {
            leastSecond = lesserD;
        }
        *lowerCorner = *leastSecond;
        double* x4_ptr_2 = (double*)((byte*)bbox + 56u);
        double* y4_ptr_2 = (double*)((byte*)bbox + 24u);
        double* greaterC;
        if (*y4_ptr_2 < *x4_ptr_2)
        {
            greaterC = x4_ptr_2;
        }
        else
        {
            greaterC = y4_ptr_2;
        }
        BoundingBox* corner3_ptr_ = (BoundingBox*)((byte*)bbox + 40u);
        double* x1_ptr_2 = (double*)((byte*)bbox + 8u);
        // The last value is hbw applied twice: first to the doubles at offsets 40 and 8, then to
        // that result and the larger of offsets 24 and 56.
        double* lastValue = hbw(hbw((double*)corner3_ptr_, x1_ptr_2), greaterC);
        *(lowerCorner + 1) = *lastValue;
        return self;
    }
    /// <summary>
    /// Zeroes all eight ints, 32 bytes in total.
    /// </summary>
    internal unsafe static BoundingBoxPixeled* BoundingBoxPixeledConstruct(BoundingBoxPixeled* self)
    {
        *(int*)self = 0;
        *((int*)self + 1) = 0;
        *((int*)self + 2) = 0;
        *((int*)self + 3) = 0;
        *((int*)self + 4) = 0;
        *((int*)self + 5) = 0;
        *((int*)self + 6) = 0;
        *((int*)self + 7) = 0;
        return self;
    }
    /// <summary>
    /// Hands the std.dm at byte 128 of the holder, together with map_dir, to rdr.
    /// </summary>
    internal unsafe static void MapHolderSetMapDir(MapHolder* self, std.dm* map_dir)
    {
        rdr((std.dm*)((byte*)self + 128u), map_dir);
    }
    /// <summary>
    /// Solves point = i1 + b[0]*(i2-i1) + b[1]*(i3-i1) by Cramer's rule, with index 0 and index 1
    /// of each point as its two axes. Example: i1=(0,0), i2=(1,0), i3=(0,1), point=(0.25,0.5) gives
    /// num=1 and b=(0.25,0.5).
    /// </summary>
    internal unsafe static std.ee* MapHolderTriangleCoordinates(MapHolder* self, std.ee* b, std.ee* i1, std.ee* i2, std.ee* i3, std.ee* point)
    {
        double i2y = *((double*)i2 + 1) - *((double*)i1 + 1);
        double j1y = *((double*)i3 + 1) - *((double*)i1 + 1);
        double pxx = *((double*)point + 1) - *((double*)i1 + 1);
        double pyy = *(double*)point - *(double*)i1;
        // num is the determinant of the two edge vectors. Collinear corners make it 0, and the
        // double divisions then yield infinities or NaN.
        double num = j1y * (*(double*)i2 - *(double*)i1) - (*(double*)i3 - *(double*)i1) * i2y;
        *(double*)b = -((pxx * (*(double*)i3 - *(double*)i1) - pyy * j1y) / num);
        *((double*)b + 1) = (pxx * (*(double*)i2 - *(double*)i1) - pyy * i2y) / num;
        return b;
    }
    /// <summary>
    /// Returns the int at slot 2 of the holder.
    /// </summary>
    internal unsafe static int mqm(MapHolder* self)
    {
        return *((int*)self + 2);
    }
    /// <summary>
    /// Sets the four leading doubles to no_simple_bound and zeroes bytes 32–63 and 68–79. Bytes 68–79 are the
    /// slots MapDirectoryDestruct frees and clears.
    /// </summary>
    internal unsafe static MapHolder.MapDirectory* MapDirectoryConstruct(MapHolder.MapDirectory* self)
    {
        *(double*)self = no_simple_bound;
        *((double*)self + 1) = no_simple_bound;
        double* origin = (double*)((byte*)self + 16u);
        *origin = no_simple_bound;
        *(origin + 1) = no_simple_bound;
        *(int*)((byte*)self + 32u) = 0;
        *(int*)((byte*)self + 36u) = 0;
        *(int*)((byte*)self + 40u) = 0;
        *(int*)((byte*)self + 40u + 4u) = 0;
        *(int*)((byte*)self + 48u) = 0;
        *(int*)((byte*)self + 48u + 4u) = 0;
        *(int*)((byte*)self + 56u) = 0;
        *(int*)((byte*)self + 56u + 4u) = 0;
        *((int*)self + 17) = 0;
        *((int*)self + 18) = 0;
        *((int*)self + 19) = 0;
        return self;
    }
    /// <summary>
    /// Frees the block whose address is at byte 68 and clears bytes 68–79. Since the pointer is
    /// zeroed, a second call finds 0 and deletes nothing.
    /// </summary>
    internal unsafe static void MapDirectoryDestruct(MapHolder.MapDirectory* self)
    {
        int* storage = (int*)((byte*)self + 64u);
        int num = *(storage + 1);
        if (num != 0)
        {
            delete((void*)num);
        }
        *(storage + 1) = 0;
        *(storage + 2) = 0;
        *(storage + 3) = 0;
    }
    /// <summary>
    /// Reinterprets the holder as std.afl, so that part must start at offset 0.
    /// </summary>
    internal unsafe static std.afl* mqw(MapHolder* self)
    {
        return (std.afl*)self;
    }
    /// <summary>
    /// The end iterator stores the container itself in slot 0 and the head node, slot 1 of the
    /// container, in slot 1.
    /// </summary>
    internal unsafe static std.afb.iterator* End(std.afb* self, std.afb.iterator* b)
    {
        *((int*)b + 1) = *((int*)self + 1);
        *(int*)b = (int)self;
        return b;
    }
    /// <summary>
    /// The element count is read from slot 2 of the container.
    /// </summary>
    internal unsafe static uint Size(std.afb* self)
    {
        return (uint)(*((int*)self + 2));
    }
    internal unsafe static std.atm.iterator* End(std.atm* self, std.atm.iterator* b)
    {
        *((int*)b + 1) = *((int*)self + 1);
        *(int*)b = (int)self;
        return b;
    }
    internal unsafe static std.atn.iterator* End(std.atn* self, std.atn.iterator* b)
    {
        *((int*)b + 1) = *((int*)self + 1);
        *(int*)b = (int)self;
        return b;
    }
    /// <summary>
    /// Both iterators must share a nonzero container in slot 0, otherwise _invalid_parameter_noinfo
    /// is reported. The comparison of the node pointers in slot 1 is returned in either case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsEqual(std.atm.const_iterator* self, std.atm.const_iterator* _Right)
    {
        uint a1 = (uint)(*(int*)self);
        if (a1 == 0u || (int)a1 != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*((int*)self + 1) == *((int*)_Right + 1)) ? 1 : 0) != 0;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.atm.const_iterator* self, std.atm.const_iterator* _Right)
    {
        uint a1 = (uint)(*(int*)self);
        if (a1 == 0u || (int)a1 != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        // Inverse of IteratorsEqual, with the same owner check.
        return (byte)(((*((int*)self + 1) == *((int*)_Right + 1)) ? 1 : 0) == 0 ? 1 : 0) != 0;
    }
    /// <summary>
    /// The std.atn form of the check: same container required, equality of the node pointers in
    /// slot 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsEqual(std.atn.const_iterator* self, std.atn.const_iterator* _Right)
    {
        uint a1 = (uint)(*(int*)self);
        if (a1 == 0u || (int)a1 != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return (byte)((*((int*)self + 1) == *((int*)_Right + 1)) ? 1 : 0) != 0;
    }
    /// <summary>
    /// The key in this node type begins at byte 16.
    /// </summary>
    internal unsafe static int* GetNodeKey(std.afg._Node* _Pnode)
    {
        return (int*)((byte*)_Pnode + 16u);
    }
    /// <summary>
    /// mtt finds the node, and the iterator is built from it with slot 0 first zeroed and then set
    /// to the container.
    /// </summary>
    internal unsafe static std.afb.iterator* LowerBound(std.afb* self, std.afb.iterator* b, int* _Keyval)
    {
        std.afg._Node* _Wherenode = mtt(self, _Keyval);
        *(int*)b = 0;
        *((int*)b + 1) = (int)_Wherenode;
        if (self == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = (int)self;
        return b;
    }
    /// <summary>
    /// Offsets from the head node: 0 holds the leftmost node, 4 the root, 8 the rightmost.
    /// </summary>
    internal unsafe static std.afg._Node** GetRightmostReference(std.afb* self)
    {
        return (std.afg._Node**)((byte*)(*((int*)self + 1)) + 8u);
    }
    internal unsafe static std.afg._Node** GetRootReference(std.afb* self)
    {
        return (std.afg._Node**)((byte*)(*((int*)self + 1)) + 4u);
    }
    /// <summary>
    /// Returns the same pointer, viewing the container as its allocator.
    /// </summary>
    internal unsafe static std.atr* AllocatorSelf(std.atr* self)
    {
        return self;
    }
    internal unsafe static std.dm* GetNodeKey(std.atx._Node* _Pnode)
    {
        return (std.dm*)((byte*)_Pnode + 16u);
    }
    /// <summary>
    /// Same construction as the afb LowerBound, with the node found by mui.
    /// </summary>
    internal unsafe static std.atm.iterator* LowerBound(std.atm* self, std.atm.iterator* b, std.dm* _Keyval)
    {
        std.atx._Node* _Wherenode = mui(self, _Keyval);
        *(int*)b = 0;
        *((int*)b + 1) = (int)_Wherenode;
        if (self == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = (int)self;
        return b;
    }
    /// <summary>
    /// Frees a subtree. Right children are handled by recursion, while the loop follows the left
    /// chain. A nonzero byte at offset 129 marks a node that ends the walk and is never freed.
    /// </summary>
    internal unsafe static void EraseSubtree(std.atm* self, std.atx._Node* _Rootnode)
    {
        std.atx._Node* _Node1 = _Rootnode;
        if (*((sbyte*)_Rootnode + 129) == 0)
        {
            do
            {
                EraseSubtree(self, (std.atx._Node*)(*((int*)_Node1 + 2)));
                // The left link is read before delete, because the node's memory cannot be used
                // once it has been released.
                _Node1 = (std.atx._Node*)(*(int*)_Node1);
                // The value at byte 16 is torn down through mrz before the node is freed.
                mrz((std.atq*)((byte*)_Rootnode + 16u));
                delete(_Rootnode);
                _Rootnode = _Node1;
            }
            while (*((sbyte*)_Node1 + 129) == 0);
        }
    }
    internal unsafe static std.atx._Node** GetLeftmostReference(std.atm* self)
    {
        return (std.atx._Node**)(*((int*)self + 1));
    }
    internal unsafe static std.atx._Node** GetRightmostReference(std.atm* self)
    {
        return (std.atx._Node**)((byte*)(*((int*)self + 1)) + 8u);
    }
    internal unsafe static std.atx._Node** GetRootReference(std.atm* self)
    {
        return (std.atx._Node**)((byte*)(*((int*)self + 1)) + 4u);
    }
    internal unsafe static std.aty* AllocatorSelf(std.aty* self)
    {
        return self;
    }
    /// <summary>
    /// In this node type the key begins at byte 12, not byte 16.
    /// </summary>
    internal unsafe static int* GetNodeKey(std.aue._Node* _Pnode)
    {
        return (int*)((byte*)_Pnode + 12u);
    }
    /// <summary>
    /// The std.atn form: muy locates the node, and the container goes into slot 0.
    /// </summary>
    internal unsafe static std.atn.iterator* LowerBound(std.atn* self, std.atn.iterator* b, int* _Keyval)
    {
        std.aue._Node* _Wherenode = muy(self, _Keyval);
        *(int*)b = 0;
        *((int*)b + 1) = (int)_Wherenode;
        if (self == null)
        {
            _invalid_parameter_noinfo();
        }
        *(int*)b = (int)self;
        return b;
    }
    /// <summary>
    /// Same walk as EraseSubtree, with the end flag at byte 49 and no value teardown before delete.
    /// </summary>
    internal unsafe static void EraseSubtree(std.atn* self, std.aue._Node* _Rootnode)
    {
        std.aue._Node* _Node1 = _Rootnode;
        if (*((sbyte*)_Rootnode + 49) == 0)
        {
            do
            {
                EraseSubtree(self, (std.aue._Node*)(*((int*)_Node1 + 2)));
                _Node1 = (std.aue._Node*)(*(int*)_Node1);
                delete(_Rootnode);
                _Rootnode = _Node1;
            }
            while (*((sbyte*)_Node1 + 49) == 0);
        }
    }
    /// <summary>
    /// Returns the head node itself, whose first slot is read as the leftmost link.
    /// </summary>
    internal unsafe static std.aue._Node** GetLeftmostReference(std.atn* self)
    {
        return (std.aue._Node**)(*((int*)self + 1));
    }
    internal unsafe static std.aue._Node** GetRightmostReference(std.atn* self)
    {
        return (std.aue._Node**)((byte*)(*((int*)self + 1)) + 8u);
    }
    internal unsafe static std.aue._Node** GetRootReference(std.atn* self)
    {
        return (std.aue._Node**)((byte*)(*((int*)self + 1)) + 4u);
    }
}
