namespace Host
{
	public partial class MainForm
	{
		private void SimplifyTrack()
		{
			Print("SimplifyTrack: not in the host yet");
		}
	}
}
