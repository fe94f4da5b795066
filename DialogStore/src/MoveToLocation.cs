/*
 * Shows a modal latitude and longitude prompt for the host. Init stores the host's move callback.
 * ShowDialog opens the form owned by the host window and calls that callback with the two parsed
 * values only when the form ends with OK. Init must run before ShowDialog, because ShowDialog
 * calls the stored callback directly.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DialogStore
{
	[Guid("465A79E6-2059-4E56-842D-D9157BC3D2E1"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class MoveToLocation : IMoveToLocation
	{
		// Kept in a field so that the delegate the host hands in stays alive.
		private MoveToCoord move_to_coord_fun;

		public int Init(MoveToCoord move_to_coord_fun)
		{
			this.move_to_coord_fun = move_to_coord_fun;
			return 0;
		}

		public int ShowDialog(IntPtr hwnd)
		{
			using (MoveToLocationDlg dlg = new MoveToLocationDlg())
			{
				// Esc and the Cancel button end the form with Cancel, so the callback runs only
				// after okButton_Click has set OK.
				if (dlg.ShowDialog(Tools.Owner(hwnd)) == DialogResult.OK)
					move_to_coord_fun(dlg.lat, dlg.lon);
			}
			return 0;
		}
	}

	/// <summary>
	/// Latitude and longitude, read through the host's numeral function; OK closes only when both
	/// are numbers.
	/// </summary>
	public class MoveToLocationDlg : Form
	{
		internal double lat, lon;
		internal TextBox latitudeBox;
		internal TextBox longitudeBox;
		private Label latitudeLabel;
		private Label longitudeLabel;
		private Button okButton;
		private Button cancelButton;

		public MoveToLocationDlg()
		{
			InitializeComponent();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// A bad latitude stops the check before longitude is read. DialogResult stays unset,
			// so the form stays open for another try.
			if (Tools.numeral_fce(latitudeBox.Text, out lat) != 0)
				MessageBox.Show("Latitude is not a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else if (Tools.numeral_fce(longitudeBox.Text, out lon) != 0)
				MessageBox.Show("Longitude is not a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			else
				DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.latitudeLabel = new System.Windows.Forms.Label();
			this.latitudeBox = new System.Windows.Forms.TextBox();
			this.longitudeLabel = new System.Windows.Forms.Label();
			this.longitudeBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.latitudeLabel.AutoSize = true;
			this.latitudeLabel.Location = new System.Drawing.Point(12, 15);
			this.latitudeLabel.Text = "Latitude:";
			this.latitudeBox.Location = new System.Drawing.Point(80, 12);
			this.latitudeBox.Size = new System.Drawing.Size(150, 20);
			this.longitudeLabel.AutoSize = true;
			this.longitudeLabel.Location = new System.Drawing.Point(12, 41);
			this.longitudeLabel.Text = "Longitude:";
			this.longitudeBox.Location = new System.Drawing.Point(80, 38);
			this.longitudeBox.Size = new System.Drawing.Size(150, 20);
			this.okButton.Location = new System.Drawing.Point(74, 70);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(155, 70);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "Cancel";
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(242, 105);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.latitudeLabel, this.latitudeBox, this.longitudeLabel, this.longitudeBox, this.okButton, this.cancelButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Move to location";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
