/*
 * COM contract for a list of map locations: Init takes a path, ManageLocations shows a dialog, and
 * the count and GetItem read entries out.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DialogStore
{
	[Guid("FBB20BAC-84AD-4AE2-92F7-1E2D8CEABB77"),ComVisible(true)]
	public interface IMapsLocations
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.LPWStr)]string path);
		[PreserveSig]
		int ManageLocations(System.IntPtr hwnd);
		[PreserveSig]
		int getItemCount();
		/// <summary>
		/// Each entry comes back as an I4 local value and three wide strings through out
		/// parameters.
		/// </summary>
		[PreserveSig]
		int GetItem(int item,[MarshalAs(UnmanagedType.I4)] out int local,
			[MarshalAs(UnmanagedType.LPWStr)] out string server,
			[MarshalAs(UnmanagedType.LPWStr)] out string path,
			[MarshalAs(UnmanagedType.LPWStr)] out string name);
	}
}
