// The viewer's globals that Module1 reads and writes.
internal unsafe partial class Module1
{
	// "No value" coordinates and bounds (BoundingBoxIsUnset tests a BoundingBox for all NaN).
	internal static double ckj = double.NaN;
	internal static double cse = double.NaN;
	internal static double dob = double.NaN;
	// Convergence tolerance of the oblique stereographic inverse (as in Lambert_XYToLatLon).
	internal static double ckc = 4.85e-10;
	// Reference point of the IsCloserInDegrees / IsCloserOnScreen comparators.
	internal static double ckd;
	internal static double cke;
	internal static int ckf;
	internal static int ckg;
	internal static CAltitudeProfile* dil;
	internal static SubmapSelectionDialog* dim;
	internal static TrackDialog* din;
	internal static void* dio;
	internal static void* diu;
	internal static bool diw;
	internal static PointSelection* dpl;
	internal static ProgressDialog* dsf;
	internal static CWnd* dsh;
	internal static bool dso;
	internal static NetBuf* dsp;
	internal static CMainFrame* main_frame;
	internal static MyDate* my_date;
}
