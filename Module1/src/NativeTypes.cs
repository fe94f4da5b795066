// Native types of the viewer that Module1 uses: the names its code writes, empty where the code
// only passes pointers (or reads them at byte offsets), with fields where it reads them by name.
using System.Runtime.InteropServices;

/// <summary>
/// A field-less struct has a size of one byte in C#, so this type and the other empty ones are
/// useful only as pointer targets. Stepping a pointer to one, or embedding one by value, moves or
/// reserves a single byte. An explicit StructLayout Size, as on CPoint, _RTL_CRITICAL_SECTION,
/// bib.iterator and cx, is what gives such a type a real width.
/// </summary>
internal struct AFX_MSGMAP { }
internal struct AlbersEquaAreaConic_Projection { }
internal struct BadFiles { }
internal struct BaseFile { }
internal struct Block { }
internal struct BoundingBox { }
internal struct BoundingBoxPixeled { }
internal struct BoundingBoxSimple { }
internal struct CAboutDlg { }
internal struct CAltitudeProfile { }
internal struct CChildView { }
internal struct CMainFrame { }
internal struct CMap_viewApp { }
internal struct ComboListBox { }
internal struct CompCoordItem { }
/// <summary>
/// Nesting LayerProperties here lets signatures spell the qualified name Config.LayerProperties;
/// the outer struct itself declares no data.
/// </summary>
internal struct Config
{
	internal struct LayerProperties { }
}
/// <summary>
/// Like every struct in this file, this one is laid out sequentially. server is its only field, so
/// a ConnectedServers pointer and the address of its server field are the same, and the nested
/// types add nothing to its size.
/// </summary>
internal unsafe struct ConnectedServers
{
	public TCPServer* server;
	internal struct ActiveServer { }
	/// <summary>
	/// Fields sit in declaration order: socket at offset 0, data_ptr at 8 (4 in a 32-bit process),
	/// and h at 16 (or 8). That makes the struct 24 bytes on 64-bit after padding to pointer
	/// alignment, and 12 bytes on 32-bit.
	/// </summary>
	internal unsafe struct ServerNewRequestHandler_struct
	{
		public Socket* socket;
		public void* data_ptr;
		public int h;
	}
}
internal struct CoordinateItem { }
internal struct DEM { }
internal struct DatumItem { }
internal struct DrawableTrack { }
internal struct EllipsoidItem { }
internal struct EquidistantCylindrical_Projection { }
internal struct FileList { }
internal struct FileListMany { }
internal struct FoundMaps { }
internal struct GeoTools { }
internal struct GranularityLayers { }
internal struct GridVisualizer { }
internal struct ImageReader { }
internal struct ImportFromGPX { }
internal struct ImportMap { }
internal struct ItemDataStruct { }
internal struct LambertConformalConic_Projection { }
internal struct LatLon_Projection { }
internal struct LinkLevel { }
internal struct LocalIndirectServer { }
/// <summary>
/// MD5 produces a 128-bit digest, so the 16-byte fixed buffer holds exactly one digest. Read
/// through a pointer, valid sits at offset 16, and the struct spans 17 bytes because C# gives a
/// bool field one byte.
/// </summary>
internal unsafe struct MD5Digest
{
	public fixed byte digest[16];
	public bool valid;
}
/// <summary>
/// The offsets in the comment below split the 104-byte context into 8 bytes of count (0–7), 16 of
/// state (8–23), a 64-byte block (24–87) and 16 digest bytes (88–103). These match MD5's four
/// 32-bit state words, its 512-bit block and its 128-bit digest.
/// </summary>
internal unsafe struct MD5Hash
{
	// count at +0, state at +8, block at +24, digest at +88
	public fixed byte context[104];
	/// <summary>
	/// 104 is a multiple of 8, so data starts right after the context at offset 104 with no padding
	/// on both 32- and 64-bit. size then follows at 112 on 64-bit or 108 on 32-bit.
	/// </summary>
	public sbyte* data;
	public int size;
}
internal struct MapHolder
{
	internal struct MapDirectory { }
}
internal struct MapListCache { }
internal struct MapListCacheDir { }
internal struct Mercator_Projection { }
internal struct MyDate { }
internal struct MyEdit { }
internal struct MyListBox { }
internal struct MyMenu { }
internal struct MyPath { }
internal struct NetBuf { }
internal struct ObliqueStereographic_Projection { }
internal struct PointCoordinates { }
internal struct PointSelection { }
internal struct PrintSetup2 { }
internal struct ProgressDialog
{
	internal struct InternalState { }
}
internal struct Projection { }
internal struct ProjectionHolder { }
internal struct S42_Projection { }
internal struct SJTSK_Projection { }
internal struct SearchGeonameMFC { }
/// <summary>
/// Sequential layout puts socket at offset 0, receivingSpan at 4, sendingSpan at 8, and the three
/// NewLinesInfo ints at 12, 16 and 20, for 24 bytes in all. Reading these fields by name through a
/// Socket pointer depends on that order matching the object in memory.
/// </summary>
internal struct Socket
{
	public uint socket;
	public int receivingSpan;
	public int sendingSpan;
	public NewLinesInfo newline_info;
	/// <summary>
	/// Three consecutive ints embedded by value in Socket, so they are addressed through the Socket
	/// pointer itself rather than through a separate allocation.
	/// </summary>
	internal struct NewLinesInfo
	{
		public int first;
		public int second;
		public int last;
	}
}
internal struct StackableDialog { }
internal struct SubmapSelectionDialog { }
/// <summary>
/// sock is at offset 0 and external_alloc at 4, 8 bytes in all.
/// </summary>
internal struct TCPClient
{
	public uint sock;
	public int external_alloc;
}
/// <summary>
/// Four ints at offsets 0, 4, 8 and 12, 16 bytes in all.
/// </summary>
internal struct TCPServer
{
	public int sock;
	public int accept_wait;
	public int accepted;
	public int closed;
}
internal struct TmpMyDate { }
internal struct Track { }
internal struct TrackDialog { }
internal struct TrackHolder { }
internal struct TrackLevel { }
internal struct TransverseMercator_Projection { }
internal struct UTM_Projection { }
internal struct UpdateCmd { }
internal struct UpdateMapView { }
internal struct WEB { }
/// <summary>
/// m is at offset 0, counter at 4, and the 24-byte csection at 8, giving a 32-byte struct.
/// csection's width comes only from the StructLayout attribute on _RTL_CRITICAL_SECTION. Without
/// that attribute, csection would take one byte and this struct would shrink to 12 bytes.
/// </summary>
internal struct WaitableObject
{
	public int m;
	public int counter;
	public _RTL_CRITICAL_SECTION csection;
}
internal struct WebFile { }
internal struct ZIP { }
internal struct ZIPFile { }
internal struct ZIPHolder { }
internal struct ZIPReader { }
internal struct ZIPWriter { }
internal struct coordinates { }
internal struct searching_interface { }
internal struct CArchive { }
internal struct CCmdUI { }
internal struct CCommonDialog { }
internal struct CControlBar { }
internal struct CCriticalSection { }
internal struct CDC { }
internal struct CDataExchange { }
internal struct CDialog { }
internal struct CDumpContext { }
internal struct CEvent { }
internal struct CFrameWnd { }
internal struct CGdiObject { }
internal struct CListBox { }
internal struct CMenu { }
/// <summary>
/// Size = 8 gives this field-less struct a fixed 8-byte width, so a CPoint* steps by 8 bytes and a
/// CPoint held by value reserves 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct CPoint { }
internal struct CPrintDialog { }
internal struct CProgressCtrl { }
internal struct CRect { }
internal struct CRuntimeClass { }
/// <summary>
/// cx is at offset 0 and cy at 4, the same 8 bytes that CPoint reserves through its attribute.
/// </summary>
internal struct CSize
{
	public int cx;
	public int cy;
}
internal struct CSyncObject { }
internal struct CToolBar { }
internal struct CWinApp { }
internal struct CWnd { }
internal struct HBRUSH__ { }
internal struct HDC__ { }
internal struct HICON__ { }
internal struct HWND__ { }
internal struct IUnknown { }
internal struct _GUID { }
/// <summary>
/// Size = 24 fixes the byte count, so WaitableObject.csection occupies offsets 8 to 31. No fields
/// are declared, so none of its contents can be read by name.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _RTL_CRITICAL_SECTION { }
internal struct _stat64i32 { }
internal struct stat { }
internal struct tagCOMPAREITEMSTRUCT { }
internal struct tagCREATESTRUCTW { }
internal struct tagMEASUREITEMSTRUCT { }
internal struct tagMENUITEMINFOW { }
internal struct tagMSG { }
internal struct tagNMHDR { }
internal struct tagRECT { }
internal struct tagVARIANT { }
internal struct IPOIDatabasePtr { }
internal struct IPOIPtr { }
internal struct IImportGPXPtr { }
/// <summary>
/// pInterface is the only field, so the struct is exactly one pointer wide and its address equals
/// the address of the pointer it holds.
/// </summary>
internal unsafe struct IImportMapPtr
{
	public DialogStore.IImportMap* pInterface;
}
internal struct aow { }
internal struct aqz { }
internal struct ICheckIntegrityPtr { }
internal struct arc { }
internal struct IMapsLocationsPtr { }
internal struct INearestTrackSelectionPtr { }
internal struct IDialogStorePtr { }
internal struct dq { }
internal struct XYCoordinate { }
internal struct lm { }
namespace ATL
{
	/// <summary>
	/// These five types are grouped under ATL so that references can write qualified names such as
	/// ATL.CTime; none declares fields.
	/// </summary>
	internal struct CComBSTR { }
	internal struct CComVariant { }
	internal struct CFileTimeSpan { }
	internal struct CTime { }
	internal struct CStringT { }
}
namespace boost
{
	internal struct aws { }
	internal struct awv { }
	internal struct bad_weak_ptr { }
	namespace detail
	{
		internal struct shared_count { }
	}
	internal struct exception { }
	namespace exception_detail
	{
		internal struct awp { }
	}
	internal struct function_base { }
}
namespace std
{
	/// <summary>
	/// The std namespace mixes field-less types with a few whose layouts are spelled out: ame, amh,
	/// ami, amo, the _Node types of amw, amy and ani, anz, aoa, aob and gf.
	/// </summary>
	internal struct _Container_base { }
	internal struct _Different_checked_iterator_base_type_tag { }
	internal struct _Nonscalar_ptr_iterator_tag { }
	internal struct _Range_checked_iterator_tag { }
	internal struct _Scalar_ptr_iterator_tag { }
	internal struct _Unchanged_checked_iterator_base_type_tag { }
	internal struct _Undefined_move_tag { }
	internal struct adj
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct adn { }
	internal struct adq { }
	internal struct adv
	{
		internal struct _Node { }
	}
	internal struct adw { }
	internal struct aed
	{
		internal struct _Node { }
	}
	internal struct aee { }
	internal struct aej { }
	internal struct aek { }
	internal struct ael { }
	internal struct aen { }
	internal struct aeo { }
	internal struct aer { }
	internal struct aex { }
	internal struct aey { }
	internal struct aez { }
	internal struct afa { }
	internal struct afb
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct afc { }
	internal struct afd { }
	internal struct afe { }
	internal struct afg
	{
		internal struct _Node { }
	}
	internal struct afh { }
	internal struct afi { }
	internal struct afj { }
	internal struct afk { }
	internal struct afl { }
	internal struct afo { }
	internal struct afp { }
	internal struct afq { }
	internal struct afr { }
	internal struct afs { }
	internal struct afu { }
	internal struct afv { }
	internal struct afw { }
	internal struct alb { }
	internal struct alg { }
	internal struct alk
	{
		internal struct all { }
		internal struct alm { }
	}
	internal struct aln { }
	internal struct alo { }
	internal struct alp { }
	/// <summary>
	/// _Myhead is at offset 0, and the uint _Mysize follows at 8 on 64-bit or 4 on 32-bit. Both
	/// nested types hold the same pair, a void* _Mycont then an amw._Node* _Ptr, so they share one
	/// layout.
	/// </summary>
	internal unsafe struct ame
	{
		public amw._Node* _Myhead;
		public uint _Mysize;
		internal unsafe struct amf
		{
			public void* _Mycont;
			public amw._Node* _Ptr;
		}
		internal unsafe struct amg
		{
			public void* _Mycont;
			public amw._Node* _Ptr;
		}
	}
	/// <summary>
	/// Same shape as ame, but its head and iterators point at amy._Node, whose nodes also carry
	/// _Color and _Isnil bytes.
	/// </summary>
	internal unsafe struct amh
	{
		public amy._Node* _Myhead;
		public uint _Mysize;
		internal unsafe struct const_iterator
		{
			public void* _Mycont;
			public amy._Node* _Ptr;
		}
		internal unsafe struct iterator
		{
			public void* _Mycont;
			public amy._Node* _Ptr;
		}
	}
	/// <summary>
	/// Unlike ame and amh, this type declares only _Myhead and no _Mysize, so as declared it is one
	/// pointer wide.
	/// </summary>
	internal unsafe struct ami
	{
		public ani._Node* _Myhead;
		internal unsafe struct const_iterator
		{
			public void* _Mycont;
			public ani._Node* _Ptr;
		}
		internal unsafe struct iterator
		{
			public void* _Mycont;
			public ani._Node* _Ptr;
		}
	}
	internal struct amj { }
	internal struct aml { }
	/// <summary>
	/// A pointer followed by an int: first at offset 0 and second at the pointer size. amw._Node
	/// embeds it by value as _Myval, after the three link pointers, at offset 24 on 64-bit or 12 on
	/// 32-bit.
	/// </summary>
	internal unsafe struct amo
	{
		public sbyte* first;
		public int second;
	}
	internal struct amr { }
	internal struct amw
	{
		/// <summary>
		/// Each node links to _Left, _Parent and _Right nodes of its own type. Unlike amy._Node and
		/// ani._Node, it declares no _Color or _Isnil bytes after _Myval.
		/// </summary>
		internal unsafe struct _Node
		{
			public _Node* _Left;
			public _Node* _Parent;
			public _Node* _Right;
			public amo _Myval;
		}
	}
	internal struct amx { }
	internal struct amy
	{
		internal unsafe struct _Node
		{
			public _Node* _Left;
			public _Node* _Parent;
			public _Node* _Right;
			public dm _Myval;
			public sbyte _Color;
			public sbyte _Isnil;
		}
	}
	internal struct amz { }
	internal struct ani
	{
		/// <summary>
		/// With _Myval a pointer, the node is four pointers followed by two sbytes. _Color sits at
		/// offset 32 and _Isnil at 33 on 64-bit, or at 16 and 17 on 32-bit.
		/// </summary>
		internal unsafe struct _Node
		{
			public _Node* _Left;
			public _Node* _Parent;
			public _Node* _Right;
			/// <summary>
			/// Declared as a pointer rather than an embedded value, so this node's layout does not
			/// depend on the size of ServerNewRequestHandler_struct.
			/// </summary>
			public ConnectedServers.ServerNewRequestHandler_struct* _Myval;
			public sbyte _Color;
			public sbyte _Isnil;
		}
	}
	internal struct anj { }
	internal struct anq { }
	internal struct anr { }
	internal struct ans { }
	internal struct ant { }
	internal struct anu { }
	internal struct anv { }
	internal struct anw { }
	internal struct anx { }
	internal struct any { }
	/// <summary>
	/// anz, aoa and aob each hold a single void* _Ptr, so each is exactly one pointer wide and
	/// shares its address with that field.
	/// </summary>
	internal unsafe struct anz
	{
		public void* _Ptr;
	}
	internal unsafe struct aoa
	{
		public void* _Ptr;
	}
	internal unsafe struct aob
	{
		public void* _Ptr;
	}
	internal struct aoc { }
	internal struct aof { }
	internal struct aoj { }
	internal struct aok { }
	internal struct aol { }
	internal struct aor { }
	internal struct aos { }
	internal struct aqv
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct aqw { }
	internal struct aqx
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct arh { }
	internal struct ari { }
	internal struct arj
	{
		internal struct _Node { }
	}
	internal struct atm
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct atn
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct atq { }
	internal struct atr { }
	internal struct atx
	{
		internal struct _Node { }
	}
	internal struct aty { }
	internal struct aue
	{
		internal struct _Node { }
	}
	internal struct auf { }
	internal struct aul { }
	internal struct aun { }
	internal struct auo { }
	internal struct aup { }
	internal struct auq { }
	internal struct aus { }
	internal struct aut { }
	internal struct auu { }
	internal struct auv { }
	internal struct aux { }
	internal struct auy { }
	internal struct auz { }
	internal struct ava { }
	internal struct avb { }
	internal struct avc { }
	internal struct avd { }
	internal struct ave { }
	internal struct avf { }
	internal struct avr { }
	internal struct avs { }
	internal struct avt { }
	internal struct avw { }
	internal struct avx { }
	internal struct avy { }
	internal struct avz { }
	internal struct awa { }
	internal struct awb { }
	internal struct awe { }
	internal struct awo { }
	internal struct awt { }
	internal struct aww { }
	internal struct bia { }
	internal struct bib
	{
		internal struct const_iterator { }
		/// <summary>
		/// Size = 8 reserves 8 bytes for this iterator even though it declares no fields, so copies
		/// and embedded values keep that width.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct iterator { }
	}
	internal struct bic { }
	internal struct bidirectional_iterator_tag { }
	internal struct bie { }
	internal struct bii { }
	internal struct bio
	{
		internal struct _Node { }
	}
	internal struct biq { }
	internal struct bis { }
	internal struct biu { }
	internal struct biv { }
	internal struct biw { }
	internal struct bix { }
	internal struct biz { }
	internal struct bja
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct bjb
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct bjl
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct bjm
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct bjo { }
	internal struct bjt
	{
		internal struct bju { }
	}
	internal struct bjw
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct bjy { }
	internal struct bjz { }
	internal struct bka { }
	internal struct bke { }
	internal struct bkf { }
	internal struct bkg { }
	internal struct bkh { }
	internal struct bkk { }
	internal struct bkn { }
	internal struct bko { }
	internal struct bkp
	{
		internal struct _Node { }
	}
	internal struct bkq
	{
		internal struct _Node { }
	}
	internal struct bkr { }
	internal struct bky { }
	internal struct bkz
	{
		internal struct _Node { }
	}
	internal struct bla { }
	internal struct blg { }
	internal struct bx
	{
		internal struct const_iterator { }
	}
	internal struct ca
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct cb
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct cc { }
	internal struct cd { }
	internal struct cj
	{
		internal struct const_iterator { }
		internal struct iterator { }
	}
	internal struct cm { }
	internal struct cn { }
	internal struct co { }
	/// <summary>
	/// Size = 28 makes each cx 28 bytes, which is the stride of gf's cx* fields: adding 1 to a cx*
	/// advances 28 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct cx { }
	internal struct dm { }
	internal struct dr { }
	internal struct ds { }
	internal struct dy { }
	internal struct ee { }
	internal struct exception { }
	internal struct forward_iterator_tag { }
	internal struct fu { }
	internal struct fv { }
	internal struct fw { }
	internal struct fx { }
	internal struct fz { }
	internal struct ga { }
	/// <summary>
	/// Three cx pointers, 24 bytes on 64-bit. Subtracting two of them in C# gives a count of
	/// 28-byte elements: pointers 84 bytes apart differ by 3, and a difference of 0 means they
	/// point at the same element.
	/// </summary>
	internal unsafe struct gf
	{
		public cx* _Myfirst;
		public cx* _Mylast;
		public cx* _Myend;
	}
	internal struct gu { }
	internal struct hj { }
	internal struct hk { }
	internal struct hp { }
	internal struct hy
	{
		internal struct _Node { }
	}
	internal struct hz { }
	internal struct ih { }
	internal struct ij
	{
		internal struct _Node { }
	}
	internal struct ik { }
	internal struct iu
	{
		internal struct _Node { }
	}
	internal struct iv { }
	internal struct jg
	{
		internal struct _Node { }
	}
	internal struct jh { }
	internal struct jk { }
	internal struct jq
	{
		internal struct _Node { }
	}
	internal struct kv { }
	internal struct mf { }
	internal struct mj { }
	internal struct mr { }
	internal struct random_access_iterator_tag { }
	internal struct rl { }
	internal struct sg { }
	internal struct si { }
	internal struct sk { }
	internal struct sn { }
	internal struct so { }
	internal struct sx { }
	internal struct sz { }
	internal struct uh { }
	internal struct um { }
	internal struct ur
	{
		internal struct _Node { }
	}
	internal struct uu { }
	internal struct uw { }
	internal struct ux { }
	internal struct vb { }
	internal struct vg { }
	internal struct vh { }
}
