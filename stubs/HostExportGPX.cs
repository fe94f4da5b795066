namespace Host
{
	public partial class MainForm
	{
		private void ExportGPX()
		{
			Print("ExportGPX: not in the host yet");
		}
	}
}
