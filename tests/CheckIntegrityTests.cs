/*
 * Tests of the map-integrity check driven through ICheckIntegrity. Init hands in the host's check
 * callback, InsertMapInfo lists maps with their ids, and ShowCheckIntegrityDialog runs the modal
 * dialog while FormDriver steps select rows and click its buttons. While a map is checked, the
 * callback writes into the report through InsertInfo and InsertError, and its return value ends up
 * in a status line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DialogStore;
using Xunit;

namespace Tests
{
	public class CheckIntegrityTests
	{
		/// <summary>
		/// FormDriver.Click compares button texts with '&amp;' removed, so this is the caption as
		/// the user reads it.
		/// </summary>
		private const string CheckButton = "Check selected maps (all if none)";

		/// <summary>The report's lines, errors marked with "! ".</summary>
		private static string[] Report(Form dlg)
		{
			ListView report = (ListView)FormDriver.Find(dlg, c => c.Name == "report");
			// Red rows are errors; the "! " prefix lets the expected arrays below tell them from
			// plain lines.
			return report.Items.Cast<ListViewItem>().Select(line => (line.ForeColor == Color.Red ? "! " : "") + line.Text).ToArray();
		}

		[Fact]
		public void TheSelectedMapAndThenAllAreCheckedInTurnWithWhatTheHostReports()
		{
			List<int> calls = new List<int>();
			ICheckIntegrity check = new CheckIntegrity();
			// For id 8 the callback adds an error line and returns 3; for any other id it returns
			// 0. These become the red "B: status 3" line and the plain "A: status 0" line.
			ProcessIntegrityCheck fce = id =>
			{
				calls.Add(id);
				check.InsertInfo("info " + id);
				if (id == 8) check.InsertError("error " + id);
				return id == 8 ? 3 : 0;
			};
			Assert.Equal(0, check.Init(fce));
			Assert.Equal(0, check.InsertMapInfo(@"C:\maps\a", "A", 7));
			Assert.Equal(0, check.InsertMapInfo(@"C:\maps\b", "B", 8));
			string[] report = null;
			FormDriver.Expect<CheckIntegrityDlg>(dlg =>
			{
				ListView maps = (ListView)FormDriver.Find(dlg, c => c.Name == "maps");
				// With row 1 (B, id 8) selected, the first click checks only that map. After it is
				// deselected, the second click checks every listed map in list order, so the
				// callback gets 8, then 7, then 8.
				maps.Items[1].Selected = true;
				FormDriver.Click(dlg, CheckButton);
				maps.Items[1].Selected = false;
				FormDriver.Click(dlg, CheckButton);
				// The report is read inside the step because the dialog is gone once Close
				// returns.
				report = Report(dlg);
				FormDriver.Click(dlg, "Close");
			});
			// This returns only after Close, so Done runs after the step. Done fails if the step
			// threw or never ran.
			Assert.Equal(0, check.ShowCheckIntegrityDialog(IntPtr.Zero));
			FormDriver.Done();

			Assert.Equal(new[] { 8, 7, 8 }, calls);
			// Each check writes "Checking name (path)", then whatever the callback inserted, then
			// the status line, which is red when the status is not 0.
			Assert.Equal(new[] {
				@"Checking B (C:\maps\b)", "info 8", "! error 8", "! B: status 3",
				@"Checking A (C:\maps\a)", "info 7", "A: status 0",
				@"Checking B (C:\maps\b)", "info 8", "! error 8", "! B: status 3" }, report);
		}

		[Fact]
		public void CheckingWithNoMapsListedDoesNothing()
		{
			List<int> calls = new List<int>();
			ICheckIntegrity check = new CheckIntegrity();
			ProcessIntegrityCheck fce = id => { calls.Add(id); return 0; };
			check.Init(fce);
			string[] report = null;
			FormDriver.Expect<CheckIntegrityDlg>(dlg =>
			{
				FormDriver.Click(dlg, CheckButton);
				report = Report(dlg);
				FormDriver.Click(dlg, "Close");
			});
			check.ShowCheckIntegrityDialog(IntPtr.Zero);
			FormDriver.Done();

			// With no maps listed, the click reaches no callback and writes no line.
			Assert.Empty(calls);
			Assert.Empty(report);
		}
	}
}
