/*
 * Types shared with native code for GPX handling: a track point struct laid out for marshalling,
 * bit flags recording which waypoint or track fields are present, and cdecl callback delegates the
 * host supplies.
 */
using System;
using System.Runtime.InteropServices;

namespace DialogStore
{
	/// <summary>
	/// Sequential layout keeps the fields in declared order, matching the native struct field by
	/// field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TrackItem
	{
		public GeoCoord coord;
		public double height;
		public long date;
		public double distance_to_prev;
	}
	/// <summary>
	/// Each value is one bit, so values combine with OR; Lat|Lon|Ele gives 0x07.
	/// </summary>
	[Flags]
	public enum WaypointAttributes
	{
		Lat=0x01,
		Lon=0x02,
		Ele=0x04,
		Time=0x08,
		MagVar=0x10,
		GeoidHeight=0x20,
		Name=0x40,
		Cmt=0x80,
		Desc=0x100,
		Src=0x200,
		Links=0x400,
		Sym=0x800,
		Type=0x1000,
		Fix=0x2000,
		Sat=0x4000,
		HDOP=0x8000,
		VDOP=0x10000,
		PDOP=0x20000,
		AgeOfDGPSData=0x40000,
		DGPSID=0x80000
	}
	[Flags]
	public enum TrackAttributes
	{
		Name=0x01,
		Cmt=0x02,
		Desc=0x04,
		Src=0x08,
		Links=0x10,
		Number=0x20,
		Type=0x40
	}
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void InsertTrackItemsCount(int count,bool temporary);
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void InsertTrackItemFce(GPXTrackItem item,[MarshalAs(UnmanagedType.LPWStr)]string name);
	[UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl),ComVisible(false)]
	public delegate void MoveToCoord(double lat,double lon);
}
