// Stand-in for the viewer's track simplification: it hands the last track it received to the
// TrackSimplification class with a great-circle distance callback and shows the dialog.
using System;
using DialogStore;

namespace Host
{
	public partial class MainForm
	{
		// Kept in a field so that the delegate handed to the dialog stays alive.
		private Tools.GetDistance simplify_distance_fun;

		private void SimplifyTrack()
		{
			simplify_distance_fun = GreatCircleDistance;
			ITrackSimplification simplification = new TrackSimplification();
			simplification.Init(simplify_distance_fun);
			simplification.InitializeTrackData(last_track.Count);
			for (int i = 0; i < last_track.Count; i++)
			{
				TrackItem item = new TrackItem();
				item.coord = last_track[i].coord;
				item.height = last_track[i].height;
				item.date = last_track[i].date;
				item.distance_to_prev = i > 0 ? GreatCircleDistance(last_track[i - 1].coord, item.coord) : 0;
				simplification.SetTrackData(item);
			}
			Print("simplify track of " + last_track.Count + " points -> " + simplification.ManageTrackSimplification(Handle));
		}

		// Haversine on a sphere of the Earth's mean radius, in metres.
		private static double GreatCircleDistance(GeoCoord from, GeoCoord to)
		{
			double radians = Math.PI / 180;
			double a = Math.Pow(Math.Sin((to.lat - from.lat) * radians / 2), 2)
				+ Math.Cos(from.lat * radians) * Math.Cos(to.lat * radians) * Math.Pow(Math.Sin((to.lon - from.lon) * radians / 2), 2);
			return 2 * 6371000 * Math.Asin(Math.Min(1, Math.Sqrt(a)));
		}
	}
}
