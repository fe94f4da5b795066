using System;
using System.Runtime.InteropServices;

namespace DialogStore
{
	/// <summary>
	/// This callback takes the handle of the window to remove from the top-most stack.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void RemoveTopMostWindow(IntPtr top_most_window);
	[Guid("A8F5A08A-22E2-46b5-A97A-914DD1B68E95"),ComVisible(true)]
	public interface IWindowHandleStack
	{
		/// <summary>
		/// These three callbacks let the dialogs find, add and remove top-most windows in the
		/// host's handle stack.
		/// </summary>
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] GetTopWindowHandleFce get_top_window_handle_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] AddTopMostWindowFce add_top_most_window_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] RemoveTopMostWindow remove_top_most_window_fun);
	}
}
