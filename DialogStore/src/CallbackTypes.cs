using System;
using System.Runtime.InteropServices;

namespace DialogStore
{
	/// <summary>
	/// Latitude, then longitude, in degrees: the order every callback here uses.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GeoCoord
	{
		public double lat;
		public double lon;

		public GeoCoord(double lat,double lon)
		{
			this.lat = lat;
			this.lon = lon;
		}
	}
	/// <summary>
	/// A track point as the import hands it to the host; date in seconds since 1970.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct GPXTrackItem
	{
		public GeoCoord coord;
		public double height;
		public long date;

		public GPXTrackItem(GeoCoord coord,double height,long date)
		{
			this.coord = coord;
			this.height = height;
			this.date = date;
		}
	}
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void DrawCoordCross(double lat,double lon,[MarshalAs(UnmanagedType.LPWStr)]string name);
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void GetCoordinateFromMap(out double lat,out double lon);
	/// <summary>
	/// Gives -1 when no folder was chosen.
	/// </summary>
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void GetFolderIDFce(out int folder_id);
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void DlgFinishedFce();
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate IntPtr GetTopWindowHandleFce();
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void AddTopMostWindowFce(IntPtr top_most_window);
}
