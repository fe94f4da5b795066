/*
 * Shows the contents of GPX files in a tree and lets the user preview, import as POIs or import as
 * a track the waypoints, routes and track segments they hold. Each tree node keeps its data in
 * Tag, and the selection handler reads that Tag to set the shared active_points, active_point and
 * last_move fields. ShowPOIs uses these fields when the host redraws the map, and ShowTrack passes
 * points to the host's track callbacks. Map drawing, map moves, database writes, folder choice and
 * closing are all done by the delegates passed to the constructor; the dialog only decides what
 * data goes to them and in what order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SpatialLibrarySharp;

namespace DialogStore
{
    public partial class ImportGPXDlg : Form
    {

        /// <summary>
        /// Host callback that draws a labelled cross at a coordinate; ShowPOIs calls it once for
        /// each point it draws.
        /// </summary>
        private DrawCoordCross draw_fun;
        private MoveToCoord moveto_fun;
        private DlgFinishedFce finished_fun;
        private IPOIDatabase poi_database;
        /// <summary>
        /// Host callback that returns a POI folder id through an out parameter; -1 means no folder,
        /// and then nothing is imported.
        /// </summary>
        private GetFolderIDFce get_folder_id_fce;
        /// <summary>
        /// Host callback that is told how many track items will follow and whether they are
        /// temporary. It is always called before insert_track_item_fun, and with -1 when there is
        /// nothing to show.
        /// </summary>
        private InsertTrackItemsCount insert_track_items_count_fun;
        private InsertTrackItemFce insert_track_item_fun;
        /// <summary>
        /// Data of the current selection: a List&lt;Waypoint&gt; or a List&lt;TrackSegment&gt;
        /// taken from a node Tag, or null.
        /// </summary>
        private Object active_points;
        /// <summary>
        /// Last waypoint leaf the user selected. It is never cleared, so ShowPOIs keeps drawing it
        /// after other nodes are selected.
        /// </summary>
        private Waypoint active_point;
        /// <summary>
        /// Last point the map was moved to. It is reused when a new selection gives no point to
        /// move to.
        /// </summary>
        private Waypoint last_move;

        /// <summary>
        /// The callbacks are stored before InitializeComponent, so they are already set when any
        /// handler wired there runs.
        /// </summary>
        public ImportGPXDlg(
            IPOIDatabase poi_database, 
            GetFolderIDFce get_folder_id_fce,
            DrawCoordCross draw_fun, 
            MoveToCoord moveto_fun, 
            DlgFinishedFce finished_fun,
            InsertTrackItemsCount insert_track_items_count_fun, 
            InsertTrackItemFce insert_track_item_fun)
        {
            this.poi_database=poi_database;
            this.get_folder_id_fce=get_folder_id_fce;
            
            this.draw_fun = draw_fun;
            this.moveto_fun = moveto_fun;
            this.finished_fun = finished_fun;

            this.insert_track_items_count_fun=insert_track_items_count_fun;
            this.insert_track_item_fun=insert_track_item_fun;
            
            InitializeComponent();
        }

        /// <summary>
        /// Draws the points that lie inside the box lat1..lat2, lon1..lon2, with both ends
        /// included, and always returns 0. The box must come with lat1 &lt;= lat2 and lon1 &lt;=
        /// lon2, or no point passes the test. The list is drawn only while "Draw route as track" is
        /// unchecked, because when it is checked the list is shown as a track instead.
        /// </summary>
        public int ShowPOIs(
            double lat1,
            double lon1,
            double lat2, 
            double lon2)
        {

            // GetType().Equals matches the exact type, so a List<TrackSegment> selection is
            // skipped here.
            if (active_points!=null
                && !drawRouteAsTrack.Checked
                && (active_points.GetType().Equals(typeof(List<Waypoint>))))
            {

                foreach (Waypoint point in (List<Waypoint>)active_points)
                {

                    if ((   point.Lat >= lat1 
                            && point.Lat <= lat2
                            && point.Lon >=lon1 
                            && point.Lon <=lon2))
                    {

                        draw_fun(
                            point.Lat, 
                            point.Lon, 
                            point.hasSetAttribute(WaypointAttributes.Name)?point.Name:"point");
                    }
                }
            }

            // The selected waypoint is drawn on its own, even if the list loop above has already
            // drawn it.
            if(     active_point != null
                    && active_point.Lat >= lat1
                    && active_point.Lat <= lat2
                    && active_point.Lon >= lon1
                    && active_point.Lon <= lon2)
            {
                
                draw_fun(
                    active_point.Lat,
                    active_point.Lon,
                    active_point.hasSetAttribute(WaypointAttributes.Name) ? active_point.Name : "point");
            }

            return 0;
        }

        /// <summary>
        /// For each chosen file, builds one subtree: the file node (Tag = reader), then a Waypoints
        /// folder, a Routes node with one child per route, and a Tracks node with track and segment
        /// children. Every node that holds points has a List&lt;Waypoint&gt; Tag, and each track
        /// node has its segment list as Tag. The selection and import handlers depend on this Tag
        /// layout.
        /// </summary>
        void AddFilesButton_Click(object sender, EventArgs e)
        {
            if (openGPXFileDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (String name in openGPXFileDialog.FileNames)
                {
                    GPXReader reader = new GPXReader(name);
                    reader.Load();

                    TreeNode file_node = ContentGPX.Nodes.Add(name);
                    file_node.Tag = reader;
                    
                    //waypoints
                    AddWaypoints(file_node, reader.Waypoints,true);

                    //routes
                    TreeNode routes_node = file_node.Nodes.Add("Routes");
                    routes_node.Tag = reader.Routes;
                    foreach (Route route in reader.Routes)
                    {
                        TreeNode route_node = routes_node.Nodes.Add("Route" +
                            (route.hasSetAttribute(TrackAttributes.Name) ? "(" + route.Name + ")" : ""));
                        route_node.Tag = route.Waypoints;
                        // Route waypoints are added directly under the route node, so their parent
                        // Tag is the route's waypoint list.
                        AddWaypoints(route_node, route.Waypoints,false);
                    }

                    //tracks
                    TreeNode tracks_node = file_node.Nodes.Add("Tracks");
                    tracks_node.Tag = reader.Tracks;
                    foreach (Track track in reader.Tracks)
                    {
                        TreeNode track_node = tracks_node.Nodes.Add("Track" +
                            (track.hasSetAttribute(TrackAttributes.Name) ? "(" + track.Name + ")" : ""));
                        track_node.Tag=track.Segments;
                        //segments
                        foreach (TrackSegment track_segment in track.Segments)
                        {
                            TreeNode segment_node = track_node.Nodes.Add("Segment");
                            segment_node.Tag = track_segment.Waypoints;

                            AddWaypoints(segment_node, track_segment.Waypoints, false);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Adds one leaf per waypoint with the waypoint as Tag. If create_folder is true, the
        /// leaves go into a new "Waypoints" child whose Tag is the whole list; otherwise they go
        /// straight under parent_node.
        /// </summary>
        void AddWaypoints(TreeNode parent_node, List<Waypoint> waypoints, bool create_folder)
        {
            TreeNode way_node_content = parent_node;

            if (create_folder)
            {
                way_node_content = parent_node.Nodes.Add("Waypoints");
                way_node_content.Tag=waypoints;
            }
            
            foreach (Waypoint way_point in waypoints)
            {
                String content = "Point" +
                (way_point.hasSetAttribute(WaypointAttributes.Name) ? "(" + way_point.Name + ")" : "");

                // A missing attribute still adds its leading space, so a point with only a name
                // reads "Point(A)" followed by spaces.
                content += " " + (way_point.hasSetAttribute(WaypointAttributes.Time) ? "Time: " + way_point.Time.ToString() : "");
                content += " " + (way_point.hasSetAttribute(WaypointAttributes.Lat) ? "Lat: " + way_point.Lat.ToString() : "");
                content += " " + (way_point.hasSetAttribute(WaypointAttributes.Lat) ? "Lon: " + way_point.Lon.ToString() : "");
                content += " " + (way_point.hasSetAttribute(WaypointAttributes.Ele) ? "Ele: " + way_point.Ele.ToString() : "");

                TreeNode way_node = way_node_content.Nodes.Add(content);
                way_node.Tag = way_point;

            }

        }

        private void ShowContentButton_Click(object sender, EventArgs e)
        {
        }

        private void OKButton_Click(object sender, EventArgs e)
        {

            // Calls ShowTrack with a count of -1 in temporary mode before the dialog hides, so no
            // selection preview is left for the host.
            this.ShowTrack(null,true);

            Hide();
            finished_fun();
        }

        private void MyCancelButton_Click(object sender, EventArgs e)
        {
            this.ShowTrack(null,true);
            this.ShowTrack(null,false); //just to delete last gpx track drawn from the map 

            Hide();            
            finished_fun();
        }

        private void contextMenuGPX_Opening(object sender, CancelEventArgs e)
        {
            importAsPOIsToolStripMenuItem.Enabled = true;
            importAsTrackToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// A right click selects the node under the cursor, so the context menu acts on that node.
        /// In an empty area GetNodeAt gives null and the selection is cleared.
        /// </summary>
        private void ContentGPX_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ContentGPX.SelectedNode = ContentGPX.GetNodeAt(e.X, e.Y);
            }
        }

        /// <summary>
        /// Sets the active data from the selected node's Tag and moves the map. A null e, as sent
        /// by the checkbox handler, clears active_points. For a segment list, last_point becomes
        /// the first waypoint of the last non-empty segment: for segments with 0, 4 and 0 points,
        /// it is the first of the 4.
        /// </summary>
        private void ContentGPX_AfterSelect(object sender, TreeViewEventArgs e)
        {

            Waypoint last_point = null;

            if (e != null)
            {

                if (e.Node.Tag.GetType().Equals(typeof(Waypoint)))
                {

                    // For a waypoint leaf, the sibling list counts as active only when the parent
                    // Tag is a waypoint list. Route and segment leaves match this; the Tag of a
                    // file node does not.
                    if (e.Node.Parent.Tag.GetType().Equals(typeof(List<Waypoint>)))
                    {
                        this.active_points = e.Node.Parent.Tag;
                    }

                    else
                    {
                        this.active_points = null;
                    }

                    this.active_point = (Waypoint)e.Node.Tag;

                    last_point = active_point;

                } 
                
                else if (e.Node.Tag.GetType().Equals(typeof(List<Waypoint>)))
                {

                    this.active_points = e.Node.Tag;

                    if (((List<Waypoint>)e.Node.Tag).Count > 0) last_point = ((List<Waypoint>)e.Node.Tag)[0];

                } 
                
                else if (e.Node.Tag.GetType().Equals(typeof(List<TrackSegment>)))
                {

                    this.active_points = e.Node.Tag;

                    foreach (TrackSegment segment in (List<TrackSegment>)e.Node.Tag)
                    {

                        if (segment.Waypoints.Count > 0)
                        {
                            last_point = segment.Waypoints[0];
                        }
                    }
                    
                } 
                else
                {
                    this.active_points = null;
                }

            } 
            
            else
            {
                this.active_points = null;
            }

            //plot points if some selected
            if ((drawRouteAsTrack.Checked) || (active_points==null))
            {
                ShowTrack(active_points,true);
            }

            // If the selection gives no point, the map goes back to the previous target, so a
            // folder node with no waypoints does not leave the view at a new place.
            if (last_point != null)
            {
                moveto_fun(last_point.Lat, last_point.Lon);
                this.last_move = last_point;
            } 
            
            else if (last_move != null)
            {

                moveto_fun(last_move.Lat, last_move.Lon);
            }

        }

        private void ImportGPXDlg_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        /// <summary>
        /// Builds a POI record from a waypoint. A missing elevation is stored as -1.0, and a
        /// missing time becomes date 0, because the 1970-01-01 epoch is subtracted from itself. For
        /// example, a time of 1970-01-02 00:00 gives 86400 seconds, which is cast to int.
        /// </summary>
        void insertWaypoint(Waypoint point, int folder_id)
        {
            DatabaseItem item = new DatabaseItem();
            item.lat = point.Lat;
            item.lon = point.Lon;
            item.altitude = (point.hasSetAttribute(WaypointAttributes.Ele)?point.Ele:-1.0);
            item.date = (int)((point.hasSetAttribute(WaypointAttributes.Time)?point.Time:new DateTime(1970,1,1))-
                    new DateTime(1970, 1, 1)).TotalSeconds;
            item.name = point.hasSetAttribute(WaypointAttributes.Name)?point.Name:"imported_point";
            item.desc=point.hasSetAttribute(WaypointAttributes.Desc)?point.Desc:"";
            poi_database.InsertPoint(item, folder_id);
        }

        /// <summary>
        /// Only waypoint leaves and waypoint lists are imported. Other Tag types get a folder
        /// prompt but insert nothing and show no message.
        /// </summary>
        private void importAsPOIsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ContentGPX.SelectedNode == null || this.ContentGPX.SelectedNode.Tag == null) return;

            int new_folder;
            this.get_folder_id_fce(out new_folder);
            if (new_folder != -1)
            {

                if (this.ContentGPX.SelectedNode.Tag.GetType()
                        .Equals(typeof(Waypoint)))
                {
                    Waypoint point = (Waypoint)this.ContentGPX.SelectedNode.Tag;
                    insertWaypoint(point,new_folder);
                    MessageBox.Show("Waypoint has been inserted to POI database","Information",MessageBoxButtons.OK);
                }

                else if (this.ContentGPX.SelectedNode.Tag.GetType()
                                .Equals(typeof(List<Waypoint>)))
                {
                    foreach (Waypoint point in (List<Waypoint>)this.ContentGPX.SelectedNode.Tag)
                    {
                        insertWaypoint(point, new_folder);
                    }

                    MessageBox.Show("" + ((List<Waypoint>)this.ContentGPX.SelectedNode.Tag).Count + " waypoint(s) has been inserted to POI database.","Information",MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Sends each waypoint to the host as a track item. A missing elevation becomes NaN, a
        /// missing time becomes 0 and a missing name becomes "". Times are seconds since 1970-01-01
        /// as a long.
        /// </summary>
        void importTrackSegment(List<Waypoint> segment)
        {

            foreach (Waypoint waypoint in segment)
            {

                insert_track_item_fun(
                    new GPXTrackItem(
                        new GeoCoord(waypoint.Lat, waypoint.Lon),
                        (waypoint.hasSetAttribute(WaypointAttributes.Ele) ? waypoint.Ele : Double.NaN),
                        (waypoint.hasSetAttribute(WaypointAttributes.Time)?(long)(waypoint.Time-new DateTime(1970, 1, 1)).TotalSeconds:0)),
                    (waypoint.hasSetAttribute(WaypointAttributes.Name) ? waypoint.Name : ""));

            }
        }

        /// <summary>
        /// Announces the item count through insert_track_items_count_fun, then sends the items.
        /// Tags of any other type do nothing. The confirmation message is shown only when temporary
        /// is false.
        /// </summary>
        private void ShowTrack(Object track, bool temporary)
        {

            if (track == null)
            {

                this.insert_track_items_count_fun(-1,temporary);

            } 
            
            else if (track.GetType().Equals(typeof(List<TrackSegment>)))
            {

                // The segments are read from the selected node's Tag, not from the track argument.
                List<TrackSegment> segments = (List<TrackSegment>)this.ContentGPX.SelectedNode.Tag;

                // The count is the total over all segments: segments of 3 and 5 points give 8,
                // which matches the number of items sent below.
                int count=0;
                foreach (TrackSegment segment in segments)
                {
                    count += segment.Waypoints.Count;
                }

                this.insert_track_items_count_fun(count,temporary);

                foreach (TrackSegment segment in segments)
                {
                    importTrackSegment(segment.Waypoints);
                }

                if(!temporary) MessageBox.Show("Track has been imported to storage","Information",MessageBoxButtons.OK);
            }

            else if (track.GetType().Equals(typeof(List<Waypoint>)))
            {
                this.insert_track_items_count_fun(
                    ((List<Waypoint>)track).Count, temporary);

                importTrackSegment((List<Waypoint>)track);

                if (!temporary) MessageBox.Show("Waypoints has been imported as track.", "Information", MessageBoxButtons.OK);
            }
        }   

        /// <summary>
        /// A null Tag reaches ShowTrack as null and sends a count of -1 as a non-temporary call.
        /// </summary>
        private void importAsTrackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.ContentGPX.SelectedNode == null) return;

            ShowTrack(this.ContentGPX.SelectedNode.Tag, false);
        }

        /// <summary>
        /// Calling the selection handler with null clears active_points and removes the temporary
        /// preview. Clearing SelectedNode then means the user must select a node again to preview
        /// it in the new mode.
        /// </summary>
        private void drawRouteAsTrack_CheckedChanged(object sender, EventArgs e)
        {
            //refresh displaying track
            ContentGPX_AfterSelect(this, null);
            ContentGPX.SelectedNode = null;
        }
    }

}
