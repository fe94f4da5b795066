// Stand-in for the native map viewer (MFC, Win32), which can't run here. It does the viewer's
// part for the dialogs: it creates them through their interfaces, hands them its callbacks, and
// prints on standard output, one line each, what the callbacks get.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DialogStore;
using SpatialLibrarySharp;

namespace Host
{
	public partial class MainForm : Form
	{
		// The host's map position and the half size, in degrees, of the area it shows.
		internal double map_lat = 50.08, map_lon = 14.42;
		internal const double half_area = 0.5;
		// The last non-temporary track the host received.
		internal List<GPXTrackItem> last_track = new List<GPXTrackItem>();
		internal readonly string data_dir = AppDomain.CurrentDomain.BaseDirectory;
		internal IPOIDatabase poi_database;

		private readonly DialogStore.Tools.GetNumeral numeral_fce;
		private readonly IDialogStore dialog_store = new DialogStore.DialogStore();
		private readonly WindowHandleStack window_handle_stack = new WindowHandleStack();
		private readonly List<IntPtr> window_handles = new List<IntPtr>();
		private readonly GetTopWindowHandleFce get_top_window_handle_fun;
		private readonly AddTopMostWindowFce add_top_most_window_fun;
		private readonly RemoveTopMostWindow remove_top_most_window_fun;

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		internal static void Print(string line)
		{
			Console.WriteLine(line);
			Console.Out.Flush();
		}

		internal static string Number(double value)
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}

		public MainForm()
		{
			Text = "Map viewer (stand-in)";
			Width = 640;
			Height = 480;
			MenuStrip menu = new MenuStrip();
			ToolStripMenuItem dialogs = new ToolStripMenuItem("&Dialogs");
			menu.Items.Add(dialogs);
			AddEntry(dialogs, "Import GPX", ImportGPX);
			AddEntry(dialogs, "Export GPX", ExportGPX);
			AddEntry(dialogs, "Simplify track", SimplifyTrack);
			AddEntry(dialogs, "Points of interest", ManagePOIs);
			AddEntry(dialogs, "Import maps", ImportMaps);
			AddEntry(dialogs, "Check integrity", CheckMapIntegrity);
			AddEntry(dialogs, "Projection settings", ProjectionSettings);
			AddEntry(dialogs, "Select nearest track", SelectNearestTrack);
			AddEntry(dialogs, "Close track selection", CloseNearestTrack);
			AddEntry(dialogs, "Map locations", MapLocations);
			AddEntry(dialogs, "Move to location", MoveToLocationDialog);
			AddEntry(dialogs, "Redraw map", RedrawMap);
			Controls.Add(menu);
			MainMenuStrip = menu;

			poi_database = new POIDatabase(Path.Combine(data_dir, "host-pois.xml"));

			// What the viewer does before any dialog: the numeral function and the window stack.
			numeral_fce = Numeral;
			get_top_window_handle_fun = GetTopWindowHandle;
			add_top_most_window_fun = AddTopMostWindow;
			remove_top_most_window_fun = RemoveTopMostWindow;
			dialog_store.Init(numeral_fce);
			window_handle_stack.Init(get_top_window_handle_fun, add_top_most_window_fun, remove_top_most_window_fun);
			dialog_store.InitWindowHandleStack(window_handle_stack);
		}

		private void RedrawMap()
		{
			Print("redraw map " + Number(map_lat - half_area) + " " + Number(map_lon - half_area) + " " + Number(map_lat + half_area) + " " + Number(map_lon + half_area));
			RedrawImportGPX(map_lat - half_area, map_lon - half_area, map_lat + half_area, map_lon + half_area);
			RedrawPOIs(map_lat - half_area, map_lon - half_area, map_lat + half_area, map_lon + half_area);
		}

		private static void AddEntry(ToolStripMenuItem menu, string text, Action action)
		{
			menu.DropDownItems.Add(text, null, (sender, e) => action());
		}

		private int Numeral(string text, out double value)
		{
			int status = double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? 0 : 1;
			Print("numeral '" + text + "' -> " + status + " " + Number(value));
			return status;
		}

		private IntPtr GetTopWindowHandle()
		{
			IntPtr top = window_handles.Count > 0 ? window_handles[window_handles.Count - 1] : Handle;
			Print("top window " + top);
			return top;
		}

		private void AddTopMostWindow(IntPtr window)
		{
			window_handles.Add(window);
			Print("add top-most window " + window + ", " + window_handles.Count + " on the stack");
		}

		private void RemoveTopMostWindow(IntPtr window)
		{
			window_handles.Remove(window);
			Print("remove top-most window " + window + ", " + window_handles.Count + " on the stack");
		}
	}
}
