using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DialogStore
{
	/// <summary>
	/// CancelRequest takes no arguments and returns nothing, so it signals the host and gets no
	/// result back.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void CancelRequest();
	[Guid("A5A04EEE-7EF9-4334-8742-5F76F875CA53"),ComVisible(true)]
	public interface INearestTrackSelection
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] CancelRequest cancel_request_fun);
		[PreserveSig]
		int ShowDialog(System.IntPtr hwnd);
		/// <summary>
		/// DestroyDialog lets the host close the dialog itself rather than waiting for the user.
		/// </summary>
		[PreserveSig]
		int DestroyDialog();
	}
}
