/*
 * COM contract for simplifying a track: a distance callback, a point count, then TrackItem structs
 * one at a time, then the dialog.
 */
using System.Runtime.InteropServices;
using Tools;

namespace DialogStore
{
	[Guid("48D31C44-F629-45D6-B5CF-4057DFBA7C87"),ComVisible(true)]
	public interface ITrackSimplification
	{
		[PreserveSig]
		int Init([MarshalAs(UnmanagedType.FunctionPtr)] GetDistance distance_fun);
		[PreserveSig]
		int InitializeTrackData(int count);
		[PreserveSig]
		int SetTrackData(TrackItem track);
		[PreserveSig]
		int ManageTrackSimplification(System.IntPtr hwnd);
	}
}
