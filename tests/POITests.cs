/*
 * Exercises the POI dialogs end to end through Windows Forms. Each test gets its own temporary
 * database file and registers callbacks with DialogStore and a WindowHandleStack, which log window
 * adds and removes into calls. Dialogs are opened through the poi object and operated by
 * context-menu clicks, label edits and FormDriver. Each expected message box or dialog is
 * registered with FormDriver.Expect before the action that shows it. Results are checked in the
 * tree nodes, in the database, and in the ordered calls log.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DialogStore;
using SpatialLibrarySharp;
using Xunit;

namespace Tests
{
	public class POITests : IDisposable
	{
		/// <summary>
		/// GUID names keep every test instance on its own files; Dispose deletes both.
		/// </summary>
		private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		private readonly string other_file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		private readonly IPOIDatabase db;
		private readonly IPOI poi = new POI();
		/// <summary>
		/// Ordered log of window-stack adds and removes, draw callbacks and moves, compared as a
		/// whole at the end of tests.
		/// </summary>
		private readonly List<string> calls = new List<string>();
		private readonly Form main = new Form();
		// Kept in fields, as the viewer keeps its callbacks alive.
		private readonly DialogStore.Tools.GetNumeral numeral;
		private readonly DrawCoordCross draw;
		private readonly GetCoordinateFromMap map;
		private readonly MoveToCoord moveto;

		public POITests()
		{
			db = new POIDatabase(file);
			// Returns 0 with the parsed value when the text is an invariant-culture number, and 1
			// otherwise, e.g. "250" gives 0 and 250.0, "high" gives 1.
			numeral = (string text, out double value) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? 0 : 1;
			draw = (lat, lon, name) => calls.Add("draw " + name);
			// The fixed 50.5, 14.25 is what the "From map" check expects in the editor boxes.
			map = (out double lat, out double lon) => { lat = 50.5; lon = 14.25; };
			// Invariant formatting makes the logged text "move 49.94 14.25" under any culture.
			moveto = (lat, lon) => calls.Add(FormattableString.Invariant($"move {lat} {lon}"));
			new DialogStore.DialogStore().Init(numeral);
			WindowHandleStack stack = new WindowHandleStack();
			// The first callback supplies main's handle; the other two log the form type found
			// from the window handle, e.g. "add POIDialog".
			stack.Init(() => main.Handle, window => calls.Add("add " + Control.FromHandle(window).GetType().Name),
				window => calls.Add("remove " + Control.FromHandle(window).GetType().Name));
			new DialogStore.DialogStore().InitWindowHandleStack(stack);
			poi.Init(db, draw);
			// main is shown so tests can check it is disabled while a dialog is up and enabled
			// again afterwards.
			main.Show();
		}

		public void Dispose()
		{
			// ToList takes a snapshot first, because closing a form changes Application.OpenForms
			// during enumeration.
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
				form.Close();
			main.Close();
			FormDriver.Done();
			File.Delete(file);
			File.Delete(other_file);
		}

		private POIDialog Manage()
		{
			// ManagePOIs returns 0 with the dialog still open; the dialog is found in OpenForms
			// and pumped until visible.
			Assert.Equal(0, poi.ManagePOIs(main.Handle, map, moveto));
			POIDialog dlg = Application.OpenForms.OfType<POIDialog>().Single();
			FormDriver.Pump(() => dlg.Visible);
			Assert.False(main.Enabled);
			return dlg;
		}

		private static void Menu(POIDialog dlg, TreeNode node, string text)
		{
			dlg.POITree.SelectedNode = node;
			// Ampersands are stripped so accelerator markers don't affect matching; Single fails
			// when zero or several items match.
			dlg.POITree.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text.Replace("&", "") == text).PerformClick();
		}

		// Ends the label edit the menu item started as the user does: types the text (none when
		// null) and presses Enter.
		private static void EndLabelEdit(POIDialog dlg, TreeNode node, string label)
		{
			if (label != null)
				dlg.POITree.Controls.OfType<TextBox>().Single().Text = label;
			// Passing false commits the edit rather than cancelling it.
			node.EndEdit(false);
		}

		private static NewPOIDialog Editor()
		{
			NewPOIDialog editor = null;
			// Pumps until exactly one editor exists and is visible; SingleOrDefault throws if two
			// are open.
			FormDriver.Pump(() => (editor = Application.OpenForms.OfType<NewPOIDialog>().SingleOrDefault()) != null && editor.Visible);
			return editor;
		}

		[Fact]
		public void FoldersAreCreatedRenamedAndDeletedInThePOIDialog()
		{
			POIDialog dlg = Manage();
			Menu(dlg, null, "Create new folder");
			TreeNode trips = dlg.POITree.Nodes[0];
			EndLabelEdit(dlg, trips, "Trips");
			// The tree shows folders in brackets, while the database keeps the bare name, as
			// checked below.
			Assert.Equal("[Trips]", trips.Text);
			Menu(dlg, trips, "Create new folder");
			TreeNode sub = trips.Nodes[0];
			EndLabelEdit(dlg, sub, null);
			Assert.Equal("[New folder]", sub.Text);
			// A sibling renamed to the same name is listed beside it when the folder is read again.
			Menu(dlg, trips, "Create new folder");
			EndLabelEdit(dlg, trips.Nodes[1], "New folder");
			trips.Collapse();
			trips.Expand();
			Assert.Equal(new[] { "[New folder]", "[New folder]" }, trips.Nodes.Cast<TreeNode>().Select(n => n.Text));
			// The earlier sub reference may no longer be in the tree after it is re-listed, so sub
			// is found again by the database id held in its Tag.
			sub = trips.Nodes.Cast<TreeNode>().Single(n => (int)n.Tag == (int)sub.Tag);

			Menu(dlg, trips, "Rename folder");
			// A name typed with brackets is stored without them, so this gives "Day trips" in the
			// database.
			EndLabelEdit(dlg, trips, "[Day trips]");
			Assert.Equal("[Day trips]", trips.Text);
			// An empty name is taken as no change.
			Menu(dlg, trips, "Rename folder");
			EndLabelEdit(dlg, trips, "");
			Assert.Equal("[Day trips]", trips.Text);
			Assert.Equal("Day trips", db.getTreeNodeName((int)trips.Tag));
			Assert.Equal("New folder", db.getTreeNodeName((int)sub.Tag));
			// A single bracket is stripped to an empty name.
			Menu(dlg, sub, "Rename folder");
			EndLabelEdit(dlg, sub, "[");
			Assert.Equal("[]", sub.Text);

			// Answering No leaves the folder in place; the Yes run below deletes it.
			FormDriver.Expect("Question???", box => FormDriver.Click(box, "No"));
			Menu(dlg, trips, "Delete folder");
			Assert.Single(dlg.POITree.Nodes);
			FormDriver.Expect("Question???", box => FormDriver.Click(box, "Yes"));
			Menu(dlg, trips, "Delete folder");
			Assert.Empty(dlg.POITree.Nodes);
			// A fresh POIDatabase on the same file reads the root folder 0 as empty, so the delete
			// reached the file.
			Assert.Empty(new POIDatabase(file).getTreeSiblingsEnumerator(0).Cast<int>());

			dlg.Close();
			Assert.True(main.Enabled);
			Assert.Equal(new[] { "add POIDialog", "remove POIDialog" }, calls);
		}

		[Fact]
		public void ItemsAreInsertedEditedCopiedPastedDeletedAndMovedTo()
		{
			string name;
			// Both folders exist before the dialog opens, so they are root nodes 0 and 1.
			int folder = db.CreateNewFolder(0, out name);
			int other = db.CreateNewFolder(0, out name);
			POIDialog dlg = Manage();
			TreeNode folder_node = dlg.POITree.Nodes[0], other_node = dlg.POITree.Nodes[1];
			folder_node.Expand();

			Menu(dlg, folder_node, "Insert item");
			NewPOIDialog editor = Editor();
			editor.nameBox.Text = "Karlstejn";
			FormDriver.Click(editor, "From map");
			Assert.Equal(new[] { "50.5", "14.25" }, new[] { editor.latBox.Text, editor.lonBox.Text });
			editor.altitudeBox.Text = "high";
			// The non-numeric altitude makes OK raise an Error box; the editor stays open and
			// nothing is stored.
			FormDriver.Expect("Error", box => FormDriver.Click(box, "OK"));
			FormDriver.Click(editor, "OK");
			Assert.True(editor.Visible);
			Assert.Empty(db.listAllItems(folder).Cast<object>());
			editor.altitudeBox.Text = "250";
			// The item goes to the folder it was inserted in, whatever is selected meanwhile.
			dlg.POITree.SelectedNode = other_node;
			FormDriver.Click(editor, "OK");
			Assert.False(editor.Visible);
			TreeNode item_node = folder_node.Nodes.Cast<TreeNode>().Single();
			Assert.Equal("Karlstejn", item_node.Text);
			int folder_id, item_id;
			// An item node's Tag is a long that FromLongID splits into folder and item ids.
			db.FromLongID((long)item_node.Tag, out folder_id, out item_id);
			DatabaseItem item = db.GetPoint(folder, item_id);
			Assert.Equal(new object[] { folder, 50.5, 14.25, 250.0 }, new object[] { folder_id, item.lat, item.lon, item.altitude });

			Menu(dlg, item_node, "Edit item");
			// The editor keeps the dialog disabled until it is confirmed.
			Assert.False(dlg.Enabled);
			editor = Editor();
			Assert.Equal("250", editor.altitudeBox.Text);
			editor.nameBox.Text = "Karlstejn castle";
			editor.latBox.Text = "49.94";
			FormDriver.Click(editor, "OK");
			Assert.True(dlg.Enabled);
			Assert.Equal("Karlstejn castle", item_node.Text);
			Assert.Equal(49.94, db.GetPoint(folder, item_id).lat);

			Menu(dlg, item_node, "Copy item");
			// The Question raised by the paste is answered No, and the copy still keeps the
			// original name, position and date.
			FormDriver.Expect("Question", box => FormDriver.Click(box, "No"));
			Menu(dlg, other_node, "Paste item");
			DatabaseItem copy = db.listAllItems(other).Cast<DatabaseItem>().Single();
			Assert.Equal(new object[] { "Karlstejn castle", 49.94, item.date }, new object[] { copy.name, copy.lat, copy.date });
			// The pasted item's node is appended last, and its Tag is the long id of the copy.
			Assert.Equal(db.getLongID(other, copy.item_id), (long)other_node.Nodes.Cast<TreeNode>().Last().Tag);

			Menu(dlg, item_node, "Delete item");
			Assert.Empty(folder_node.Nodes);
			Assert.Empty(db.listAllItems(folder).Cast<object>());

			other_node.Expand();
			// Move here closes the dialog and passes the item's stored position, 49.94 and 14.25,
			// to moveto.
			Menu(dlg, other_node.Nodes[0], "Move here");
			Assert.False(dlg.Visible);
			Assert.True(main.Enabled);
			// Each of the two editor sessions adds and removes its window before the dialog itself
			// is removed.
			Assert.Equal(new[] { "add POIDialog", "add NewPOIDialog", "remove NewPOIDialog", "add NewPOIDialog", "remove NewPOIDialog",
				"move 49.94 14.25", "remove POIDialog" }, calls);
		}

		[Fact]
		public void AFolderOfAnotherDatabaseFileIsImported()
		{
			IPOIDatabase other = new POIDatabase(other_file);
			string name;
			int trips = other.CreateNewFolder(0, out name);
			other.renameFolder(trips, "Trips");
			other.InsertPoint(new DatabaseItem { name = "a" }, trips);
			other.InsertPoint(new DatabaseItem { name = "b" }, other.CreateNewFolder(trips, out name));
			int folder = db.CreateNewFolder(0, out name);
			POIDialog dlg = Manage();
			TreeNode folder_node = dlg.POITree.Nodes[0];

			FormDriver.Expect<ImportDatabaseChooser>(c =>
			{
				// A missing file lists no folders; the real file lists the root with Trips beneath
				// it, and OK stays disabled until a folder is chosen.
				c.databaseName.Text = file + ".missing";
				Assert.Empty(c.folderTree.Nodes);
				c.databaseName.Text = other_file;
				Assert.False(c.okButton.Enabled);
				c.folderTree.SelectedNode = c.folderTree.Nodes[0].Nodes[0];
				Assert.Equal("[Trips]", c.folderTree.SelectedNode.Text);
				FormDriver.Click(c, "OK");
			});
			// Registered before the menu click; the import finishes with an Information box.
			FormDriver.Expect("Information", box => FormDriver.Click(box, "OK"));
			Menu(dlg, folder_node, "Import from database");
			folder_node.Expand();
			TreeNode copy = folder_node.Nodes.Cast<TreeNode>().Single();
			Assert.Equal("[Trips]", copy.Text);
			Assert.Equal(new[] { "a" }, POIDatabaseTests.Items(db, (int)copy.Tag));
			// The nested folder and its item "b" come across with the imported folder.
			Assert.Equal(new[] { "b" }, POIDatabaseTests.Items(db, POIDatabaseTests.Folders(db, (int)copy.Tag).Single()));
		}

		[Fact]
		public void SelectFolderGivesTheChosenFolderOrMinusOne()
		{
			string name;
			db.CreateNewFolder(0, out name);
			int folder = db.CreateNewFolder(0, out name);
			// Registered before SelectFolder is called, since the call returns only once the
			// dialog has been used.
			FormDriver.Expect<POIDialog>(dlg => Menu(dlg, dlg.POITree.Nodes[1], "Select this folder"));
			Assert.Equal(folder, poi.SelectFolder(main.Handle));
			FormDriver.Expect<POIDialog>(dlg => dlg.Close());
			// Closing the dialog without choosing gives -1.
			Assert.Equal(-1, poi.SelectFolder(main.Handle));
			Assert.True(main.Enabled);
			Assert.Equal(new[] { "add POIDialog", "remove POIDialog", "add POIDialog", "remove POIDialog" }, calls);
		}

		[Fact]
		public void ShowPOIsDrawsTheStoredItemsInsideTheAreaAndNoOthers()
		{
			string name;
			int folder = db.CreateNewFolder(0, out name);
			int sub = db.CreateNewFolder(folder, out name);
			db.InsertPoint(new DatabaseItem { name = "corner", lat = 50, lon = 14 }, folder);
			db.InsertPoint(new DatabaseItem { name = "inside", lat = 50.5, lon = 14.5 }, sub);
			db.InsertPoint(new DatabaseItem { name = "other corner", lat = 51, lon = 15 }, sub);
			db.InsertPoint(new DatabaseItem { name = "north", lat = 51.01, lon = 14.5 }, sub);
			db.InsertPoint(new DatabaseItem { name = "west", lat = 50.5, lon = 13.99 }, folder);
			// Both corners of the 50..51 by 14..15 area are drawn, items in subfolders are found
			// too, and 51.01 north or 13.99 west fall outside; the log is sorted because draw
			// order is not checked.
			Assert.Equal(0, poi.ShowPOIs(50, 14, 51, 15));
			Assert.Equal(new[] { "draw corner", "draw inside", "draw other corner" }, calls.OrderBy(c => c));
		}
	}
}
