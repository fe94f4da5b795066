/*
 * COM contract that takes a cdecl callback for moving the map to a latitude and longitude and
 * shows a dialog.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DialogStore
{

	[Guid("80990F8D-0D42-4314-82AE-90A31D8C740F"),ComVisible(true)]
	public interface IMoveToLocation
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] MoveToCoord move_to_coord_fun);
		[PreserveSig]
		int ShowDialog(System.IntPtr hwnd);
	}
}
