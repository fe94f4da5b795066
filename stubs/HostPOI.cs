// Stand-in for the viewer's part in the points of interest: it creates the POI dialogs' class on
// its database, hands it its map callbacks, and prints what they get.
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private IPOI poi;
		// Kept in fields so that the delegates handed to the dialogs stay alive.
		private DrawCoordCross poi_draw_fun;
		private GetCoordinateFromMap poi_map_fun;
		private MoveToCoord poi_moveto_fun;

		private IPOI GetPOI()
		{
			if (poi == null)
			{
				poi_draw_fun = DrawPOI;
				poi_map_fun = PositionForPOI;
				poi_moveto_fun = MoveToPOI;
				poi = new POI();
				poi.Init(poi_database, poi_draw_fun);
			}
			return poi;
		}

		private void DrawPOI(double lat, double lon, string name)
		{
			Print("draw POI " + Number(lat) + " " + Number(lon) + " " + name);
		}

		private void PositionForPOI(out double lat, out double lon)
		{
			lat = map_lat;
			lon = map_lon;
			Print("map position " + Number(lat) + " " + Number(lon));
		}

		private void MoveToPOI(double lat, double lon)
		{
			Print("move to " + Number(lat) + " " + Number(lon));
		}

		private void ManagePOIs()
		{
			GetPOI().ManagePOIs(Handle, poi_map_fun, poi_moveto_fun);
		}
		private void RedrawPOIs(double lat1, double lon1, double lat2, double lon2)
		{
			GetPOI().ShowPOIs(lat1, lon1, lat2, lon2);
		}
		// The folder callback of the GPX import: the folder chosen in the POI dialog, -1 for none.
		// The dialog asking for it, the top window, owns the folder dialog.
		internal int SelectPOIFolder()
		{
			int folder_id = GetPOI().SelectFolder(GetTopWindowHandle());
			Print("select folder " + folder_id);
			return folder_id;
		}
	}
}
