// Stand-in for the viewer's nearest track selection: it shows the window that asks the user to
// pick a track on the map, prints when the user cancels it, and closes it on its own command.
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		private readonly INearestTrackSelection nearest_track_selection = new NearestTrackSelection();
		private CancelRequest cancel_request_fun;

		private void SelectNearestTrack()
		{
			cancel_request_fun = NearestTrackCancelRequest;
			nearest_track_selection.Init(cancel_request_fun);
			nearest_track_selection.ShowDialog(Handle);
		}

		private void NearestTrackCancelRequest()
		{
			Print("nearest track selection cancelled");
		}

		private void CloseNearestTrack()
		{
			Print("close track selection -> " + nearest_track_selection.DestroyDialog());
		}
	}
}
