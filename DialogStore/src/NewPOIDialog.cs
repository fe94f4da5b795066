/*
 * Edits one DatabaseItem in place. The constructor copies the item's fields into text boxes, and
 * From map overwrites the latitude and longitude boxes with a position from the host. OK parses
 * the three numbers before changing anything, and overwrites the item's fields only when all three
 * parse; the callback then gets that same item object and tree_id, and the form closes. Every
 * close path runs the FormClosing handler, which takes the window off the shared handle stack.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using SpatialLibrarySharp;

namespace DialogStore
{
    /// <summary>
    /// Edits a point of interest. OK writes the fields into the item and hands it, with tree_id,
    /// to the callback.
    /// </summary>
    public class NewPOIDialog : Form
    {
        private DatabaseItem item;
        private GetCoordinateFromMap map_fun;
        private Action<DatabaseItem, int> callback;
        private int tree_id;

        internal System.Windows.Forms.TextBox nameBox;
        internal System.Windows.Forms.TextBox latBox;
        internal System.Windows.Forms.TextBox lonBox;
        internal System.Windows.Forms.TextBox altitudeBox;
        internal System.Windows.Forms.TextBox descBox;
        internal System.Windows.Forms.Button mapButton;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.Button cancelButton;

        public NewPOIDialog(DatabaseItem item, GetCoordinateFromMap map_fun, Action<DatabaseItem, int> callback, int tree_id, IntPtr hwnd_mainapp)
        {
            this.item = item;
            this.map_fun = map_fun;
            this.callback = callback;
            this.tree_id = tree_id;
            InitializeComponent();
            nameBox.Text = item.name;
            latBox.Text = Number(item.lat);
            lonBox.Text = Number(item.lon);
            altitudeBox.Text = Number(item.altitude);
            descBox.Text = item.desc;
        }

        private static string Number(double value)
        {
            // Invariant culture writes a dot as the separator in every locale, so 49.5 shows as
            // "49.5" and never as "49,5".
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private void mapButton_Click(object sender, EventArgs e)
        {
            double lat, lon;
            map_fun(out lat, out lon);
            latBox.Text = Number(lat);
            lonBox.Text = Number(lon);
        }

        private bool ReadNumber(TextBox box, string what, out double value)
        {
            if (Tools.numeral_fce(box.Text, out value) == 0)
                return true;
            MessageBox.Show(what + " is not a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            box.Focus();
            return false;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            double lat, lon, altitude;
            // The || stops at the first bad box, so only one message shows and the later boxes are
            // not read. Returning here leaves the item untouched and the form open.
            if (!ReadNumber(latBox, "Latitude", out lat) || !ReadNumber(lonBox, "Longitude", out lon) || !ReadNumber(altitudeBox, "Altitude", out altitude))
                return;
            item.name = nameBox.Text;
            item.lat = lat;
            item.lon = lon;
            item.altitude = altitude;
            item.desc = descBox.Text;
            callback(item, tree_id);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void NewPOIDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            Tools.windowHandleStack.RemoveTopMostWindow(this.Handle);
            // The owner is enabled before this window goes, so that it becomes active again.
            Owner.Enabled = true;
        }

        /// <summary>
        /// Rows are 26 pixels apart: row i puts its label at y = 15 + 26i and its box at y = 12 +
        /// 26i, so longitude (i = 2) sits at 67 and 64. The label gets tab index 2i and the box 2i
        /// + 1, so a label's &amp; mnemonic moves focus to the box after it.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameBox = new System.Windows.Forms.TextBox();
            this.latBox = new System.Windows.Forms.TextBox();
            this.lonBox = new System.Windows.Forms.TextBox();
            this.altitudeBox = new System.Windows.Forms.TextBox();
            this.descBox = new System.Windows.Forms.TextBox();
            this.mapButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            string[] labels = { "&Name:", "L&atitude:", "L&ongitude:", "Al&titude:", "&Description:" };
            TextBox[] boxes = { this.nameBox, this.latBox, this.lonBox, this.altitudeBox, this.descBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(12, 15 + 26 * i);
                label.TabIndex = 2 * i;
                label.Text = labels[i];
                boxes[i].Location = new System.Drawing.Point(90, 12 + 26 * i);
                boxes[i].Size = new System.Drawing.Size(200, 20);
                boxes[i].TabIndex = 2 * i + 1;
                this.Controls.Add(label);
                this.Controls.Add(boxes[i]);
            }
            this.descBox.Multiline = true;
            this.descBox.Size = new System.Drawing.Size(282, 60);
            // 
            // mapButton
            // 
            this.mapButton.Location = new System.Drawing.Point(296, 36);
            this.mapButton.Size = new System.Drawing.Size(76, 23);
            this.mapButton.TabIndex = 10;
            this.mapButton.Text = "From &map";
            this.mapButton.Click += new System.EventHandler(this.mapButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(216, 188);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 11;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(297, 188);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 12;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // NewPOIDialog
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 223);
            this.Controls.Add(this.mapButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewPOIDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Point of interest";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewPOIDialog_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
