/*
 * Tests the map-locations store against a temporary file whose name holds a fresh GUID; Dispose
 * deletes it. Each test opens the store on that file and drives MapsLocationsDlg through
 * FormDriver. It then reopens the file through a new instance, which proves the entries reached
 * the file and were not only held in memory. Item flattens one entry to name|local|server|path, so
 * a whole entry is compared as one string.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DialogStore;
using Xunit;

namespace Tests
{
	public class MapsLocationsTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets a file of its own.
		/// </summary>
		private readonly string file = Path.Combine(Path.GetTempPath(), "maps-locations-" + Guid.NewGuid() + ".txt");

		public void Dispose()
		{
			File.Delete(file);
		}

		private static void Fill(MapsLocationsDlg dlg, string name, bool local, string server, string path)
		{
			dlg.nameBox.Text = name;
			dlg.localBox.Checked = local;
			dlg.serverBox.Text = server;
			dlg.pathBox.Text = path;
		}

		private static string Item(IMapsLocations locations, int i)
		{
			int local;
			string server, path, name;
			// GetItem returns 0 on success; the first test also expects a nonzero result for index
			// -1 and for an index equal to the count.
			Assert.Equal(0, locations.GetItem(i, out local, out server, out path, out name));
			// The local flag is printed as an int, so a checked box reads back as 1 and an
			// unchecked one as 0, e.g. "Home maps|1||C:\maps".
			return name + "|" + local + "|" + server + "|" + path;
		}

		private IMapsLocations Open()
		{
			IMapsLocations locations = new MapsLocations();
			Assert.Equal(0, locations.Init(file));
			return locations;
		}

		[Fact]
		public void LocationsAddedAndConfirmedAreKeptInTheFileAndGivenBack()
		{
			IMapsLocations locations = Open();
			// The GUID-named file does not exist yet, and Init is still expected to succeed with
			// an empty list.
			Assert.Equal(0, locations.getItemCount());
			Form owner_seen = null;
			using (Form host = new Form())
			{
				host.Show();
				FormDriver.Expect<MapsLocationsDlg>(dlg =>
				{
					owner_seen = dlg.Owner;
					Fill(dlg, "Home maps", true, "", @"C:\maps");
					FormDriver.Click(dlg, "Add");
					// The second Fill overwrites every box, so the second Add takes only the
					// server entry's values.
					Fill(dlg, "Tile server", false, "maps.example.org", "/tiles");
					FormDriver.Click(dlg, "Add");
					FormDriver.Click(dlg, "OK");
				});
				Assert.Equal(0, locations.ManageLocations(host.Handle));
				FormDriver.Done();
				Assert.Same(host, owner_seen);
			}

			locations = Open();
			Assert.Equal(2, locations.getItemCount());
			Assert.Equal(@"Home maps|1||C:\maps", Item(locations, 0));
			Assert.Equal("Tile server|0|maps.example.org|/tiles", Item(locations, 1));
			int local;
			string server, path, name;
			// Index 2 equals the count of two entries, one past the last valid index.
			Assert.NotEqual(0, locations.GetItem(2, out local, out server, out path, out name));
			Assert.NotEqual(0, locations.GetItem(-1, out local, out server, out path, out name));
		}

		[Fact]
		public void EditRemoveAndAnEmptyNameChangeTheListOnlyOnOk()
		{
			// Each line is local flag, server, path and name, separated by tabs; the reads at the
			// end of the test confirm this order, e.g. "1\t\tC:\c\tC" comes back as "C|1||C:\c".
			File.WriteAllLines(file, new[] { "1\t\tC:\\a\tA", "0\thost\t/b\tB", "1\t\tC:\\c\tC" });
			IMapsLocations locations = Open();
			// Kept so the test can show that Cancel leaves the file unchanged, even after a Remove
			// in the dialog.
			string before = File.ReadAllText(file);
			FormDriver.Expect<MapsLocationsDlg>(dlg =>
			{
				dlg.locationList.Items[0].Selected = true;
				FormDriver.Click(dlg, "Remove");
				FormDriver.Click(dlg, "Cancel");
			});
			// IntPtr.Zero shows the dialog with no owner window.
			locations.ManageLocations(IntPtr.Zero);
			FormDriver.Done();
			Assert.Equal(3, locations.getItemCount());
			Assert.Equal(before, File.ReadAllText(file));

			string server_shown = null;
			FormDriver.Expect<MapsLocationsDlg>(dlg =>
			{
				// Selecting an entry is expected to load it into the edit boxes, which is why
				// serverBox reads "host" right afterwards.
				dlg.locationList.Items[1].Selected = true;
				server_shown = dlg.serverBox.Text;
				dlg.nameBox.Text = "B2";
				FormDriver.Click(dlg, "Edit");
				dlg.locationList.Items[0].Selected = true;
				FormDriver.Click(dlg, "Remove");
				// A name of a single space counts as empty, so this Add must be refused.
				Fill(dlg, " ", true, "", "D:\\d");
				FormDriver.Click(dlg, "Add");
			});
			// The refused Add raises a box titled Error. Once that box is dismissed the locations
			// dialog is still open, and the next handler confirms it with OK.
			FormDriver.Expect("Error", box => FormDriver.Click(box, "OK"));
			FormDriver.Expect<MapsLocationsDlg>(dlg => FormDriver.Click(dlg, "OK"));
			locations.ManageLocations(IntPtr.Zero);
			FormDriver.Done();
			Assert.Equal("host", server_shown);
			locations = Open();
			// Three entries, minus the removed A, with no blank entry added, leave two: the edited
			// B2 first and C after it.
			Assert.Equal(2, locations.getItemCount());
			Assert.Equal("B2|0|host|/b", Item(locations, 0));
			Assert.Equal(@"C|1||C:\c", Item(locations, 1));
		}
	}
}
