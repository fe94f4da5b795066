// Stand-in for the viewer's GPX import: it creates the ImportGPX class once, hands it the
// callbacks below (each prints what it gets) and the POI database, and shows the dialog from the
// menu; while the dialog is up, Redraw map hands it the area shown. The last non-temporary track
// it receives is kept in last_track for Export GPX and Simplify track.
using System.Collections.Generic;
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private IImportGPX import_gpx;
		// Kept in fields so that the delegates handed to the dialog stay alive.
		private GetFolderIDFce import_gpx_folder_fce;
		private InsertTrackItemsCount import_gpx_items_count_fun;
		private InsertTrackItemFce import_gpx_item_fun;
		private DrawCoordCross import_gpx_draw_fun;
		private MoveToCoord import_gpx_moveto_fun;
		private DlgFinishedFce import_gpx_finished_fun;
		private List<GPXTrackItem> import_gpx_track;
		// The map draws the dialog's points from ManageImportGPX until the finished callback.
		private bool import_gpx_shown;

		private void ImportGPX()
		{
			if (import_gpx == null)
			{
				import_gpx_folder_fce = ImportGPXFolder;
				import_gpx_items_count_fun = ImportGPXTrackItemsCount;
				import_gpx_item_fun = ImportGPXTrackItem;
				import_gpx_draw_fun = ImportGPXDrawCross;
				import_gpx_moveto_fun = ImportGPXMoveTo;
				import_gpx_finished_fun = () => { import_gpx_shown = false; Print("import GPX finished"); };
				import_gpx = new DialogStore.ImportGPX();
				import_gpx.Init(import_gpx_folder_fce, import_gpx_items_count_fun, import_gpx_item_fun,
					import_gpx_draw_fun, import_gpx_moveto_fun, import_gpx_finished_fun, poi_database);
			}
			import_gpx_shown = true;
			import_gpx.ManageImportGPX(Handle);
		}

		private void RedrawImportGPX(double lat1, double lon1, double lat2, double lon2)
		{
			if (import_gpx_shown) import_gpx.ShowPOIs(lat1, lon1, lat2, lon2);
		}

		private void ImportGPXFolder(out int folder_id)
		{
			folder_id = SelectPOIFolder();
			Print("folder " + folder_id);
		}

		// -1 clears the track of that kind; a temporary track is only the preview.
		private void ImportGPXTrackItemsCount(int count, bool temporary)
		{
			Print("track items " + count + (temporary ? " temporary" : ""));
			import_gpx_track = null;
			if (temporary) return;
			last_track = new List<GPXTrackItem>();
			if (count >= 0) import_gpx_track = last_track;
		}

		private void ImportGPXTrackItem(GPXTrackItem item, string name)
		{
			Print("track item " + Number(item.coord.lat) + " " + Number(item.coord.lon) + " ele " + Number(item.height) + " time " + item.date + " '" + name + "'");
			if (import_gpx_track != null) import_gpx_track.Add(item);
		}

		private void ImportGPXDrawCross(double lat, double lon, string name)
		{
			Print("draw cross " + Number(lat) + " " + Number(lon) + " '" + name + "'");
		}

		private void ImportGPXMoveTo(double lat, double lon)
		{
			Print("move to " + Number(lat) + " " + Number(lon));
			map_lat = lat;
			map_lon = lon;
		}
	}
}
