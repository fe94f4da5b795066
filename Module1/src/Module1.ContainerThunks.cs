/*
 * Provides small helpers that work directly on the 32-bit memory layouts of tree nodes, checked
 * iterators and vectors, plus pointer-range copy and fill routines and a few MFC dialog handlers.
 * Iterators keep their owner container in the first word and their element or node pointer at
 * offset 4. Comparisons and distances check the owner word first and call
 * _invalid_parameter_noinfo when it is zero or differs. Vectors keep a start, used-end and
 * storage-end pointer at offsets 4, 8 and 12. They must be zeroed or released before
 * AllocateVectorStorage, and Destroy and Release clear all three words, so Size and Capacity then
 * report 0.
 */
using System;
using System.Runtime.InteropServices;

#pragma warning disable 835

internal partial class Module1
{
	/// <summary>
	/// Returns the address of the single byte at offset 68 of a std.hy node, so callers read or
	/// write that byte in place rather than getting a copy.
	/// </summary>
	internal static unsafe sbyte* GetNodeColor(std.hy._Node* _Pnode)
	{
		var ptr = (sbyte*)_Pnode;
		return ptr + 68;
	}

	/// <summary>
	/// Returns a fixed limit that does not depend on the tree's contents; self is never read.
	/// </summary>
	internal static unsafe uint TreeMaxSize(std.bx* self)
	{
		return 76695844;
	}

	/// <summary>
	/// Loads the 32-bit pointer stored at offset 4 of the tree and returns that node address itself
	/// as a node-pointer reference, so a write through the result lands in the node's first field.
	/// </summary>
	internal static unsafe std.hy._Node** GetLeftmostReference(std.bx* self)
	{
		var ptr = (sbyte*)self;
		return (std.hy._Node**)*(int*)(ptr + 4);
	}

	/// <summary>
	/// Uses the same pointer from offset 4 but adds 4 to the loaded address, so the result refers
	/// to the field at offset 4 inside that node; a node at 0x5000 gives 0x5004.
	/// </summary>
	internal static unsafe std.hy._Node** GetRootReference(std.bx* self)
	{
		var ptr = (sbyte*)self;
		return (std.hy._Node**)(*(int*)(ptr + 4) + 4);
	}

	/// <summary>
	/// Only dereferences _Parg into a discarded local and returns self unchanged; neither _Al nor
	/// any field of self is touched.
	/// </summary>
	internal static unsafe std.aer* ConstructTreeBase(std.aer* self, std.cn* _Parg, std.gu* _Al)
	{
		std.cn unused = *_Parg;
		return self;
	}

	/// <summary>
	/// Both iterators must carry the same nonzero owner in their first word, otherwise
	/// _invalid_parameter_noinfo is called. The result is true only when the node pointers at
	/// offset 4 differ.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsDiffer(std.adj.const_iterator* self, std.adj.const_iterator* _Right)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Right;
		var num = *(uint*)ptr;
		if (num == 0 || num != *(uint*)ptr2)
		{
			_invalid_parameter_noinfo();
		}

