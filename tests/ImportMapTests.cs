/*
 * Tests of the map import dialog. ImportMap.Init takes five stage callbacks (chopper, mipmap,
 * compression, packaging, cleaning) and a temp folder, and a run calls them for each image while a
 * progress window shows the stage. Each callback here records its arguments in calls, then runs a
 * stage action that either reads the progress window or presses its Cancel mid-run. The image is
 * an empty file; the callbacks never open it. The tests add it through Mono's Open dialog and
 * drive ImportMapDlg with FormDriver.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DialogStore;
using Xunit;

namespace Tests
{
	public class ImportMapTests
	{
		private readonly List<string> calls = new List<string>();
		// Not .jpg: Mono's file dialog makes thumbnails of the images in the folder it shows, and
		// closing it while it does deadlocks.
		private readonly string image = Path.Combine(Path.GetTempPath(), "importmap-test.raster");

		private IImportMap Map(Action stage)
		{
			File.WriteAllText(image, "");
			IImportMap map = new DialogStore.ImportMap();
			// Stage paths are built from this temp folder and the map name. For example, C:\tmp\
			// with "north" gives C:\tmp\north_orig for the chopped image and C:\tmp\north for the
			// compressed one.
			Assert.Equal(0, map.Init(
				(src, dst, w, h) => Call("chopper " + src + " " + dst + " " + w + " " + h, stage),
				(src, w, h) => Call("mipmap " + src + " " + w + " " + h, stage),
				(src, dst, first, other) => Call("compression " + src + " " + dst + " " + first + " " + other, stage),
				(src, dst, w, h, first, other, type) => Call("packaging " + src + " " + dst + " " + w + " " + h + " " + first + " " + other + " " + type, stage),
				(orig, compressed, parent) => Call("cleaning " + orig + " " + compressed + " " + parent, stage),
				@"C:\tmp\"));
			return map;
		}

		/// <summary>
		/// Every stage reports 0, so a run goes on unless Cancel is pressed.
		/// </summary>
		private int Call(string line, Action stage)
		{
			calls.Add(line);
			stage();
			return 0;
		}

		private static ImportMapProgressDlg Progress()
		{
			// Null when no progress window is open.
			return Application.OpenForms.OfType<ImportMapProgressDlg>().SingleOrDefault();
		}

		private static T Get<T>(Control form, string name) where T : Control
		{
			return (T)FormDriver.Find(form, c => c.Name == name);
		}

		/// <summary>The user adds the image through the file dialog.</summary>
		private void AddImage(string file = null)
		{
			// Two steps: the click opens the Open dialog modally, and the second step answers it
			// from that dialog's loop.
			FormDriver.Expect<ImportMapDlg>(dlg => FormDriver.Click(dlg, "Add raster images"));
			FormDriver.Expect("Open", open =>
			{
				FormDriver.Find(open, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = file ?? image;
				FormDriver.Click(open, "Open");
			});
		}

		[Fact]
		public void AnImageGoesThroughTheFiveStagesWithTheValuesOfItsRowAndTheProgressShowsEachStage()
		{
			List<string> progress = new List<string>();
			// Read at each stage call, so the bar value is the stage number, 1 to 5.
			IImportMap map = Map(() => progress.Add(Get<Label>(Progress(), "imageLabel").Text + ", " + Get<Label>(Progress(), "actionLabel").Text + ", " + Get<ProgressBar>(Progress(), "progressBar").Value));
			AddImage();
			FormDriver.Expect<ImportMapDlg>(dlg =>
			{
				Get<TextBox>(dlg, "destinationFolder").Text = @"D:\maps\";
				Get<ListView>(dlg, "imagesListView").Items[0].Selected = true;
				Get<TextBox>(dlg, "mapName").Text = "north";
				Get<TextBox>(dlg, "imageWidth").Text = "512";
				Get<TextBox>(dlg, "imageHeight").Text = "128";
				Get<ComboBox>(dlg, "firstLevelExtensionCombo").SelectedIndex = 1;
				Get<ComboBox>(dlg, "otherLevelsCombo").SelectedIndex = 1;
				Get<ComboBox>(dlg, "packagingCombo").SelectedIndex = 2;
				// Apply on selected copies the name, size and combo choices onto the selected row.
				// Process images then runs the stages with that row's values.
				FormDriver.Click(dlg, "Apply on selected");
				FormDriver.Click(dlg, "Process images");
			});
			// No close step is queued: a run that reaches the end closes the import dialog itself.
			Assert.Equal(0, map.ShowImportMapDialog(IntPtr.Zero));
			FormDriver.Done();

			// Combo index 1 gives ".jpg" for both levels, and packaging index 2 gives type 2.
			// Cleaning gets C:\tmp as the parent, without the trailing backslash.
			Assert.Equal(new[] {
				"chopper " + image + @" C:\tmp\north_orig\1 512 128",
				@"mipmap C:\tmp\north_orig 512 128",
				@"compression C:\tmp\north_orig C:\tmp\north .jpg .jpg",
				@"packaging C:\tmp\north D:\maps\north 512 128 .jpg .jpg 2",
				@"cleaning C:\tmp\north_orig C:\tmp\north C:\tmp" }, calls);
			Assert.Equal(new[] {
				"Image 1 of 1: north, Stage 1 of 5: Chopper, 1",
				"Image 1 of 1: north, Stage 2 of 5: MipMap, 2",
				"Image 1 of 1: north, Stage 3 of 5: Compression, 3",
				"Image 1 of 1: north, Stage 4 of 5: Packaging, 4",
				"Image 1 of 1: north, Stage 5 of 5: Cleaning, 5" }, progress);
			// The run ends with the progress window closed.
			Assert.Null(Progress());
		}

		[Fact]
		public void CancelPressedDuringAStageStopsBeforeTheNextAndGivesTheDialogBack()
		{
			// The click arrives while the stage runs, as the user's does.
			IImportMap map = Map(() => { if (calls.Count == 2) Progress().BeginInvoke((Action)(() => FormDriver.Click(Progress(), "Cancel"))); });
			bool enabled = false;
			AddImage();
			FormDriver.Expect<ImportMapDlg>(dlg => FormDriver.Click(dlg, "Process images"));
			// This step waits until the progress window is gone. It records whether the dialog was
			// enabled again, then enables it anyway so that Cancel can be clicked.
			FormDriver.Expect(form => form is ImportMapDlg && Progress() == null, dlg =>
			{
				enabled = dlg.Enabled;
				dlg.Enabled = true;
				FormDriver.Click(dlg, "Cancel");
			});
			Assert.Equal(0, map.ShowImportMapDialog(IntPtr.Zero));
			FormDriver.Done();

			Assert.Equal(2, calls.Count);
			Assert.StartsWith("mipmap", calls[1]);
			Assert.True(enabled);
		}

		[Fact]
		public void AnImageAddedWithNoRowSelectedTakesThePreselectedFormatsAndASizeThatIsNoNumberStopsTheRunBeforeAnyStage()
		{
			IImportMap map = Map(() => { });
			string other = Path.Combine(Path.GetTempPath(), "importmap-test-2.raster");
			File.WriteAllText(other, "");
			string[] first = null, added = null;
			bool ran = true, enabled = false;
			AddImage();
			FormDriver.Expect<ImportMapDlg>(dlg =>
			{
				// Clicking the list's empty space leaves no row selected.
				Get<ListView>(dlg, "imagesListView").Items[0].Selected = true;
				Get<ListView>(dlg, "imagesListView").Items[0].Selected = false;
			});
			AddImage(other);
			FormDriver.Expect<ImportMapDlg>(dlg =>
			{
				ListView list = Get<ListView>(dlg, "imagesListView");
				// The first row is read from column 4 on and the added row from column 2 on. The
				// check below expects columns 2 and 3 of the added row to be empty, and the rest
				// to match the first row.
				first = list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(4).Select(i => i.Text).ToArray();
				added = list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(i => i.Text).ToArray();
				// Without the check the run would stop in a stage with the progress window open.
				try
				{
					// The empty size raises the Error box queued after this step. It opens and is
					// answered inside Click, and no stage is called.
					FormDriver.Click(dlg, "Process images");
					ran = calls.Count > 0 || Progress() != null;
				}
				finally
				{
					// Runs even if Click throws: closes any progress window and re-enables the
					// dialog, so Cancel still ends the modal loop.
					enabled = dlg.Enabled;
					if (Progress() != null) Progress().Dispose();
					dlg.Enabled = true;
				}
				FormDriver.Click(dlg, "Cancel");
			});
			FormDriver.Expect("Error", box => FormDriver.Click(box, "OK"));
			Assert.Equal(0, map.ShowImportMapDialog(IntPtr.Zero));
			FormDriver.Done();
			// Only the second image is removed; the first is rewritten by every test.
			File.Delete(other);

			Assert.Equal(new[] { "", "" }.Concat(first), added);
			Assert.False(ran);
			Assert.True(enabled);
		}

		/// <summary>
		/// These X11 calls tie this test to a display server reachable through libX11.
		/// </summary>
		[DllImport("libX11")]
		private static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport("libX11")]
		private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revert_to, IntPtr time);
		[DllImport("libX11")]
		private static extern int XCloseDisplay(IntPtr display);

		/// <summary>
		/// A window manager keeps the focus on the modal import dialog while the progress window is
		/// up (here the test gives it the X focus): Cancel still gives the dialog back, and the run
		/// to the end still closes both windows.
		/// </summary>
		[Fact]
		public void WithTheFocusOnTheImportDialogCancelAndTheEndOfTheRunStillCloseTheProgress()
		{
			// At calls.Count == 1 the chopper stage is running, so only the first run is canceled.
			// The second run starts at count 2 and goes through all five stages, giving 6 calls in
			// total.
			IImportMap map = Map(() => { if (calls.Count == 1) Progress().BeginInvoke((Action)(() => FormDriver.Click(Progress(), "Cancel"))); });
			bool canceledOpen = true, enabled = false, endedOpen = true, visible = true;
			AddImage();
			FormDriver.Expect<ImportMapDlg>(dlg =>
			{
				IntPtr display = XOpenDisplay(IntPtr.Zero);
				XSetInputFocus(display, dlg.Handle, 2, IntPtr.Zero);
				XCloseDisplay(display);
				Assert.Same(dlg, Form.ActiveForm);
				FormDriver.Click(dlg, "Process images");
				// After the canceled run, the progress window is expected to be closed and the
				// dialog enabled.
				canceledOpen = Progress() != null;
				enabled = dlg.Enabled;
				FormDriver.Click(dlg, "Process images");
				endedOpen = Progress() != null;
				// After the full run, the import dialog is expected to be hidden.
				visible = dlg.Visible;
				// Without ImportMapProgressDlg's own handling of WM_CLOSE neither window would close,
				// and the test would hang.
				if (Progress() != null) Progress().Dispose();
				dlg.Enabled = true;
				dlg.Close();
			});
			Assert.Equal(0, map.ShowImportMapDialog(IntPtr.Zero));
			FormDriver.Done();

			Assert.Equal(6, calls.Count);
			Assert.False(canceledOpen);
			Assert.True(enabled);
			Assert.False(endedOpen);
			Assert.False(visible);
		}
	}
}
