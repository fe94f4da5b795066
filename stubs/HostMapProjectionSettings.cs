namespace Host
{
	public partial class MainForm
	{
		private void ProjectionSettings()
		{
			Print("ProjectionSettings: not in the host yet");
		}
	}
}
