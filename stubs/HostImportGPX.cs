namespace Host
{
	public partial class MainForm
	{
		private void ImportGPX()
		{
			Print("ImportGPX: not in the host yet");
		}
		private void RedrawImportGPX(double lat1, double lon1, double lat2, double lon2)
		{
		}
	}
}
