namespace Host
{
	public partial class MainForm
	{
		private void MapLocations()
		{
			Print("MapLocations: not in the host yet");
		}
	}
}
