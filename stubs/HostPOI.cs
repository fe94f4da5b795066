namespace Host
{
	public partial class MainForm
	{
		private void ManagePOIs()
		{
			Print("ManagePOIs: not in the host yet");
		}
		private void RedrawPOIs(double lat1, double lon1, double lat2, double lon2)
		{
		}
		// The folder callback of the GPX import: the folder chosen in the POI dialog, -1 for none.
		internal int SelectPOIFolder()
		{
			Print("select folder: not in the host yet, -1");
			return -1;
		}
	}
}
