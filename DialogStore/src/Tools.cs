using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DialogStore;

namespace DialogStore
{
	/// <summary>
	/// What every dialog shares: the host's numeral parser and window handle stack, and the
	/// window functions, done through WinForms on the window whose handle they get.
	/// </summary>
	public class Tools
	{
		/// <summary>
		/// The host's parser of a typed number; 0 when the text is a number.
		/// </summary>
		[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
		public delegate int GetNumeral([MarshalAs(UnmanagedType.LPWStr)]string text,out double value);

		internal static GetNumeral numeral_fce;
		internal static WindowHandleStack windowHandleStack;

		/// <summary>
		/// The viewer's window, given by its handle, as the owner of a dialog.
		/// </summary>
		private class OwnerWindow : IWin32Window
		{
			private readonly IntPtr handle;

			public OwnerWindow(IntPtr handle)
			{
				this.handle = handle;
			}

			public IntPtr Handle
			{
				get { return handle; }
			}
		}

		internal static IWin32Window Owner(IntPtr hwnd)
		{
			return new OwnerWindow(hwnd);
		}

		internal static void EnableWindow(IntPtr hwnd,bool enable)
		{
			Control window = Control.FromHandle(hwnd);
			if (window != null) window.Enabled = enable;
		}

		internal static void SetActiveWindow(IntPtr hwnd)
		{
			Form window = Control.FromHandle(hwnd) as Form;
			if (window != null) window.Activate();
		}
	}
}

namespace Tools
{
	/// <summary>
	/// The host's distance in metres between two coordinates.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate double GetDistance(GeoCoord from,GeoCoord to);
}
