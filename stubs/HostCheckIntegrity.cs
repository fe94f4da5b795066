// Stand-in for the viewer's map integrity check: it lists its two maps (folders under maps/ beside
// Host.exe) in the dialog through ICheckIntegrity, and its check callback prints the id it gets,
// reports whether that map's folder exists and how many files it holds, and returns 0 when it
// exists, 1 when not.
using System.IO;
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private ICheckIntegrity check_integrity;
		// Kept in a field so that the delegate handed to the dialog stays alive.
		private ProcessIntegrityCheck process_integrity_check_fce;
		private readonly string[] map_names = { "Prague", "Brno" };

		private void CheckMapIntegrity()
		{
			process_integrity_check_fce = CheckMap;
			check_integrity = new CheckIntegrity();
			check_integrity.Init(process_integrity_check_fce);
			for (int id = 0; id < map_names.Length; id++)
				check_integrity.InsertMapInfo(MapFolder(id), map_names[id], id);
			check_integrity.ShowCheckIntegrityDialog(Handle);
		}

		private string MapFolder(int id)
		{
			return Path.Combine(Path.Combine(data_dir, "maps"), map_names[id]);
		}

		private int CheckMap(int id)
		{
			string folder = MapFolder(id);
			int status = Directory.Exists(folder) ? 0 : 1;
			Print("check integrity " + id + " -> " + status);
			if (status == 0)
				check_integrity.InsertInfo("folder " + folder + " holds " + Directory.GetFiles(folder).Length + " files");
			else
				check_integrity.InsertError("folder " + folder + " is missing");
			return status;
		}
	}
}
