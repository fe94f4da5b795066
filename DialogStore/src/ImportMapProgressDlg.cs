using System.Windows.Forms;

namespace DialogStore {

	/// <summary>
	/// Modeless window of ImportMapDlg's run: which image of how many and which of its five stages
	/// runs. The stages run on the UI thread between the calls, so SetAction and Canceled let the
	/// waiting messages through, the Cancel button's click among them.
	/// </summary>
	public class ImportMapProgressDlg:System.Windows.Forms.Form {
		public enum ImportMapActions { Chopper, MipMap, Compression, Packaging, Cleaning }

		private System.Windows.Forms.Label imageLabel;
		private System.Windows.Forms.Label actionLabel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button cancelButton;
		private int count;
		private int calls = 0;
		private bool canceled = false;

		/// <summary>
		/// The owner is disabled while this window is open, so that only Cancel answers during
		/// the run.
		/// </summary>
		public ImportMapProgressDlg(int count, Form owner) {
			this.count = count;
			InitializeComponent();
			progressBar.Maximum = count * 5;
			owner.Enabled = false;
			Show(owner);
		}

		public bool Canceled {
			get {
				Application.DoEvents();
				return canceled;
			}
		}

		/// <summary>
		/// Called as each of the five stages of each image starts; the call that follows the last
		/// stage of the last image ends the run and closes this window.
		/// </summary>
		public void SetAction(ImportMapActions action, string mapName) {
			if (calls == count * 5) {
				Close();
				return;
			}
			imageLabel.Text = "Image " + (calls / 5 + 1) + " of " + count + ": " + mapName;
			actionLabel.Text = "Stage " + ((int)action + 1) + " of 5: " + action;
			calls++;
			progressBar.PerformStep();
			Application.DoEvents();
		}

		private void cancelButton_Click(object sender, System.EventArgs e) {
			canceled = true;
			cancelButton.Enabled = false;
		}

		/// <summary>
		/// Closing the window by hand during the run cancels it, as the Cancel button does.
		/// </summary>
		private void ImportMapProgressDlg_FormClosing(object sender, FormClosingEventArgs e) {
			if (!canceled && calls < count * 5) {
				e.Cancel = true;
				cancelButton.PerformClick();
			}
		}

		private void ImportMapProgressDlg_FormClosed(object sender, FormClosedEventArgs e) {
			Owner.Enabled = true;
		}

		/// <summary>
		/// Mono drops a WM_CLOSE that comes while another form is active and modal, and a window
		/// manager keeps ImportMapDlg the active form during the run; this window then closes here.
		/// </summary>
		protected override void WndProc(ref Message m) {
			if (m.Msg != 0x10 || ActiveForm == null || ActiveForm == this || !ActiveForm.Modal) {
				base.WndProc(ref m);
				return;
			}
			FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
			OnFormClosing(closing);
			if (!closing.Cancel) {
				OnFormClosed(new FormClosedEventArgs(CloseReason.UserClosing));
				Dispose();
			}
		}

		private void InitializeComponent() {
			this.imageLabel = new System.Windows.Forms.Label();
			this.actionLabel = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// imageLabel
			// 
			this.imageLabel.AutoEllipsis = true;
			this.imageLabel.Location = new System.Drawing.Point(12, 9);
			this.imageLabel.Name = "imageLabel";
			this.imageLabel.Size = new System.Drawing.Size(300, 13);
			this.imageLabel.TabIndex = 0;
			// 
			// actionLabel
			// 
			this.actionLabel.Location = new System.Drawing.Point(12, 28);
			this.actionLabel.Name = "actionLabel";
			this.actionLabel.Size = new System.Drawing.Size(300, 13);
			this.actionLabel.TabIndex = 1;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 47);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(300, 20);
			this.progressBar.Step = 1;
			this.progressBar.TabIndex = 2;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.Location = new System.Drawing.Point(237, 76);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "&Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ImportMapProgressDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 108);
			this.Controls.Add(this.imageLabel);
			this.Controls.Add(this.actionLabel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ImportMapProgressDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Importing maps...";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportMapProgressDlg_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportMapProgressDlg_FormClosed);
			this.ResumeLayout(false);

		}
	}
}
