namespace Host
{
	public partial class MainForm
	{
		private void CheckMapIntegrity()
		{
			Print("CheckMapIntegrity: not in the host yet");
		}
	}
}
