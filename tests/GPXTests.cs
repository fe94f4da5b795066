/*
 * Tests of the GPX side of DialogStore: GPXReader parsing, the ImportGPX dialog feeding host
 * callbacks and a POI database, ExportGPX writing points handed in one at a time, and the track
 * simplification dialog. Each test works in its own random temp folder. The constructor creates it
 * and Dispose deletes it with its contents. File dialogs, message boxes and modal dialogs are
 * answered by FormDriver steps queued before the call that opens them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DialogStore;
using SpatialLibrarySharp;
using Xunit;

namespace Tests
{
	public class GPXTests : IDisposable
	{
		// Two waypoints (the second without ele, time and desc), a route, a track of two segments.
		private const string walk = @"<?xml version=""1.0"" encoding=""UTF-8""?>
<gpx version=""1.1"" creator=""test"" xmlns=""http://www.topografix.com/GPX/1/1"">
 <wpt lat=""50.087"" lon=""14.421""><ele>200</ele><time>2009-02-13T23:31:30Z</time><name>Bridge</name><desc>Old</desc></wpt>
 <wpt lat=""50.09"" lon=""14.4""><name>Castle</name></wpt>
 <rte><name>Walk</name><rtept lat=""50.087"" lon=""14.421""/><rtept lat=""50.09"" lon=""14.4""/></rte>
 <trk><name>Morning</name>
  <trkseg><trkpt lat=""50.08"" lon=""14.41""><ele>190.5</ele><time>2009-02-13T23:31:30Z</time></trkpt></trkseg>
  <trkseg><trkpt lat=""50.082"" lon=""14.414""><ele>192</ele><time>2009-02-13T23:40:00Z</time></trkpt><trkpt lat=""50.083"" lon=""14.416""/></trkseg>
 </trk>
</gpx>";
		/// <summary>
		/// A random name per instance. xUnit builds a new instance for each test, so tests never
		/// share files.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public GPXTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		private string WriteWalk()
		{
			string file = Path.Combine(dir, "walk.gpx");
			File.WriteAllText(file, walk);
			return file;
		}

		private static double Seconds(DateTime time)
		{
			// DateTime subtraction ignores Kind, so a UTC time gives Unix seconds. For example,
			// 2009-02-13T23:31:30Z gives 1234567890.
			return (time - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		private static string N(double value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		// Mono's file dialogs are forms: type the name into the file name box and press the button.
		private static void ExpectFileDialog(string caption, string button, string file)
		{
			FormDriver.Expect(caption, form =>
			{
				FormDriver.Find(form, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				FormDriver.Click(form, button);
			});
		}

		private static void Menu(TreeView tree, string text)
		{
			// Single throws unless exactly one context-menu item has this text once '&' is
			// removed. PerformClick runs its handler at once.
			tree.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text.Replace("&", "") == text).PerformClick();
		}

		[Fact]
		public void ReaderGivesWaypointsRoutesAndTrackSegmentsAndFlagsWhatAPointLacks()
		{
			GPXReader reader = new GPXReader(WriteWalk());
			reader.Load();

			Assert.Equal(2, reader.Waypoints.Count);
			Waypoint bridge = reader.Waypoints[0];
			Waypoint castle = reader.Waypoints[1];
			Assert.Equal(new object[] { 50.087, 14.421, 200.0, "Bridge", "Old" }, new object[] { bridge.Lat, bridge.Lon, bridge.Ele, bridge.Name, bridge.Desc });
			Assert.Equal(DateTimeKind.Utc, bridge.Time.Kind);
			Assert.Equal(1234567890, Seconds(bridge.Time));
			// The reader sets a flag for each value present in the file. Castle has only lat, lon
			// and name, so its Ele, Time and Desc flags are unset.
			Assert.True(bridge.hasSetAttribute(WaypointAttributes.Lat | WaypointAttributes.Lon | WaypointAttributes.Ele | WaypointAttributes.Time | WaypointAttributes.Name | WaypointAttributes.Desc));
			Assert.True(castle.hasSetAttribute(WaypointAttributes.Lat | WaypointAttributes.Lon | WaypointAttributes.Name));
			Assert.False(castle.hasSetAttribute(WaypointAttributes.Ele));
			Assert.False(castle.hasSetAttribute(WaypointAttributes.Time));
			Assert.False(castle.hasSetAttribute(WaypointAttributes.Desc));

			Route route = reader.Routes.Single();
			Assert.True(route.hasSetAttribute(TrackAttributes.Name));
			Assert.Equal("Walk", route.Name);
			Assert.Equal(new[] { 50.087, 50.09 }, route.Waypoints.Select(p => p.Lat));

			DialogStore.Track track = reader.Tracks.Single();
			Assert.True(track.hasSetAttribute(TrackAttributes.Name));
			Assert.Equal("Morning", track.Name);
			// The two trkseg elements stay separate segments, of one and two points.
			Assert.Equal(new[] { 1, 2 }, track.Segments.Select(s => s.Waypoints.Count));
			Waypoint last = track.Segments[1].Waypoints[1];
			Assert.Equal(new[] { 50.083, 14.416 }, new[] { last.Lat, last.Lon });
			// The last point has no ele element, so its Ele flag stays unset.
			Assert.False(last.hasSetAttribute(WaypointAttributes.Ele));
			Assert.Equal(192.0, track.Segments[1].Waypoints[0].Ele);
		}

		[Fact]
		public void ImportThroughIImportGPXFillsTheTreePreviewsImportsTheTrackAndStoresWaypoints()
		{
			string file = WriteWalk();
			List<string> calls = new List<string>();
			POIDatabase database = new POIDatabase(Path.Combine(dir, "pois.xml"));
			string folder_name;
			int folder = database.CreateNewFolder(0, out folder_name);
			// The folder callback reads this variable when it runs. Changing it later changes the
			// folder the next POI import gets; -1 stands for no folder.
			int chosen_folder = folder;
			IImportGPX import = new ImportGPX();
			// Called before Init, and still expected to give 0.
			Assert.Equal(0, import.ShowPOIs(0, 0, 90, 90));
			import.Init((out int id) => { id = chosen_folder; calls.Add("folder"); },
				(count, temporary) => calls.Add("count " + count + (temporary ? " temporary" : "")),
				(item, name) => calls.Add(N(item.coord.lat) + " " + N(item.coord.lon) + " ele " + N(item.height) + " time " + item.date + " " + name),
				(lat, lon, name) => calls.Add("cross " + N(lat) + " " + N(lon) + " " + name),
				(lat, lon) => calls.Add("move " + N(lat) + " " + N(lon)),
				() => calls.Add("finished"),
				database);
			using (Form host = new Form())
			{
				// The host is shown so it has a real handle. The test expects ManageImportGPX to
				// make the form behind that handle the dialog's owner.
				host.Show();
				// ManageImportGPX returns 0 with the dialog still open, not modal, so the test
				// goes on driving it directly.
				Assert.Equal(0, import.ManageImportGPX(host.Handle));
				ImportGPXDlg dialog = Application.OpenForms.OfType<ImportGPXDlg>().Single();
				Assert.Same(host, dialog.Owner);

				// Queued before the click: the Open dialog comes up modally inside Click, and
				// FormDriver answers it from that dialog's message loop.
				ExpectFileDialog("Open", "Open", file);
				FormDriver.Click(dialog, "Add files");
				TreeView tree = (TreeView)FormDriver.Find(dialog, c => c is TreeView);
				TreeNode file_node = tree.Nodes.Cast<TreeNode>().Single();
				// Each file node holds three group nodes. The Waypoints group has one child per
				// waypoint (two here), and each track has one child per segment.
				Assert.Equal(new[] { "Waypoints", "Routes", "Tracks" }, file_node.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(2, file_node.Nodes[0].Nodes.Count);
				Assert.Equal("Route(Walk)", file_node.Nodes[1].Nodes[0].Text);
				TreeNode track_node = file_node.Nodes[2].Nodes[0];
				Assert.Equal(new[] { "Segment", "Segment" }, track_node.Nodes.Cast<TreeNode>().Select(n => n.Text));

				tree.SelectedNode = track_node;
				// Selecting the track first reports all 3 points of both segments (1 + 2) as
				// temporary, and last moves the map to 50.082 14.414.
				Assert.Equal("count 3 temporary", calls[0]);
				Assert.Equal("move 50.082 14.414", calls.Last());
				calls.Clear();
				// The import ends with an Information box, answered with OK.
				FormDriver.Expect("Information", form => FormDriver.Click(form, "OK"));
				Menu(tree, "Import as track");
				// Each track point reaches the host with its height and Unix time. 23:40:00 is 510
				// s after 23:31:30, giving 1234568400. The last point has no ele or time and
				// arrives with NaN height and date 0, always with an empty name.
				Assert.Equal(new[] { "count 3", "50.08 14.41 ele 190.5 time 1234567890 ", "50.082 14.414 ele 192 time 1234568400 ",
					"50.083 14.416 ele NaN time 0 " }, calls);

				// The folder callback gives -1 for no folder: nothing is stored.
				tree.SelectedNode = file_node.Nodes[0];
				// With -1, nothing is stored and no Information box is queued, since none is
				// expected.
				chosen_folder = -1;
				Menu(tree, "Import as POIs");
				Assert.Empty(database.listAllItems(folder).Cast<DatabaseItem>());
				chosen_folder = folder;
				FormDriver.Expect("Information", form => FormDriver.Click(form, "OK"));
				Menu(tree, "Import as POIs");
				List<DatabaseItem> stored = database.listAllItems(folder).Cast<DatabaseItem>().ToList();
				// Castle has no ele, time or desc in the file, so it is stored with altitude -1,
				// date 0 and an empty description.
				Assert.Equal(new[] { "Bridge 200 1234567890 Old", "Castle -1 0 " }, stored.Select(i => i.name + " " + N(i.altitude) + " " + i.date + " " + i.desc));

				tree.SelectedNode = null;
				calls.Clear();
				// With nothing selected, the import reaches no callback at all, not even the
				// folder one.
				Menu(tree, "Import as POIs");
				Assert.Empty(calls);

				// The map's redraw draws the selected point when it lies in the area.
				tree.SelectedNode = file_node.Nodes[0].Nodes[0];
				calls.Clear();
				import.ShowPOIs(50, 14, 51, 15);
				import.ShowPOIs(0, 0, 1, 1);
				// Only the first area, 50..51 by 14..15, holds Bridge (50.087, 14.421), so only
				// one cross is drawn.
				Assert.Equal(new[] { "cross 50.087 14.421 Bridge" }, calls);

				calls.Clear();
				// OK hides the dialog rather than closing it. The host gets a count of -1 marked
				// temporary, then finished.
				FormDriver.Click(dialog, "OK");
				Assert.False(dialog.Visible);
				Assert.Equal(new[] { "count -1 temporary", "finished" }, calls);
				import.ManageImportGPX(host.Handle);
				Assert.True(dialog.Visible);
				// Reopening shows the same dialog, still holding the same tree node, so loaded
				// files survive between openings.
				Assert.Same(file_node, tree.Nodes[0]);
				FormDriver.Click(dialog, "Cancel");
				// Done fails unless both Information steps ran.
				FormDriver.Done();
				// Disposed here so the dialog created by ManageImportGPX does not carry over into
				// later tests.
				dialog.Dispose();
			}
		}

		[Fact]
		public void ExportedWaypointsRouteAndTrackReadBackWithTheirPointsElevationsAndTimes()
		{
			IExportGPX export = new ExportGPX();
			// The second argument sets where the following points go, as the read-back below
			// shows: 2 to a track segment, 0 to waypoints, 1 to a route.
			export.insert_waypoint_count(2, 2);
			// Of the trailing arguments, 2.5f is written as pdop, 1.5f as hdop, 2f as vdop and 7
			// as sat. The others are not checked.
			export.insert_waypoint(50.08, 14.41, 190.5, 1234567890, 1, 90, 2.5f, 1.5f, 2f, 7, 9);
			// NaN height and time 0 write neither ele nor time, so this point reads back as bare
			// "50.082 14.414".
			export.insert_waypoint(50.082, 14.414, double.NaN, 0, 0, 0, 0, 0, 0, 0, 0);
			export.insert_waypoint_count(2, 0);
			export.insert_waypoint(50.087, 14.421, 200, 1234567900, 0, 0, 0, 0, 0, 0, 0);
			export.insert_waypoint(50.09, 14.4, 210, 1234567910, 0, 0, 0, 0, 0, 0, 0);
			export.insert_waypoint_count(1, 1);
			export.insert_waypoint(50.1, 14.5, 220, 1234567920, 0, 0, 0, 0, 0, 0, 0);
			string file = Path.Combine(dir, "out.gpx");
			Assert.Equal(0, export.WriteGPX(file));

			string text = File.ReadAllText(file);
			Assert.Contains("xmlns=\"http://www.topografix.com/GPX/1/1\"", text);
			Assert.Contains("<sat>7</sat>", text);
			Assert.Contains("<hdop>1.5</hdop>", text);
			Assert.Contains("<vdop>2</vdop>", text);
			Assert.Contains("<pdop>2.5</pdop>", text);
			GPXReader reader = new GPXReader(file);
			reader.Load();
			// Ele and time are appended only when their flags are set, so missing values are
			// visible in the expected strings.
			Func<Waypoint, string> point = p => N(p.Lat) + " " + N(p.Lon)
				+ (p.hasSetAttribute(WaypointAttributes.Ele) ? " ele " + N(p.Ele) : "")
				+ (p.hasSetAttribute(WaypointAttributes.Time) ? " time " + Seconds(p.Time) : "");
			Assert.Equal(new[] { "50.087 14.421 ele 200 time 1234567900", "50.09 14.4 ele 210 time 1234567910" }, reader.Waypoints.Select(point));
			Assert.Equal(new[] { "50.1 14.5 ele 220 time 1234567920" }, reader.Routes.Single().Waypoints.Select(point));
			Assert.Equal(new[] { "50.08 14.41 ele 190.5 time 1234567890", "50.082 14.414" }, reader.Tracks.Single().Segments.Single().Waypoints.Select(point));

			// A folder that does not exist makes WriteGPX give a non-zero status.
			Assert.NotEqual(0, export.WriteGPX(Path.Combine(dir, "missing", "out.gpx")));
		}

		private static int Numeral(string text, out double value)
		{
			// Invariant-culture parse: 0 on success, 1 otherwise. "ten" therefore fails.
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? 0 : 1;
		}

		[Fact]
		public void SimplificationKeepsOnlyPointsFartherThanTheToleranceRefusesANonNumberAndSavesTheTrack()
		{
			// The store's numeral function is what the simplification dialog uses to parse the
			// tolerance, so it must be set before the dialog opens.
			new DialogStore.DialogStore().Init(Numeral);
			// Coordinates taken as metres on a plane: a straight line but for points 1 m and 500 m off it.
			double[] offsets = { 0, 0, 0, 1, 0, 0, 0, 500, 0, 0 };
			ITrackSimplification simplification = new TrackSimplification();
			// Plain Euclidean distance, which makes the numbers exact. The track length is 5·100 +
			// 2·100.005 + 2·509.902 ≈ 1719.8 m.
			simplification.Init((a, b) => Math.Sqrt((a.lat - b.lat) * (a.lat - b.lat) + (a.lon - b.lon) * (a.lon - b.lon)));
			simplification.InitializeTrackData(offsets.Length);
			for (int i = 0; i < offsets.Length; i++)
			{
				TrackItem item = new TrackItem();
				item.coord = new GeoCoord(offsets[i], 100 * i);
				item.height = 200 + i;
				item.date = 1234567800 + 60 * i;
				simplification.SetTrackData(item);
			}
			string file = Path.Combine(dir, "simplified.gpx");
			// What the dialog shows is noted here and checked once it is closed: a failed assertion
			// inside the dialog would leave it open.
			List<string> shown = new List<string>();
			Action<Form, string> simplify = (form, tolerance) =>
			{
				FormDriver.Find(form, c => c is TextBox).Text = tolerance;
				FormDriver.Click(form, "Simplify");
				shown.Add(FormDriver.Find(form, c => c.Name == "resultLabel").Text);
			};
			FormDriver.Expect<TrackSimplificationDlg>(form =>
			{
				shown.Add(FormDriver.Find(form, c => c.Name == "trackLabel").Text);
				simplify(form, "0.5");
				simplify(form, "10");
				// Save uses the 10 m result. It opens the Save As dialog, answered by the step
				// queued after this one.
				FormDriver.Click(form, "Save as GPX...");
				// "ten" fails to parse: an Error box comes up, and the result label keeps "5
				// points remain".
				simplify(form, "ten");
				FormDriver.Click(form, "Close");
			});
			ExpectFileDialog("Save As", "Save", file);
			FormDriver.Expect("Error", form => FormDriver.Click(form, "OK"));
			// The call returns 0 only after Close, once all three queued steps have run in order.
			Assert.Equal(0, simplification.ManageTrackSimplification(IntPtr.Zero));
			FormDriver.Done();
			// The track length is formatted in the current culture, as the dialog shows it.
			Assert.Equal(new[] { "Track: 10 points, " + 1719.8.ToString("0.0") + " m", "8 points remain", "5 points remain", "5 points remain" }, shown);

			GPXReader reader = new GPXReader(file);
			reader.Load();
			List<Waypoint> kept = reader.Tracks.Single().Segments.Single().Waypoints;
			// The file holds points 0, 6, 7, 8 and 9 of the ten.
			Assert.Equal(new[] { "0 0", "0 600", "500 700", "0 800", "0 900" }, kept.Select(p => N(p.Lat) + " " + N(p.Lon)));
			Assert.Equal(207.0, kept[2].Ele);
			// kept[2] is point 7: height 200 + 7 and time 1234567800 + 7·60.
			Assert.Equal(1234567800 + 420, Seconds(kept[2].Time));
		}
	}
}
