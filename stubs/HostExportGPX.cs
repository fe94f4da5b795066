// Stand-in for the viewer's GPX export: it feeds the last track it received to the ExportGPX
// class as one track and writes it to the file the user picks.
using System.Windows.Forms;
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private void ExportGPX()
		{
			SaveFileDialog file_dialog = new SaveFileDialog();
			file_dialog.Filter = "GPX files|*.gpx";
			if (file_dialog.ShowDialog(this) != DialogResult.OK) return;
			IExportGPX export = new DialogStore.ExportGPX();
			export.insert_waypoint_count(last_track.Count, 2);
			foreach (GPXTrackItem item in last_track)
			{
				export.insert_waypoint(item.coord.lat, item.coord.lon, item.height, item.date, 0, 0, 0, 0, 0, 0, 0);
			}
			Print("export GPX " + last_track.Count + " points to " + file_dialog.FileName + " -> " + export.WriteGPX(file_dialog.FileName));
		}
	}
}
