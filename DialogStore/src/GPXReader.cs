/*
 * Parses a GPX file into plain objects: Load reads the whole document, then turns each direct
 * child of the root into a Waypoint, Route or Track, and these build their own children the same
 * way. Elements is the shared helper that yields only element children, skipping text, comments
 * and whitespace. Matching uses local names only, so the namespace is not checked and unknown
 * elements are ignored. Each parsed type records which optional parts it found in a private flag
 * set that hasSetAttribute reads back.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace DialogStore
{
	/// <summary>
	/// A GPX point (wpt, rtept or trkpt); each flag tells that its element was in the file.
	/// </summary>
	public class Waypoint
	{
		public double Lat, Lon, Ele;
		/// <summary>UTC.</summary>
		public DateTime Time;
		public string Name, Desc;
		/// <summary>
		/// A field whose flag is unset keeps its default, so Ele 0 without the flag means no ele
		/// element, not an elevation of 0.
		/// </summary>
		private WaypointAttributes attributes;

		internal Waypoint(XmlElement element)
		{
			if (element.HasAttribute("lat"))
			{
				// XmlConvert parses in invariant culture and throws FormatException on a malformed
				// value, which aborts the whole Load.
				Lat = XmlConvert.ToDouble(element.GetAttribute("lat"));
				attributes |= WaypointAttributes.Lat;
			}
			if (element.HasAttribute("lon"))
			{
				Lon = XmlConvert.ToDouble(element.GetAttribute("lon"));
				attributes |= WaypointAttributes.Lon;
			}
			foreach (XmlElement child in GPXReader.Elements(element))
			{
				switch (child.LocalName)
				{
					case "ele":
						Ele = XmlConvert.ToDouble(child.InnerText.Trim());
						attributes |= WaypointAttributes.Ele;
						break;
					case "time":
						// A time with an offset is converted to UTC; a time without one is taken
						// as UTC already.
						Time = XmlConvert.ToDateTime(child.InnerText.Trim(), XmlDateTimeSerializationMode.Utc);
						attributes |= WaypointAttributes.Time;
						break;
					case "name":
						// Name and Desc keep their text untrimmed, unlike the numeric fields.
						Name = child.InnerText;
						attributes |= WaypointAttributes.Name;
						break;
					case "desc":
						Desc = child.InnerText;
						attributes |= WaypointAttributes.Desc;
						break;
				}
			}
		}

		public bool hasSetAttribute(WaypointAttributes attribute)
		{
			// True only when every flag in attribute is set, so a mask such as Lat | Lon asks for
			// both.
			return (attributes & attribute) == attribute;
		}
	}

	public class Route
	{
		public string Name;
		public List<Waypoint> Waypoints = new List<Waypoint>();
		private TrackAttributes attributes;

		internal Route(XmlElement element)
		{
			foreach (XmlElement child in GPXReader.Elements(element))
			{
				// A later name element overwrites an earlier one; rtept children are kept in file
				// order.
				if (child.LocalName == "name")
				{
					Name = child.InnerText;
					attributes |= TrackAttributes.Name;
				}
				else if (child.LocalName == "rtept") Waypoints.Add(new Waypoint(child));
			}
		}

		public bool hasSetAttribute(TrackAttributes attribute)
		{
			return (attributes & attribute) == attribute;
		}
	}

	public class TrackSegment
	{
		public List<Waypoint> Waypoints = new List<Waypoint>();

		internal TrackSegment(XmlElement element)
		{
			foreach (XmlElement child in GPXReader.Elements(element))
			{
				// Only trkpt children count, so an empty trkseg gives an empty list.
				if (child.LocalName == "trkpt") Waypoints.Add(new Waypoint(child));
			}
		}
	}

	public class Track
	{
		public string Name;
		public List<TrackSegment> Segments = new List<TrackSegment>();
		private TrackAttributes attributes;

		internal Track(XmlElement element)
		{
			foreach (XmlElement child in GPXReader.Elements(element))
			{
				if (child.LocalName == "name")
				{
					Name = child.InnerText;
					attributes |= TrackAttributes.Name;
				}
				else if (child.LocalName == "trkseg") Segments.Add(new TrackSegment(child));
			}
		}

		public bool hasSetAttribute(TrackAttributes attribute)
		{
			return (attributes & attribute) == attribute;
		}
	}

	/// <summary>
	/// Reads the waypoints, routes and tracks of a GPX file.
	/// </summary>
	public class GPXReader
	{
		private string path;
		public List<Waypoint> Waypoints = new List<Waypoint>();
		public List<Route> Routes = new List<Route>();
		public List<Track> Tracks = new List<Track>();

		public GPXReader(string path)
		{
			this.path = path;
		}

		public void Load()
		{
			XmlDocument document = new XmlDocument();
			// Results are appended to the lists, so calling Load twice lists every item twice.
			document.Load(path);
			foreach (XmlElement element in Elements(document.DocumentElement))
			{
				switch (element.LocalName)
				{
					case "wpt": Waypoints.Add(new Waypoint(element)); break;
					case "rte": Routes.Add(new Route(element)); break;
					case "trk": Tracks.Add(new Track(element)); break;
				}
			}
		}

		internal static IEnumerable<XmlElement> Elements(XmlElement parent)
		{
			// Yields lazily from ChildNodes, so the children must not change while a caller is
			// enumerating.
			foreach (XmlNode node in parent.ChildNodes)
			{
				if (node is XmlElement) yield return (XmlElement)node;
			}
		}
	}
}
