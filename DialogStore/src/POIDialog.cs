/*
 * Shows a POI database as a tree of folders and items and lets the user edit it or pick a folder.
 * Each node's Tag type marks its kind: an int folder id, a long composite item id, or -1L on a
 * placeholder that keeps a collapsed folder expandable. A folder's contents load from poi_database
 * each time it expands. Editing handlers change the database first and then mirror the change into
 * the tree, with inserts and edits going through NewPOIDialog callbacks. The four-argument
 * constructor gives Normal mode with the full menu, the other gives SelectFolder mode, and the
 * main application window stays disabled while the form is open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DialogStore
{
    public class POIDialog : Form
    {
        internal enum POIDialogMode
        {
            Normal,
            SelectFolder
        };
        /// <summary>
        /// Starts as SelectFolder, which the two-argument constructor keeps; only the four-argument
        /// constructor switches to Normal. Load reads it to pick the context menu, and
        /// GetSelectedFolderID requires SelectFolder.
        /// </summary>
        private POIDialog.POIDialogMode mode = POIDialogMode.SelectFolder;

        internal SpatialLibrarySharp.IPOIDatabase poi_database = null;
        internal IntPtr hwnd_mainapp = IntPtr.Zero;
        /// <summary>
        /// Passed to each NewPOIDialog opened for insert or edit; null when built with the
        /// two-argument constructor.
        /// </summary>
        internal GetCoordinateFromMap map_fun = null;
        /// <summary>
        /// Called by Move here with the item's lat and lon; only the Normal-mode constructor sets
        /// it, and only that mode offers the entry.
        /// </summary>
        internal MoveToCoord moveto_fun = null;
        /// <summary>
        /// Created in Load from the tree's font, so it is null before the form loads; every folder
        /// node uses it.
        /// </summary>
        internal System.Drawing.Font BoldFont = null;
        /// <summary>
        /// Composite id of the item chosen with Copy item; -1 means nothing is copied and keeps
        /// Paste disabled. Only the id is kept, so paste reads the item's data as it is at paste
        /// time.
        /// </summary>
        internal long item_to_copy = -1;
        /// <summary>
        /// Meaningful only when is_folder_selected is true; Select this folder sets both together.
        /// </summary>
        internal int selected_folder_id;
        internal  bool is_folder_selected =false;

        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.TreeView POITree;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem createNewFolderToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteFolderToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem renameFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripMenuItem insertItemToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem deleteItemToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem editItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem moveHereToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem copyItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSelectFolder;
        private System.Windows.Forms.ToolStripMenuItem selectThisFolderToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// Builds the dialog in SelectFolder mode, the field's initial value, with no map or move
        /// callbacks.
        /// </summary>
        public POIDialog(SpatialLibrarySharp.IPOIDatabase poi_database,IntPtr hwnd_mainapp)
        {
          
            this.hwnd_mainapp = hwnd_mainapp;
            this.poi_database = poi_database;
            map_fun = null;
            moveto_fun = null;
            item_to_copy = -1;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the dialog in Normal mode with the full editing menu; map_fun goes to
        /// NewPOIDialog and moveto_fun to Move here.
        /// </summary>
        public POIDialog(SpatialLibrarySharp.IPOIDatabase poi_database,IntPtr hwnd_mainapp, GetCoordinateFromMap map_fun,MoveToCoord moveto_fun)
        {
            mode = POIDialogMode.Normal;
            this.hwnd_mainapp = hwnd_mainapp;
            this.poi_database = poi_database;
            this.map_fun = map_fun;
            this.moveto_fun = moveto_fun;
            item_to_copy = -1;
            InitializeComponent();
        }

        /// <summary>
        /// Creates the folder in the database first, then adds a matching node and starts label
        /// editing. The text shown is the name the database returns, without brackets, and
        /// AfterLabelEdit adds them when editing ends. The create entry of the select-folder menu
        /// uses this handler too.
        /// </summary>
        private void createNewFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str;

            if(POITree.SelectedNode != null)
            {
                // Expanding reloads the folder from the database, so it is done before the new
                // node is added: BeginEdit expands the parent and would drop the node.
                POITree.SelectedNode.Expand();
                int id = poi_database.CreateNewFolder((int)POITree.SelectedNode.Tag, out str);
                TreeNode new_node = new TreeNode();
                new_node.NodeFont = BoldFont;
                new_node.Text = str;
                new_node.Tag = id;
                POITree.SelectedNode.Nodes.Add(new_node);
                new_node.BeginEdit();
            }
            else
            {
                // With nothing selected the folder goes under the root, id 0, the same parent Load
                // starts from.
                int id = poi_database.CreateNewFolder(0, out str);
                TreeNode new_node = new TreeNode();
                new_node.NodeFont = BoldFont;
                new_node.Text = str;
                new_node.Tag = id;
                POITree.Nodes.Add(new_node);
                new_node.BeginEdit();
            }
        }

        private void deleteFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to delete specified folder?\n\nAll data that contains will be lost.", "Question???",MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // DeleteFolder returns 0 on success; the node is removed only then, so the tree
                // keeps the folder when the database does.
                if (poi_database.DeleteFolder((int)POITree.SelectedNode.Tag) == 0)
                    POITree.SelectedNode.Remove();
                else
                    MessageBox.Show("Error occur during removing specified folder.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Folder nodes show "[name]"; the first and last characters are cut so the user edits the
        /// bare name, e.g. "[Home]" becomes "Home". AfterLabelEdit puts the brackets back whether
        /// or not the edit is accepted.
        /// </summary>
        private void renameFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            POITree.SelectedNode.Text = POITree.SelectedNode.Text.Substring(1, POITree.SelectedNode.Text.Length - 2);
            POITree.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Callback run by NewPOIDialog when an insert is confirmed. If the target folder is
        /// collapsed, the new node sits beside its placeholder until the next expand rebuilds the
        /// children from the database.
        /// </summary>
        private void afterInsert(SpatialLibrarySharp.DatabaseItem item, int tree_id, TreeNode folder_node)
        {

            POITree.BeginUpdate();
            poi_database.InsertPoint(item, tree_id);

            TreeNode newnode = new TreeNode(item.name);
            // The node id is built after InsertPoint, from item.item_id as it is at that point.
            // The node is added under the folder that was selected when the insert began, since
            // the selection can change while NewPOIDialog is open.
            newnode.Tag = poi_database.getLongID(tree_id, item.item_id);

            folder_node.Nodes.Add(newnode);
            POITree.EndUpdate();
        }

        private void insertItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SpatialLibrarySharp.DatabaseItem item = new SpatialLibrarySharp.DatabaseItem();
            // Seconds since 1970-01-01 on the local wall clock: subtracting DateTime values
            // ignores their Kind, so a local time of 1970-01-02 00:00 gives 86400.
            item.date = (int)(DateTime.UtcNow.ToLocalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
           
            // The Opening handler enables this entry only on a folder node, so the int cast of its
            // tag holds.
            TreeNode folder_node = POITree.SelectedNode;
            NewPOIDialog pd = new NewPOIDialog(item, map_fun, (new_item, tree_id) => afterInsert(new_item, tree_id, folder_node), (int)folder_node.Tag,hwnd_mainapp);
     
            // The child dialog is modeless with this form as owner, and its handle is registered
            // on the shared top-most window stack.
            Tools.windowHandleStack.AddTopMostWindow(pd.Handle);
            pd.Show(this);
        }

        private void deleteItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FromLongID splits the composite tag into the folder id and item id that DeletePoint
            // needs; no confirmation is asked.
            long long_id = (long)POITree.SelectedNode.Tag;
            int parent_id = 0;
            int item_id = 0;

            poi_database.FromLongID(long_id, out parent_id, out item_id);
            poi_database.DeletePoint(parent_id, item_id);

            POITree.SelectedNode.Remove();
        }

        /// <summary>
        /// Callback from NewPOIDialog for an edit. It renames whichever node is selected when it
        /// runs, which stays the edited one because the form is disabled while the edit dialog is
        /// open.
        /// </summary>
        private void afterEdit(SpatialLibrarySharp.DatabaseItem item, int tree_id)
        {
            poi_database.UpdatePoint(item, tree_id);
            POITree.SelectedNode.Text = item.name;
        }

        private void editItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            long long_id = (long)POITree.SelectedNode.Tag;
            int parent_id = 0;
            int item_id = 0;
            
            poi_database.FromLongID(long_id, out parent_id, out item_id);

            SpatialLibrarySharp.DatabaseItem item = poi_database.GetPoint(parent_id,item_id);
            // Disabling the form keeps the tree's selection fixed until afterEdit relies on it.
            this.Enabled=false;
            NewPOIDialog pd = new NewPOIDialog(item, map_fun, afterEdit, parent_id,hwnd_mainapp);
            Tools.windowHandleStack.AddTopMostWindow(pd.Handle);
            pd.Show(this);
        }

        /// <summary>
        /// Enables entries by the selected node's tag type: int tags are folders, long tags are
        /// items. Folder creation and import also work with nothing selected, at the root; paste
        /// also needs an item copied.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            createNewFolderToolStripMenuItem.Enabled = POITree.SelectedNode == null || POITree.SelectedNode.Tag.GetType().Equals(typeof(int));
            deleteFolderToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(int));
            renameFolderToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(int));
            insertItemToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(int));
            deleteItemToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(long));
            editItemToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(long));
            moveHereToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(long));
            copyItemToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(long));
            pasteItemToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(int)) && item_to_copy != -1;
            importToolStripMenuItem.Enabled = POITree.SelectedNode == null || POITree.SelectedNode.Tag.GetType().Equals(typeof(int));
        }

        /// <summary>
        /// Adds the child folders of parent to nodes as bold "[name]" nodes tagged with their int
        /// id. With one_level false it recurses through the whole subtree. With true each folder
        /// gets a single placeholder child tagged -1L so the tree draws an expand button, and
        /// BeforeExpand replaces it with real content.
        /// </summary>
        private void loadStructure(int parent, TreeNodeCollection nodes, bool one_level)
        {
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>> structure_list = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>>();

            foreach (int tree_id in poi_database.getTreeSiblingsEnumerator(parent))
            {
                structure_list.Add(new System.Collections.Generic.KeyValuePair<string, int>(poi_database.getTreeNodeName(tree_id), tree_id));
            }
            // Folders are sorted by name. Sibling folders may share a name.
            structure_list.Sort((a, b) => string.Compare(a.Key, b.Key));

            foreach (System.Collections.Generic.KeyValuePair<string, int> entry in structure_list)
            {
                TreeNode node = new TreeNode();
                node.NodeFont = BoldFont;
                node.Text = "[" + poi_database.getTreeNodeName(entry.Value) + "]";
                node.Tag = entry.Value;
                nodes.Add(node);

                if (!one_level)
                    loadStructure(entry.Value, node.Nodes, false);
                else
                {
                    TreeNode void_node = new TreeNode("VOID");
                    void_node.Tag = -1L;
                    node.Nodes.Add(void_node);
                }
            }
        }



        /// <summary>
        /// Runs once before first display. It picks the context menu for the mode, overriding the
        /// designer's default, and disables the main window until FormClosing re-enables it. Only
        /// the root's direct folders load here; deeper levels load on expand.
        /// </summary>
        private void POIDialog_Load(object sender, EventArgs e)
        {
            if (this.mode == POIDialogMode.Normal)
            {
                this.POITree.ContextMenuStrip = this.contextMenuStrip1;
            }
            else
            {
                this.POITree.ContextMenuStrip = this.contextMenuStripSelectFolder;

            }
            // Must exist before loadStructure runs, since that method assigns it to each folder
            // node.
            BoldFont = new System.Drawing.Font(POITree.Font, System.Drawing.FontStyle.Bold);

            CenterToParent();
           
            Tools.EnableWindow(hwnd_mainapp, false);
            POITree.BeginUpdate();
            loadStructure(0, POITree.Nodes,true);
            POITree.EndUpdate();
        }

        /// <summary>
        /// Writes a finished label edit back to the database; the tag type tells a folder from an
        /// item.
        /// </summary>
        private void POITree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            POITree.BeginUpdate();

            if(e.Node.Tag.GetType().Equals(typeof(int)))
            {
                // Rename folder

                string new_name = string.IsNullOrEmpty(e.Label) ? e.Node.Text : e.Label;

                // Brackets are removed if present, so "[Work]" and "Work" both store Work and the
                // display is rebuilt with exactly one pair.
                if (new_name.StartsWith("["))
                    new_name = new_name.Substring(1);

                if (new_name.EndsWith("]"))
                    new_name = new_name.Substring(0, new_name.Length - 1);

                // A null label means the edit ended with no change, and an empty one is taken the
                // same way, so nothing is written to the database and only the bracket display is
                // restored. The edit is cancelled so that an empty label does not replace it.
                if (string.IsNullOrEmpty(e.Label))
                {
                    e.CancelEdit = true;
                    e.Node.Text = "[" + new_name + "]";
                }
                else
                {
                    poi_database.renameFolder((int)e.Node.Tag, new_name);
                    // Cancelling keeps the typed label from replacing the bracketed text set on
                    // the next line.
                    e.CancelEdit = true;
                    e.Node.Text = "[" + new_name + "]";
                }
            }
            else
            {
                // Rename POI

                if (e.Label == null)
                {
                    // EndUpdate still runs before returning, to pair with the BeginUpdate above.
                    POITree.EndUpdate();
                    return;
                }
                // Any non-null label, an empty one included, becomes the item's name; the edit is
                // not cancelled, so the tree keeps the label as typed.
                int parent_id = 0;
                int item_id = 0;

                poi_database.FromLongID((long)e.Node.Tag, out parent_id, out item_id);
                SpatialLibrarySharp.DatabaseItem dbitem = poi_database.GetPoint(parent_id,item_id);
                dbitem.name = e.Label;
                poi_database.UpdatePoint(dbitem, parent_id);
            }

            POITree.EndUpdate();
        }

        /// <summary>
        /// Rebuilds a folder's children on each expand. The placeholder and any old nodes are
        /// cleared, subfolders are added first, then the folder's items, each tagged with its
        /// composite id from getLongID.
        /// </summary>
        private void POITree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            POITree.BeginUpdate();

            e.Node.Nodes.Clear();
            loadStructure((int)e.Node.Tag, e.Node.Nodes, true);

            // SortedList orders items by DatabaseItem's own comparison, and Add throws on a key
            // that compares equal to one already present.
            System.Collections.Generic.SortedList<SpatialLibrarySharp.DatabaseItem, int> structure_list = new System.Collections.Generic.SortedList<SpatialLibrarySharp.DatabaseItem, int>();

            foreach (SpatialLibrarySharp.DatabaseItem dbitem in poi_database.listAllItems((int)e.Node.Tag))
            {
                structure_list.Add(dbitem, 0);
            }

            foreach (System.Collections.Generic.KeyValuePair<SpatialLibrarySharp.DatabaseItem, int> entry in structure_list)
            {
                TreeNode node = new TreeNode(entry.Key.name);
                node.Tag = poi_database.getLongID((int)e.Node.Tag, entry.Key.item_id);
                e.Node.Nodes.Add(node);
            }

            POITree.EndUpdate();
        }

        /// <summary>
        /// Drops the loaded children and puts back one placeholder, so the folder keeps its expand
        /// button and reloads on its next expand; the expanded state of subfolders below is not
        /// kept.
        /// </summary>
        private void POITree_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            e.Node.Nodes.Clear();
            TreeNode node = new TreeNode("VOID");
            node.Tag = -1L;
            e.Node.Nodes.Add(node);
        }

        private void POITree_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click selects the node under the cursor, or clears the selection over empty
            // space, before a menu's Opening handler checks it.
            if (e.Button == MouseButtons.Right)
                POITree.SelectedNode = POITree.GetNodeAt(e.X, e.Y);
        }

        private void POIDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Re-enables the main window disabled in Load and makes it active again.
            Tools.windowHandleStack.RemoveTopMostWindow(this.Handle);
            Tools.EnableWindow(hwnd_mainapp, true);
            Tools.SetActiveWindow(hwnd_mainapp);
        }

        private void moveHereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            long long_id = (long)POITree.SelectedNode.Tag;
            int parent_id = 0;
            int item_id = 0;
            
            poi_database.FromLongID(long_id, out parent_id, out item_id);
            SpatialLibrarySharp.DatabaseItem dbitem = poi_database.GetPoint(parent_id, item_id);
            // The dialog closes right after the map is moved to the item's position.
            moveto_fun(dbitem.lat, dbitem.lon);

            this.Close();
        }

        private void copyItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (POITree.SelectedNode != null)
            {
                // Opening enables this entry only on item nodes, so the cast to long holds.
                item_to_copy = (long)POITree.SelectedNode.Tag;
            }
        }

        private void pasteItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int parent_id = 0;
            int item_id = 0;
            
            // The item is looked up again from the stored id; if GetPoint returns null, nothing is
            // pasted.
            poi_database.FromLongID(item_to_copy, out parent_id, out item_id);
            SpatialLibrarySharp.DatabaseItem dbitem = poi_database.GetPoint(parent_id, item_id);

            if (dbitem != null)
            {
                // The clone is inserted rather than the fetched object, so the source record is
                // left unchanged.
                dbitem = (SpatialLibrarySharp.DatabaseItem)dbitem.Clone();

                if (MessageBox.Show("Do you want to set current date and time?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    dbitem.date = (int)(DateTime.UtcNow.ToLocalTime() - new DateTime(1970, 1, 1)).TotalSeconds;

                // Inserts into the selected folder, then builds the node id from dbitem.item_id as
                // it is after InsertPoint, the same way afterInsert does.
                poi_database.InsertPoint(dbitem, (int)POITree.SelectedNode.Tag);

                TreeNode node = new TreeNode(dbitem.name);
                node.Tag = poi_database.getLongID((int)POITree.SelectedNode.Tag, dbitem.item_id);
                POITree.SelectedNode.Nodes.Add(node);
            }
        }

        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportDatabaseChooser c = new ImportDatabaseChooser();

            if (c.ShowDialog() == DialogResult.OK)
            {
                int tree_id = c.selected_tree_id;
                // The target is the selected folder, or the root 0 with nothing selected; Opening
                // enables import only on a folder or empty space.
                int selected_node_id = POITree.SelectedNode != null ? (int)POITree.SelectedNode.Tag : 0;

                int res = poi_database.ImportFromDatabase(c.databaseName.Text, tree_id, selected_node_id);

                // ImportFromDatabase returns -1 on failure and otherwise the number of items
                // imported.
                if (res == -1)
                    MessageBox.Show("Import from database failed", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                else
                    MessageBox.Show(res.ToString() + " items imported to database successfully.", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                // Collapse then Expand makes AfterCollapse and BeforeExpand rebuild the children
                // so imported items appear; a collapsed folder reloads on its next expand anyway.
                if (POITree.SelectedNode != null && POITree.SelectedNode.IsExpanded)
                {
                    POITree.SelectedNode.Collapse();
                    POITree.SelectedNode.Expand();
                }
            }
            // ShowDialog does not dispose the chooser, so it is released here whatever the result.
            c.Dispose();
        }

        /// <summary>
        /// In select-folder mode, choosing needs a folder node, while creating a folder also works
        /// over empty space, at the root.
        /// </summary>
        private void contextMenuStripSelectFolder_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            selectThisFolderToolStripMenuItem.Enabled = POITree.SelectedNode != null && POITree.SelectedNode.Tag.GetType().Equals(typeof(int));
            toolStripMenuItem2.Enabled = POITree.SelectedNode == null || POITree.SelectedNode.Tag.GetType().Equals(typeof(int));
        }

        /// <summary>
        /// The result for a SelectFolder-mode caller: the chosen folder id, or -1 when the dialog
        /// closed without a choice. Reading it in Normal mode throws.
        /// </summary>
        public int GetSelectedFolderID{
            get {
                if (mode == POIDialogMode.SelectFolder)
                {
                    if (is_folder_selected == true)
                    {
                        return selected_folder_id;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    throw new Exception("You must be in SelectFolder mode");
                }
            }
        }
        /// <summary>
        /// Setting DialogResult to OK lets a caller using ShowDialog see the choice and then read
        /// GetSelectedFolderID.
        /// </summary>
        private void selectThisFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            is_folder_selected = true;
            selected_folder_id = (int)POITree.SelectedNode.Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Disposes the designer container, which both context menus were created with.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the layout: one anchored tree filling the form, two context menus and their
        /// event wiring. The tree's menu set here is replaced in Load according to the mode. The
        /// select-folder create entry reuses createNewFolderToolStripMenuItem_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.POITree = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.createNewFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.insertItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.moveHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.copyItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSelectFolder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectThisFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStripSelectFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // POITree
            // 
            this.POITree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.POITree.CheckBoxes = true;
            this.POITree.ContextMenuStrip = this.contextMenuStrip1;
            this.POITree.FullRowSelect = true;
            this.POITree.LabelEdit = true;
            this.POITree.Location = new System.Drawing.Point(12, 12);
            this.POITree.Name = "POITree";
            this.POITree.Size = new System.Drawing.Size(460, 289);
            this.POITree.TabIndex = 0;
            this.POITree.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.POITree_AfterCollapse);
            this.POITree.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.POITree_BeforeExpand);
            this.POITree.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.POITree_AfterLabelEdit);
            this.POITree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.POITree_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createNewFolderToolStripMenuItem,
            this.deleteFolderToolStripMenuItem,
            this.renameFolderToolStripMenuItem,
            this.toolStripSeparator1,
            this.insertItemToolStripMenuItem,
            this.deleteItemToolStripMenuItem,
            this.editItemToolStripMenuItem,
            this.toolStripSeparator2,
            this.moveHereToolStripMenuItem,
            this.toolStripSeparator3,
            this.copyItemToolStripMenuItem,
            this.pasteItemToolStripMenuItem,
            this.toolStripMenuItem1,
            this.importToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(180, 248);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // createNewFolderToolStripMenuItem
            // 
            this.createNewFolderToolStripMenuItem.Name = "createNewFolderToolStripMenuItem";
            this.createNewFolderToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.createNewFolderToolStripMenuItem.Text = "&Create new folder";
            this.createNewFolderToolStripMenuItem.Click += new System.EventHandler(this.createNewFolderToolStripMenuItem_Click);
            // 
            // deleteFolderToolStripMenuItem
            // 
            this.deleteFolderToolStripMenuItem.Name = "deleteFolderToolStripMenuItem";
            this.deleteFolderToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.deleteFolderToolStripMenuItem.Text = "&Delete folder";
            this.deleteFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteFolderToolStripMenuItem_Click);
            // 
            // renameFolderToolStripMenuItem
            // 
            this.renameFolderToolStripMenuItem.Name = "renameFolderToolStripMenuItem";
            this.renameFolderToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.renameFolderToolStripMenuItem.Text = "&Rename folder";
            this.renameFolderToolStripMenuItem.Click += new System.EventHandler(this.renameFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // insertItemToolStripMenuItem
            // 
            this.insertItemToolStripMenuItem.Name = "insertItemToolStripMenuItem";
            this.insertItemToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.insertItemToolStripMenuItem.Text = "&Insert item";
            this.insertItemToolStripMenuItem.Click += new System.EventHandler(this.insertItemToolStripMenuItem_Click);
            // 
            // deleteItemToolStripMenuItem
            // 
            this.deleteItemToolStripMenuItem.Name = "deleteItemToolStripMenuItem";
            this.deleteItemToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.deleteItemToolStripMenuItem.Text = "Dele&te item";
            this.deleteItemToolStripMenuItem.Click += new System.EventHandler(this.deleteItemToolStripMenuItem_Click);
            // 
            // editItemToolStripMenuItem
            // 
            this.editItemToolStripMenuItem.Name = "editItemToolStripMenuItem";
            this.editItemToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.editItemToolStripMenuItem.Text = "&Edit item";
            this.editItemToolStripMenuItem.Click += new System.EventHandler(this.editItemToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(176, 6);
            // 
            // moveHereToolStripMenuItem
            // 
            this.moveHereToolStripMenuItem.Name = "moveHereToolStripMenuItem";
            this.moveHereToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.moveHereToolStripMenuItem.Text = "&Move here";
            this.moveHereToolStripMenuItem.Click += new System.EventHandler(this.moveHereToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // copyItemToolStripMenuItem
            // 
            this.copyItemToolStripMenuItem.Name = "copyItemToolStripMenuItem";
            this.copyItemToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.copyItemToolStripMenuItem.Text = "C&opy item";
            this.copyItemToolStripMenuItem.Click += new System.EventHandler(this.copyItemToolStripMenuItem_Click);
            // 
            // pasteItemToolStripMenuItem
            // 
            this.pasteItemToolStripMenuItem.Name = "pasteItemToolStripMenuItem";
            this.pasteItemToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.pasteItemToolStripMenuItem.Text = "&Paste item";
            this.pasteItemToolStripMenuItem.Click += new System.EventHandler(this.pasteItemToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(176, 6);
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.importToolStripMenuItem.Text = "Import &from database";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // contextMenuStripSelectFolder
            // 
            this.contextMenuStripSelectFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripSeparator4,
            this.selectThisFolderToolStripMenuItem});
            this.contextMenuStripSelectFolder.Name = "contextMenuStripSelectFolder";
            this.contextMenuStripSelectFolder.Size = new System.Drawing.Size(162, 76);
            this.contextMenuStripSelectFolder.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSelectFolder_Opening);
            // 
            // selectThisFolderToolStripMenuItem
            // 
            this.selectThisFolderToolStripMenuItem.Name = "selectThisFolderToolStripMenuItem";
            this.selectThisFolderToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.selectThisFolderToolStripMenuItem.Text = "&Select this folder";
            this.selectThisFolderToolStripMenuItem.Click += new System.EventHandler(this.selectThisFolderToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem2.Text = "&Create new folder";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.createNewFolderToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(158, 6);
            // 
            // POIDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 313);
            this.Controls.Add(this.POITree);
            this.Name = "POIDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "POI Dialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.POIDialog_FormClosing);
            this.Load += new System.EventHandler(this.POIDialog_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStripSelectFolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
