using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SpatialLibrarySharp;

namespace DialogStore
{
	/// <summary>
	/// The viewer's GPX import: one modeless dialog, created by Init, that hides itself on OK or
	/// Cancel and is shown again by the next ManageImportGPX.
	/// </summary>
	[Guid("B76C9045-E877-43DC-9F8C-F201330D6C4A"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class ImportGPX : IImportGPX
	{
		private ImportGPXDlg dialog;

		public int Init(GetFolderIDFce get_folder_id_fce,
			InsertTrackItemsCount insert_track_items_count_fun,
			InsertTrackItemFce insert_track_item_fun,
			DrawCoordCross draw_fun,
			MoveToCoord moveto_fun,
			DlgFinishedFce finished_fun,
			IPOIDatabase poi_database)
		{
			dialog = new ImportGPXDlg(poi_database, get_folder_id_fce, draw_fun, moveto_fun, finished_fun,
				insert_track_items_count_fun, insert_track_item_fun);
			return 0;
		}

		public int ManageImportGPX(IntPtr hwnd)
		{
			dialog.Show(Tools.Owner(hwnd));
			return 0;
		}

		public int ShowPOIs(double lat1,double lon1,double lat2,double lon2)
		{
			if (dialog == null) return 0;
			return dialog.ShowPOIs(lat1, lon1, lat2, lon2);
		}
	}
}
