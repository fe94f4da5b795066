// Stand-in for the viewer's move to location command: its move callback prints the position and
// makes it the host's map position.
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private IMoveToLocation move_to_location;
		// Kept in a field: the dialog keeps the callback for later calls.
		private MoveToCoord move_to_location_fun;

		private void MoveToLocationDialog()
		{
			if (move_to_location == null)
			{
				move_to_location_fun = MoveToLocationCoord;
				move_to_location = new MoveToLocation();
				move_to_location.Init(move_to_location_fun);
			}
			move_to_location.ShowDialog(Handle);
		}

		private void MoveToLocationCoord(double lat, double lon)
		{
			Print("move to " + Number(lat) + " " + Number(lon));
			map_lat = lat;
			map_lon = lon;
		}
	}
}
