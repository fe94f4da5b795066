/*
 * Provides low-level support for three tree-based map containers, an MD5 block hash, CRC-32 start
 * and finish steps, two MFC dialogs and print scaling. Map nodes and iterators are handled as raw
 * memory: accessors return pointers at fixed byte offsets, and iterators are two 32-bit words, the
 * container first and the node second. Most construction, copy and destruction helpers return
 * their first argument so that calls can be chained. MD5HashConstruct runs the hash in a set
 * order: it stores the input, seeds the state through MD5HashInit, passes the data to myq and then
 * calls myr, after which MD5HashGetDigest reads from byte 88 of the same object. The dialog
 * helpers bind control IDs to fields at fixed word offsets, and their enable logic reads those
 * same fields, so offsets in the exchange code and the enable code must be changed together.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1 {
    internal static unsafe std.auf* AllocatorSelf(std.auf* a) => a;

    /// <summary>
    /// Fills a two-word iterator: the node goes into byte offset 4 and the container into offset 0,
    /// each stored as a 32-bit value. Word 0 is cleared first. The node is written before the
    /// container is checked, and a null container is sent to _invalid_parameter_noinfo before it is
    /// stored.
    /// </summary>
    internal static unsafe std.atm.iterator* StringMapIteratorConstruct(std.atm.iterator* a, std.atx._Node* _Pnode, std.atm* _Plist) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = (int)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)a = (int)_Plist;
        return a;
    }

    /// <summary>
    /// Casts to the const iterator so that mvg works in place on the two-word layout that both
    /// iterator forms share, then returns the same pointer for chaining.
    /// </summary>
    internal static unsafe std.atm.iterator* mrs(std.atm.iterator* a) {
        mvg((std.atm.const_iterator*)a);
        return a;
    }

    internal static unsafe std.atm.const_iterator* mru(std.atm.const_iterator* a) {
        mvg(a);
        return a;
    }

    /// <summary>
    /// Reads the node pointer from the second 32-bit word, which is the slot the iterator
    /// constructors fill from _Pnode.
    /// </summary>
    internal static unsafe std.atx._Node* StringMapIteratorNode(std.atm.const_iterator* a) => (std.atx._Node*)(*(int*)((nint)a + 4));

    /// <summary>
    /// Follows the same steps as the string-map constructor, for the atn container and its aue
    /// nodes.
    /// </summary>
    internal static unsafe std.atn.iterator* IntMapIteratorConstruct(std.atn.iterator* a, std.aue._Node* _Pnode, std.atn* _Plist) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = (int)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)a = (int)_Plist;
        return a;
    }

    internal static unsafe std.aue._Node* IntMapIteratorNode(std.atn.const_iterator* a) => (std.aue._Node*)(*(int*)((nint)a + 4));

    /// <summary>
    /// This overload handles afb iterators over afg nodes; the node is again held in the second
    /// word.
    /// </summary>
    internal static unsafe std.afg._Node* IntMapIteratorNode(std.afb.const_iterator* a) => (std.afg._Node*)(*(int*)((nint)a + 4));

    internal static unsafe std.afb.iterator* IntMapIteratorConstruct(std.afb.iterator* a, std.afg._Node* _Pnode, std.afb* _Plist) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = (int)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)a = (int)_Plist;
        return a;
    }

    /// <summary>
    /// Copies the argument into a local and returns the object untouched, so _Parg must point to
    /// readable memory even though nothing is stored; the other ConstructTreeBase overloads follow
    /// the same pattern.
    /// </summary>
    internal static unsafe std.aun* ConstructTreeBase(std.aun* a, std.ih* _Parg, std.atr* _Al) {
        std.ih _value = *_Parg;
        return a;
    }

    /// <summary>
    /// The key sits at the start of the value, so the value pointer is reinterpreted as an int
    /// pointer with no offset.
    /// </summary>
    internal static unsafe int* IntMapValueKey(std.afd* _Val) => (int*)(void*)_Val;

    [System.Runtime.CompilerServices.SpecialName] internal static unsafe std.atr* AllocatorSelf(std.atr* a, std.atr* other) => a;

    /// <summary>
    /// The node is released with delete, whatever _Size holds.
    /// </summary>
    internal static unsafe void FreeNode(std.aup* a, std.afg._Node* _Ptr, uint _Size) => delete(_Ptr);

    /// <summary>
    /// afg nodes are destroyed by passing the node itself to myk. String-map nodes differ: only
    /// their value at byte 16 goes to mrz.
    /// </summary>
    internal static unsafe void DestroyNode(std.aup* a, std.afg._Node* _Ptr) => myk(_Ptr);

    internal static unsafe void DestroyNodePointer(std.auq* a, std.afg._Node** _Ptr) { }

    /// <summary>
    /// String-map node layout: link words at bytes 0, 4 and 8, the value from byte 16, the color
    /// byte at 128 and this nil flag at 129. These offsets must agree with DestroyNode and
    /// DeleteNode, which also use byte 16.
    /// </summary>
    internal static unsafe sbyte* StringMapNodeIsNil(std.atx._Node* _Pnode) => (sbyte*)((nint)_Pnode + 129);

    internal static unsafe std.atx._Node** StringMapNodeLeft(std.atx._Node* _Pnode) => (std.atx._Node**)(void*)_Pnode;

    internal static unsafe std.atx._Node** StringMapNodeParent(std.atx._Node* _Pnode) => (std.atx._Node**)((nint)_Pnode + 4);

    internal static unsafe std.atx._Node** StringMapNodeRight(std.atx._Node* _Pnode) => (std.atx._Node**)((nint)_Pnode + 8);

    internal static unsafe std.atq* StringMapNodeValue(std.atx._Node* _Pnode) => (std.atq*)((nint)_Pnode + 16);

    /// <summary>
    /// The element count is the third 32-bit word of the container, read as unsigned.
    /// </summary>
    internal static unsafe uint StringMapSize(std.atm* a) => (uint)*(int*)((nint)a + 8);

    internal static unsafe std.aus* ConstructTreeBase(std.aus* a, std.cn* _Parg, std.aty* _Al) {
        std.cn _value = *_Parg;
        return a;
    }

    /// <summary>
    /// The string key sits at offset 0 of the value, as in the int maps.
    /// </summary>
    internal static unsafe std.dm* StringMapValueKey(std.atq* _Val) => (std.dm*)(void*)_Val;

    [System.Runtime.CompilerServices.SpecialName] internal static unsafe std.aty* AllocatorSelf(std.aty* a, std.aty* other) => a;

    internal static unsafe void FreeNode(std.auu* a, std.atx._Node* _Ptr, uint _Size) => delete(_Ptr);

    /// <summary>
    /// Only the value starting at byte 16 is passed to mrz; the link words in front of it are left
    /// as they are.
    /// </summary>
    internal static unsafe void DestroyNode(std.auu* a, std.atx._Node* _Ptr) => mrz((std.atq*)((nint)_Ptr + 16));

    internal static unsafe void DestroyNodePointer(std.auv* a, std.atx._Node** _Ptr) { }

    /// <summary>
    /// Int-map node layout for aue: link words at 0, 4 and 8, the value from byte 12, the color
    /// byte at 48 and the nil flag at 49.
    /// </summary>
    internal static unsafe sbyte* IntMapNodeIsNil(std.aue._Node* _Pnode) => (sbyte*)((nint)_Pnode + 49);

    internal static unsafe std.aue._Node** IntMapNodeLeft(std.aue._Node* _Pnode) => (std.aue._Node**)(void*)_Pnode;

    internal static unsafe std.aue._Node** IntMapNodeParent(std.aue._Node* _Pnode) => (std.aue._Node**)((nint)_Pnode + 4);

    internal static unsafe std.aue._Node** IntMapNodeRight(std.aue._Node* _Pnode) => (std.aue._Node**)((nint)_Pnode + 8);

    internal static unsafe std.aul* IntMapNodeValue(std.aue._Node* _Pnode) => (std.aul*)((nint)_Pnode + 12);

    internal static unsafe uint IntMapSize(std.atn* a) => (uint)*(int*)((nint)a + 8);

    internal static unsafe std.aux* ConstructTreeBase(std.aux* a, std.ih* _Parg, std.auf* _Al) {
        std.ih _value = *_Parg;
        return a;
    }

    internal static unsafe int* IntMapValueKey(std.aul* _Val) => (int*)(void*)_Val;

    [System.Runtime.CompilerServices.SpecialName] internal static unsafe std.auf* AllocatorSelf(std.auf* a, std.auf* other) => a;

    internal static unsafe void FreeNode(std.auz* a, std.aue._Node* _Ptr, uint _Size) => delete(_Ptr);

    /// <summary>
    /// aue nodes have no destruction step, so FreeNode alone releases them.
    /// </summary>
    internal static unsafe void DestroyNode(std.auz* a, std.aue._Node* _Ptr) { }

    internal static unsafe void DestroyNodePointer(std.ava* a, std.aue._Node** _Ptr) { }

    /// <summary>
    /// Builds a default iterator with both words zero, so no container or node is attached; mwl
    /// would report such an iterator to the invalid-parameter handler.
    /// </summary>
    internal static unsafe std.atm.iterator* StringMapIteratorConstruct(std.atm.iterator* a) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = default;
        return a;
    }

    internal static unsafe std.atm.iterator* mve(std.atm.iterator* a) {
        mxg((std.atm.const_iterator*)a);
        return a;
    }

    /// <summary>
    /// Const form of the string-map iterator constructor, with the same word order and the same
    /// null-container check.
    /// </summary>
    internal static unsafe std.atm.const_iterator* StringMapConstIteratorConstruct(std.atm.const_iterator* a, std.atx._Node* _Pnode, std.atm* _Plist) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = (int)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)a = (int)_Plist;
        return a;
    }

    internal static unsafe std.atn.iterator* IntMapIteratorConstruct(std.atn.iterator* a) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = default;
        return a;
    }

    internal static unsafe std.atn.iterator* mvh(std.atn.iterator* a) {
        mxi((std.atn.const_iterator*)a);
        return a;
    }

    internal static unsafe std.atn.iterator* mvi(std.atn.iterator* a) {
        mxh((std.atn.const_iterator*)a);
        return a;
    }

    internal static unsafe std.atn.const_iterator* IntMapConstIteratorConstruct(std.atn.const_iterator* a, std.aue._Node* _Pnode, std.atn* _Plist) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = (int)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)a = (int)_Plist;
        return a;
    }

    /// <summary>
    /// Default afb iterator with both words zero, matching ConstructConstIterator for the const
    /// form.
    /// </summary>
    internal static unsafe std.afb.iterator* IntMapIteratorConstruct(std.afb.iterator* a) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = default;
        return a;
    }

    internal static unsafe std.afb.iterator* mvl(std.afb.iterator* a) {
        juo((std.afb.const_iterator*)a);
        return a;
    }

    internal static unsafe std.afb.iterator* mvm(std.afb.iterator* a) {
        mxj((std.afb.const_iterator*)a);
        return a;
    }

    /// <summary>
    /// Clears only the first 32-bit word and returns the holder.
    /// </summary>
    internal static unsafe std.avb* ResetHolder(std.avb* a) {
        *(int*)a = default;
        return a;
    }

    internal static unsafe std.avc* ResetHolder(std.avc* a) {
        *(int*)a = default;
        return a;
    }

    /// <summary>
    /// afg nodes keep their color byte at 144, further in than either of the other node types.
    /// </summary>
    internal static unsafe sbyte* IntMapNodeColor(std.afg._Node* _Pnode) => (sbyte*)((nint)_Pnode + 144);

    /// <summary>
    /// Same constant as MaxSize.
    /// </summary>
    internal static unsafe uint IntMapMaxSize(std.afb* a) => 33554431;

    internal static unsafe std.avd* ConstructTreeBase(std.avd* a, std.ih* _Parg, std.atr* _Al) {
        std.ih _value = *_Parg;
        return a;
    }

    internal static unsafe sbyte* StringMapNodeColor(std.atx._Node* _Pnode) => (sbyte*)((nint)_Pnode + 128);

    /// <summary>
    /// Same constant as MaxSize.
    /// </summary>
    internal static unsafe uint StringMapMaxSize(std.atm* a) => 38347922;

    internal static unsafe std.ave* ConstructTreeBase(std.ave* a, std.cn* _Parg, std.aty* _Al) {
        std.cn _value = *_Parg;
        return a;
    }

    internal static unsafe sbyte* IntMapNodeColor(std.aue._Node* _Pnode) => (sbyte*)((nint)_Pnode + 48);

    /// <summary>
    /// Same constant as MaxSize.
    /// </summary>
    internal static unsafe uint IntMapMaxSize(std.atn* a) => 119304647;

    internal static unsafe std.avf* ConstructTreeBase(std.avf* a, std.ih* _Parg, std.auf* _Al) {
        std.ih _value = *_Parg;
        return a;
    }

    internal static unsafe std.atm.const_iterator* StringMapConstIteratorConstruct(std.atm.const_iterator* a) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = default;
        return a;
    }

    internal static unsafe std.atm.const_iterator* mwi(std.atm.const_iterator* a) {
        mxg(a);
        return a;
    }

    internal static unsafe std.atn.const_iterator* IntMapConstIteratorConstruct(std.atn.const_iterator* a) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = default;
        return a;
    }

    internal static unsafe std.atn.const_iterator* mwj(std.atn.const_iterator* a) {
        mxi(a);
        return a;
    }

    internal static unsafe std.atn.const_iterator* mwk(std.atn.const_iterator* a) {
        mxh(a);
        return a;
    }

    /// <summary>
    /// Inequality test for int-map const iterators. Both must belong to the same non-null
    /// container, otherwise the invalid-parameter handler runs. The result is true when the node
    /// words at byte 4 differ: two iterators on one container with nodes N1 and N2 give true, and
    /// N1 with N1 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool mwl(std.atn.const_iterator* a, std.atn.const_iterator* _Right) {
        uint container = (uint)*(int*)a;
        if (container == 0 || (int)container != *(int*)_Right) {
            _invalid_parameter_noinfo();
        }
        return *(int*)((nint)a + 4) != *(int*)((nint)_Right + 4);
    }

    internal static unsafe std.afb.const_iterator* ConstructConstIterator(std.afb.const_iterator* a) {
        *(int*)a = default;
        *(int*)((nint)a + 4) = default;
        return a;
    }

    internal static unsafe std.afb.const_iterator* mwm(std.afb.const_iterator* a) {
        mxj(a);
        return a;
    }

    internal static unsafe std.afg* ConstructTreeBase(std.afg* a, std.ih* _Parg, std.atr* _Al) {
        std.ih _value = *_Parg;
        return a;
    }

    internal static unsafe uint MaxSize(std.atr* a) => 33554431;

    /// <summary>
    /// Copies the node pointer word into _Ptr only when _Ptr is not null; a null destination leaves
    /// everything unchanged.
    /// </summary>
    internal static unsafe void ConstructNodePointer(std.auq* a, std.afg._Node** _Ptr, std.afg._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static unsafe std.atx* ConstructTreeBase(std.atx* a, std.cn* _Parg, std.aty* _Al) {
        std.cn _value = *_Parg;
        return a;
    }

    internal static unsafe uint MaxSize(std.aty* a) => 38347922;

    internal static unsafe void ConstructNodePointer(std.auv* a, std.atx._Node** _Ptr, std.atx._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static unsafe std.aue* ConstructTreeBase(std.aue* a, std.ih* _Parg, std.auf* _Al) {
        std.ih _value = *_Parg;
        return a;
    }

    internal static unsafe uint MaxSize(std.auf* a) => 119304647;

    internal static unsafe void ConstructNodePointer(std.ava* a, std.aue._Node** _Ptr, std.aue._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// The traits constructors take the argument by value and keep nothing from it.
    /// </summary>
    internal static unsafe std.auo* ConstructMapTraits(std.auo* a, std.ih _Parg) => a;

    internal static unsafe std.aut* ConstructMapTraits(std.aut* a, std.cn _Parg) => a;

    internal static unsafe std.auy* ConstructMapTraits(std.auy* a, std.ih _Parg) => a;

    /// <summary>
    /// These overloads take no allocator argument but do the same work as the allocator-taking
    /// versions above.
    /// </summary>
    internal static unsafe void DestroyNode(std.afg._Node* _Ptr) => myk(_Ptr);

    internal static unsafe void DestroyNodePointer(std.afg._Node** _Ptr) { }

    internal static unsafe void DestroyNode(std.atx._Node* _Ptr) => mrz((std.atq*)((nint)_Ptr + 16));

    internal static unsafe void DestroyNodePointer(std.atx._Node** _Ptr) { }

    internal static unsafe void DestroyNode(std.aue._Node* _Ptr) { }

    internal static unsafe void DestroyNodePointer(std.aue._Node** _Ptr) { }

    /// <summary>
    /// The allocator conversions ignore the source allocator and return the target unchanged.
    /// </summary>
    internal static unsafe std.auq* ConstructAllocator(std.auq* a, std.atr* b) => a;
    internal static unsafe std.auv* ConstructAllocator(std.auv* a, std.aty* b) => a;
    internal static unsafe std.ava* ConstructAllocator(std.ava* a, std.auf* b) => a;
    internal static unsafe std.aup* ConstructAllocator(std.aup* a, std.atr* b) => a;

    internal static unsafe void ConstructNodePointer(std.afg._Node** _Ptr, std.afg._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static unsafe std.auu* ConstructAllocator(std.auu* a, std.aty* b) => a;

    internal static unsafe void ConstructNodePointer(std.atx._Node** _Ptr, std.atx._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    internal static unsafe std.auz* ConstructAllocator(std.auz* a, std.auf* b) => a;

    internal static unsafe void ConstructNodePointer(std.aue._Node** _Ptr, std.aue._Node** _Val) {
        if (_Ptr != null) {
            *(int*)_Ptr = *(int*)_Val;
        }
    }

    /// <summary>
    /// Bit 0 of b decides whether memory is released. The node always goes to myk first, and delete
    /// follows only when b is odd. With b = 1 the node is destroyed and freed, with b = 0 it is
    /// only destroyed; the original pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* DeleteNode(std.afg._Node* a, uint b) {
        myk(a);
        if ((b & 1) != 0) {
            delete(a);
        }
        return a;
    }

    /// <summary>
    /// Applies the same rule to string-map nodes, whose value at byte 16 goes to mrz.
    /// </summary>
    internal static unsafe void* DeleteNode(std.atx._Node* a, uint b) {
        mrz((std.atq*)((nint)a + 16));
        if ((b & 1) != 0) {
            delete(a);
        }
        return a;
    }

    internal static unsafe void DestructNode(std.atx._Node* a) => mrz((std.atq*)((nint)a + 16));

    /// <summary>
    /// The order matters. data and size are stored first because the call to myq reads them back
    /// from the object, and MD5HashInit must set the state before any data is processed. The seed
    /// is fixed at 0 here.
    /// </summary>
    internal static unsafe MD5Hash* MD5HashConstruct(MD5Hash* a, sbyte* _data, int _size) {
        a->data = _data;
        a->size = _size;
        MD5HashInit(a, 0);
        myq(a, a->data, (uint)a->size);
        myr(a);
        return a;
    }

    internal static unsafe void MD5HashDestruct(MD5Hash* a) { }

    /// <summary>
    /// Processes one 64-byte block: in holds sixteen 32-bit words, and buf holds the four chaining
    /// words, which are updated by adding the round results. There are four groups of sixteen
    /// steps. Each step mixes three words with a bitwise function, adds one input word and a
    /// constant, rotates left and adds a neighbouring word. The rotations are 7, 12, 17, 22 in the
    /// first group, 5, 9, 14, 20 in the second, 4, 11, 16, 23 in the third and 6, 10, 15, 21 in the
    /// fourth.
    /// </summary>
    internal static unsafe void MD5Transform(uint* buf, uint* @in) {
        uint a, b, c, d, e, f, h, i, l, m, n, p, q, r, s, t, v, x, y, ar, @as, bb, by, ch, cp, cs, cv, db, dc, @do, dt, ft, gr, hf, hr;
        // Locals c and d are loaded from buf[3] and buf[2], so c plays the fourth chaining word
        // and d the third; the final writes add them back crosswise to match.
        uint id = buf[1];
        b = id;
        hr = buf[2];
        d = hr;
        hf = buf[3];
        c = hf;
        gr = buf[0];
        q = @in[0];
        // The first group uses (~b & c | d & b) and takes input words 0 to 15 in order. Each word
        // is kept in a local so later groups can reuse it.
        a = gr + ((~b & c | d & b) + q) - 680876936;
        a = (a >> 25 | a << 7) + b;
        p = @in[1];
        c = (~a & d | b & a) + p + c - 389564586;
        c = (c >> 20 | c << 12) + a;
        n = @in[2];
        d = (~c & b | c & a) + n + d + 606105819;
        d = (d >> 15 | d << 17) + c;
        ft = @in[3];
        b = (~d & a | c & d) + ft + b - 1044525330;
        b = (b << 22 | b >> 10) + d;
        m = @in[4];
        a = (~b & c | d & b) + m + a - 176418897;
        a = (a >> 25 | a << 7) + b;
        l = @in[5];
        c = (~a & d | b & a) + l + c + 1200080426;
        c = (c >> 20 | c << 12) + a;
        i = @in[6];
        d = (~c & b | c & a) + i + d - 1473231341;
        d = (d >> 15 | d << 17) + c;
        dt = @in[7];
        b = (~d & a | c & d) + dt + b - 45705983;
        b = (b << 22 | b >> 10) + d;
        @do = @in[8];
        a = (~b & c | d & b) + @do + a + 1770035416;
        a = (a >> 25 | a << 7) + b;
        h = @in[9];
        c = (~a & d | b & a) + h + c - 1958414417;
        c = (c >> 20 | c << 12) + a;
        f = @in[10];
        d = (~c & b | c & a) + f + d - 42063;
        d = (d >> 15 | d << 17) + c;
        e = @in[11];
        b = (~d & a | c & d) + e + b - 1990404162;
        b = (b << 22 | b >> 10) + d;
        dc = @in[12];
        a = (~b & c | d & b) + dc + a + 1804603682;
        a = (a >> 25 | a << 7) + b;
        db = @in[13];
        c = (~a & d | b & a) + db + c - 40341101;
        c = (c >> 20 | c << 12) + a;
        // cv and cp cache ~c and ~d for the last two steps of the first group and the first step
        // of the second, since c and d do not change between those uses.
        cv = ~c;
        cs = @in[14];
        d = (cv & b | c & a) + cs + d - 1502002290;
        d = (d >> 15 | d << 17) + c;
        cp = ~d;
        ch = @in[15];
        b = (cp & a | c & d) + ch + b + 1236535329;
        b = (b << 22 | b >> 10) + d;
        // The second group takes words 1, 6, 11, 0, 5, 10, 15, 4, 9, 14, 3, 8, 13, 2, 7, 12, which
        // is index 1 + 5k modulo 16.
        a = (cv & d | c & b) + p + a - 165796510;
        a = (a >> 27 | a << 5) + b;
        c = (cp & b | d & a) + i + c - 1069501632;
        c = (c >> 23 | c << 9) + a;
        d = (~b & a | c & b) + e + d + 643717713;
        d = (d >> 18 | d << 14) + c;
        b = (~a & c | d & a) + q + b - 373897302;
        b = (b << 20 | b >> 12) + d;
        a = (~c & d | c & b) + l + a - 701558691;
        a = (a >> 27 | a << 5) + b;
        c = (~d & b | d & a) + f + c + 38016083;
        c = (c >> 23 | c << 9) + a;
        d = (~b & a | c & b) + ch + d - 660478335;
        d = (d >> 18 | d << 14) + c;
        b = (~a & c | d & a) + m + b - 405537848;
        b = (b << 20 | b >> 12) + d;
        a = (~c & d | c & b) + h + a + 568446438;
        a = (a >> 27 | a << 5) + b;
        c = (~d & b | d & a) + cs + c - 1019803690;
        c = (c >> 23 | c << 9) + a;
        d = (~b & a | c & b) + ft + d - 187363961;
        d = (d >> 18 | d << 14) + c;
        by = @in[8];
        b = (~a & c | d & a) + by + b + 1163531501;
        b = (b << 20 | b >> 12) + d;
        bb = @in[13];
        a = (~c & d | c & b) + bb + a - 1444681467;
        a = (a >> 27 | a << 5) + b;
        c = (~d & b | d & a) + n + c - 51403784;
        c = (c >> 23 | c << 9) + a;
        @as = @in[7];
        d = (~b & a | c & b) + @as + d + 1735328473;
        d = (d >> 18 | d << 14) + c;
        b = (~a & c | d & a) + dc + b - 1926607734;
        b = (b << 20 | b >> 12) + d;
        // The third group XORs the three words and takes inputs 5 + 3k modulo 16: 5, 8, 11, 14, 1,
        // 4, 7, 10, 13, 0, 3, 6, 9, 12, 15, 2.
        a = (c ^ d ^ b) + l + a - 378558;
        a = (a >> 28 | a << 4) + b;
        c = (d ^ b ^ a) + by + c - 2022574463;
        c = (c >> 21 | c << 11) + a;
        d = (c ^ b ^ a) + e + d + 1839030562;
        d = (d >> 16 | d << 16) + c;
        // ar, x and t each hold c ^ d for two consecutive steps, because c and d stay fixed while
        // b and then a are updated.
        ar = c ^ d;
        y = @in[14];
        b = (ar ^ a) + y + b - 35309556;
        b = (b << 23 | b >> 9) + d;
        a = (ar ^ b) + p + a - 1530992060;
        a = (a >> 28 | a << 4) + b;
        c = (d ^ b ^ a) + m + c + 1272893353;
        c = (c >> 21 | c << 11) + a;
        d = (c ^ b ^ a) + @as + d - 155497632;
        d = (d >> 16 | d << 16) + c;
        x = c ^ d;
        b = (x ^ a) + f + b - 1094730640;
        b = (b << 23 | b >> 9) + d;
        a = (x ^ b) + bb + a + 681279174;
        a = (a >> 28 | a << 4) + b;
        c = (d ^ b ^ a) + q + c - 358537222;
        c = (c >> 21 | c << 11) + a;
        v = @in[3];
        d = (c ^ b ^ a) + v + d - 722521979;
        d = (d >> 16 | d << 16) + c;
        t = c ^ d;
        b = (t ^ a) + i + b + 76029189;
        b = (b << 23 | b >> 9) + d;
        a = (t ^ b) + h + a - 640364487;
        a = (a >> 28 | a << 4) + b;
        s = @in[12];
        c = (d ^ b ^ a) + s + c - 421815835;
        c = (c >> 21 | c << 11) + a;
        r = @in[15];
        d = (c ^ b ^ a) + r + d + 530742520;
        d = (d >> 16 | d << 16) + c;
        b = (c ^ d ^ a) + n + b - 995338651;
        b = (b << 23 | b >> 9) + d;
        // The fourth group uses ((~x | y) ^ z) and takes inputs 7k modulo 16: 0, 7, 14, 5, 12, 3,
        // 10, 1, 8, 15, 6, 13, 4, 11, 2, 9.
        a = ((~c | b) ^ d) + q + a - 198630844;
        a = (a >> 26 | a << 6) + b;
        c = ((~d | a) ^ b) + dt + c + 1126891415;
        c = (c >> 22 | c << 10) + a;
        d = ((~b | c) ^ a) + y + d - 1416354905;
        d = (d >> 17 | d << 15) + c;
        b = ((~a | d) ^ c) + l + b - 57434055;
        b = (b << 21 | b >> 11) + d;
        a = ((~c | b) ^ d) + s + a + 1700485571;
        a = (a >> 26 | a << 6) + b;
        c = ((~d | a) ^ b) + v + c - 1894986606;
        c = (c >> 22 | c << 10) + a;
        d = ((~b | c) ^ a) + f + d - 1051523;
        d = (d >> 17 | d << 15) + c;
        b = ((~a | d) ^ c) + p + b - 2054922799;
        b = (b << 21 | b >> 11) + d;
        a = ((~c | b) ^ d) + @do + a + 1873313359;
        a = (a >> 26 | a << 6) + b;
        c = ((~d | a) ^ b) + r + c - 30611744;
        c = (c >> 22 | c << 10) + a;
        d = ((~b | c) ^ a) + i + d - 1560198380;
        d = (d >> 17 | d << 15) + c;
        b = ((~a | d) ^ c) + db + b + 1309151649;
        b = (b << 21 | b >> 11) + d;
        a = ((~c | b) ^ d) + m + a - 145523070;
        a = (a >> 26 | a << 6) + b;
        c = ((~d | a) ^ b) + e + c - 1120210379;
        c = (c >> 22 | c << 10) + a;
        d = ((~b | c) ^ a) + n + d + 718787259;
        d = (d >> 17 | d << 15) + c;
        // The rotation and the addition of d for this last step are folded into the buf[1] store
        // below.
        b = ((~a | d) ^ c) + h + b - 343485551;
        // Each chaining word gains its matching result, wrapping modulo 2^32: buf[0] from a,
        // buf[1] from b, buf[2] from d and buf[3] from c.
        buf[0] = gr + a;
        buf[1] = (b << 21 | b >> 11) + id + d;
        buf[2] = hr + d;
        buf[3] = hf + c;
    }

    /// <summary>
    /// Zeroes the first two 32-bit words of the hash object, then writes the four state words
    /// starting at byte 8.
    /// </summary>
    internal static unsafe void MD5HashInit(MD5Hash* a, uint pseudoRandomNumber) {
        *(int*)((nint)a + 4) = default;
        *(int*)a = default;
        uint* state = (uint*)((nint)a + 8);
        // Seed 0, which MD5HashConstruct passes, leaves the standard MD5 starting words unchanged. Any other
        // seed offsets each word by its own multiple; for example, seed 1 gives state[0] =
        // 0x67452301 + 11 = 0x6745230C. The products wrap modulo 2^32.
        state[0] = pseudoRandomNumber * 11 + 0x67452301;
        state[1] = pseudoRandomNumber * 71 + 0xefcdab89;
        state[2] = pseudoRandomNumber * 37 + 0x98badcfe;
        state[3] = pseudoRandomNumber * 97 + 0x10325476;
    }

    /// <summary>
    /// The digest source starts at byte 88 of the hash object, 22 words in. myu fills b from there,
    /// and b is returned for chaining.
    /// </summary>
    internal static unsafe MD5Digest* MD5HashGetDigest(MD5Hash* a, MD5Digest* b) {
        myu(b, (byte*)((int*)a + 22));
        return b;
    }

    /// <summary>
    /// Converts one lowercase hex digit: '0' to '9' give 0 to 9, and 'a' to 'f' give 10 to 15, so
    /// 'c' gives 12. The unsigned casts let one compare cover each range, since characters below
    /// the start wrap to large values. Uppercase letters and any other character return false and
    /// leave *num as it was.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)] internal static unsafe bool myt(MD5Digest* a, [MarshalAs(UnmanagedType.U2)] char ch, int* num) {
        if ((uint)(ch - '0') <= 0x0009) {
            *num = ch - '0';
            return true;
        }

        if ((uint)(ch - 'a') <= 0x0005) {
            *num = ch - 'a' + 10;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Only the valid flag is cleared; the digest bytes are left as they were.
    /// </summary>
    internal static unsafe MD5Digest* MD5DigestConstruct(MD5Digest* a) {
        a->valid = default;
        return a;
    }

    /// <summary>
    /// CRC-32 starts from all ones and Crc32Finish finishes by inverting, so init followed directly by
    /// finish gives 0.
    /// </summary>
    internal static unsafe void Crc32Init(uint* pCrc32) => *pCrc32 = unchecked((uint)-1);

    internal static unsafe void Crc32Finish(uint* pCrc32) => *pCrc32 = ~*pCrc32;

    /// <summary>
    /// Controls and strings live at fixed 32-bit word offsets in the dialog, so word 30 is byte
    /// 120. IDs 1032, 1034 and 1043 are each bound twice, once as a control and once as text. The
    /// control members at words 30, 51 and 79 are the same ones OnInitDialog sets.
    /// </summary>
    internal static unsafe void PointCoordinatesDoDataExchange(PointCoordinates* a, CDataExchange* pDX) {
        DDX_Control(pDX, 1034, (CWnd*)((int*)a + 30));
        DDX_Control(pDX, 1032, (CWnd*)((int*)a + 51));
        DDX_Text(pDX, 1029, (ATL.CStringT*)((int*)a + 72));
        DDX_Text(pDX, 1030, (ATL.CStringT*)((int*)a + 73));
        DDX_Text(pDX, 1032, (ATL.CStringT*)((int*)a + 74));
        DDX_Text(pDX, 1034, (ATL.CStringT*)((int*)a + 75));
        DDX_Text(pDX, 1037, (ATL.CStringT*)((int*)a + 76));
        DDX_Text(pDX, 1036, (ATL.CStringT*)((int*)a + 77));
        DDX_Text(pDX, 1043, (ATL.CStringT*)((int*)a + 78));
        DDX_Control(pDX, 1043, (CWnd*)((int*)a + 79));
    }

    internal static unsafe AFX_MSGMAP* PointCoordinatesGetMessageMap(PointCoordinates* a) => mzf();

    /// <summary>
    /// rej runs first. Byte 116 is then passed unchanged as the state for the controls with IDs
    /// 1032 and 1034, and byte 117 decides the state for ID 1043: a zero there passes 1, any other
    /// value passes 0. Returning 1 lets the MFC framework set the default focus.
    /// </summary>
    internal static unsafe int PointCoordinatesOnInitDialog(PointCoordinates* a) {
        rej((CDialog*)a);
        rht((CWnd*)((int*)a + 51), *(byte*)((nint)a + 116));
        rht((CWnd*)((int*)a + 30), *(byte*)((nint)a + 116));
        int enableHeight = *(byte*)((nint)a + 117) == 0 ? 1 : 0;
        rht((CWnd*)((int*)a + 79), enableHeight);
        return 1;
    }

    internal static unsafe void mzh(PointCoordinates* a) => rel((CDialog*)a);

    internal static unsafe void mzi(PointCoordinates* a) => rek((CDialog*)a);

    internal static unsafe void mzn(void* coord) { }

    /// <summary>
    /// Creates the shared point_selection object once; later calls do nothing while it is set.
    /// </summary>
    internal static unsafe void CreatePointSelection(CChildView* _view) {
        if (point_selection == null) {
            // 24 bytes are allocated before construction. mzm receives the block, and its return
            // value becomes the stored pointer.
            PointSelection* pointSelection = (PointSelection*)@new(24);
            PointSelection* created = null;
            bool constructed = false;
            try {
                if (pointSelection != null) {
                    created = mzm(pointSelection, _view);
                }
                // This line is reached only when mzm returns normally. If mzm throws, the finally
                // block frees the block and the exception propagates with point_selection still
                // null.
                constructed = true;
            } finally {
                if (!constructed) {
                    delete(pointSelection);
                }
            }
            // point_selection is assigned only after construction completes; if @new returned null, it stays
            // null.
            point_selection = created;
        }
    }

    /// <summary>
    /// Clears the held interface word, then creates the object through mzz. A negative HRESULT
    /// raises through _com_issue_error, except E_NOINTERFACE, which returns the wrapper without
    /// raising. Success codes, including positive ones, also return normally.
    /// </summary>
    internal static unsafe INearestTrackSelectionPtr* CreateInstance(INearestTrackSelectionPtr* a, _GUID* clsid, IUnknown* pOuter, uint dwClsContext) {
        *(int*)a = default;
        int _hr = mzz(a, clsid, pOuter, dwClsContext);
        if (_hr < 0 && E_NOINTERFACE != _hr) {
            _com_issue_error(_hr);
        }
        return a;
    }

    /// <summary>
    /// A zero interface word raises E_POINTER through _com_issue_error; otherwise the word is
    /// returned as the interface pointer.
    /// </summary>
    internal static unsafe DialogStore.INearestTrackSelection* GetInterface(INearestTrackSelectionPtr* a) {
        if (*(int*)a == 0) {
            _com_issue_error(E_POINTER);
        }
        return (DialogStore.INearestTrackSelection*)(*(int*)a);
    }

    /// <summary>
    /// Computes ratio * 1000 / scale and divides it by page_width_mm / page_width. Example: ratio
    /// 1, scale 1000 and a 210 mm page over 2480 pixels give 1 / (210 / 2480), about 11.81. All of
    /// the arithmetic is double, so a scale of 0 yields infinity rather than an exception.
    /// </summary>
    internal static double PrintPixelsPerUnit(double page_width_mm, int page_width, double ratio, int scale)
    {
        return ratio * 1000 / scale / (page_width_mm / page_width);
    }

    /// <summary>
    /// Uses the same factor, ratio * 1000 / scale, and divides each page dimension by it,
    /// truncating toward zero. Example: ratio 1 and scale 500 give a factor of 2, so a 210 by 297
    /// page becomes cx 105 and cy 148. With a positive ratio and a scale of 0, the factor is
    /// infinity and both extents become 0.
    /// </summary>
    internal static unsafe CSize* PrintPageExtent(CSize* a, double page_width_mm, double page_height_mm, double ratio, int scale) {
        double num = ratio * 1000 / scale;
        a->cx = (int)(page_width_mm / num);
        a->cy = (int)(page_height_mm / num);
        return a;
    }

    internal static unsafe CSize* SizeConstruct(CSize* a, int initCX, int initCY) {
        a->cx = initCX;
        a->cy = initCY;
        return a;
    }

    /// <summary>
    /// Doubles take two words each, at words 140 to 148 and 152 to 158. The two uint fields sit at
    /// words 150 and 151, which are bytes 600 and 604, and the four strings sit at words 160 to
    /// 163. PrintSetup2UpdateData reads bytes 600 and 604 directly, so those offsets must stay in
    /// step with this map.
    /// </summary>
    internal static unsafe void PrintSetup2DoDataExchange(PrintSetup2* a, CDataExchange* pDX) {
        DDX_Control(pDX, 1009, (CWnd*)((int*)a + 56));
        DDX_Control(pDX, 1010, (CWnd*)((int*)a + 77));
        DDX_Control(pDX, 1013, (CWnd*)((int*)a + 98));
        DDX_Control(pDX, 1011, (CWnd*)((int*)a + 119));
        DDX_Text(pDX, 1016, (double*)((int*)a + 140));
        DDX_Text(pDX, 1017, (double*)((int*)a + 142));
        DDX_Text(pDX, 1018, (double*)((int*)a + 144));
        DDX_Text(pDX, 1015, (double*)((int*)a + 146));
        DDX_Text(pDX, 1008, (double*)((int*)a + 148));
        DDX_Text(pDX, 1012, (uint*)((int*)a + 150));
        DDX_Text(pDX, 1014, (uint*)((int*)a + 151));
        DDX_Text(pDX, 1020, (double*)((int*)a + 152));
        DDX_Text(pDX, 1021, (double*)((int*)a + 154));
        DDX_Text(pDX, 1022, (double*)((int*)a + 156));
        DDX_Text(pDX, 1019, (double*)((int*)a + 158));
        DDX_Text(pDX, 1081, (ATL.CStringT*)((int*)a + 160));
        DDX_Text(pDX, 1080, (ATL.CStringT*)((int*)a + 161));
        DDX_Text(pDX, 1077, (ATL.CStringT*)((int*)a + 162));
        DDX_Text(pDX, 1079, (ATL.CStringT*)((int*)a + 163));
    }

    internal static unsafe AFX_MSGMAP* PrintSetup2GetMessageMap(PrintSetup2* a) => naq();

    /// <summary>
    /// Bytes 600 and 604 are the two uint fields exchanged with controls 1012 and 1014 in PrintSetup2DoDataExchange. The
    /// enable states are set before rem is called, so they follow the values held before this call:
    /// 0 or 1 disables, 2 or more enables.
    /// </summary>
    internal static unsafe int PrintSetup2UpdateData(PrintSetup2* a, int bSaveAndValidate) {
        int enableFirst = *(uint*)((nint)a + 600) > 1 ? 1 : 0;
        // Example: a 3 at byte 600 enables the control at word 98 (ID 1013), and a 1 at byte 604
        // disables the control at word 77 (ID 1010).
        rht((CWnd*)((int*)a + 98), enableFirst);
        int enableSecond = *(uint*)((nint)a + 604) > 1 ? 1 : 0;
        rht((CWnd*)((int*)a + 77), enableSecond);
        return rem((CWnd*)a, bSaveAndValidate);
    }

    internal static unsafe CRuntimeClass* PrintSetup2RuntimeClass() => rex();
}
