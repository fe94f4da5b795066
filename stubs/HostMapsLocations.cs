// Stand-in for the viewer's map locations command: it keeps the locations in a file of its own
// beside the host, opens the dialog and prints the list it gets back.
using System.IO;
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private IMapsLocations maps_locations;

		private void MapLocations()
		{
			if (maps_locations == null)
			{
				maps_locations = new MapsLocations();
				maps_locations.Init(Path.Combine(data_dir, "host-locations.txt"));
			}
			maps_locations.ManageLocations(Handle);
			int count = maps_locations.getItemCount();
			Print("map locations: " + count);
			for (int i = 0; i < count; i++)
			{
				int local;
				string server, path, name;
				maps_locations.GetItem(i, out local, out server, out path, out name);
				Print("location " + i + ": '" + name + "' local " + local + " server '" + server + "' path '" + path + "'");
			}
		}
	}
}
