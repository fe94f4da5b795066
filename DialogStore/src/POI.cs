using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SpatialLibrarySharp;

namespace DialogStore
{
	[Guid("4A96F32E-EEEB-451B-9840-FD131F10EE95"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class POI : IPOI
	{
		private IPOIDatabase poi_database;
		// Kept in a field so that the delegate the host hands in stays alive.
		private DrawCoordCross draw_fun;

		public int Init(IPOIDatabase poi_database,DrawCoordCross draw_fun)
		{
			this.poi_database = poi_database;
			this.draw_fun = draw_fun;
			return 0;
		}

		public int ManagePOIs(IntPtr hwnd,GetCoordinateFromMap map_fun,MoveToCoord moveto_fun)
		{
			POIDialog dlg = new POIDialog(poi_database, hwnd, map_fun, moveto_fun);
			// The dialog takes itself off the stack when it closes.
			Tools.windowHandleStack.AddTopMostWindow(dlg.Handle);
			dlg.Show(Tools.Owner(hwnd));
			return 0;
		}

		public int SelectFolder(IntPtr hwnd)
		{
			using (POIDialog dlg = new POIDialog(poi_database, hwnd))
			{
				Tools.windowHandleStack.AddTopMostWindow(dlg.Handle);
				dlg.ShowDialog(Tools.Owner(hwnd));
				return dlg.GetSelectedFolderID;
			}
		}

		/// <summary>
		/// Draws every item of every folder inside the area, bounds inclusive. Always returns 0.
		/// </summary>
		public int ShowPOIs(double lat1,double lon1,double lat2,double lon2)
		{
			ShowFolders(0, lat1, lon1, lat2, lon2);
			return 0;
		}

		private void ShowFolders(int parent_id,double lat1,double lon1,double lat2,double lon2)
		{
			foreach (int folder_id in poi_database.getTreeSiblingsEnumerator(parent_id))
			{
				foreach (DatabaseItem item in poi_database.listAllItems(folder_id))
				{
					if (item.lat >= lat1 && item.lat <= lat2 && item.lon >= lon1 && item.lon <= lon2)
						draw_fun(item.lat, item.lon, item.name);
				}
				ShowFolders(folder_id, lat1, lon1, lat2, lon2);
			}
		}
	}
}
