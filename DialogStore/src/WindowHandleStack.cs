/*
 * A COM object that holds three host callbacks for a window handle stack: one reads the top
 * handle, one adds a topmost window and one removes it. The host calls Init once to store them.
 * Each C# method then calls the matching delegate directly and does no checks of its own, so
 * calling a method before Init throws NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;

namespace DialogStore
{
	/// <summary>
	/// Cdecl, so the host can pass a plain native function pointer; the handle arrives as an
	/// IntPtr.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void RemoveTopMostWindow(IntPtr top_most_window);
	[Guid("A8F5A08A-22E2-46b5-A97A-914DD1B68E95"),ComVisible(true)]
	public interface IWindowHandleStack
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] GetTopWindowHandleFce get_top_window_handle_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] AddTopMostWindowFce add_top_most_window_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] RemoveTopMostWindow remove_top_most_window_fun);
	}
}

namespace DialogStore
{
	/// <summary>
	/// Forwards to the host's window handle stack; the dialogs reach it through
	/// Tools.windowHandleStack.
	/// </summary>
	[Guid("8E05CF0B-2876-4641-AE01-CB3C38AEA787"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class WindowHandleStack : IWindowHandleStack
	{
		// Kept in fields so that the delegates the host hands in stay alive.
		private GetTopWindowHandleFce get_top_window_handle_fun;
		private AddTopMostWindowFce add_top_most_window_fun;
		private RemoveTopMostWindow remove_top_most_window_fun;

		public int Init(GetTopWindowHandleFce get_top_window_handle_fun,
			AddTopMostWindowFce add_top_most_window_fun,
			RemoveTopMostWindow remove_top_most_window_fun)
		{
			this.get_top_window_handle_fun = get_top_window_handle_fun;
			this.add_top_most_window_fun = add_top_most_window_fun;
			this.remove_top_most_window_fun = remove_top_most_window_fun;
			return 0;
		}

		/// <summary>
		/// Returns whatever handle the host callback gives back, unchanged.
		/// </summary>
		public IntPtr GetTopWindowHandle()
		{
			return get_top_window_handle_fun();
		}

		public void AddTopMostWindow(IntPtr top_most_window)
		{
			add_top_most_window_fun(top_most_window);
		}

		public void RemoveTopMostWindow(IntPtr top_most_window)
		{
			remove_top_most_window_fun(top_most_window);
		}
	}
}
