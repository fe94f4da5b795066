/*
 * COM contract for the GPX import dialog. Init takes cdecl callbacks for folder IDs, track item
 * counts and items, drawing, moving the map and finishing, plus a POI database. ManageImportGPX
 * shows the dialog over a host window, and ShowPOIs takes two latitude and longitude pairs.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Tools;
using SpatialLibrarySharp;

namespace DialogStore
{
	[Guid("50C4DB3E-E154-4ED6-A574-6F49ABE8A2E5"),ComVisible(true)]
	public interface IImportGPX
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] GetFolderIDFce get_folder_id_fce,
			[MarshalAs(UnmanagedType.FunctionPtr)] InsertTrackItemsCount insert_track_items_count_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] InsertTrackItemFce insert_track_item_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] DrawCoordCross draw_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] MoveToCoord moveto_fun,
			[MarshalAs(UnmanagedType.FunctionPtr)] DlgFinishedFce finished_fun,
			IPOIDatabase poi_database);
		[PreserveSig]
		int ManageImportGPX(System.IntPtr hwnd);
		[PreserveSig]
		int ShowPOIs(double lat1,double lon1,double lat2,double lon2);
	}
}
