namespace Host
{
	public partial class MainForm
	{
		private void SelectNearestTrack()
		{
			Print("SelectNearestTrack: not in the host yet");
		}
		private void CloseNearestTrack()
		{
			Print("CloseNearestTrack: not in the host yet");
		}
	}
}
