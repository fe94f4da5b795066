// Stand-in for the viewer's GPX import: it creates the ImportGPX class once, hands it the
// callbacks below (each prints what it gets) and the POI database, and shows the dialog from the
// menu. The last non-temporary track it receives is kept in last_track for Export and Simplify.
using System;
using System.Collections.Generic;
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private IImportGPX import_gpx;
		// Kept in fields so that the delegates handed to the dialog stay alive.
		private GetFolderIDFce get_folder_id_fce;
		private InsertTrackItemsCount insert_track_items_count_fun;
		private InsertTrackItemFce insert_track_item_fun;
		private DrawCoordCross draw_fun;
		private MoveToCoord moveto_fun;
		private DlgFinishedFce import_finished_fun;
		private List<GPXTrackItem> receiving_track;

		private void ImportGPX()
		{
			if (import_gpx == null)
			{
				get_folder_id_fce = GetFolderID;
				insert_track_items_count_fun = InsertTrackItemsCount;
				insert_track_item_fun = InsertTrackItem;
				draw_fun = DrawCross;
				moveto_fun = MoveTo;
				import_finished_fun = () => Print("import GPX finished");
				import_gpx = new DialogStore.ImportGPX();
				import_gpx.Init(get_folder_id_fce, insert_track_items_count_fun, insert_track_item_fun,
					draw_fun, moveto_fun, import_finished_fun, poi_database);
			}
			import_gpx.ManageImportGPX(Handle);
		}

		private void RedrawImportGPX(double lat1, double lon1, double lat2, double lon2)
		{
			if (import_gpx != null) import_gpx.ShowPOIs(lat1, lon1, lat2, lon2);
		}

		private void GetFolderID(out int folder_id)
		{
			folder_id = SelectPOIFolder();
			Print("folder " + folder_id);
		}

		// -1 clears the track of that kind; a temporary track is only the preview.
		private void InsertTrackItemsCount(int count, bool temporary)
		{
			Print("track items " + count + (temporary ? " temporary" : ""));
			receiving_track = null;
			if (temporary) return;
			last_track = new List<GPXTrackItem>();
			if (count >= 0) receiving_track = last_track;
		}

		private void InsertTrackItem(GPXTrackItem item, string name)
		{
			Print("track item " + Number(item.coord.lat) + " " + Number(item.coord.lon) + " ele " + Number(item.height) + " time " + item.date + " '" + name + "'");
			if (receiving_track != null) receiving_track.Add(item);
		}

		private void DrawCross(double lat, double lon, string name)
		{
			Print("draw cross " + Number(lat) + " " + Number(lon) + " '" + name + "'");
		}

		private void MoveTo(double lat, double lon)
		{
			Print("move to " + Number(lat) + " " + Number(lon));
			map_lat = lat;
			map_lon = lon;
		}
	}
}
