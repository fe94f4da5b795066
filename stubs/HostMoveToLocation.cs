namespace Host
{
	public partial class MainForm
	{
		private void MoveToLocationDialog()
		{
			Print("MoveToLocationDialog: not in the host yet");
		}
	}
}
