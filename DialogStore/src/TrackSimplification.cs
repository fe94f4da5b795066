using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Tools;

namespace DialogStore
{
	/// <summary>
	/// The viewer hands over its track and its distance function; the modal dialog simplifies the
	/// track and saves the result as GPX.
	/// </summary>
	[Guid("23EC7720-94FD-4FE4-8230-309208B41F59"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class TrackSimplification : ITrackSimplification
	{
		// Kept in a field so that the delegate the host hands in stays alive.
		private GetDistance distance_fun;
		private List<TrackItem> track = new List<TrackItem>();

		public int Init(GetDistance distance_fun)
		{
			this.distance_fun = distance_fun;
			return 0;
		}

		public int InitializeTrackData(int count)
		{
			track = new List<TrackItem>(count);
			return 0;
		}

		public int SetTrackData(TrackItem track)
		{
			this.track.Add(track);
			return 0;
		}

		public int ManageTrackSimplification(IntPtr hwnd)
		{
			using (TrackSimplificationDlg dialog = new TrackSimplificationDlg(track, distance_fun))
			{
				dialog.ShowDialog(Tools.Owner(hwnd));
			}
			return 0;
		}
	}
}
