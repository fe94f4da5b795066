/*
 * Lets the user pick a POI database file and one of its folders, and leaves the choice in
 * selected_tree_id for the caller. Each change of the file name, whether typed or set by the
 * browse button, clears the tree and disables OK, then rebuilds the tree when the file exists and
 * opens as a POI database. Selecting any node, including the root, stores its id and enables OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SpatialLibrarySharp;

namespace DialogStore
{
    /// <summary>
    /// Chooses another POI database file and one of its folders; the root node stands for all its
    /// folders (id 0). OK is enabled only while a folder is chosen.
    /// </summary>
    public class ImportDatabaseChooser : Form
    {
        /// <summary>
        /// Set only by folderTree_AfterSelect; until a node is selected it keeps its default 0, the
        /// root's id.
        /// </summary>
        internal int selected_tree_id;

        private System.Windows.Forms.Label fileLabel;
        internal System.Windows.Forms.TextBox databaseName;
        internal System.Windows.Forms.Button browseButton;
        internal System.Windows.Forms.TreeView folderTree;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.Button cancelButton;

        public ImportDatabaseChooser()
        {
            InitializeComponent();
        }

        private void databaseName_TextChanged(object sender, EventArgs e)
        {
            folderTree.Nodes.Clear();
            okButton.Enabled = false;
            // The handler runs on every keystroke, so a half-typed name simply leaves the tree
            // empty and OK disabled.
            if (!File.Exists(databaseName.Text))
                return;
            IPOIDatabase database;
            try
            {
                database = new POIDatabase(databaseName.Text);
            }
            catch (Exception)
            {
                // Not a POI database: no folders to choose from.
                return;
            }
            TreeNode root = new TreeNode("[" + Path.GetFileName(databaseName.Text) + "]");
            root.Tag = 0;
            // Parent id 0 asks the database for the top-level folders.
            loadFolders(database, 0, root.Nodes);
            folderTree.Nodes.Add(root);
            root.ExpandAll();
        }

        private static void loadFolders(IPOIDatabase database, int parent, TreeNodeCollection nodes)
        {
            // Depth-first: a folder's whole subtree is added before its next sibling, one tree
            // level per recursive call.
            foreach (int tree_id in database.getTreeSiblingsEnumerator(parent))
            {
                TreeNode node = new TreeNode("[" + database.getTreeNodeName(tree_id) + "]");
                node.Tag = tree_id;
                nodes.Add(node);
                loadFolders(database, tree_id, node.Nodes);
            }
        }

        private void folderTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tag is always an int here, since this class sets it on the root and on every folder
            // node.
            selected_tree_id = (int)e.Node.Tag;
            okButton.Enabled = true;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "POI database (*.xml)|*.xml|All files (*.*)|*.*";
                // Setting Text raises TextChanged, which reloads the tree from the new file.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    databaseName.Text = dlg.FileName;
            }
        }

        private void InitializeComponent()
        {
            this.fileLabel = new System.Windows.Forms.Label();
            this.databaseName = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.folderTree = new System.Windows.Forms.TreeView();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // fileLabel
            // 
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new System.Drawing.Point(12, 15);
            this.fileLabel.TabIndex = 0;
            this.fileLabel.Text = "&File:";
            // 
            // databaseName
            // 
            this.databaseName.Location = new System.Drawing.Point(50, 12);
            this.databaseName.Size = new System.Drawing.Size(291, 20);
            this.databaseName.TabIndex = 1;
            this.databaseName.TextChanged += new System.EventHandler(this.databaseName_TextChanged);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(347, 10);
            this.browseButton.Size = new System.Drawing.Size(25, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.Text = "...";
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // folderTree
            // 
            this.folderTree.HideSelection = false;
            this.folderTree.Location = new System.Drawing.Point(12, 38);
            this.folderTree.Size = new System.Drawing.Size(360, 200);
            this.folderTree.TabIndex = 3;
            this.folderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.folderTree_AfterSelect);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Enabled = false;
            this.okButton.Location = new System.Drawing.Point(216, 244);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 244);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            // 
            // ImportDatabaseChooser
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 279);
            this.Controls.Add(this.fileLabel);
            this.Controls.Add(this.databaseName);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.folderTree);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDatabaseChooser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import from database";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
