/*
 * Checks the modeless nearest-track dialog. ShowDialog returns at once, so the test pumps messages
 * until the form appears or is gone. Cancel and closing each call the cancel callback once per
 * showing. DestroyDialog closes the dialog without a callback and returns 0 even when nothing is
 * shown.
 */
using System.Linq;
using System.Windows.Forms;
using DialogStore;
using Xunit;

namespace Tests
{
	public class NearestTrackSelectionTests
	{
		private static NearestTrackSelectionDlg Shown()
		{
			// Null when no such form is open; SingleOrDefault throws if two are open at the same
			// time.
			return Application.OpenForms.OfType<NearestTrackSelectionDlg>().SingleOrDefault();
		}

		[Fact]
		public void CancelOrClosingCallsBackOnceAndDestroyDialogClosesWithoutACallback()
		{
			using (Form owner = new Form())
			{
				owner.Show();
				int calls = 0;
				CancelRequest cancel = () => calls++;
				INearestTrackSelection selection = new NearestTrackSelection();
				Assert.Equal(0, selection.Init(cancel));
				// DestroyDialog is expected to return 0 before any dialog has been shown.
				Assert.Equal(0, selection.DestroyDialog());

				Assert.Equal(0, selection.ShowDialog(owner.Handle));
				FormDriver.Pump(() => Shown() != null && Shown().Visible);
				Assert.Same(owner, Shown().Owner);
				FormDriver.Click(Shown(), "Cancel");
				FormDriver.Pump(() => Shown() == null);
				Assert.Equal(1, calls);
				Assert.Equal(0, selection.DestroyDialog());
				Assert.Equal(1, calls);

				selection.ShowDialog(owner.Handle);
				FormDriver.Pump(() => Shown() != null);
				// Closing from the window itself, not through Cancel, must still count as one
				// cancel.
				Shown().Close();
				FormDriver.Pump(() => Shown() == null);
				Assert.Equal(2, calls);

				selection.ShowDialog(owner.Handle);
				FormDriver.Pump(() => Shown() != null);
				// Here the count stays at 2: closing through DestroyDialog is not a user cancel.
				Assert.Equal(0, selection.DestroyDialog());
				FormDriver.Pump(() => Shown() == null);
				Assert.Equal(2, calls);
			}
		}
	}
}
