/*
 * Keeps the list of map locations: Init loads it from a tab-separated file, ManageLocations lets
 * the user edit it in a dialog and saves it, and GetItem hands single entries to the host by
 * index. The dialog edits its own copy, and ManageLocations takes that copy and rewrites the file
 * only after OK. Cancelling leaves both the list and the file as they were.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DialogStore
{
	internal class MapLocation
	{
		internal bool local;
		internal string server, path, name;
	}

	/// <summary>
	/// The locations are kept in the file named by Init, one a line: local (1 or 0), server, path
	/// and name, tab-separated.
	/// </summary>
	[Guid("BC090E0E-EA44-4EC2-BFFA-5356AF24126E"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class MapsLocations : IMapsLocations
	{
		private string file;
		private List<MapLocation> locations = new List<MapLocation>();

		public int Init(string path)
		{
			file = path;
			// Reset before reading, so calling Init again drops an earlier file's entries instead
			// of appending to them.
			locations = new List<MapLocation>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					// A line with fewer than four fields makes the indexing throw, and extra
					// fields are ignored; only "1" gives a local location, any other value a
					// server one.
					string[] fields = line.Split('\t');
					locations.Add(new MapLocation { local = fields[0] == "1", server = fields[1], path = fields[2], name = fields[3] });
				}
			return 0;
		}

		public int ManageLocations(IntPtr hwnd)
		{
			using (MapsLocationsDlg dlg = new MapsLocationsDlg(locations))
			{
				// Cancel or closing the dialog returns here, before anything is written.
				if (dlg.ShowDialog(Tools.Owner(hwnd)) != DialogResult.OK) return 0;
				locations = dlg.locations;
			}
			List<string> lines = new List<string>();
			foreach (MapLocation l in locations)
				lines.Add((l.local ? "1" : "0") + "\t" + l.server + "\t" + l.path + "\t" + l.name);
			// The whole file is rewritten in the format Init reads, even when nothing changed.
			File.WriteAllLines(file, lines);
			return 0;
		}

		public int getItemCount()
		{
			return locations.Count;
		}

		public int GetItem(int item, out int local, out string server, out string path, out string name)
		{
			local = 0;
			server = path = name = null;
			// An out-of-range index gives status 1 with local 0 and null strings.
			if (item < 0 || item >= locations.Count) return 1;
			local = locations[item].local ? 1 : 0;
			server = locations[item].server;
			path = locations[item].path;
			name = locations[item].name;
			return 0;
		}
	}

	/// <summary>
	/// Works on a copy of the list: Add and Edit take the fields below the list (a location needs a
	/// name), selecting a location fills them.
	/// </summary>
	public class MapsLocationsDlg : Form
	{
		internal List<MapLocation> locations;
		internal ListView locationList;
		internal TextBox nameBox;
		internal CheckBox localBox;
		internal TextBox serverBox;
		internal TextBox pathBox;
		private Label nameLabel;
		private Label serverLabel;
		private Label pathLabel;
		private Button addButton;
		private Button editButton;
		private Button removeButton;
		private Button okButton;
		private Button cancelButton;

		internal MapsLocationsDlg(List<MapLocation> locations)
		{
			// A shallow copy: the entries are shared, but Edit replaces an entry instead of
			// changing it, so the caller's list is untouched until it takes this one.
			this.locations = new List<MapLocation>(locations);
			InitializeComponent();
			FillList();
		}

		private void FillList()
		{
			// Rebuilt after every change so that row indices match indices into locations, which
			// the selection and button handlers rely on.
			locationList.Items.Clear();
			foreach (MapLocation l in locations)
				locationList.Items.Add(new ListViewItem(new string[] { l.name, l.local ? "Local" : "Server", l.server, l.path }));
		}

		private MapLocation FromFields()
		{
			// Only the name is checked; server and path may be left empty.
			if (nameBox.Text.Trim().Length == 0)
			{
				MessageBox.Show("Enter a name for the location.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			return new MapLocation { local = localBox.Checked, server = serverBox.Text, path = pathBox.Text, name = nameBox.Text };
		}

		private void locationList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (locationList.SelectedIndices.Count == 0) return;
			// MultiSelect is off, so index 0 is the only selected row.
			MapLocation l = locations[locationList.SelectedIndices[0]];
			nameBox.Text = l.name;
			localBox.Checked = l.local;
			serverBox.Text = l.server;
			pathBox.Text = l.path;
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			MapLocation l = FromFields();
			if (l == null) return;
			locations.Add(l);
			FillList();
		}

		private void editButton_Click(object sender, EventArgs e)
		{
			if (locationList.SelectedIndices.Count == 0) return;
			int index = locationList.SelectedIndices[0];
			MapLocation l = FromFields();
			if (l == null) return;
			// The selected entry is replaced by a new object built from the fields; FillList then
			// clears the rows, so nothing stays selected.
			locations[index] = l;
			FillList();
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			if (locationList.SelectedIndices.Count == 0) return;
			locations.RemoveAt(locationList.SelectedIndices[0]);
			FillList();
		}

		private void InitializeComponent()
		{
			this.locationList = new System.Windows.Forms.ListView();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameBox = new System.Windows.Forms.TextBox();
			this.localBox = new System.Windows.Forms.CheckBox();
			this.serverLabel = new System.Windows.Forms.Label();
			this.serverBox = new System.Windows.Forms.TextBox();
			this.pathLabel = new System.Windows.Forms.Label();
			this.pathBox = new System.Windows.Forms.TextBox();
			this.addButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.locationList.Columns.Add("Name", 120);
			this.locationList.Columns.Add("Where", 60);
			this.locationList.Columns.Add("Server", 120);
			this.locationList.Columns.Add("Path", 150);
			this.locationList.FullRowSelect = true;
			this.locationList.HideSelection = false;
			this.locationList.MultiSelect = false;
			this.locationList.Location = new System.Drawing.Point(12, 12);
			this.locationList.Size = new System.Drawing.Size(456, 180);
			this.locationList.View = System.Windows.Forms.View.Details;
			this.locationList.SelectedIndexChanged += new System.EventHandler(this.locationList_SelectedIndexChanged);
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(12, 205);
			this.nameLabel.Text = "Name:";
			this.nameBox.Location = new System.Drawing.Point(70, 202);
			this.nameBox.Size = new System.Drawing.Size(200, 20);
			this.localBox.AutoSize = true;
			this.localBox.Location = new System.Drawing.Point(290, 204);
			this.localBox.Text = "Local";
			this.serverLabel.AutoSize = true;
			this.serverLabel.Location = new System.Drawing.Point(12, 231);
			this.serverLabel.Text = "Server:";
			this.serverBox.Location = new System.Drawing.Point(70, 228);
			this.serverBox.Size = new System.Drawing.Size(398, 20);
			this.pathLabel.AutoSize = true;
			this.pathLabel.Location = new System.Drawing.Point(12, 257);
			this.pathLabel.Text = "Path:";
			this.pathBox.Location = new System.Drawing.Point(70, 254);
			this.pathBox.Size = new System.Drawing.Size(398, 20);
			this.addButton.Location = new System.Drawing.Point(12, 287);
			this.addButton.Size = new System.Drawing.Size(75, 23);
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			this.editButton.Location = new System.Drawing.Point(93, 287);
			this.editButton.Size = new System.Drawing.Size(75, 23);
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			this.removeButton.Location = new System.Drawing.Point(174, 287);
			this.removeButton.Size = new System.Drawing.Size(75, 23);
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(312, 287);
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(393, 287);
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.Text = "Cancel";
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(480, 322);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.locationList, this.nameLabel, this.nameBox, this.localBox, this.serverLabel, this.serverBox,
			this.pathLabel, this.pathBox, this.addButton, this.editButton, this.removeButton, this.okButton, this.cancelButton});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Map locations";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
