/*
 * COM contract for GPX export: insert_waypoint_count, then insert_waypoint with position,
 * altitude, time, motion, precisions and satellite counts, then WriteGPX with a filename.
 */
using System;
using System.Runtime.InteropServices;
using Tools;
using SpatialLibrarySharp;

namespace DialogStore
{
	[Guid("8CCD92A1-9564-44CD-8D77-D301A2BA2FDC"),ComVisible(true)]
	public interface IExportGPX
	{
		[PreserveSig]
		int insert_waypoint_count(int count,int _type);
		[PreserveSig]
		int insert_waypoint(double point_coord_x,double point_coord_y,double altitude,long time,
			double speed,double heading,float overal_precision,float positional_precision,
			float altitudinal_precision,int satellites_count,int satellites_in_view_count);
		[PreserveSig]
		int WriteGPX([MarshalAs(UnmanagedType.LPWStr)]string filename);
	}
}
