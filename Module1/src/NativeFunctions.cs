// Native functions that Module1 calls: the Windows and C runtime libraries by name, and the
// viewer's own native code, which lives in the process that loads this module ("__Internal").
// Signatures are read off the callers; handles are passed as int, as the 32-bit viewer does.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	// C runtime (msvcrt.dll); rqx and rqz are what the strchr/strrchr wrappers call
	[DllImport("msvcrt.dll", EntryPoint = "_stat64i32", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int _stat64i32(sbyte* p0, _stat64i32* p1);
	/// <summary>
	/// Returns the seconds since the Unix epoch and, when p0 is not null, also stores that value at
	/// *p0. A result of -1 means the time is not available.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "_time64", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe long _time64(long* p0);
	/// <summary>
	/// Binds the same export with the pointer typed as int, so a caller can pass 0. The runtime
	/// takes that as a null pointer and only returns the time.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "_time64", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static long _time64(int p0);
	/// <summary>
	/// Returns a pointer to the first byte of the null-terminated string p0 that equals (char)p1,
	/// or null when there is none. Searching for 0 finds the terminator itself.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "strchr", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe sbyte* rqx(sbyte* p0, int p1);
	/// <summary>
	/// Runs the same search from the other end: it returns the last matching byte, or null when the
	/// byte does not occur.
	/// </summary>
	[DllImport("msvcrt.dll", EntryPoint = "strrchr", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe sbyte* rqz(sbyte* p0, int p1);
	[DllImport("msvcrt.dll", EntryPoint = "??2@YAPAXI@Z", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void* @new(uint p0);

	// kernel32.dll
	[DllImport("kernel32.dll", EntryPoint = "CloseHandle", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int CloseHandle(int p0);
	/// <summary>
	/// p0 and p1 are null-terminated UTF-16 paths that must stay pinned for the call, as fixed on a
	/// string does. A nonzero p2 makes the copy fail when p1 exists; 0 overwrites it. A result of 0
	/// means failure, and SetLastError keeps the reason for Marshal.GetLastWin32Error, which must
	/// be read before any other call can overwrite it.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "CopyFileW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int CopyFileW(char* p0, char* p1, int p2);
	/// <summary>
	/// Returns nonzero when the file was removed and 0 otherwise, for example when the file is
	/// missing or still open without delete sharing.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "DeleteFileW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int DeleteFileW(char* p0);
	/// <summary>
	/// Waits until no other thread owns the section. The owning thread may enter again, and each
	/// Enter needs one matching Leave on that thread.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "EnterCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);
	/// <summary>
	/// Must run once on the struct before any Enter or Leave. The struct must keep one address
	/// while in use, so it belongs in native or pinned memory, never in a movable managed object.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "InitializeCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);
	/// <summary>
	/// Releases one level of ownership. Other threads can take the section only after the owner has
	/// called Leave as often as Enter.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "LeaveCriticalSection", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);
	/// <summary>
	/// Sets the event back to non-signaled, so later waits block until the next SetEvent.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "ResetEvent", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int ResetEvent(int p0);
	/// <summary>
	/// Signals the event and releases the threads waiting on it. A manual-reset event stays
	/// signaled until ResetEvent.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "SetEvent", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int SetEvent(int p0);
	/// <summary>
	/// p1 is the timeout in milliseconds, and 0xFFFFFFFF means no limit. The result is 0 when the
	/// object was signaled, 0x102 on timeout and 0xFFFFFFFF on failure.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "WaitForSingleObject", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static uint WaitForSingleObject(int p0, uint p1);

	// user32.dll (handles as int)
	[DllImport("user32.dll", EntryPoint = "AppendMenuW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int AppendMenuW(int p0, uint p1, uint p2, char* p3);
	/// <summary>
	/// Passes the message to its window procedure. In a message loop TranslateMessage comes first,
	/// so keystrokes have already produced their character messages.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "DispatchMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int DispatchMessageW(tagMSG* p0);
	/// <summary>
	/// Repaints the menu bar of window p0. After items are appended or removed, the bar keeps
	/// showing the old items until this runs or the frame repaints.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "DrawMenuBar", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int DrawMenuBar(int p0);
	/// <summary>
	/// Returns a device context for the client area of window p0, or for the whole screen when p0
	/// is 0. A result of 0 means failure.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "GetDC", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int GetDC(int p0);
	/// <summary>
	/// Returns the handle of the menu bar of window p0, or 0 when the window has none.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "GetMenu", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int GetMenu(int p0);
	/// <summary>
	/// Returns the number of items in menu p0, or -1 on failure. The positions used by the other
	/// menu calls run from 0 to count - 1.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "GetMenuItemCount", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int GetMenuItemCount(int p0);
	/// <summary>
	/// Returns the command id of the item at position p1 in menu p0. The result is 0xFFFFFFFF when
	/// that item opens a submenu or does not exist.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "GetMenuItemID", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static uint GetMenuItemID(int p0, int p1);
	/// <summary>
	/// p1 is a command id or a position, depending on p2 (0 means by command, 0x400 means by
	/// position). The result is 0xFFFFFFFF when no such item exists.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "GetMenuState", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static uint GetMenuState(int p0, uint p1, uint p2);
	/// <summary>
	/// Copies the item's text into p2, at most p3 characters counting the terminator, and returns
	/// the number copied without it. p2 must point at a pinned buffer of at least p3 chars.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "GetMenuStringW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int GetMenuStringW(int p0, uint p1, char* p2, int p3, uint p4);
	/// <summary>
	/// Returns the submenu opened by the item at position p1, or 0 when that item has none.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "GetSubMenu", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int GetSubMenu(int p0, int p1);
	/// <summary>
	/// Fills *p1 with the window's outer bounds in screen coordinates and returns nonzero on
	/// success.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "GetWindowRect", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int GetWindowRect(int p0, tagRECT* p1);
	/// <summary>
	/// p1 is the RECT pointer as an int, so 0 marks the whole client area. A nonzero p2 erases the
	/// background at the next paint. Nothing is painted until WM_PAINT is handled or UpdateWindow
	/// runs.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "InvalidateRect", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int InvalidateRect(int p0, int p1, int p2);
	/// <summary>
	/// p1 is either a null-terminated name or a small resource id in pointer form. A p0 of 0
	/// selects the system's predefined icons.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "LoadIconW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int LoadIconW(int p0, char* p1);
	/// <summary>
	/// Shifts the rectangle in place: p1 is added to left and right, and p2 to top and bottom. For
	/// example, left 10 and right 50 with p1 5 become 15 and 55.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "OffsetRect", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int OffsetRect(tagRECT* p0, int p1, int p2);
	/// <summary>
	/// Detaches the item at p1, by id or by position as p2 says. A submenu that the item opens is
	/// not destroyed, so it stays usable and can be inserted again.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "RemoveMenu", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int RemoveMenu(int p0, uint p1, uint p2);
	/// <summary>
	/// p2 and p3 carry WPARAM and LPARAM. Both are 32 bits in the 32-bit viewer, so uint and int
	/// hold them whole. The call returns only after the window procedure has handled the message.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SendMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int SendMessageW(int p0, uint p1, uint p2, int p3);
	/// <summary>
	/// Binds the same export for callers that hold the window as an HWND__*. The pointer's value is
	/// the handle, so both overloads reach the same window.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SendMessageW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int SendMessageW(HWND__* p0, uint p1, uint p2, int p3);
	/// <summary>
	/// A nonzero p2 treats p1 as a position, and 0 treats it as a command id. The struct's cbSize
	/// must be set to its byte size, and only the members named in its mask are applied.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "SetMenuItemInfoW", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int SetMenuItemInfoW(int p0, uint p1, int p2, tagMENUITEMINFOW* p3);
	/// <summary>
	/// Posts character messages for the key messages in p0 and leaves p0 unchanged, so the same
	/// struct is then passed to DispatchMessageW.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "TranslateMessage", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int TranslateMessage(tagMSG* p0);
	/// <summary>
	/// Sends WM_PAINT straight to the window when its update region is not empty, without waiting
	/// for the message queue.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "UpdateWindow", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int UpdateWindow(int p0);

	// gdi32.dll
	[DllImport("gdi32.dll", EntryPoint = "CreateSolidBrush", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int CreateSolidBrush(uint p0);
	/// <summary>
	/// Draws from the current position to (p1, p2), leaving out that end pixel, and makes that
	/// point the new current position, so successive calls draw a connected line.
	/// </summary>
	[DllImport("gdi32.dll", EntryPoint = "LineTo", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int LineTo(HDC__* p0, int p1, int p2);
	/// <summary>
	/// Moves the current position to (p1, p2) without drawing. p3 receives the old position when it
	/// is not null; a caller that does not need it passes null.
	/// </summary>
	[DllImport("gdi32.dll", EntryPoint = "MoveToEx", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int MoveToEx(HDC__* p0, int p1, int p2, void* p3);

	// oleaut32.dll
	[DllImport("oleaut32.dll", EntryPoint = "SysAllocStringByteLen", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe char* SysAllocStringByteLen(int p0, uint p1);
	/// <summary>
	/// The BSTR is passed as a uint, which is a 32-bit pointer. The call returns the byte length
	/// stored before the string, without the terminator, and 0 for a null BSTR.
	/// </summary>
	[DllImport("oleaut32.dll", EntryPoint = "SysStringByteLen", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static uint SysStringByteLen(uint p0);
	/// <summary>
	/// Clears p0 before copying p1 into it, so p0 must already hold an initialized VARIANT. The int
	/// result is an HRESULT, 0 on success.
	/// </summary>
	[DllImport("oleaut32.dll", EntryPoint = "VariantCopy", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int VariantCopy(tagVARIANT* p0, tagVARIANT* p1);

	// shell32.dll
	[DllImport("shell32.dll", EntryPoint = "DragAcceptFiles", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void DragAcceptFiles(int p0, int p1);

	// ws2_32.dll
	[DllImport("ws2_32.dll", EntryPoint = "closesocket", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int closesocket(uint p0);
	/// <summary>
	/// Sends up to p2 bytes from p1 with flags p3. It returns the count accepted, which can be less
	/// than p2, or -1 on error. SOCKET is 32 bits here, so it is declared as uint.
	/// </summary>
	[DllImport("ws2_32.dll", EntryPoint = "send", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int send(uint p0, sbyte* p1, int p2, int p3);
	/// <summary>
	/// p1 chooses what stops: 0 stops receiving, 1 stops sending, 2 stops both. The socket handle
	/// stays open until closesocket.
	/// </summary>
	[DllImport("ws2_32.dll", EntryPoint = "shutdown", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int shutdown(uint p0, int p1);
	/// <summary>
	/// Each successful WSAStartup needs one call. The last one ends the process's use of Winsock.
	/// </summary>
	[DllImport("ws2_32.dll", EntryPoint = "WSACleanup", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static int WSACleanup();

	// MFC library (exported by ordinal; the names are the symbols of the import library)
	[DllImport("mfc90u.dll", EntryPoint = "?AfxFindResourceHandle@@YGPAUHINSTANCE__@@PB_W0@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int AfxFindResourceHandle(char* p0, char* p1);
	/// <summary>
	/// Registers a window class from style p0, cursor p1, brush p2 and icon p3 and returns the
	/// class name. MFC holds that string, and the caller must not free it.
	/// </summary>
	[DllImport("mfc90u.dll", EntryPoint = "?AfxRegisterWndClass@@YGPB_WIPAUHICON__@@PAUHBRUSH__@@0@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe char* AfxRegisterWndClass(uint p0, int p1, int p2, int p3);
	/// <summary>
	/// Subclasses the dialog control with id p1 into the CWnd at p2, so that object then receives
	/// the control's messages.
	/// </summary>
	[DllImport("mfc90u.dll", EntryPoint = "?DDX_Control@@YGXPAVCDataExchange@@HAAVCWnd@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void DDX_Control(CDataExchange* p0, int p1, CWnd* p2);
	/// <summary>
	/// The three DDX_Text entries share one name but bind different exports. C# chooses among them
	/// by the type of p2: a CStringT here, a double next and a uint last.
	/// </summary>
	[DllImport("mfc90u.dll", EntryPoint = "?DDX_Text@@YGXPAVCDataExchange@@HAAV?$CStringT@_WV?$StrTraitMFC_DLL@_WV?$ChTraitsCRT@_W@ATL@@@@@ATL@@@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void DDX_Text(CDataExchange* p0, int p1, ATL.CStringT* p2);
	/// <summary>
	/// When saving from the control, text that is not a number shows an MFC message and ends the
	/// exchange with failure instead of writing *p2.
	/// </summary>
	[DllImport("mfc90u.dll", EntryPoint = "?DDX_Text@@YGXPAVCDataExchange@@HAAN@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void DDX_Text(CDataExchange* p0, int p1, double* p2);
	/// <summary>
	/// Runs the same exchange for an unsigned value kept at *p2.
	/// </summary>
	[DllImport("mfc90u.dll", EntryPoint = "?DDX_Text@@YGXPAVCDataExchange@@HAAI@Z", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void DDX_Text(CDataExchange* p0, int p1, uint* p2);
	// CToolBar::LoadToolBar(LPCTSTR): ToolBarLoadToolBar(CToolBar*, uint) hands it the id as MAKEINTRESOURCE does
	[DllImport("mfc90u.dll", EntryPoint = "?LoadToolBar@CToolBar@@QAEHPB_W@Z", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int ToolBarLoadToolBar(CToolBar* p0, ushort p1);

	// Runtime code linked into the viewer (C++/CLI startup and unwinding, COM support, ftplib)
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> p0, void* p1);
	/// <summary>
	/// p0 is a C# function pointer, not a delegate, so no object has to be kept alive for the
	/// native side to call it later.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int _atexit_m(delegate*<void> p0);
	/// <summary>
	/// Raises a _com_error for HRESULT p0 as a C++ exception, so the call does not return normally.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void _com_issue_error(int p0);
	/// <summary>
	/// Sends QUIT on the control connection, closes it and frees p0, so p0 must not be used
	/// afterwards.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void FtpQuit(NetBuf* p0);

	// The viewer's own native code; the roles are read off the callers
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CAltitudeProfile* gdq(CAltitudeProfile* p0, CWnd* p1);
	/// <summary>
	/// With Cdecl, p0 is an ordinary first argument and the caller removes the arguments. The bool
	/// crosses as one byte (U1), the size of a C++ bool, not the four-byte BOOL the marshaller uses
	/// otherwise.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe double glx(std.cx* p0, [MarshalAs(UnmanagedType.U1)] bool p1);
	/// <summary>
	/// With ThisCall, p0 goes in the ECX register as the object and p1 goes on the stack. Any other
	/// convention would give the native code a wrong object pointer and unbalance the stack.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void gmh(void* p0, XYCoordinate* p1);
	/// <summary>
	/// Only the object pointer is passed, so with ThisCall nothing is left on the stack.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void grj(CChildView* p0);
	/// <summary>
	/// The three uints are pushed right to left, and p0 goes in ECX. With ThisCall the callee
	/// removes them.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void grl(CChildView* p0, uint p1, uint p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void gsg(CChildView* p0, int p1, int p2);
	/// <summary>
	/// Only the object pointer goes in, and the uint result comes back in EAX.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe uint gsp(std.gf* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe uint gtl(std.sg* p0);
	/// <summary>
	/// The C++ bool comes back in the low byte of EAX. U1 makes the marshaller read only that byte,
	/// so stray upper bits cannot turn false into true.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	extern public static unsafe bool gug(std.gf* p0, uint p1);
	/// <summary>
	/// Returns the same one-byte bool result as gug.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	extern public static unsafe bool gvc(std.sg* p0, uint p1);
	/// <summary>
	/// Returns a raw pointer into native memory that the garbage collector does not track. Reading
	/// through it follows the life of that native memory, not of any managed object.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe uint* gvx(std.si* p0);
	/// <summary>
	/// Passes an int after the object and returns no result.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void had(std.sz* p0, int p1);
	/// <summary>
	/// Both pointers and the result are native double addresses. A double that lives in a managed
	/// field must be pinned while it is passed here.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe double* hbw(double* p0, double* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void hfi(Config* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void hkz(Projection* p0, std.dm* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void hlc(Projection* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void hnm(std.ga* p0);
	/// <summary>
	/// Returns a pointer to a Projection* slot, so the caller reads or stores the Projection
	/// pointer through one more indirection.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe Projection** hno(std.vg* p0, std.cx* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.iu._Node* hpq(std.cb* p0, std.cx* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe coordinates* hwi(coordinates* p0, CChildView* p1, CWnd* p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void iet(DEM* p0);
	/// <summary>
	/// Cdecl with one int: the caller pops the four-byte slot after the call.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void iga(int p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void igg(MyMenu* p0);
	/// <summary>
	/// Takes three pointers: p0 is the object in ECX, and p1 and p2 go on the stack. The result has
	/// p0's type.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe FileListMany* jic(FileListMany* p0, std.dm* p1, ZIP* p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jqp(std.bx.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jqq(std.bx.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jqw(std.adj.const_iterator* p0);
	/// <summary>
	/// StdCall with no arguments, returning an AFX_MSGMAP pointer. With nothing pushed, StdCall and
	/// Cdecl behave the same here.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* jsw();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jtb(FoundMaps* p0, int p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jue(std.aez* p0);
	/// <summary>
	/// Takes no arguments and returns no result. Cdecl matters only for the stack, and here nothing
	/// is pushed.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void jul();
	/// <summary>
	/// p1 is a uint passed by value after the object pointer, and the result is a pointer of
	/// another type.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.aey* jun(std.afe* p0, uint p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void juo(std.afb.const_iterator* p0);
	/// <summary>
	/// Cdecl with three pointers of one type; the caller pops all three after the call.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jvn(std.aey* p0, std.aey* p1, std.aey* p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void jxd();
	/// <summary>
	/// Returns a long*, a pointer to 64-bit values, since a C# long is always 64 bits.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe long* jxf(std.afs* p0, uint p1);
	/// <summary>
	/// p0 is untyped, so any buffer passed here must be pinned or native for the whole call.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int kao(void* p0, int p1, NetBuf* p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int kap(int p0, NetBuf* p1);
	/// <summary>
	/// p0 and p1 are narrow, null-terminated byte strings. A C# string has to be converted to bytes
	/// with a trailing 0 before its address is passed.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int kat(sbyte* p0, sbyte* p1, NetBuf* p2, int p3, int p4);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.jq._Node* kbu(std.cj* p0, std.fu* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void kcc(std.cj.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void kcr(ImportFromGPX* p0);
	/// <summary>
	/// kei, kgq, mcn, mdv, mdx, mdy, mei, meo, meq and mzz share one shape: an object, a _GUID
	/// pointer, an IUnknown pointer and a uint. The int result comes back unchanged because
	/// DllImport keeps PreserveSig, so no returned code becomes an exception and the caller must
	/// test it.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int kei(IImportGPXPtr* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void keq();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int* kes(std.hk* p0, uint p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int kgq(IImportMapPtr* p0, _GUID* p1, IUnknown* p2, uint p3);
	/// <summary>
	/// Takes a uint after the Socket object and returns a pointer of the same type as p0.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe Socket* khg(Socket* p0, uint p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void khh(Socket* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void khw(TCPServer* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void kit(LocalIndirectServer* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.amw._Node* kki(std.ame* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void kkj(std.ame* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void kly(std.gf* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.amy._Node* kms(std.amh* p0, std.dm* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.amy._Node* kok(std.amh* p0, std.dm* p1);
	/// <summary>
	/// p1 is a pointer to a pointer: the native side receives the address of a
	/// ServerNewRequestHandler_struct* slot, not the struct itself. kot has the same shape.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.ani._Node* koq(std.ami* p0, ConnectedServers.ServerNewRequestHandler_struct** p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.ani._Node* kot(std.ami* p0, ConnectedServers.ServerNewRequestHandler_struct** p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void koy(std.amh.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void koz(std.amh.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void kpa(std.ami.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void kpb(std.ami.const_iterator* p0);
	/// <summary>
	/// Cdecl with three pointers of one type and a result of that type; the caller removes the
	/// arguments.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.cx* kpo(std.cx* p0, std.cx* p1, std.cx* p2);
	/// <summary>
	/// Takes the same three pointers after an object in ECX; only the convention and the extra p0
	/// differ from kpo.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.cx* kpp(std.gf* p0, std.cx* p1, std.cx* p2, std.cx* p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ksm(TrackLevel* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ktj(LinkLevel* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ktt(TrackLevel* p0, TrackLevel* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe TrackLevel* lpu(TrackLevel* p0, TrackLevel* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* lwf();
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void lxs(int p0, char* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mal(CMainFrame* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mbk(std.sg* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int mcn(aqz* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int mdv(IMapsLocationsPtr* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int mdx(IPOIPtr* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int mdy(IPOIDatabasePtr* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int mei(IDialogStorePtr* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int meo(ICheckIntegrityPtr* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int meq(arc* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.arj._Node* mfd(std.aqv* p0, std.cx* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.ij._Node* mfn(std.ca* p0, std.cx* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mic(std.ca.const_iterator* p0);
	/// <summary>
	/// Each searching_interface** is the address of a slot holding a searching_interface*, so the
	/// slots are not copied. mla takes the same three after an object.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe searching_interface** mkz(searching_interface** p0, searching_interface** p1, searching_interface** p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe searching_interface** mla(std.sg* p0, searching_interface** p1, searching_interface** p2, searching_interface** p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mnh(std.sz* p0);
	/// <summary>
	/// Has the same no-argument StdCall shape as jsw, and so does mpi.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* mov();
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* mpi();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mrz(std.atq* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.afg._Node* mtt(std.afb* p0, int* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.atx._Node* mui(std.atm* p0, std.dm* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.aue._Node* muy(std.atn* p0, int* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mvg(std.atm.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mxg(std.atm.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mxh(std.atn.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mxi(std.atn.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void mxj(std.afb.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void myk(std.afg._Node* p0);
	/// <summary>
	/// p1 is a raw byte pointer with a uint next to it. A managed byte array behind p1 must be
	/// fixed for the whole call.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void myq(MD5Hash* p0, sbyte* p1, uint p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void myr(MD5Hash* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* mzf();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe PointSelection* mzm(PointSelection* p0, CChildView* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int mzz(INearestTrackSelectionPtr* p0, _GUID* p1, IUnknown* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* naq();
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* ncb();
	/// <summary>
	/// Returns a ProgressDialog.InternalState*, the type that ncm takes as p1.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe ProgressDialog.InternalState* ncl(std.avs* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ncm(std.avs* p0, ProgressDialog.InternalState* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ncn(std.avs* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void nco(std.avs* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe ProgressDialog.InternalState* ndi(std.awa* p0);
	/// <summary>
	/// Takes two boost.exception pointers: with ThisCall, p0 is the object and p1 the argument on
	/// the stack.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void nfp(boost.exception* p0, boost.exception* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ngr(ItemDataStruct* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* ngx();
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* nhd();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void nhk(ComboListBox* p0);
	/// <summary>
	/// The parameter named arg is a one-byte C++ bool (U1), not a four-byte BOOL.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void nhp(SearchGeonameMFC* p0, [MarshalAs(UnmanagedType.U1)] bool arg);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* nii();
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe AFX_MSGMAP* nis();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void njo(boost.awv* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void nkg(std.fv* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void nkr();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe ItemDataStruct* nkt(std.awt* p0, uint p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe SubmapSelectionDialog* ojv(SubmapSelectionDialog* p0, CChildView* p1, CWnd* p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe TrackDialog* otd(TrackDialog* p0, Track* p1, CChildView* p2, CWnd* p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe MyDate* ouz(MyDate* p0);
	/// <summary>
	/// p2 is a one-byte bool. On x86 it still takes a full four-byte stack slot; U1 only makes it
	/// arrive as 0 or 1 in the low byte.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ows(TrackHolder* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int oxd(TrackHolder* p0, std.ee* p1);
	/// <summary>
	/// Cdecl with an int and two one-byte bools. Each argument fills a four-byte stack slot, and
	/// the caller pops all three.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void png(int p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void pni(UpdateMapView* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void pod(WEB* p0);
	/// <summary>
	/// StdCall with no arguments, returning a CRuntimeClass pointer. rex, rjv, rkx, rky, rln and
	/// rlr share this shape.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CRuntimeClass* pov();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void psw(std.bib.const_iterator* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ptf(std.bib.const_iterator* p0);
	/// <summary>
	/// p0, p1 and p3 are structs passed by value, so their bytes are copied onto the stack. Each C#
	/// struct must have its native size, or every later argument lands at the wrong offset.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void ptv(std.bib.iterator p0, std.bib.iterator p1, uint* p2, std.bidirectional_iterator_tag p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void pwi(BadFiles* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void qaa(MapListCache* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.bkq._Node* qie(std.bjb* p0, aow* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe std.bkz._Node* qin(std.bja* p0, aow* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void qru(ZIPWriter* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void qsf(ZIPFile* p0);
	/// <summary>
	/// p2 is an int*. A caller can pass &amp;n for a local int, which stays put during the call
	/// because such locals do not move.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe sbyte* qsl(ZIPFile* p0, std.dm* p1, int* p2);
	/// <summary>
	/// The object pointer is untyped (void*), so any address passed here is taken as the object
	/// without a type check.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rbb(void* p0, int p1, int p2);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rdl(std.cx* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rdp(std.dm* p0, std.dm* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rdr(std.dm* p0, std.dm* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rdw(std.exception* p0);
	/// <summary>
	/// rej, rek, rel and rev each take only a CDialog*; of these, rej alone returns a value.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rej(CDialog* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rek(CDialog* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rel(CDialog* p0);
	/// <summary>
	/// rem and rht share one shape: a CWnd object and an int, returning an int.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rem(CWnd* p0, int p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void req(ATL.CStringT* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rev(CDialog* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CRuntimeClass* rex();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rfb(CWnd* p0);
	/// <summary>
	/// p1 points at a tagMSG. A tagMSG held in a C# local can be passed as &amp;msg without
	/// pinning.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rfc(CWnd* p0, tagMSG* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rff(CWnd* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rfk(CGdiObject* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rfl(CGdiObject* p0, void* p1);
	/// <summary>
	/// Takes two std.dm pointers and returns a one-byte bool, as rhq does.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	extern public static unsafe bool rhj(std.dm* p0, std.dm* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	extern public static unsafe bool rhq(std.dm* p0, std.dm* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rht(CWnd* p0, int p1);
	/// <summary>
	/// StdCall with a handle value as int, returning a CMenu pointer. riy has the same shape for
	/// CDC.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CMenu* rib(int p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CDC* riy(int p0);
	/// <summary>
	/// p2 is a uint and p3 an int after two pointers. All four slots are 32 bits in the 32-bit
	/// viewer.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rjc(CFrameWnd* p0, CMenu* p1, uint p2, int p3);
	/// <summary>
	/// tagCREATESTRUCTW is passed by pointer, so the native side reads its fields in place rather
	/// than from a copy.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rje(CFrameWnd* p0, tagCREATESTRUCTW* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CRuntimeClass* rjv();
	/// <summary>
	/// p1 is a null-terminated UTF-16 string. fixed on a C# string gives such a pointer, valid only
	/// inside the fixed block.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rjw(CWinApp* p0, char* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rka(CWinApp* p0);
	/// <summary>
	/// Cdecl with one char* in and a uint out; the string must be null-terminated.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe uint rkj(char* p0);
	/// <summary>
	/// Takes two UTF-16 pointers and a uint after the object. Both strings must stay fixed for the
	/// call.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe boost.aws* rkw(boost.aws* p0, char* p1, char* p2, uint p3);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CRuntimeClass* rkx();
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CRuntimeClass* rky();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rkz(CWnd* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rla(CWnd* p0);
	/// <summary>
	/// Returns an HBRUSH__* pointer whose value is the brush handle.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe HBRUSH__* rlb(CWnd* p0, CDC* p1, CWnd* p2, uint p3);
	/// <summary>
	/// p1 is the window as an HWND__* pointer, and its value is the handle.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe int rlc(CWnd* p0, HWND__* p1);
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CRuntimeClass* rln();
	[DllImport("__Internal", CallingConvention = CallingConvention.StdCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe CRuntimeClass* rlr();
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void rls(CListBox* p0);
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jtq(std.aey* p0, std.aey* p1);
	/// <summary>
	/// p3 is a tag struct passed by value. As with ptv, its C# size must match the native one, or
	/// the stack is read wrongly.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jve(std.aey* p0, std.aey* p1, std.afe* p2, std._Nonscalar_ptr_iterator_tag p3);
	/// <summary>
	/// p1 is a byte pointer, so a managed array must be fixed for the call. The result is a pointer
	/// of p0's type.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe MD5Digest* myu(MD5Digest* p0, byte* p1);
	/// <summary>
	/// Takes six arguments after the object in ECX, three of them one-byte bools. With ThisCall the
	/// callee removes them all.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe dq* pyo(WebFile* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2, dq* p3, std.dm* p4, int p5, [MarshalAs(UnmanagedType.U1)] bool p6);
	/// <summary>
	/// Returns a one-byte bool and takes one as p1, both marshalled as U1.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	extern public static unsafe bool pyp(WebFile* p0, [MarshalAs(UnmanagedType.U1)] bool p1, std.dm* p2);
	/// <summary>
	/// Takes a uint and an int after the object and returns nothing.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void qci(std.fx* p0, uint p1, int p2);
	/// <summary>
	/// Cdecl with no arguments and no result, like kcl, kcn, kcp and lwr. Without an EntryPoint,
	/// each of these binds the export whose name equals the C# method name.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void nbr();
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void kcl();
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void kcn();
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void kcp();
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static void lwr();
	/// <summary>
	/// Cdecl with one untyped pointer, which the caller pops after the call.
	/// </summary>
	[DllImport("__Internal", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity, MethodImpl(MethodImplOptions.Unmanaged)]
	extern public static unsafe void jez(void* p0);

	// Placement operator delete (inline in <new>, no export): frees nothing.
	internal static unsafe void delete(void* p0, void* p1)
	{
	}
}
