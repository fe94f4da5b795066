namespace Host
{
	public partial class MainForm
	{
		private void ImportMaps()
		{
			Print("ImportMaps: not in the host yet");
		}
	}
}
