/*
 * Fills a list from AddMap calls and, on the check button, calls the host's integrity check once
 * per map with the id stored in that row's Tag. The check runs synchronously on the UI thread, so
 * each report line is repainted before the next call begins.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DialogStore {

	/// <summary>
	/// Lists the maps CheckIntegrity was given and checks the selected ones (all of them when
	/// none is selected) through the host's callback, one after the other; the report gets the
	/// lines the host inserts and the status each check returns.
	/// </summary>
	public class CheckIntegrityDlg:System.Windows.Forms.Form {
		private System.Windows.Forms.ListView maps;
		private System.Windows.Forms.ColumnHeader nameColumn;
		private System.Windows.Forms.ColumnHeader pathColumn;
		private System.Windows.Forms.ListView report;
		private System.Windows.Forms.ColumnHeader reportColumn;
		private System.Windows.Forms.Button checkButton;
		private System.Windows.Forms.Button closeButton;

		/// <summary>
		/// Its process_integrity_check_fce takes a map id and returns a status; only 0 is reported
		/// as no error.
		/// </summary>
		private CheckIntegrity check;

		public CheckIntegrityDlg(CheckIntegrity check) {
			this.check = check;
			InitializeComponent();
		}

		internal void AddMap(string path, string name, int id) {
			ListViewItem item = maps.Items.Add(name);
			item.SubItems.Add(path);
			// The id is boxed into Tag here and unboxed as int by the check button, so Tag must
			// hold an int.
			item.Tag = id;
		}

		/// <summary>
		/// Errors are shown in red. The report is repainted at once, since the host inserts lines
		/// while its check runs on this thread.
		/// </summary>
		internal void AddLine(string text, bool error) {
			ListViewItem line = report.Items.Add(text);
			if (error) line.ForeColor = Color.Red;
			line.EnsureVisible();
			report.Update();
		}

		private void checkButton_Click(object sender, System.EventArgs e) {
			IEnumerable items = maps.SelectedItems.Count > 0 ? (IEnumerable)maps.SelectedItems : maps.Items;
			foreach (ListViewItem item in items) {
				AddLine("Checking " + item.Text + " (" + item.SubItems[1].Text + ")", false);
				int status = check.process_integrity_check_fce((int)item.Tag);
				// Example: status 3 for map A gives the red line "A: status 3", while status 0
				// keeps the default color.
				AddLine(item.Text + ": status " + status, status != 0);
			}
		}

		private void InitializeComponent() {
			this.maps = new System.Windows.Forms.ListView();
			this.nameColumn = new System.Windows.Forms.ColumnHeader();
			this.pathColumn = new System.Windows.Forms.ColumnHeader();
			this.report = new System.Windows.Forms.ListView();
			this.reportColumn = new System.Windows.Forms.ColumnHeader();
			this.checkButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// maps
			// 
			this.maps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.maps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumn,
            this.pathColumn});
			this.maps.FullRowSelect = true;
			this.maps.HideSelection = false;
			this.maps.Location = new System.Drawing.Point(12, 12);
			this.maps.Name = "maps";
			this.maps.Size = new System.Drawing.Size(450, 130);
			this.maps.TabIndex = 0;
			this.maps.UseCompatibleStateImageBehavior = false;
			this.maps.View = System.Windows.Forms.View.Details;
			// 
			// nameColumn
			// 
			this.nameColumn.Text = "Map name";
			this.nameColumn.Width = 120;
			// 
			// pathColumn
			// 
			this.pathColumn.Text = "Path";
			this.pathColumn.Width = 320;
			// 
			// report
			// 
			this.report.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.report.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.reportColumn});
			this.report.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.report.Location = new System.Drawing.Point(12, 177);
			this.report.Name = "report";
			this.report.Size = new System.Drawing.Size(450, 160);
			this.report.TabIndex = 2;
			this.report.UseCompatibleStateImageBehavior = false;
			this.report.View = System.Windows.Forms.View.Details;
			// 
			// reportColumn
			// 
			this.reportColumn.Width = 430;
			// 
			// checkButton
			// 
			this.checkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.checkButton.Location = new System.Drawing.Point(12, 148);
			this.checkButton.Name = "checkButton";
			this.checkButton.Size = new System.Drawing.Size(230, 23);
			this.checkButton.TabIndex = 1;
			this.checkButton.Text = "C&heck selected maps (all if none)";
			this.checkButton.UseVisualStyleBackColor = true;
			this.checkButton.Click += new System.EventHandler(this.checkButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(387, 343);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 3;
			this.closeButton.Text = "&Close";
			this.closeButton.UseVisualStyleBackColor = true;
			// 
			// CheckIntegrityDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(474, 376);
			this.Controls.Add(this.maps);
			this.Controls.Add(this.checkButton);
			this.Controls.Add(this.report);
			this.Controls.Add(this.closeButton);
			this.Name = "CheckIntegrityDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Check map integrity";
			this.ResumeLayout(false);

		}
	}
}
