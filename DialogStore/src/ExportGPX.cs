/*
 * Buffers the points the viewer pushes in and writes them to a GPX file on demand. The viewer
 * first calls insert_waypoint_count to open a group, then insert_waypoint for each point, which
 * goes to the most recently opened group. WriteGPX walks the groups once per type, so the file is
 * ordered by type first and by call order second. Nothing here removes groups, so a later WriteGPX
 * writes every earlier group again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;

namespace DialogStore
{
	/// <summary>
	/// Collects the viewer's points in groups and writes them as a GPX 1.1 file: a group of type 0
	/// as waypoints, 1 as a route, 2 as a track of one segment.
	/// </summary>
	[Guid("8CB192F0-690D-4F8E-AB0A-B655D79C2CF9"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class ExportGPX : IExportGPX
	{
		private class Point
		{
			public double lat, lon, altitude;
			public long time;
			public float pdop, hdop, vdop;
			public int satellites;
		}

		private class Group
		{
			public int type;
			public List<Point> points;
		}

		private const string gpx_namespace = "http://www.topografix.com/GPX/1/1";
		private List<Group> groups = new List<Group>();

		public int insert_waypoint_count(int count,int _type)
		{
			Group group = new Group();
			group.type = _type;
			// count only sets the list's starting capacity; more or fewer points may still be
			// added.
			group.points = new List<Point>(count);
			groups.Add(group);
			return 0;
		}

		public int insert_waypoint(double point_coord_x,double point_coord_y,double altitude,long time,
			double speed,double heading,float overal_precision,float positional_precision,
			float altitudinal_precision,int satellites_count,int satellites_in_view_count)
		{
			Point point = new Point();
			// The x coordinate is taken as latitude and y as longitude.
			point.lat = point_coord_x;
			point.lon = point_coord_y;
			point.altitude = altitude;
			point.time = time;
			// Overall precision is stored as pdop, positional as hdop and altitudinal as vdop;
			// speed, heading and satellites in view are not kept.
			point.pdop = overal_precision;
			point.hdop = positional_precision;
			point.vdop = altitudinal_precision;
			point.satellites = satellites_count;
			// Precondition: insert_waypoint_count must have opened a group first, since with no
			// group the index is -1 and the indexer throws.
			groups[groups.Count - 1].points.Add(point);
			return 0;
		}

		public int WriteGPX(string filename)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			try
			{
				// A missing directory or a locked file gives an IOException or
				// UnauthorizedAccessException, caught below as status 1; any other exception
				// reaches the caller.
				using (XmlWriter writer = XmlWriter.Create(filename, settings))
				{
					writer.WriteStartElement("gpx", gpx_namespace);
					writer.WriteAttributeString("version", "1.1");
					writer.WriteAttributeString("creator", "DialogStore");
					// GPX 1.1 wants all waypoints first, then the routes, then the tracks.
					for (int type = 0; type <= 2; type++)
					{
						// A group whose type is not 0, 1 or 2 matches no pass and is left out of
						// the file.
						foreach (Group group in groups)
						{
							if (group.type != type) continue;
							if (type == 1) writer.WriteStartElement("rte", gpx_namespace);
							if (type == 2) writer.WriteStartElement("trk", gpx_namespace);
							if (type == 2) writer.WriteStartElement("trkseg", gpx_namespace);
							foreach (Point point in group.points)
							{
								WritePoint(writer, type == 0 ? "wpt" : (type == 1 ? "rtept" : "trkpt"), point);
							}
							// Example: a track group writes trk, trkseg and its trkpt elements,
							// then closes trkseg here and trk on the next line; a waypoint group
							// writes bare wpt elements with no wrapper.
							if (type == 2) writer.WriteEndElement();
							if (type != 0) writer.WriteEndElement();
						}
					}
					writer.WriteEndElement();
				}
			}
			catch (IOException)
			{
				return 1;
			}
			catch (UnauthorizedAccessException)
			{
				return 1;
			}
			return 0;
		}

		private static void WritePoint(XmlWriter writer,string name,Point point)
		{
			// Children follow the order the GPX 1.1 schema fixes: ele, time, then sat, hdop, vdop
			// and pdop.
			writer.WriteStartElement(name, gpx_namespace);
			// XmlConvert writes invariant-culture numbers, so a decimal point is used whatever the
			// locale.
			writer.WriteAttributeString("lat", XmlConvert.ToString(point.lat));
			writer.WriteAttributeString("lon", XmlConvert.ToString(point.lon));
			// The import hands a point without elevation on as NaN and one without time as 0.
			if (!double.IsNaN(point.altitude)) writer.WriteElementString("ele", gpx_namespace, XmlConvert.ToString(point.altitude));
			// time counts seconds since 1970 UTC; for example 86400 becomes 1970-01-02T00:00:00Z.
			if (point.time != 0) writer.WriteElementString("time", gpx_namespace,
				XmlConvert.ToString(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(point.time), XmlDateTimeSerializationMode.Utc));
			// A track that came without them (an imported or simplified one) gives 0 for these.
			if (point.satellites > 0) writer.WriteElementString("sat", gpx_namespace, XmlConvert.ToString(point.satellites));
			if (point.hdop > 0) writer.WriteElementString("hdop", gpx_namespace, XmlConvert.ToString(point.hdop));
			if (point.vdop > 0) writer.WriteElementString("vdop", gpx_namespace, XmlConvert.ToString(point.vdop));
			if (point.pdop > 0) writer.WriteElementString("pdop", gpx_namespace, XmlConvert.ToString(point.pdop));
			writer.WriteEndElement();
		}
	}
}
