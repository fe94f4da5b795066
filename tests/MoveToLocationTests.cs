/*
 * Checks that the move-to-location dialog parses each field through the numeral parser given to
 * DialogStore.Init, then passes the parsed latitude and longitude to the move callback. Create
 * records every string handed to the parser and every move. Moves are formatted with the invariant
 * culture, so the expected strings do not depend on the machine's locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DialogStore;
using Xunit;

namespace Tests
{
	public class MoveToLocationTests
	{
		private readonly List<string> numerals = new List<string>();
		private readonly List<string> moves = new List<string>();

		private IMoveToLocation Create()
		{
			// The parser returns 0 for a number and 1 otherwise. It is installed through a
			// DialogStore instance separate from MoveToLocation, and the recorded numerals show
			// that the dialog's parsing reaches it.
			new DialogStore.DialogStore().Init((string text, out double value) =>
			{
				numerals.Add(text);
				return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? 0 : 1;
			});
			IMoveToLocation move = new MoveToLocation();
			move.Init((lat, lon) => moves.Add(lat.ToString(CultureInfo.InvariantCulture) + " " + lon.ToString(CultureInfo.InvariantCulture)));
			return move;
		}

		[Fact]
		public void OkMovesToTheTypedCoordinatesInADialogOwnedByTheHostWindow()
		{
			IMoveToLocation move = Create();
			Form owner_seen = null;
			using (Form host = new Form())
			{
				host.Show();
				FormDriver.Expect<MoveToLocationDlg>(dlg =>
				{
					owner_seen = dlg.Owner;
					dlg.latitudeBox.Text = "50.08";
					dlg.longitudeBox.Text = "14.42";
					FormDriver.Click(dlg, "OK");
				});
				Assert.Equal(0, move.ShowDialog(host.Handle));
				FormDriver.Done();
				Assert.Same(host, owner_seen);
			}
			// Each field is parsed once, latitude first and longitude second.
			Assert.Equal(new[] { "50.08", "14.42" }, numerals);
			Assert.Equal(new[] { "50.08 14.42" }, moves);
		}

		[Fact]
		public void AFieldThatIsNotANumberIsRefusedAndCancelMovesNowhere()
		{
			IMoveToLocation move = Create();
			FormDriver.Expect<MoveToLocationDlg>(dlg =>
			{
				dlg.latitudeBox.Text = "50.08";
				dlg.longitudeBox.Text = "abc";
				FormDriver.Click(dlg, "OK");
			});
			// When "abc" fails to parse, an Error box appears; once it is dismissed the dialog is
			// still open, and Cancel closes it.
			FormDriver.Expect("Error", box => FormDriver.Click(box, "OK"));
			FormDriver.Expect<MoveToLocationDlg>(dlg => FormDriver.Click(dlg, "Cancel"));
			Assert.Equal(0, move.ShowDialog(IntPtr.Zero));
			FormDriver.Done();
			// The latitude is parsed before the longitude fails, yet no move is made.
			Assert.Equal(new[] { "50.08", "abc" }, numerals);
			Assert.Empty(moves);
		}
	}
}