		// The equality test yields 1 or 0, and comparing that with 0 inverts it, so true means the
		// node words differ.
		return (*(int*)(ptr + 4) == *(int*)(ptr2 + 4) ? 1 : 0) == 0;
	}

	/// <summary>
	/// Leaves both the owner word and the node word zero, so a comparison involving this iterator
	/// fails the nonzero-owner check.
	/// </summary>
	internal static unsafe std.bx.const_iterator* ConstructConstIterator(std.bx.const_iterator* self)
	{
		var ptr = (sbyte*)self;
		*(int*)ptr = 0;

		*(int*)(ptr + 4) = 0;

		return self;
	}

	/// <summary>
	/// The owner word is cleared before the node is stored and is set to _Plist only after the null
	/// check, so the iterator has no owner while _invalid_parameter_noinfo runs.
	/// </summary>
	internal static unsafe std.bx.const_iterator* ConstructConstIterator(std.bx.const_iterator* self, std.hy._Node* _Pnode, std.bx* _Plist)
	{
		var ptr = (sbyte*)self;
		*(int*)ptr = 0;

		*(int*)(ptr + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr = (int)_Plist;

		return self;
	}

	/// <summary>
	/// Forwards to jqq and returns self so calls can be chained.
	/// </summary>
	internal static unsafe std.bx.const_iterator* jpq(std.bx.const_iterator* self)
	{
		jqq(self);
		return self;
	}

	/// <summary>
	/// Forwards to jqp and returns self so calls can be chained.
	/// </summary>
	internal static unsafe std.bx.const_iterator* jpr(std.bx.const_iterator* self)
	{
		jqp(self);
		return self;
	}

	/// <summary>
	/// Clears only the first 32-bit word of self.
	/// </summary>
	internal static unsafe std.mf* jpv(std.mf* self)
	{
		var ptr = (sbyte*)self;
		*(int*)ptr = 0;

		return self;
	}

	/// <summary>
	/// Same as the std.aer overload: _Parg is read and discarded, and self is returned untouched.
	/// </summary>
	internal static unsafe std.adv* ConstructTreeBase(std.adv* self, std.cn* _Parg, std.adw* _Al)
	{
		std.cn unused = *_Parg;
		return self;
	}

	/// <summary>
	/// Returns a fixed limit; self is not read.
	/// </summary>
	internal static unsafe uint MaxSize(std.adw* self)
	{
		return 56512727;
	}

	/// <summary>
	/// Copies the 32-bit pointer held in *_Val into the slot at _Ptr. A null target slot is skipped
	/// without any error, and self is unused.
	/// </summary>
	internal static unsafe void ConstructNodePointer(std.ael* self, std.adv._Node** _Ptr, std.adv._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	/// <summary>
	/// Returns the same fixed limit as TreeMaxSize, without reading self.
	/// </summary>
	internal static unsafe uint MaxSize(std.hz* self)
	{
		return 76695844;
	}

	/// <summary>
	/// Frees the subtree rooted at _Rootnode. A nonzero byte at offset 41 ends the walk. Each pass
	/// recurses into the right child at offset 8, moves pNode to the left child at offset 0, passes
	/// the value at offset 12 to rdq, frees the node and continues from the left child. Only right
	/// turns recurse, so stack depth grows with the number of right steps along a path.
	/// </summary>
	internal static unsafe void EraseSubtree(std.adj* self, std.aed._Node* _Rootnode)
	{
		var pNode = _Rootnode;
		if (*((sbyte*)_Rootnode + 41) == 0)
		{
			do
			{
				EraseSubtree(self, (std.aed._Node*)*(int*)((sbyte*)pNode + 8));
				// The left child is loaded before the node is freed, because its memory must not
				// be read after delete.
				pNode = (std.aed._Node*)*(int*)pNode;
				rdq((std.dm*)((sbyte*)_Rootnode + 12));
				delete(_Rootnode);
				_Rootnode = pNode;
			} while (*((sbyte*)pNode + 41) == 0);
		}
	}

	internal static unsafe std.aed* ConstructTreeBase(std.aed* self, std.cn* _Parg, std.gu* _Al)
	{
		std.cn unused = *_Parg;
		return self;
	}

	/// <summary>
	/// Only passes the value at offset 12 to rdq; the node memory itself stays allocated and self
	/// is unused.
	/// </summary>
	internal static unsafe void DestroyNodeValue(std.aen* self, std.aed._Node* _Ptr)
	{
		rdq((std.dm*)((sbyte*)_Ptr + 12));
	}

	internal static unsafe void ConstructNodePointer(std.aeo* self, std.aed._Node** _Ptr, std.aed._Node** _Val)
	{
		if (_Ptr != null)
		{
			*(int*)_Ptr = *(int*)_Val;
		}
	}

	/// <summary>
	/// Reinterprets the mutable iterator as a const_iterator for jqw, which depends on both having
	/// the same layout; self is returned for chaining.
	/// </summary>
	internal static unsafe std.adj.iterator* jpm(std.adj.iterator* self)
	{
		jqw((std.adj.const_iterator*)self);
		return self;
	}

	/// <summary>
	/// The traits hold no state here, so the argument is ignored and self is returned.
	/// </summary>
	internal static unsafe std.aej* ConstructTreeTraits(std.aej* self, std.cn _Parg)
	{
		return self;
	}

	internal static unsafe std.aee* ConstructTreeTraits(std.aee* self, std.cn _Parg)
	{
		return self;
	}

	internal static unsafe std.adj.const_iterator* jqv(std.adj.const_iterator* self)
	{
		jqw(self);
		return self;
	}

	/// <summary>
	/// A node pointer needs no teardown, so the body is empty.
	/// </summary>
	internal static unsafe void DestroyNodePointer(std.adv._Node** _Ptr)
	{
	}

	/// <summary>
	/// Copies the pointer range [_First, _Last) to _Dest with memmove_s and returns the end of the
	/// written range. The count is the byte gap shifted right by 2 because each FileList* takes 4
	/// bytes. For example, a 16-byte gap gives 4 pointers, 16 bytes moved and a result of _Dest
	/// plus 16 bytes. memmove_s allows overlapping ranges.
	/// </summary>
	internal static unsafe FileList** CopyFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (int)(ptr2 - ptr >> 2);
		var num2 = num * 4;
		var result = (FileList**)(num2 + ptr3);
		// Equal pointers give a count of 0, so nothing is copied and _Dest is returned unchanged.
		if (num > 0)
		{
			memmove_s(ptr3, (uint)num2, ptr, (uint)num2);
		}

		return result;
	}

	/// <summary>
	/// Pointer elements need no destruction, so nothing is done and the allocator is unused.
	/// </summary>
	internal static unsafe void DestroyFileListPointers(FileList** _First, FileList** _Last, std.adq* _Al)
	{
	}

	/// <summary>
	/// Same arithmetic as CopyFileListPointers, with the count held unsigned; self is unused.
	/// </summary>
	internal static unsafe FileList** VectorUninitializedMove(std.adn* self, FileList** _First, FileList** _Last, FileList** _Ptr)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Ptr;
		var num = (uint)((int)(ptr2 - ptr) >> 2);
		var num2 = (int)(num * 4);
		var result = (FileList**)(num2 + ptr3);
		if (num > 0U)
		{
			memmove_s(ptr3, (uint)num2, ptr, (uint)num2);
		}

		return result;
	}

	/// <summary>
	/// Stores the pointer in *_Val into each 4-byte slot from _First up to _Last. The loop stops
	/// only on exact equality, so _Last must lie a whole number of pointers after _First. An empty
	/// range writes nothing.
	/// </summary>
	internal static unsafe void FillFileListPointers(FileList** _First, FileList** _Last, FileList** _Val)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = ptr;
		if (_First != _Last)
		{
			do
			{
				*(int*)ptr3 = *(int*)_Val;
				ptr3 += 4;
			} while (ptr3 != ptr2);
		}
	}

	/// <summary>
	/// Writes [_First, _Last) so that it ends just before _Dest and returns the new start. For
	/// example, 3 pointers are 12 bytes, so they go to _Dest minus 12 bytes and that address is
	/// returned. memmove_s handles the overlap that arises when shifting elements toward higher
	/// addresses in one buffer.
	/// </summary>
	internal static unsafe FileList** CopyBackwardFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (int)(ptr2 - ptr >> 2);
		var num2 = num * 4;
		var ptr4 = ptr3 - num2;
		if (num > 0)
		{
			memmove_s(ptr4, (uint)num2, ptr, (uint)num2);
		}

		return (FileList**)ptr4;
	}

	internal static unsafe void DestroyNodePointer(std.aed._Node** _Ptr)
	{
	}

	internal static unsafe std.ael* ConstructAllocator(std.ael* self, std.adw* allocator)
	{
		return self;
	}

	/// <summary>
	/// Writes *_Val into _Count consecutive pointer slots from _First; the allocator is unused. The
	/// zero test matters: without it the do-while would write once and then decrement the unsigned
	/// counter past zero, continuing far beyond the range.
	/// </summary>
	internal static unsafe void UninitializedFillFileListPointers(FileList** _First, uint _Count, FileList** _Val, std.adq* _Al)
	{
		var ptr = (sbyte*)_First;
		var num = _Count;
		var ptr2 = ptr;
		if (0U < _Count)
		{
			do
			{
				*(int*)ptr2 = *(int*)_Val;
				num -= 1;
				ptr2 += 4;
			} while (num > 0);
		}
	}

	internal static unsafe std.aeo* ConstructAllocator(std.aeo* self, std.gu* allocator)
	{
		return self;
	}

	internal static unsafe std.aek* ConstructAllocator(std.aek* self, std.adw* allocator)
	{
		return self;
	}

	/// <summary>
	/// Same null-target rule as the ConstructNodePointer overload that takes an allocator.
	/// </summary>
	internal static unsafe void ConstructNodePointer(std.adv._Node** _Ptr, std.adv._Node** _Val)
	{
		var ptr = (sbyte*)_Ptr;
		var ptr2 = (sbyte*)_Val;
		if (_Ptr != null)
		{
			*(int*)ptr = *(int*)ptr2;
		}
	}

	internal static unsafe std.aen* ConstructAllocator(std.aen* self, std.gu* allocator)
	{
		return self;
	}

	/// <summary>
	/// Same as the DestroyNodeValue overload that takes self: only the value at offset 12 goes to
	/// rdq.
	/// </summary>
	internal static unsafe void DestroyNodeValue(std.aed._Node* _Ptr)
	{
		rdq((std.dm*)((sbyte*)_Ptr + 12));
	}

	internal static unsafe void ConstructNodePointer(std.aed._Node** _Ptr, std.aed._Node** _Val)
	{
		var ptr = (sbyte*)_Ptr;
		var ptr2 = (sbyte*)_Val;
		if (_Ptr != null)
		{
			*(int*)ptr = *(int*)ptr2;
		}
	}

	/// <summary>
	/// Always passes the value at offset 12 to rdq, then frees the node only when bit 0 of flags is
	/// set. For example, flags 1 frees the node, while 0 or 2 leave it allocated. The pointer is
	/// returned in both cases, so after a freeing call it must not be dereferenced.
	/// </summary>
	internal static unsafe void* DeleteNode(std.aed._Node* self, uint flags)
	{
		var ptr = (sbyte*)self;

		rdq((std.dm*)(ptr + 12));
		if ((1 & flags) != 0)
		{
			delete(ptr);
		}

		return ptr;
	}

	internal static unsafe void DestructNode(std.aed._Node* self)
	{
		rdq((std.dm*)((sbyte*)self + 12));
	}

	/// <summary>
	/// Returns the raw pointer stored in the iterator slot, with no check.
	/// </summary>
	internal static unsafe FileList** Unwrap(FileList*** _It)
	{
		var ptr = (sbyte*)_It;
		return (FileList**)*(int*)ptr;
	}

	/// <summary>
	/// Returns self as the category; the tag types returned by these helpers match the parameters
	/// of the tagged overloads below.
	/// </summary>
	internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* self, FileList*** first, FileList*** last)
	{
		return self;
	}

	/// <summary>
	/// The returned tag is empty and carries no data.
	/// </summary>
	internal static unsafe std._Scalar_ptr_iterator_tag GetPointerCategory(FileList*** first, FileList*** last)
	{
		var result = default(std._Scalar_ptr_iterator_tag);

		return result;
	}

	/// <summary>
	/// Same copy as the untagged CopyFileListPointers; the tag arguments only select this overload
	/// and are never read.
	/// </summary>
	internal static unsafe FileList** CopyFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (int)(ptr2 - ptr >> 2);
		var num2 = num * 4;
		var result = (FileList**)(num2 + ptr3);
		if (num > 0)
		{
			memmove_s(ptr3, (uint)num2, ptr, (uint)num2);
		}

		return result;
	}

	internal static unsafe void DestroyFileListPointers(FileList** _First, FileList** _Last, std.adq* _Al, std._Scalar_ptr_iterator_tag __unnamed003)
	{
	}

	/// <summary>
	/// Same unsigned-count move as VectorUninitializedMove; the allocator is unused.
	/// </summary>
	internal static unsafe FileList** UninitializedMoveFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest, std.adq* _Al)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (uint)((int)(ptr2 - ptr) >> 2);
		var num2 = (int)(num * 4);
		var result = (FileList**)(num2 + ptr3);
		if (num > 0U)
		{
			memmove_s(ptr3, (uint)num2, ptr, (uint)num2);
		}

		return result;
	}

	/// <summary>
	/// Same loop as FillFileListPointers, advancing _First itself instead of a copy, with the same
	/// exact-end requirement.
	/// </summary>
	internal static unsafe void FillFileListPointersUnchecked(FileList** _First, FileList** _Last, FileList** _Val)
	{
		if (_First != _Last)
		{
			do
			{
				*(int*)_First = *(int*)_Val;
				_First += 1;
			} while (_First != _Last);
		}
	}

	internal static unsafe std._Undefined_move_tag GetMoveCategory(FileList*** iterator)
	{
		var result = default(std._Undefined_move_tag);
		return result;
	}

	/// <summary>
	/// Same backward copy as the untagged CopyBackwardFileListPointers; the tags are not read.
	/// </summary>
	internal static unsafe FileList** CopyBackwardFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (int)(ptr2 - ptr >> 2);
		var num2 = num * 4;
		var ptr4 = ptr3 - num2;
		if (num > 0)
		{
			memmove_s(ptr4, (uint)num2, ptr, (uint)num2);
		}

		return (FileList**)ptr4;
	}

	/// <summary>
	/// Same count-driven fill as the untagged overload; the allocator and tags are not read.
	/// </summary>
	internal static unsafe void UninitializedFillFileListPointers(FileList** _First, uint _Count, FileList** _Val, std.adq* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		var ptr = (sbyte*)_First;
		var num = _Count;
		var ptr2 = ptr;
		if (0U < _Count)
		{
			do
			{
				*(int*)ptr2 = *(int*)_Val;
				num -= 1;
				ptr2 += 4;
			} while (num > 0);
		}
	}

	internal static unsafe FileList** Unwrap(FileList*** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
	{
		var ptr = (sbyte*)_It;
		return (FileList**)*(int*)ptr;
	}

	/// <summary>
	/// Same move as the untagged overload; tags and allocator are unused.
	/// </summary>
	internal static unsafe FileList** UninitializedMoveFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest, std.adq* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (uint)((int)(ptr2 - ptr) >> 2);
		var num2 = (int)(num * 4);
		var result = (FileList**)(num2 + ptr3);
		if (num > 0U)
		{
			memmove_s(ptr3, (uint)num2, ptr, (uint)num2);
		}

		return result;
	}

	internal static unsafe FileList** CopyBackwardFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (int)(ptr2 - ptr >> 2);
		var num2 = num * 4;
		var ptr4 = ptr3 - num2;
		if (num > 0)
		{
			memmove_s(ptr4, (uint)num2, ptr, (uint)num2);
		}

		return (FileList**)ptr4;
	}

	/// <summary>
	/// Writes *_Val into _Count slots; a zero count writes nothing.
	/// </summary>
	internal static unsafe void FillNFileListPointers(FileList** _First, uint _Count, FileList** _Val)
	{
		var ptr = (sbyte*)_First;
		var num = _Count;
		var ptr2 = ptr;
		if (0U < _Count)
		{
			do
			{
				*(int*)ptr2 = *(int*)_Val;
				num -= 1;
				ptr2 += 4;
			} while (num > 0);
		}
	}

	/// <summary>
	/// Same arithmetic as CopyFileListPointers with an unsigned count; the allocator is unused.
	/// </summary>
	internal static unsafe FileList** UninitializedCopyFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest, std.adq* _Al)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (uint)((int)(ptr2 - ptr) >> 2);
		var num2 = (int)(num * 4);
		var result = (FileList**)(num2 + ptr3);
		if (num > 0U)
		{
			memmove_s(ptr3, (uint)num2, ptr, (uint)num2);
		}

		return result;
	}

	internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* self, FileList*** iterator)
	{
		return self;
	}

	internal static unsafe void FillNFileListPointers(FileList** _First, uint _Count, FileList** _Val, std.random_access_iterator_tag __unnamed003, std._Range_checked_iterator_tag __unnamed004)
	{
		var ptr = (sbyte*)_First;
		var num = _Count;
		var ptr2 = ptr;
		if (0U < _Count)
		{
			do
			{
				*(int*)ptr2 = *(int*)_Val;
				num -= 1;
				ptr2 += 4;
			} while (num > 0);
		}
	}

	internal static unsafe FileList** UninitializedCopyFileListPointers(FileList** _First, FileList** _Last, FileList** _Dest, std.adq* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005)
	{
		var ptr = (sbyte*)_First;
		var ptr2 = (sbyte*)_Last;
		var ptr3 = (sbyte*)_Dest;
		var num = (uint)((int)(ptr2 - ptr) >> 2);
		var num2 = (int)(num * 4);
		var result = (FileList**)(num2 + ptr3);
		if (num > 0U)
		{
			memmove_s(ptr3, (uint)num2, ptr, (uint)num2);
		}

		return result;
	}

	/// <summary>
	/// Decrements _Count and advances a byte pointer in place, with the same result as the other
	/// FillNFileListPointers overloads.
	/// </summary>
	internal static unsafe void FillNFileListPointers(FileList** _First, uint _Count, FileList** _Val, std._Range_checked_iterator_tag __unnamed003)
	{
		var ptr = (sbyte*)_First;
		if (0U < _Count)
		{
			do
			{
				*(int*)ptr = *(int*)_Val;
				_Count -= 1;
				ptr += 4;
			} while (_Count > 0);
		}
	}

	/// <summary>
	/// Sets all eight doubles, four pairs of 16 bytes, to no_bound.
	/// </summary>
	internal static unsafe BoundingBox* ConstructBoundingBox(BoundingBox* self)
	{
		var ptr = (sbyte*)self;
		*(double*)ptr = no_bound;

		*(double*)(ptr + 8) = no_bound;

		*(double*)(ptr + 16) = no_bound;

		*(double*)(ptr + 16 + 8) = no_bound;

		*(double*)(ptr + 32) = no_bound;

		*(double*)(ptr + 32 + 8) = no_bound;

		*(double*)(ptr + 48) = no_bound;

		*(double*)(ptr + 48 + 8) = no_bound;

		return self;
	}

	internal static unsafe CRuntimeClass* jsn()
	{
		return pov();
	}

	/// <summary>
	/// Hands self, viewed as its CDialog part, to rev; no StackableDialog-specific field is
	/// touched.
	/// </summary>
	internal static unsafe void StackableDialogDestruct(StackableDialog* self)
	{
		rev((CDialog*)self);
	}

	/// <summary>
	/// Only one control takes part in data exchange: dialog item 1042, bound to the CWnd embedded
	/// at offset 192 of self.
	/// </summary>
	internal static unsafe void FoundMapsDoDataExchange(FoundMaps* self, CDataExchange* pDX)
	{
		DDX_Control(pDX, 1042, (CWnd*)((sbyte*)self + 192));
	}

	internal static unsafe AFX_MSGMAP* FoundMapsGetMessageMap(FoundMaps* self)
	{
		return jsw();
	}

	/// <summary>
	/// Reads two 32-bit fields past the 12-byte NMHDR header, at offsets 12 and 20. Only when the
	/// field at 20 is nonzero is the value at 12 passed to jtb and compared with self's field at
	/// 188; a larger value is stored at offset 320. For example, 5 against 3 stores 5, while 2
	/// leaves offset 320 unchanged. pResult is always set to 0.
	/// </summary>
	internal static unsafe void FoundMapsOnListNotify(FoundMaps* self, tagNMHDR* pNMHDR, int* pResult)
	{
		if (*(int*)((sbyte*)pNMHDR + 20) != 0)
		{
			jtb(self, *(int*)((sbyte*)pNMHDR + 12));
			var num = *(int*)((sbyte*)pNMHDR + 12);
			if (num > *(int*)((sbyte*)self + 188))
			{
				*(int*)((sbyte*)self + 320) = num;
			}
		}

		*pResult = 0;
	}

	/// <summary>
	/// The end iterator's node is the pointer stored at offset 4 of the container, and its owner is
	/// the container itself; no check is made.
	/// </summary>
	internal static unsafe std.afb.const_iterator* End(std.afb* self, std.afb.const_iterator* result)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)result;
		*(int*)(ptr2 + 4) = *(int*)(ptr + 4);

		*(int*)ptr2 = (int)self;
		return result;
	}

	/// <summary>
	/// Offsets 4, 8 and 12 hold the start, used end and storage end, as Size and Capacity read
	/// them. All three are zeroed, and offset 0 is left as it is.
	/// </summary>
	internal static unsafe std.afc* ConstructVector(std.afc* self)
	{
		var ptr = (sbyte*)self;

		*(int*)(ptr + 4) = 0;

		*(int*)(ptr + 8) = 0;

		*(int*)(ptr + 12) = 0;

		return self;
	}

	/// <summary>
	/// When storage exists, the elements in [start, used end) go to jve and the block is freed
	/// through the start pointer. The three words are then cleared, so a second call frees nothing.
	/// </summary>
	internal static unsafe void DestroyVector(std.afc* self)
	{
		var ptr = (sbyte*)self;

		var num = (uint)(*(int*)(ptr + 4));
		if (num != 0U)
		{
			var tag = default(std._Nonscalar_ptr_iterator_tag);

			jve((std.aey*)num, (std.aey*)*(int*)(ptr + 8), (std.afe*)ptr, tag);
			delete((void*)*(int*)(ptr + 4));
		}

		*(int*)(ptr + 4) = 0;

		*(int*)(ptr + 8) = 0;

		*(int*)(ptr + 12) = 0;
	}

	/// <summary>
	/// Elements are 128 bytes, hence the shift by 7 and the multiply by 128. With 4 elements
	/// spanning 512 bytes, _Pos 4 or more calls _invalid_parameter_noinfo, as does an empty vector,
	/// and _Pos 2 returns the start plus 256.
	/// </summary>
	internal static unsafe std.aey* VectorAt(std.afc* self, uint _Pos)
	{
		var ptr = (sbyte*)self;

		var num = (uint)(*(int*)(ptr + 4));
		if (num == 0 || _Pos >= (uint)(*(int*)(ptr + 8) - (int)num >> 7))
		{
			_invalid_parameter_noinfo();
		}

		return (std.aey*)((int)(_Pos * 128) + *(int*)(ptr + 4));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsDiffer(std.afb.const_iterator* self, std.afb.const_iterator* _Right)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Right;
		var num = (uint)(*(int*)ptr);
		if (num == 0 || (int)num != *(int*)ptr2)
		{
			_invalid_parameter_noinfo();
		}

		return (*(int*)(ptr + 4) == *(int*)(ptr2 + 4) ? 1 : 0) == 0;
	}

	/// <summary>
	/// Clears the element's first word, then passes the sub-object at offset 8 to jue.
	/// </summary>
	internal static unsafe std.aey* jtq(std.aey* self)
	{
		var ptr = (sbyte*)self;
		*(int*)ptr = 0;

		jue((std.aez*)(ptr + 8));

		return self;
	}

	/// <summary>
	/// A std.afg node's value begins at byte 16.
	/// </summary>
	internal static unsafe std.afd* GetNodeValue(std.afg._Node* _Pnode)
	{
		var ptr = (sbyte*)_Pnode;
		return (std.afd*)(ptr + 16);
	}

	internal static unsafe std.afg._Node** GetLeftmostReference(std.afb* self)
	{
		var ptr = (sbyte*)self;
		return (std.afg._Node**)*(int*)(ptr + 4);
	}

	/// <summary>
	/// Example: a start of 0x2000 and a storage end of 0x2400 are 1024 bytes apart, giving 8. A
	/// null start yields 0 without reading the other words.
	/// </summary>
	internal static unsafe uint VectorCapacity(std.afc* self)
	{
		var ptr = (sbyte*)self;

		var num = (uint)(*(int*)(ptr + 4));
		int result;
		if (num == 0)
		{
			result = 0;
		}
		else
		{
			result = *(int*)(ptr + 12) - (int)num >> 7;
		}

		return (uint)result;
	}

	/// <summary>
	/// The result's owner is cleared first. If the start lies above the used end,
	/// _invalid_parameter_noinfo is called. Then the owner becomes self and the pointer becomes the
	/// used end.
	/// </summary>
	internal static unsafe std.aex* End(std.afc* self, std.aex* result)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)result;
		var ptr3 = *(int*)(ptr + 8);
		*(int*)ptr2 = 0;
		if ((uint)*(int*)(ptr + 4) > (uint)ptr3)
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr2 = (int)self;

		*(int*)(ptr2 + 4) = ptr3;

		return result;
	}

	/// <summary>
	/// Example: a used end 384 bytes past the start gives 3.
	/// </summary>
	internal static unsafe uint VectorSize(std.afc* self)
	{
		var ptr = (sbyte*)self;
		var num = (uint)(*(int*)(ptr + 4));
		int result;
		if (num == 0)
		{
			result = 0;
		}
		else
		{
			result = *(int*)(ptr + 8) - (int)num >> 7;
		}

		return (uint)result;
	}

	/// <summary>
	/// Existing pointers are overwritten without being freed, so call this only on an empty or
	/// released vector. A zero capacity leaves it empty and returns false. Requests above 33554431
	/// go to jul, and 33554431 * 128 = 4294967168 still fits in 32 bits. On success the start and
	/// used end both point at the new block, and the storage end is _Capacity * 128 bytes further
	/// on; for example, 4 elements reserve 512 bytes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocateVectorStorage(std.afc* self, uint _Capacity)
	{
		var ptr = (sbyte*)self;

		*(int*)(ptr + 4) = 0;

		*(int*)(ptr + 8) = 0;

		*(int*)(ptr + 12) = 0;

		if (_Capacity == 0U)
		{
			return false;
		}

		if (_Capacity > 33554431U)
		{
			jul();
		}

		var num = jun((std.afe*)ptr, _Capacity);
		*(int*)(ptr + 4) = (int)num;

		*(int*)(ptr + 8) = (int)num;

		*(int*)(ptr + 12) = (int)_Capacity * 128 + (int)num;
		return true;
	}

	/// <summary>
	/// Same steps as DestroyVector for this type.
	/// </summary>
	internal static unsafe void ReleaseVectorStorage(std.afc* self)
	{
		var ptr = (sbyte*)self;
		var num = (uint)(*(int*)(ptr + 4));
		if (num != 0U)
		{
			var tag = default(std._Nonscalar_ptr_iterator_tag);

			jve((std.aey*)num, (std.aey*)*(int*)(ptr + 8), (std.afe*)ptr, tag);
			delete((void*)*(int*)(ptr + 4));
		}

		*(int*)(ptr + 4) = 0;

		*(int*)(ptr + 8) = 0;

		*(int*)(ptr + 12) = 0;
	}

	/// <summary>
	/// Holds no state; the allocator argument is ignored.
	/// </summary>
	internal static unsafe std.afh* ConstructVectorBase(std.afh* self, std.afe* _Al)
	{
		return self;
	}

	internal static unsafe std.afe* ConstructAllocator(std.afe* self)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.afe* ConstructAllocator(std.afe* self, std.afe* other)
	{
		return self;
	}

	/// <summary>
	/// Same order as ConstructConstIterator: the node is set first, and the owner is set after a null list has been
	/// reported.
	/// </summary>
	internal static unsafe std.afb.const_iterator* ConstructConstIterator(std.afb.const_iterator* self, std.afg._Node* _Pnode, std.afb* _Plist)
	{
		var ptr = (sbyte*)self;

		*(int*)ptr = 0;

		*(int*)(ptr + 4) = (int)_Pnode;
		if (_Plist == null)
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr = (int)_Plist;
		return self;
	}

	/// <summary>
	/// Forwards to juo and returns self.
	/// </summary>
	internal static unsafe std.afb.const_iterator* jto(std.afb.const_iterator* self)
	{
		juo(self);
		return self;
	}

	/// <summary>
	/// Equality test, with the same owner check as IteratorsDiffer, which returns the opposite result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.afb.const_iterator* self, std.afb.const_iterator* _Right)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Right;
		var num = (uint)(*(int*)ptr);
		if (num == 0 || (int)num != *(int*)ptr2)
		{
			_invalid_parameter_noinfo();
		}

		return (*(int*)(ptr + 4) == *(int*)(ptr2 + 4) ? 1 : 0) != 0;
	}

	/// <summary>
	/// Clears only the first word.
	/// </summary>
	internal static unsafe std.afi* juf(std.afi* self)
	{
		*(int*)self = 0;

		return self;
	}

	/// <summary>
	/// The left child is the node's first field, so the node address itself is returned.
	/// </summary>
	internal static unsafe std.afg._Node** GetNodeLeft(std.afg._Node* _Pnode)
	{
		var ptr = (sbyte*)_Pnode;
		return (std.afg._Node**)ptr;
	}

	/// <summary>
	/// Same check as End, but the pointer is the start; a start above the used end triggers
	/// _invalid_parameter_noinfo.
	/// </summary>
	internal static unsafe std.aex* Begin(std.afc* self, std.aex* result)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)result;
		var ptr3 = *(int*)(ptr + 4);
		*(int*)ptr2 = 0;
		if ((uint)ptr3 > (uint)*(int*)(ptr + 8))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr2 = (int)self;

		*(int*)(ptr2 + 4) = ptr3;

		return result;
	}

	/// <summary>
	/// Matches the limit checked in AllocateVectorStorage; self is not read.
	/// </summary>
	internal static unsafe uint VectorMaxSize(std.afc* self)
	{
		return 33554431;
	}

	/// <summary>
	/// Passes [_First, _Last) to jve with a nonscalar tag, treating self as the allocator; no
	/// memory is freed here.
	/// </summary>
	internal static unsafe void DestroyVectorElements(std.afc* self, std.aey* _First, std.aey* _Last)
	{
		var tag = default(std._Nonscalar_ptr_iterator_tag);

		jve(_First, _Last, (std.afe*)self, tag);
	}

	/// <summary>
	/// Frees the block; the element count is ignored.
	/// </summary>
	internal static unsafe void Deallocate(std.afe* self, std.aey* _Ptr, uint __unnamed001)
	{
		delete(_Ptr);
	}

	/// <summary>
	/// _Ptr must lie within [start, used end] of the vector, read at its offsets 4 and 8. The range
	/// is inclusive, so an end iterator is accepted. For example, with a start of 0x3000 and a used
	/// end of 0x3100, 0x3100 passes but 0x3180 calls _invalid_parameter_noinfo, as does a null
	/// vector.
	/// </summary>
	internal static unsafe std.aex* ConstructIterator(std.aex* self, std.aey* _Ptr, std._Container_base* _Pvector)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Pvector;

		*(int*)ptr = 0;
		if (_Pvector == null || (uint)*(int*)(ptr2 + 4) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)(ptr2 + 8))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr = (int)_Pvector;

		*(int*)(ptr + 4) = (int)_Ptr;

		return self;
	}

	/// <summary>
	/// Both iterators need the same nonzero owner. The byte gap is shifted right by 7 with its sign
	/// kept, so 256 bytes give 2 and -256 give -2.
	/// </summary>
	internal static unsafe int IteratorDifference(std.aex* self, std.afj* _Right)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Right;
		var num = (uint)(*(int*)ptr);
		if (num == 0 || (int)num != *(int*)ptr2)
		{
			_invalid_parameter_noinfo();
		}

		return *(int*)(ptr + 4) - *(int*)(ptr2 + 4) >> 7;
	}

	/// <summary>
	/// Returns the address of the byte at offset 145 of a std.afg node.
	/// </summary>
	internal static unsafe sbyte* GetNodeIsNil(std.afg._Node* _Pnode)
	{
		var ptr = (sbyte*)_Pnode;
		return ptr + 145;
	}

	/// <summary>
	/// The parent pointer sits at offset 4 of the node.
	/// </summary>
	internal static unsafe std.afg._Node** GetNodeParent(std.afg._Node* _Pnode)
	{
		var ptr = (sbyte*)_Pnode;
		return (std.afg._Node**)(ptr + 4);
	}

	/// <summary>
	/// The right child pointer sits at offset 8 of the node.
	/// </summary>
	internal static unsafe std.afg._Node** GetNodeRight(std.afg._Node* _Pnode)
	{
		var ptr = (sbyte*)_Pnode;
		return (std.afg._Node**)(ptr + 8);
	}

	internal static unsafe uint MaxSize(std.afe* self)
	{
		return 33554431;
	}

	/// <summary>
	/// Same bounds check and field order as ConstructIterator for std.aex.
	/// </summary>
	internal static unsafe std.afj* ConstructConstIterator(std.afj* self, std.aey* _Ptr, std._Container_base* _Pvector)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Pvector;

		*(int*)ptr = 0;
		if (_Pvector == null || (uint)*(int*)(ptr2 + 4) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)(ptr2 + 8))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr = (int)_Pvector;

		*(int*)(ptr + 4) = (int)_Ptr;

		return self;
	}

	/// <summary>
	/// Same owner check and 128-byte scaling as the std.aex overload.
	/// </summary>
	internal static unsafe int IteratorDifference(std.afj* self, std.afj* _Right)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Right;
		var num = (uint)(*(int*)ptr);
		if (num == 0 || (int)num != *(int*)ptr2)
		{
			_invalid_parameter_noinfo();
		}

		return *(int*)(ptr + 4) - *(int*)(ptr2 + 4) >> 7;
	}

	/// <summary>
	/// Clears only the first word.
	/// </summary>
	internal static unsafe std.afk* jva(std.afk* self)
	{
		*(int*)self = 0;

		return self;
	}

	/// <summary>
	/// Supplies the nonscalar tag and forwards to the tagged jve overload.
	/// </summary>
	internal static unsafe void jve(std.aey* _First, std.aey* _Last, std.afe* _Al)
	{
		var tag = default(std._Nonscalar_ptr_iterator_tag);

		jve(_First, _Last, _Al, tag);
	}

	/// <summary>
	/// Forwards the range and value to jvn.
	/// </summary>
	internal static unsafe void jvg(std.aey* _First, std.aey* _Last, std.aey* _Val)
	{
		jvn(_First, _Last, _Val);
	}

	internal static unsafe std._Nonscalar_ptr_iterator_tag GetPointerCategory(std.aey** first, std.aey** last)
	{
		var result = default(std._Nonscalar_ptr_iterator_tag);

		return result;
	}

	internal static unsafe std.aey* Unwrap(std.aey** _It)
	{
		var ptr = (sbyte*)_It;

		return (std.aey*)*(int*)ptr;
	}

	internal static unsafe std.random_access_iterator_tag* GetIteratorCategory(std.random_access_iterator_tag* self, std.aey** first, std.aey** last)
	{
		return self;
	}

	internal static unsafe std._Undefined_move_tag GetMoveCategory(std.aey** iterator)
	{
		var result = default(std._Undefined_move_tag);
		return result;
	}

	/// <summary>
	/// Passes two std.dm members pairwise to rdr, one at offset 0 and one at offset 28, and returns
	/// self for chaining.
	/// </summary>
	internal static unsafe std.afa* AssignStringPair(std.afa* self, std.afa* other)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)other;
		rdr((std.dm*)ptr, (std.dm*)ptr2);
		rdr((std.dm*)(ptr + 28), (std.dm*)(ptr2 + 28));
		return self;
	}

	/// <summary>
	/// If jtq throws, constructed stays false and the finally block calls the two-argument delete
	/// on the slot. On success, or with a null slot, nothing is released; self is unused.
	/// </summary>
	internal static unsafe void ConstructElement(std.afe* self, std.aey* _Ptr, std.aey* _Val)
	{
		void* ptr2 = _Ptr;
		var ptr3 = _Ptr;
		var constructed = false;
		try
		{
			if (_Ptr != null)
			{
				jtq(_Ptr, _Val);
			}

			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr3, ptr2);
			}
		}
	}

	internal static unsafe std.aey* Unwrap(std.aey** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001)
	{
		var ptr = (sbyte*)_It;
		return (std.aey*)*(int*)ptr;
	}

	/// <summary>
	/// Same construct-or-release sequence as ConstructElement, without an allocator argument.
	/// </summary>
	internal static unsafe void ConstructElement(std.aey* _Ptr, std.aey* _Val)
	{
		void* ptr2 = _Ptr;
		var ptr3 = _Ptr;
		var constructed = false;
		try
		{
			if (_Ptr != null)
			{
				jtq(_Ptr, _Val);
			}

			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(ptr3, ptr2);
			}
		}
	}

	/// <summary>
	/// Passes the value at offset 32 of the CWnd as the window handle to InvalidateRect with a null
	/// rectangle, which marks the whole client area; bErase chooses whether the background is
	/// erased.
	/// </summary>
	internal static unsafe void WndInvalidate(CWnd* self, int bErase)
	{
		sbyte* ptr = (sbyte*)self;

		InvalidateRect(*(int*)(ptr + 32), 0, bErase);
	}

	/// <summary>
	/// Uses the same three-word layout as the std.afc vector, but with 8-byte long elements.
	/// </summary>
	internal static unsafe std.afq* ConstructVector(std.afq* self)
	{
		var ptr = (sbyte*)self;

		*(int*)(ptr + 4) = 0;

		*(int*)(ptr + 8) = 0;

		*(int*)(ptr + 12) = 0;

		return self;
	}

	/// <summary>
	/// Unlike the std.afc version, this one does no per-element teardown before freeing the block.
	/// </summary>
	internal static unsafe void DestroyVector(std.afq* self)
	{
		var ptr = (sbyte*)self;

		var num = (uint)(*(int*)(ptr + 4));
		if (num != 0U)
		{
			delete((void*)num);
		}

		*(int*)(ptr + 4) = 0;

		*(int*)(ptr + 8) = 0;

		*(int*)(ptr + 12) = 0;
	}

	/// <summary>
	/// Same owner and ordering check as Begin for std.afc.
	/// </summary>
	internal static unsafe std.afp* Begin(std.afq* self, std.afp* result)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)result;
		var ptr3 = *(int*)(ptr + 4);
		*(int*)ptr2 = 0;
		if ((uint)ptr3 > (uint)*(int*)(ptr + 8))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr2 = (int)self;

		*(int*)(ptr2 + 4) = ptr3;

		return result;
	}

	/// <summary>
	/// Same check as End for std.afc; the pointer is the used end.
	/// </summary>
	internal static unsafe std.afp* End(std.afq* self, std.afp* result)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)result;
		var ptr3 = *(int*)(ptr + 8);
		*(int*)ptr2 = 0;
		if ((uint)*(int*)(ptr + 4) > (uint)ptr3)
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr2 = (int)self;

		*(int*)(ptr2 + 4) = ptr3;

		return result;
	}

	/// <summary>
	/// Elements are 8 bytes, so the gap is shifted by 3; 24 bytes give 3.
	/// </summary>
	internal static unsafe int IteratorDifference(std.afp* self, std.afr* _Right)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Right;
		var num = (uint)(*(int*)ptr);
		if (num == 0 || (int)num != *(int*)ptr2)
		{
			_invalid_parameter_noinfo();
		}

		return *(int*)(ptr + 4) - *(int*)(ptr2 + 4) >> 3;
	}

	/// <summary>
	/// Example: 64 bytes of storage give a capacity of 8.
	/// </summary>
	internal static unsafe uint VectorCapacity(std.afq* self)
	{
		var ptr = (sbyte*)self;

		var num = (uint)(*(int*)(ptr + 4));
		int result;
		if (num == 0)
		{
			result = 0;
		}
		else
		{
			result = *(int*)(ptr + 12) - (int)num >> 3;
		}

		return (uint)result;
	}

	/// <summary>
	/// Example: a used end 40 bytes past the start gives 5.
	/// </summary>
	internal static unsafe uint VectorSize(std.afq* self)
	{
		var ptr = (sbyte*)self;

		var num = (uint)(*(int*)(ptr + 4));
		int result;
		if (num == 0)
		{
			result = 0;
		}
		else
		{
			result = *(int*)(ptr + 8) - (int)num >> 3;
		}

		return (uint)result;
	}

	/// <summary>
	/// Same scheme as AllocateVectorStorage, for 8-byte elements. 536870911 * 8 = 4294967288 still fits in 32 bits,
	/// and larger requests go to jxd.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool AllocateVectorStorage(std.afq* self, uint _Capacity)
	{
		var ptr = (sbyte*)self;
		*(int*)(ptr + 4) = 0;

		*(int*)(ptr + 8) = 0;

		*(int*)(ptr + 12) = 0;

		if (_Capacity == 0U)
		{
			return false;
		}

		if (_Capacity > 536870911U)
		{
			jxd();
		}

		var num = jxf((std.afs*)ptr, _Capacity);
		*(int*)(ptr + 4) = (int)num;

		*(int*)(ptr + 8) = (int)num;

		*(int*)(ptr + 12) = (int)_Capacity * 8 + (int)num;
		return true;
	}

	/// <summary>
	/// Same steps as DestroyVector for std.afq.
	/// </summary>
	internal static unsafe void ReleaseVectorStorage(std.afq* self)
	{
		var ptr = (sbyte*)self;
		var num = (uint)(*(int*)(ptr + 4));
		if (num != 0U)
		{
			delete((void*)num);
		}

		*(int*)(ptr + 4) = 0;

		*(int*)(ptr + 8) = 0;

		*(int*)(ptr + 12) = 0;
	}

	/// <summary>
	/// Copies *_Val into _Count longs from _Ptr and returns the address just past them, computed as
	/// _Ptr plus _Count * 8 bytes; for example, 3 elements return _Ptr plus 24. A zero count writes
	/// nothing and returns _Ptr, and self is unused.
	/// </summary>
	internal static unsafe long* VectorUninitializedFill(std.afq* self, long* _Ptr, uint _Count, long* _Val)
	{
		var ptr2 = _Ptr;
		var num = _Count;
		var ptr3 = ptr2;
		if (0U < _Count)
		{
			do
			{
				*ptr3 = *_Val;
				num -= 1;
				ptr3 += 1;
			} while (num > 0);
		}

		return (long*)((int)(_Count * 8U) + (nint)ptr2);
	}

	internal static unsafe std.afu* ConstructVectorBase(std.afu* self, std.afs* _Al)
	{
		return self;
	}

	internal static unsafe std.afs* ConstructAllocator(std.afs* self)
	{
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal static unsafe std.afs* ConstructAllocator(std.afs* self, std.afs* other)
	{
		return self;
	}

	/// <summary>
	/// Same inclusive bounds check as ConstructIterator for std.aex, applied to long elements.
	/// </summary>
	internal static unsafe std.afp* ConstructIterator(std.afp* self, long* _Ptr, std._Container_base* _Pvector)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Pvector;

		*(int*)ptr = 0;
		if (_Pvector == null || (uint)*(int*)(ptr2 + 4) > (uint)_Ptr || (uint)_Ptr > (uint)*(int*)(ptr2 + 8))
		{
			_invalid_parameter_noinfo();
		}

		*(int*)ptr = (int)_Pvector;

		*(int*)(ptr + 4) = (int)_Ptr;

		return self;
	}

	/// <summary>
	/// Same owner check and 8-byte scaling as IteratorDifference for std.afp.
	/// </summary>
	internal static unsafe int IteratorDifference(std.afr* self, std.afr* _Right)
	{
		var ptr = (sbyte*)self;
		var ptr2 = (sbyte*)_Right;
		var num = (uint)(*(int*)ptr);
		if (num == 0 || (int)num != *(int*)ptr2)
		{
			_invalid_parameter_noinfo();
		}

		return *(int*)(ptr + 4) - *(int*)(ptr2 + 4) >> 3;
	}
}
