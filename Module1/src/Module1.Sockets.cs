internal partial class Module1
{
    /// <summary>
    /// Copies the ints in [_First, _Last) so that the copied block ends just before _Dest, and
    /// returns where the block now starts. For example, with 3 ints and _Dest = p + 10, it writes p
    /// + 7 through p + 9 and returns p + 7.
    /// </summary>
    internal static unsafe int* CopyBackward(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        int _Num = (int)(_Last - _First);
        int _Num_bytes = _Num * sizeof(int);
        // The destination start is found by stepping back the element count from _Dest. This lets
        // the caller pass the end of the target range instead of its start.
        int* _Destination_adjusted = _Dest - _Num;
        if (_Num > 0)
        {
            // memmove_s allows the source and target to overlap, so one block move is enough to
            // shift elements toward higher addresses inside the same buffer. An empty or reversed
            // range skips the call, and _Dest itself is returned.
            memmove_s(_Destination_adjusted, (uint)_Num_bytes, _First, (uint)_Num_bytes);
        }
        return _Destination_adjusted;
    }

    internal static unsafe int* Unwrap(int** _It, std._Unchanged_checked_iterator_base_type_tag checkTag)
    {
        return *_It;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive ints starting at _First. A count of zero writes
    /// nothing. *_Val is read again on every pass instead of once.
    /// </summary>
    internal static unsafe void FillN(int* _First, uint _Count, int* _Val)
    {
        int* _First_iter = _First;
        uint _Count_iter = _Count;
        while (_Count_iter > 0)
        {
            *_First_iter = *_Val;
            --_Count_iter;
            ++_First_iter;
        }
    }

    /// <summary>
    /// Moves [_First, _Last) to the block starting at _Dest and returns one past the last int
    /// written. The allocator argument _Al is never read.
    /// </summary>
    internal static unsafe int* UninitializedMove(int* _First, int* _Last, int* _Dest, std.hk* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag)
    {
        uint _Num = (uint)(_Last - _First);
        int _Num_bytes = (int)_Num * sizeof(int);
        // The result is computed before the copy, so an empty range returns _Dest unchanged. For
        // example, 4 ints copied to q return q + 4.
        int* _Result = _Dest + _Num;
        if (_Num > 0)
        {
            memmove_s(_Dest, (uint)_Num_bytes, _First, (uint)_Num_bytes);
        }
        return _Result;
    }

    /// <summary>
    /// Same computation as the other CopyBackward overload, reached through a different pair of tag
    /// arguments. The returned pointer is the start of the copied block, _Dest minus the count.
    /// </summary>
    internal static unsafe int* CopyBackward(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag iteratorTag, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag rangeTag)
    {
        int _Num = (int)(_Last - _First);
        int _Num_bytes = _Num * sizeof(int);
        int* _Destination_adjusted = _Dest - _Num;
        if (_Num > 0)
        {
            memmove_s(_Destination_adjusted, (uint)_Num_bytes, _First, (uint)_Num_bytes);
        }
        return _Destination_adjusted;
    }

    internal static unsafe std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* a, int** b)
    {
        return a;
    }

    /// <summary>
    /// Same fill loop as the two-argument FillN. The tag parameters only select this overload and
    /// are not read.
    /// </summary>
    internal static unsafe void FillN(int* _First, uint _Count, int* _Val, std.random_access_iterator_tag iteratorTag, std._Range_checked_iterator_tag rangeTag)
    {
        int* _First_iter = _First;
        uint _Count_iter = _Count;
        while (_Count_iter > 0)
        {
            *_First_iter = *_Val;
            --_Count_iter;
            ++_First_iter;
        }
    }

    /// <summary>
    /// Copies [_First, _Last) forward into _Dest with one memmove_s and returns _Dest plus the
    /// element count, so callers can continue writing from there.
    /// </summary>
    internal static unsafe int* UninitializedCopy(int* _First, int* _Last, int* _Dest, std.hk* _Al)
    {
        uint _Num = (uint)(_Last - _First);
        int _Num_bytes = (int)_Num * sizeof(int);
        int* _Result = _Dest + _Num;
        if (_Num > 0)
        {
            memmove_s(_Dest, (uint)_Num_bytes, _First, (uint)_Num_bytes);
        }
        return _Result;
    }

    /// <summary>
    /// This variant counts down the _Count and _First parameters themselves rather than local
    /// copies. The result is the same: _Count ints are set to *_Val.
    /// </summary>
    internal static unsafe void FillN(int* _First, uint _Count, int* _Val, std._Range_checked_iterator_tag rangeTag)
    {
        while (_Count > 0)
        {
            *_First = *_Val;
            --_Count;
            ++_First;
        }
    }

    /// <summary>
    /// Same as the four-argument UninitializedCopy. An empty range makes no copy and returns _Dest.
    /// </summary>
    internal static unsafe int* UninitializedCopy(int* _First, int* _Last, int* _Dest, std.hk* _Al, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag rangeTag)
    {
        uint _Num = (uint)(_Last - _First);
        int _Num_bytes = (int)_Num * sizeof(int);
        int* _Result = _Dest + _Num;
        if (_Num > 0)
        {
            memmove_s(_Dest, (uint)_Num_bytes, _First, (uint)_Num_bytes);
        }
        return _Result;
    }

    /// <summary>
    /// Passes _Time straight to the CRT _time64 and returns its 64-bit result unchanged.
    /// </summary>
    internal static unsafe long Time64(long* _Time)
    {
        return _time64(_Time);
    }

    internal static unsafe ImportMap* AddressOf(ImportMap* a)
    {
        return a;
    }

    internal static unsafe void DeleteImportMap(ImportMap* a)
    {
    }

    /// <summary>
    /// Fills the smart-pointer slot a by calling kgq with the class id, outer object and context
    /// flags, then returns a.
    /// </summary>
    internal static unsafe IImportMapPtr* CreateImportMap(IImportMapPtr* a, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
    {
        // The interface slot is cleared first, so any path that does not set it leaves it null
        // rather than stale. GetImportMap relies on that null.
        a->pInterface = null;
        int _hr = kgq(a, clsid, pOuter, dwClsContext);
        // A failure HRESULT raises a COM error through _com_issue_error. E_NOINTERFACE is the one
        // failure let through, and the caller then gets a pointer holder that may be empty.
        if (_hr < 0 && _hr != E_NOINTERFACE)
        {
            _com_issue_error(_hr);
        }
        return a;
    }

    /// <summary>
    /// Returns the held interface, but raises E_POINTER instead of handing back null. Callers
    /// therefore never see a null interface from here.
    /// </summary>
    internal static unsafe DialogStore.IImportMap* GetImportMap(IImportMapPtr* a)
    {
        if (a->pInterface == null)
        {
            _com_issue_error(E_POINTER);
        }
        return a->pInterface;
    }

    /// <summary>
    /// Acquires the critical section embedded in the object. Pair each call with LeaveSection on
    /// the same object.
    /// </summary>
    internal static unsafe void EnterSection(WaitableObject* a)
    {
        EnterCriticalSection(&a->csection);
    }

    internal static unsafe void LeaveSection(WaitableObject* a)
    {
        LeaveCriticalSection(&a->csection);
    }

    /// <summary>
    /// Waits up to milisecs on event m while the lock is released, and returns true only if the
    /// wait returned 0 (signalled). The caller must already hold csection, because the method
    /// leaves it first and re-enters it before returning.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WaitSection(WaitableObject* a, uint milisecs)
    {
        bool _ret = false;
        // counter is changed only while the lock is held, both before the wait and after re-entry.
        // It therefore counts the threads currently inside this wait.
        a->counter++;
        LeaveCriticalSection(&a->csection);
        uint _wait = WaitForSingleObject(a->m, milisecs);
        // uint.MaxValue is the failed-wait result, which gives false. Any other non-zero result,
        // such as a timeout, also leaves _ret false.
        if (_wait == uint.MaxValue)
        {
            _ret = false;
        }
        else if (_wait == 0)
        {
            _ret = true;
        }
        EnterCriticalSection(&a->csection);
        a->counter--;
        // Only the last waiter to come back resets the event. Earlier returners leave it signalled
        // so the others can still wake; after the reset, later waits block again.
        if (a->counter == 0)
        {
            ResetEvent(a->m);
        }
        return _ret;
    }

    /// <summary>
    /// Clears the carriage-return and line-feed flags that SkipNewLine keeps between calls, plus
    /// the last field.
    /// </summary>
    internal static unsafe void ResetNewLines(Socket.NewLinesInfo* a)
    {
        a->last = 0;
        a->second = 0;
        a->first = 0;
    }

    /// <summary>
    /// Stores the socket and data pointer and returns the same struct. The handle field h is not
    /// set here.
    /// </summary>
    internal static unsafe ConnectedServers.ServerNewRequestHandler_struct* InitRequestHandler(ConnectedServers.ServerNewRequestHandler_struct* a, Socket* _socket, void* _ptr)
    {
        a->socket = _socket;
        a->data_ptr = _ptr;
        return a;
    }

    /// <summary>
    /// Tears down and frees the owned socket with khh and delete when one is present, then closes
    /// handle h whether or not a socket was held.
    /// </summary>
    internal static unsafe void DestroyRequestHandler(ConnectedServers.ServerNewRequestHandler_struct* a)
    {
        Socket* _socket = a->socket;
        if (_socket != null)
        {
            khh(_socket);
            delete(_socket);
        }
        CloseHandle(a->h);
    }

    /// <summary>
    /// Blocks until the server's accept state changes, through AcceptClientSocket, and returns its
    /// result: a socket value, or -1 once the server is closed.
    /// </summary>
    internal static unsafe int WaitForNewRequestServerInfo(ConnectedServers* a)
    {
        return AcceptClientSocket(a->server);
    }

    /// <summary>
    /// Runs khh on the socket, and frees its memory only when bit 1 of b is set. Either way the
    /// original pointer is returned, so with the bit clear the caller still owns the storage.
    /// </summary>
    internal static unsafe void* DeleteSocket(Socket* a, uint b)
    {
        khh(a);
        // Only the lowest bit is tested. For example, b = 1 or b = 3 frees the memory, while b = 0
        // or b = 2 leaves it allocated.
        if ((b & 1) != 0)
        {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Calls WSACleanup and ignores its result, so this always reports true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool DoneWSA()
    {
        WSACleanup();
        return true;
    }

    /// <summary>
    /// True while receivingSpan is non-zero. The value itself is not examined further.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsReceiving(Socket* a)
    {
        return a->receivingSpan != 0;
    }

    /// <summary>
    /// True while sendingSpan is non-zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsSending(Socket* a)
    {
        return a->sendingSpan != 0;
    }

    /// <summary>
    /// Skips a line break of at most one CR and one LF in either order, starting at start_at. It
    /// returns the index of the first byte after it and sets *finish once that byte is found.
    /// </summary>
    internal static unsafe int SkipNewLine(Socket* a, sbyte* data, int size, int start_at, bool* finish)
    {
        *finish = false;
        for (int i = start_at; i < size; i++)
        {
            sbyte ch = data[i];
            // A byte counts as part of the break only if its flag is not yet set. So CR LF and LF
            // CR are both skipped, but a second LF ends the run. For example, in "\n\nA" the
            // return is 1 with finish set, so the blank line is not swallowed.
            if (ch == 10 && a->newline_info.second == 0)
            {
                a->newline_info.second = 1;
            }
            else if (ch == 13 && a->newline_info.first == 0)
            {
                a->newline_info.first = 1;
            }
            else
            {
                // Flags are cleared only when the break is complete, so the next line starts with
                // fresh state.
                ResetNewLines(&a->newline_info);
                *finish = true;
                return i;
            }
        }
        // Running out of data leaves the flags set and finish false. A CR at the end of one buffer
        // and an LF at the start of the next are then treated as one break.
        return size;
    }

    /// <summary>
    /// Returns the index of the first CR (13) or LF (10) at or after start_at, or size when neither
    /// appears. For example, "ab\r\n" from 0 gives 2.
    /// </summary>
    internal static unsafe int FindNewLine(Socket* a, sbyte* data, int size, int start_at)
    {
        for (int i = start_at; i < size; i++)
        {
            sbyte ch = data[i];
            if (ch == 10 || ch == 13)
            {
                return i;
            }
        }
        return size;
    }

    /// <summary>
    /// Sends all size bytes through repeated send calls, moving past whatever each call reports as
    /// written. It returns true only when nothing is left.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SendAll(Socket* a, sbyte* data, int size)
    {
        int _left = size;
        sbyte* _at = data;
        while (_left > 0)
        {
            int _sended = send(a->socket, _at, _left, 0);
            // A send result of -1 stops the loop with bytes still pending, so the method returns
            // false. For example, size 100 with sends of 60 and then -1 leaves _left at 40.
            if (_sended == -1)
            {
                break;
            }
            _at = _at + _sended;
            _left = _left - _sended;
        }
        return _left == 0;
    }

    /// <summary>
    /// Returns the accepted socket value once accepted is set, or -1 once the server is closed.
    /// Until either happens it blocks on accept_wait.
    /// </summary>
    internal static unsafe int AcceptClientSocket(TCPServer* a)
    {
        // If a connection was already accepted, the wait is skipped entirely.
        if (a->accepted == 0)
        {
            while (a->closed == 0)
            {
                WaitForSingleObject(a->accept_wait, uint.MaxValue);
                if (a->accepted != 0)
                {
                    break;
                }
            }
        }
        // closed is checked after the loop, so a server that is both accepted and closed still
        // returns -1.
        return a->closed != 0 ? -1 : a->sock;
    }

    /// <summary>
    /// Builds a new 36-byte Socket around this client's socket value and marks the client so it
    /// will not close that value itself. Ownership of the handle passes to the returned object.
    /// </summary>
    internal static unsafe Socket* DetachSocket(TCPClient* a)
    {
        // external_alloc is set before anything else, so CloseTcpClient skips closesocket even if
        // building the new Socket then fails.
        a->external_alloc = 1;
        Socket* _ptr = (Socket*)@new(36u);
        bool _constructed = false;
        Socket* _ret;
        try
        {
            if (_ptr != null)
            {
                // If the allocation returned null, no object is built and the method returns null.
                _ret = khg(_ptr, a->sock);
            }
            else
            {
                _ret = null;
            }
            _constructed = true;
        }
        finally
        {
            // _constructed stays false only when khg throws. In that case the raw 36-byte block is
            // freed before the exception leaves the method.
            if (!_constructed)
            {
                delete(_ptr);
            }
        }
        return _ret;
    }

    /// <summary>
    /// Closes the socket only while this client still owns it, that is, until DetachSocket has
    /// handed it off.
    /// </summary>
    internal static unsafe void CloseTcpClient(TCPClient* a)
    {
        if (a->external_alloc == 0)
        {
            closesocket(a->sock);
        }
    }

    /// <summary>
    /// Same teardown as DestroyRequestHandler: the owned socket is released and handle h closed. In
    /// addition, the struct itself can be freed.
    /// </summary>
    internal static unsafe void* DeleteRequestHandler(ConnectedServers.ServerNewRequestHandler_struct* a, uint b)
    {
        Socket* _socket = a->socket;
        if (_socket != null)
        {
            khh(_socket);
            delete(_socket);
        }

        CloseHandle(a->h);
        // Bit 1 of b decides whether the struct's own memory is freed. The pointer is returned
        // either way.
        if ((b & 1) != 0)
        {
            delete(a);
        }

        return a;
    }

    /// <summary>
    /// Hands the active-server record to rdq, viewed through a cast.
    /// </summary>
    internal static unsafe void DestroyActiveServer(ConnectedServers.ActiveServer* a)
    {
        rdq((std.dm*)a);
    }

    /// <summary>
    /// Runs khw on the server, then frees it only if bit 1 of b is set, and returns the pointer
    /// either way.
    /// </summary>
    internal static unsafe void* DeleteTcpServer(TCPServer* a, uint b)
    {
        khw(a);
        if ((b & 1) != 0)
        {
            delete(a);
        }

        return a;
    }

    /// <summary>
    /// Sets up an empty map: the head node comes from kki and the size starts at 0. It must run
    /// before NameMapEnd or NameMapEmpty reads _Myhead or _Mysize.
    /// </summary>
    internal static unsafe std.ame* InitNameMap(std.ame* a)
    {
        a->_Myhead = kki(a);
        a->_Mysize = 0;
        return a;
    }

    internal static unsafe void DestroyNameMap(std.ame* a)
    {
        kkj(a);
    }

    /// <summary>
    /// The end iterator points at the head node and records the map as its container. That lets the
    /// iterator comparisons check that both sides come from the same map.
    /// </summary>
    internal static unsafe std.ame.amg* NameMapEnd(std.ame* a, std.ame.amg* b)
    {
        b->_Ptr = a->_Myhead;
        b->_Mycont = a;
        return b;
    }

    /// <summary>
    /// Empty means _Mysize is 0. The tree itself is not walked.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NameMapEmpty(std.ame* a)
    {
        return a->_Mysize == 0;
    }

    internal static unsafe std.amh.iterator* AddressMapEnd(std.amh* a, std.amh.iterator* b)
    {
        b->_Ptr = a->_Myhead;
        b->_Mycont = a;
        return b;
    }

    internal static unsafe std.ami.iterator* RequestMapEnd(std.ami* a, std.ami.iterator* b)
    {
        b->_Ptr = a->_Myhead;
        b->_Mycont = a;
        return b;
    }

    /// <summary>
    /// Both iterators must name the same non-null container, otherwise an invalid-parameter report
    /// is raised. Only then are the node pointers compared. The other Equals and NotEquals helpers
    /// below follow this same rule.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NameIteratorNotEquals(std.ame.amf* a, std.ame.amf* _Right)
    {
        // A default iterator has a null _Mycont, so comparing it against anything takes this
        // branch.
        if (a->_Mycont == null || a->_Mycont != _Right->_Mycont)
        {
            _invalid_parameter_noinfo();
        }
        return a->_Ptr != _Right->_Ptr;
    }

    /// <summary>
    /// Copies the pointed-to values into the pair rather than storing the argument pointers.
    /// </summary>
    internal static unsafe std.amo* InitNamePair(std.amo* a, sbyte** _Val1, int* _Val2)
    {
        a->first = *_Val1;
        a->second = *_Val2;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AddressIteratorEquals(std.amh.const_iterator* a, std.amh.const_iterator* _Right)
    {
        if (a->_Mycont == null || a->_Mycont != _Right->_Mycont)
        {
            _invalid_parameter_noinfo();
        }
        return a->_Ptr == _Right->_Ptr;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool AddressIteratorNotEquals(std.amh.const_iterator* a, std.amh.const_iterator* _Right)
    {
        if (a->_Mycont == null || a->_Mycont != _Right->_Mycont)
        {
            _invalid_parameter_noinfo();
        }
        return a->_Ptr != _Right->_Ptr;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RequestIteratorNotEquals(std.ami.const_iterator* a, std.ami.const_iterator* _Right)
    {
        if (a->_Mycont == null || a->_Mycont != _Right->_Mycont)
        {
            _invalid_parameter_noinfo();
        }
        return a->_Ptr != _Right->_Ptr;
    }

    /// <summary>
    /// Makes a hold the same elements as _Right, reusing a's storage when it is large enough.
    /// Assigning a vector to itself changes nothing.
    /// </summary>
    internal static unsafe std.gf* AssignVector(std.gf* a, std.gf* _Right)
    {
        // Checking self-assignment first matters: the last branch frees a's storage, which would
        // also be _Right's storage if they were the same vector.
        if (a != _Right)
        {
            std.cx* _Right_start = _Right->_Myfirst;
            long _right_size = _Right_start == null ? 0 : _Right->_Mylast - _Right_start;
            // An empty source, whether null storage or first equal to last, is handled by kly on
            // a, with no copying at all.
            if (_right_size == 0)
            {
                kly(a);
            }
            else
            {
                std.cx* _Left_start = a->_Myfirst;
                long _left_size = _Left_start == null ? 0 : a->_Mylast - _Left_start;
                // If the source fits in the current elements, it is copied over the front with
                // kpo. The leftover tail is then released with rdm, one element at a time.
                if (_right_size <= _left_size)
                {
                    std.cx* _new_finish = kpo(_Right_start, _Right->_Mylast, _Left_start);
                    std.cx* _old_finish = a->_Mylast;
                    // For example, copying 3 elements over 5 overwrites slots 0 to 2, runs rdm on
                    // slots 3 and 4, and then sets the end to first + 3.
                    for (std.cx* i = _new_finish; i != _old_finish; i++)
                    {
                        rdm(i);
                    }
                    // The end pointer is updated only after rdm has run over the whole old tail.
                    a->_Mylast = a->_Myfirst + _right_size;
                }
                else
                {
                    // Capacity is the distance from first to _Myend. When a's storage is null, it
                    // is 0, which forces the reallocation path.
                    long _capacity = _Left_start == null ? 0 : a->_Myend - _Left_start;
                    if (_right_size <= _capacity)
                    {
                        // The source is split at _mid. The part before it overwrites a's existing
                        // elements through kpo, and the remainder is written by kpp starting at
                        // a's old end, which becomes the new end.
                        std.cx* _mid = _Right_start + gsp(a);
                        kpo(_Right_start, _mid, _Left_start);
                        a->_Mylast = kpp(a, _mid, _Right->_Mylast, a->_Mylast);
                    }
                    else
                    {
                        // When capacity is too small, every existing element gets rdm and the old
                        // block is freed before gug is called with gsp(_Right).
                        if (_Left_start != null)
                        {
                            std.cx* _Left_finish = a->_Mylast;
                            for (std.cx* i = _Left_start; i != _Left_finish; i++)
                            {
                                rdm(i);
                            }
                            delete(a->_Myfirst);
                        }
                        // The new elements are written only when gug returns true; otherwise
                        // _Mylast is left as it was.
                        if (gug(a, gsp(_Right)))
                        {
                            a->_Mylast = kpp(a, _Right->_Myfirst, _Right->_Mylast, a->_Myfirst);
                        }
                    }
                }
            }
        }
        return a;
    }

    /// <summary>
    /// Returns a pointer to element _Pos. A null buffer or a _Pos at or past the element count
    /// raises an invalid-parameter report, so with 4 elements a _Pos of 4 fails.
    /// </summary>
    internal static unsafe std.cx* VectorAt(std.gf* a, uint _Pos)
    {
        std.cx* _Start = a->_Myfirst;
        // _Pos is unsigned, so no negative index can pass this check.
        if (_Start == null || _Pos >= (uint)(a->_Mylast - _Start))
        {
            _invalid_parameter_noinfo();
        }
        return a->_Myfirst + _Pos;
    }

    internal static unsafe std.amw._Node** NameNodeLeft(std.amw._Node* _Pnode)
    {
        return &_Pnode->_Left;
    }

    internal static unsafe std.amo* NameNodeValue(std.amw._Node* _Pnode)
    {
        return &_Pnode->_Myval;
    }

    internal static unsafe std.amx* NameTreeSelf(std.amx* a, std.amr* _Al)
    {
        return a;
    }

    internal static unsafe std.amr* AllocatorSelf(std.amr* a)
    {
        return a;
    }

    internal static unsafe std.amr* AllocatorSelf(std.amr* a, std.amr* b)
    {
        return a;
    }

    internal static unsafe sbyte* AddressNodeIsNil(std.amy._Node* _Pnode)
    {
        return &_Pnode->_Isnil;
    }

    internal static unsafe std.dm* AddressNodeValue(std.amy._Node* _Pnode)
    {
        return &_Pnode->_Myval;
    }

    internal static unsafe std.amy._Node** AddressNodeLeft(std.amy._Node* _Pnode)
    {
        return &_Pnode->_Left;
    }

    internal static unsafe std.amy._Node** AddressNodeRight(std.amy._Node* _Pnode)
    {
        return &_Pnode->_Right;
    }

    /// <summary>
    /// Wraps the node that kms finds for _Keyval in an iterator bound to this map. The two bound
    /// and the request bound helpers below all follow this pattern.
    /// </summary>
    internal static unsafe std.amh.iterator* AddressMapLowerBound(std.amh* a, std.amh.iterator* b, std.dm* _Keyval)
    {
        std.amy._Node* _result = kms(a, _Keyval);
        // _Mycont is cleared before the null check, so it is assigned only after the map pointer
        // has passed that check.
        b->_Mycont = null;
        b->_Ptr = _result;
        if (a == null)
        {
            _invalid_parameter_noinfo();
        }
        b->_Mycont = a;
        return b;
    }

    /// <summary>
    /// Returns the address of the head node's _Left slot, so callers can read or update it in
    /// place. The Root and Rightmost helpers do the same for _Parent and _Right.
    /// </summary>
    internal static unsafe std.amy._Node** AddressMapLeftmost(std.amh* a)
    {
        return &a->_Myhead->_Left;
    }

    internal static unsafe std.amy._Node** AddressMapRoot(std.amh* a)
    {
        return &a->_Myhead->_Parent;
    }

    internal static unsafe std.dm* AddressValue(std.aml* _Val)
    {
        return (std.dm*)_Val;
    }

    internal static unsafe std.amz* NameKeySelf(std.amz* a)
    {
        return a;
    }

    internal static unsafe sbyte* RequestNodeIsNil(std.ani._Node* _Pnode)
    {
        return &_Pnode->_Isnil;
    }

    internal static unsafe ConnectedServers.ServerNewRequestHandler_struct** RequestNodeKey(std.ani._Node* _Pnode)
    {
        return &_Pnode->_Myval;
    }

    internal static unsafe std.ani._Node** RequestNodeLeft(std.ani._Node* _Pnode)
    {
        return &_Pnode->_Left;
    }

    internal static unsafe std.ani._Node** RequestNodeRight(std.ani._Node* _Pnode)
    {
        return &_Pnode->_Right;
    }

    internal static unsafe std.ani._Node** RequestMapLeftmost(std.ami* a)
    {
        return &a->_Myhead->_Left;
    }

    internal static unsafe std.ani._Node** RequestMapRoot(std.ami* a)
    {
        return &a->_Myhead->_Parent;
    }

    internal static unsafe ConnectedServers.ServerNewRequestHandler_struct** ToAddress(ConnectedServers.ServerNewRequestHandler_struct** _Val)
    {
        return _Val;
    }

    internal static unsafe std.anj* RequestKeySelf(std.anj* a)
    {
        return a;
    }

    /// <summary>
    /// Request handlers are ordered by pointer address, not by any field. Map order therefore
    /// follows where each struct sits in memory, and each distinct struct is a distinct key.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RequestKeyLess(std.amj* a, ConnectedServers.ServerNewRequestHandler_struct** _Left, ConnectedServers.ServerNewRequestHandler_struct** _Right)
    {
        return *_Left < *_Right;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NameIteratorEquals(std.ame.amf* a, std.ame.amf* _Right)
    {
        if (a->_Mycont == null || a->_Mycont != _Right->_Mycont)
        {
            _invalid_parameter_noinfo();
        }
        return a->_Ptr == _Right->_Ptr;
    }

    /// <summary>
    /// Binds the iterator to node _Pnode in _Plist. A null list raises an invalid-parameter report
    /// and leaves _Mycont null. The Address and Request Init helpers, and the const versions, work
    /// the same way.
    /// </summary>
    internal static unsafe std.ame.amg* InitNameIterator(std.ame.amg* a, std.amw._Node* _Pnode, std.ame* _Plist)
    {
        a->_Mycont = null;
        a->_Ptr = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        a->_Mycont = _Plist;
        return a;
    }

    internal static unsafe std.amh.iterator* InitAddressIterator(std.amh.iterator* a, std.amy._Node* _Pnode, std.amh* _Plist)
    {
        a->_Mycont = null;
        a->_Ptr = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        a->_Mycont = _Plist;
        return a;
    }

    /// <summary>
    /// The mutable iterator is passed to the const-iterator step routine through a cast, so both
    /// kinds move the same way. The increment helpers and the request versions do the same with kpa
    /// and kpb.
    /// </summary>
    internal static unsafe std.amh.iterator* AddressIteratorDecrement(std.amh.iterator* a)
    {
        koz((std.amh.const_iterator*)a);
        return a;
    }

    internal static unsafe std.amh.iterator* AddressIteratorIncrement(std.amh.iterator* a)
    {
        koy((std.amh.const_iterator*)a);
        return a;
    }

    internal static unsafe std.amy._Node* AddressIteratorNode(std.amh.const_iterator* a)
    {
        return a->_Ptr;
    }

    internal static unsafe std.ami.iterator* InitRequestIterator(std.ami.iterator* a, std.ani._Node* _Pnode, std.ami* _Plist)
    {
        a->_Mycont = null;
        a->_Ptr = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        a->_Mycont = _Plist;
        return a;
    }

    internal static unsafe std.ami.iterator* RequestIteratorDecrement(std.ami.iterator* a)
    {
        kpb((std.ami.const_iterator*)a);
        return a;
    }

    internal static unsafe std.ami.iterator* RequestIteratorIncrement(std.ami.iterator* a)
    {
        kpa((std.ami.const_iterator*)a);
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool RequestIteratorEquals(std.ami.const_iterator* a, std.ami.const_iterator* _Right)
    {
        if (a->_Mycont == null || a->_Mycont != _Right->_Mycont)
        {
            _invalid_parameter_noinfo();
        }
        return a->_Ptr == _Right->_Ptr;
    }

    internal static unsafe std.ani._Node* RequestIteratorNode(std.ami.const_iterator* a)
    {
        return a->_Ptr;
    }

    internal static unsafe std.amw._Node** NameNodeParent(std.amw._Node* _Pnode)
    {
        return &_Pnode->_Parent;
    }

    internal static unsafe std.anq* RebindNameAllocator(std.anq* a, std.amr* _Al)
    {
        return a;
    }

    /// <summary>
    /// The count argument is ignored; the single node is freed with delete.
    /// </summary>
    internal static unsafe void FreeNameNode(std.anr* a, std.amw._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void DestroyNameNodeValue(std.anr* a, std.amw._Node* _Ptr)
    {
    }

    /// <summary>
    /// Writes the node pointer only when the target slot is non-null. A null slot is a silent
    /// no-op.
    /// </summary>
    internal static unsafe void ConstructNameNodePointer(std.ans* a, std.amw._Node** _Ptr, std.amw._Node** _Val)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_Val;
        }
    }

    internal static unsafe void DestroyNameNodePointer(std.ans* a, std.amw._Node** _Ptr)
    {
    }

    internal static unsafe sbyte* AddressNodeColor(std.amy._Node* _Pnode)
    {
        return &_Pnode->_Color;
    }

    internal static unsafe std.amy._Node** AddressNodeParent(std.amy._Node* _Pnode)
    {
        return &_Pnode->_Parent;
    }

    internal static unsafe std.aml* AddressNodePair(std.amy._Node* _Pnode)
    {
        return (std.aml*)&_Pnode->_Myval;
    }

    /// <summary>
    /// Reports the stored element count without walking the tree.
    /// </summary>
    internal static unsafe uint AddressMapSize(std.amh* a)
    {
        return a->_Mysize;
    }

    /// <summary>
    /// A fixed constant that does not depend on the map's contents. The other MaxSize helpers
    /// likewise return their own fixed constants.
    /// </summary>
    internal static unsafe uint AddressMapMaxSize(std.amh* a)
    {
        return 67108863;
    }

    internal static unsafe std.amh.iterator* AddressMapUpperBound(std.amh* a, std.amh.iterator* b, std.dm* _Keyval)
    {
        std.amy._Node* _result = kok(a, _Keyval);
        b->_Mycont = null;
        b->_Ptr = _result;
        if (a == null)
        {
            _invalid_parameter_noinfo();
        }
        b->_Mycont = a;
        return b;
    }

    internal static unsafe std.amy._Node** AddressMapRightmost(std.amh* a)
    {
        return &a->_Myhead->_Right;
    }

    internal static unsafe std.ant* RebindAddressAllocator(std.ant* a, std.cn* _Parg, std.amz* _Al)
    {
        return a;
    }

    internal static unsafe std.amz* NameKeySelf(std.amz* a, std.amz* b)
    {
        return a;
    }

    internal static unsafe void FreeAddressNode(std.anu* a, std.amy._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void DestroyAddressNodePointer(std.anv* a, std.amy._Node** _Ptr)
    {
    }

    internal static unsafe sbyte* RequestNodeColor(std.ani._Node* _Pnode)
    {
        return &_Pnode->_Color;
    }

    internal static unsafe std.ani._Node** RequestNodeParent(std.ani._Node* _Pnode)
    {
        return &_Pnode->_Parent;
    }

    internal static unsafe ConnectedServers.ServerNewRequestHandler_struct** RequestNodeValue(std.ani._Node* _Pnode)
    {
        return &_Pnode->_Myval;
    }

    internal static unsafe uint RequestMapMaxSize(std.ami* a)
    {
        return 1073741823;
    }

    internal static unsafe std.ami.iterator* RequestMapLowerBound(std.ami* a, std.ami.iterator* b, ConnectedServers.ServerNewRequestHandler_struct** _Keyval)
    {
        std.ani._Node* _result = koq(a, _Keyval);
        b->_Mycont = null;
        b->_Ptr = _result;
        if (a == null)
        {
            _invalid_parameter_noinfo();
        }
        b->_Mycont = a;
        return b;
    }

    internal static unsafe std.ami.iterator* RequestMapUpperBound(std.ami* a, std.ami.iterator* b, ConnectedServers.ServerNewRequestHandler_struct** _Keyval)
    {
        std.ani._Node* _result = kot(a, _Keyval);
        b->_Mycont = null;
        b->_Ptr = _result;
        if (a == null)
        {
            _invalid_parameter_noinfo();
        }
        b->_Mycont = a;
        return b;
    }

    internal static unsafe std.ani._Node** RequestMapRightmost(std.ami* a)
    {
        return &a->_Myhead->_Right;
    }

    internal static unsafe std.anw* RebindRequestAllocator(std.anw* a, std.amj* _Parg, std.anj* _Al)
    {
        return a;
    }

    internal static unsafe std.anj* RequestKeySelf(std.anj* a, std.anj* b)
    {
        return a;
    }

    internal static unsafe void FreeRequestNode(std.anx* a, std.ani._Node* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    internal static unsafe void DestroyRequestNodePointer(std.any* a, std.ani._Node** _Ptr)
    {
    }

    internal static unsafe std.ame.amf* InitNameConstIterator(std.ame.amf* a, std.amw._Node* _Pnode, std.ame* _Plist)
    {
        a->_Mycont = null;
        a->_Ptr = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        a->_Mycont = _Plist;
        return a;
    }

    internal static unsafe std.amw._Node* NameIteratorNode(std.ame.amf* a)
    {
        return a->_Ptr;
    }

    /// <summary>
    /// Creates an iterator bound to no map and no node. Comparing it with a bound iterator triggers
    /// the container check and the invalid-parameter report.
    /// </summary>
    internal static unsafe std.amh.iterator* InitAddressIterator(std.amh.iterator* a)
    {
        a->_Mycont = null;
        a->_Ptr = null;
        return a;
    }

    internal static unsafe std.amh.const_iterator* InitAddressConstIterator(std.amh.const_iterator* a, std.amy._Node* _Pnode, std.amh* _Plist)
    {
        a->_Mycont = null;
        a->_Ptr = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        a->_Mycont = _Plist;
        return a;
    }

    internal static unsafe std.amh.const_iterator* AddressConstIteratorDecrement(std.amh.const_iterator* a)
    {
        koz(a);
        return a;
    }

    internal static unsafe std.amh.const_iterator* AddressConstIteratorIncrement(std.amh.const_iterator* a)
    {
        koy(a);
        return a;
    }

    internal static unsafe std.ami.const_iterator* InitRequestConstIterator(std.ami.const_iterator* a, std.ani._Node* _Pnode, std.ami* _Plist)
    {
        a->_Mycont = null;
        a->_Ptr = _Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        a->_Mycont = _Plist;
        return a;
    }

    internal static unsafe std.ami.const_iterator* RequestConstIteratorDecrement(std.ami.const_iterator* a)
    {
        kpb(a);
        return a;
    }

    internal static unsafe std.ami.const_iterator* RequestConstIteratorIncrement(std.ami.const_iterator* a)
    {
        kpa(a);
        return a;
    }

    /// <summary>
    /// Clears the held pointer and returns the holder. The other two ResetHolder overloads do the
    /// same for their holder types.
    /// </summary>
    internal static unsafe std.anz* ResetHolder(std.anz* a)
    {
        a->_Ptr = null;
        return a;
    }

    internal static unsafe std.aoa* ResetHolder(std.aoa* a)
    {
        a->_Ptr = null;
        return a;
    }

    internal static unsafe std.aob* ResetHolder(std.aob* a)
    {
        a->_Ptr = null;
        return a;
    }

    internal static unsafe uint NameMapMaxSize(std.ame* a)
    {
        return 536870911;
    }

    internal static unsafe std.amw* RebindNameNodeAllocator(std.amw* a, std.amr* _Al)
    {
        return a;
    }

    internal static unsafe std.aoc* RebindRequestPairAllocator(std.aoc* a, std.cn* _Parg, std.amz* _Al)
    {
        return a;
    }

    internal static unsafe uint NameKeyMaxSize(std.amz* a)
    {
        return 67108863;
    }
}
