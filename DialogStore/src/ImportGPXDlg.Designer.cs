namespace DialogStore
{
    partial class ImportGPXDlg
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openGPXFileDialog;
        private System.Windows.Forms.ContextMenuStrip contextMenuGPX;
        private System.Windows.Forms.ToolStripMenuItem importAsTrackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importAsPOIsToolStripMenuItem;
        private System.Windows.Forms.Button MyCancelButton;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button AddFilesButton;
        private System.Windows.Forms.TreeView ContentGPX;
        private System.Windows.Forms.CheckBox drawRouteAsTrack;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuGPX = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.importAsTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importAsPOIsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openGPXFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.MyCancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.AddFilesButton = new System.Windows.Forms.Button();
            this.ContentGPX = new System.Windows.Forms.TreeView();
            this.drawRouteAsTrack = new System.Windows.Forms.CheckBox();
            this.contextMenuGPX.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuGPX
            // 
            this.contextMenuGPX.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importAsTrackToolStripMenuItem,
            this.importAsPOIsToolStripMenuItem});
            this.contextMenuGPX.Name = "contextMenuGPX";
            this.contextMenuGPX.Size = new System.Drawing.Size(148, 48);
            this.contextMenuGPX.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuGPX_Opening);
            // 
            // importAsTrackToolStripMenuItem
            // 
            this.importAsTrackToolStripMenuItem.Name = "importAsTrackToolStripMenuItem";
            this.importAsTrackToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.importAsTrackToolStripMenuItem.Text = "Import as &track";
            this.importAsTrackToolStripMenuItem.Click += new System.EventHandler(this.importAsTrackToolStripMenuItem_Click);
            // 
            // importAsPOIsToolStripMenuItem
            // 
            this.importAsPOIsToolStripMenuItem.Name = "importAsPOIsToolStripMenuItem";
            this.importAsPOIsToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.importAsPOIsToolStripMenuItem.Text = "Import as &POIs";
            this.importAsPOIsToolStripMenuItem.Click += new System.EventHandler(this.importAsPOIsToolStripMenuItem_Click);
            // 
            // openGPXFileDialog
            // 
            this.openGPXFileDialog.Filter = "GPX files|*.gpx|All files|*";
            this.openGPXFileDialog.Multiselect = true;
            // 
            // MyCancelButton
            // 
            this.MyCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MyCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.MyCancelButton.Location = new System.Drawing.Point(423, 12);
            this.MyCancelButton.Name = "MyCancelButton";
            this.MyCancelButton.Size = new System.Drawing.Size(75, 23);
            this.MyCancelButton.TabIndex = 8;
            this.MyCancelButton.Text = "Cancel";
            this.MyCancelButton.UseVisualStyleBackColor = true;
            this.MyCancelButton.Click += new System.EventHandler(this.MyCancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKButton.Location = new System.Drawing.Point(342, 12);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 7;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // AddFilesButton
            // 
            this.AddFilesButton.Location = new System.Drawing.Point(12, 12);
            this.AddFilesButton.Name = "AddFilesButton";
            this.AddFilesButton.Size = new System.Drawing.Size(75, 23);
            this.AddFilesButton.TabIndex = 6;
            this.AddFilesButton.Text = "Add files";
            this.AddFilesButton.UseVisualStyleBackColor = true;
            this.AddFilesButton.Click += new System.EventHandler(this.AddFilesButton_Click);
            // 
            // ContentGPX
            // 
            this.ContentGPX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ContentGPX.ContextMenuStrip = this.contextMenuGPX;
            this.ContentGPX.FullRowSelect = true;
            this.ContentGPX.Location = new System.Drawing.Point(12, 41);
            this.ContentGPX.Name = "ContentGPX";
            this.ContentGPX.Size = new System.Drawing.Size(486, 303);
            this.ContentGPX.TabIndex = 9;
            this.ContentGPX.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ContentGPX_AfterSelect);
            this.ContentGPX.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ContentGPX_MouseDown);
            // 
            // drawRouteAsTrack
            // 
            this.drawRouteAsTrack.AutoSize = true;
            this.drawRouteAsTrack.Checked = true;
            this.drawRouteAsTrack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.drawRouteAsTrack.Location = new System.Drawing.Point(93, 16);
            this.drawRouteAsTrack.Name = "drawRouteAsTrack";
            this.drawRouteAsTrack.Size = new System.Drawing.Size(119, 17);
            this.drawRouteAsTrack.TabIndex = 10;
            this.drawRouteAsTrack.Text = "Draw route as track";
            this.drawRouteAsTrack.UseVisualStyleBackColor = true;
            this.drawRouteAsTrack.CheckedChanged += new System.EventHandler(this.drawRouteAsTrack_CheckedChanged);
            // 
            // ImportGPXDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 356);
            this.Controls.Add(this.drawRouteAsTrack);
            this.Controls.Add(this.ContentGPX);
            this.Controls.Add(this.MyCancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.AddFilesButton);
            this.Name = "ImportGPXDlg";
            this.Text = "Import GPX files";
            this.Load += new System.EventHandler(this.ImportGPXDlg_Load);
            this.contextMenuGPX.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
