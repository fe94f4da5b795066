/*
 * Drives the projection-settings dialog through FormDriver. Three settings are inserted in order
 * and the dialog is shown with a host window's handle; each scripted handler then reads the grid,
 * edits some value boxes and clicks a button. The test expects the grid to list name/value pairs
 * in insertion order. OK should report only the edited settings through the callback, as
 * "name=value", and Cancel should report none.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DialogStore;
using Xunit;

namespace Tests
{
	public class MapProjectionSettingsTests
	{
		[Fact]
		public void OKSendsBackEachChangedSettingAndCancelSendsNothing()
		{
			using (Form owner = new Form())
			{
				// The owner is shown so the dialog has a real window to belong to; the test
				// expects dlg.Owner to resolve back to this same Form object.
				owner.Show();
				List<string> changed = new List<string>();
				ProjectionSettingChanged fce = (name, value) => changed.Add(name + "=" + value);
				IMapProjectionSettings settings = new MapProjectionSettings();
				Assert.Equal(0, settings.Init(fce));
				Assert.Equal(0, settings.InsertProjectionSetting("Central meridian", "15"));
				settings.InsertProjectionSetting("Scale factor", "0.9996");
				settings.InsertProjectionSetting("False easting", "500000");

				Form shown_owner = null;
				List<string> rows = new List<string>();
				FormDriver.Expect<MapProjectionSettingsDlg>(dlg =>
				{
					shown_owner = dlg.Owner;
					// Walking the parent of the first value box visits every cell of the grid, so
					// labels and boxes come out alternately, giving the name, value, name, value
					// order expected below.
					foreach (Control cell in dlg.values[0].Parent.Controls)
						rows.Add(cell.Text);
					// The middle value, Scale factor, is left alone, so it must not appear among
					// the reported changes.
					dlg.values[0].Text = "9";
					dlg.values[2].Text = "3500000";
					FormDriver.Click(dlg, "OK");
				});
				Assert.Equal(0, settings.ShowMapProjectionSettingsDialog(owner.Handle));
				Assert.Same(owner, shown_owner);
				Assert.Equal(new[] { "Central meridian", "15", "Scale factor", "0.9996", "False easting", "500000" }, rows);
				Assert.Equal(new[] { "Central meridian=9", "False easting=3500000" }, changed);

				FormDriver.Expect<MapProjectionSettingsDlg>(dlg =>
				{
					dlg.values[1].Text = "1";
					FormDriver.Click(dlg, "Cancel");
				});
				Assert.Equal(0, settings.ShowMapProjectionSettingsDialog(owner.Handle));
				// The count stays at two: the edit typed before Cancel is dropped.
				Assert.Equal(2, changed.Count);
				FormDriver.Done();
			}
		}
	}
}
