// The viewer's globals that Module1 reads and writes.
internal unsafe partial class Module1
{
	// "No value" coordinates and bounds (BoundingBoxIsUnset tests a BoundingBox for all NaN).
	internal static double no_coordinate = double.NaN;
	internal static double no_bound = double.NaN;
	internal static double no_simple_bound = double.NaN;
	// Convergence tolerance of the oblique stereographic inverse (as in Lambert_XYToLatLon).
	internal static double convergence_tolerance = 4.85e-10;
	// Reference point of the IsCloserInDegrees / IsCloserOnScreen comparators.
	internal static double reference_longitude;
	internal static double reference_latitude;
	internal static int reference_screen_y;
	internal static int reference_screen_x;
	internal static CAltitudeProfile* altitude_profile;
	internal static SubmapSelectionDialog* submap_dialog;
	internal static TrackDialog* track_dialog;
	internal static void* coordinate_target;
	internal static void* mouse_position_target;
	internal static bool coordinate_forwarding;
	internal static PointSelection* point_selection;
	internal static ProgressDialog* progress_dialog;
	internal static CWnd* parent_window;
	internal static bool ftp_connected;
	internal static NetBuf* ftp_connection;
	internal static CMainFrame* main_frame;
	internal static MyDate* my_date;
}
