/*
 * COM contract for managing points of interest. Init takes the POI database and a draw callback,
 * ManagePOIs and SelectFolder show dialogs over a host window, and ShowPOIs takes two latitude and
 * longitude pairs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Tools;
using SpatialLibrarySharp;

namespace DialogStore
{
	[Guid("6D4038F1-535F-4C44-840D-C1E475A30872"),ComVisible(true)]
	public interface IPOI
	{
		[PreserveSig]
		int Init(IPOIDatabase poi_database,
		[MarshalAs(UnmanagedType.FunctionPtr)] DrawCoordCross draw_fun);
		[PreserveSig]
		int ManagePOIs(System.IntPtr hwnd,
			[MarshalAs(UnmanagedType.FunctionPtr)] GetCoordinateFromMap map_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] MoveToCoord moveto_fun);
		[PreserveSig]
		int SelectFolder(System.IntPtr hwnd);
		[PreserveSig]
		int ShowPOIs(double lat1,double lon1,double lat2,double lon2);
	}
}
