/*
 * Tests POIDatabase against XML files under fresh GUID names, which Dispose deletes. Each test
 * builds folders and items, then opens a new POIDatabase on the same path to check what was saved:
 * tree shape, names, item fields, deletions and imports. Folders and Items turn the enumerators
 * into arrays. Items sorts by name, so comparisons ignore storage order.
 */
using System;
using System.IO;
using System.Linq;
using SpatialLibrarySharp;
using Xunit;

namespace Tests
{
	public class POIDatabaseTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		private readonly string other_file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

		public void Dispose()
		{
			File.Delete(file);
			File.Delete(other_file);
		}

		internal static int[] Folders(IPOIDatabase db, int parent_id)
		{
			// Returns the ids of the child folders of parent_id in enumerator order; 0 stands for
			// the root.
			return db.getTreeSiblingsEnumerator(parent_id).Cast<int>().ToArray();
		}

		internal static string[] Items(IPOIDatabase db, int folder_id)
		{
			return db.listAllItems(folder_id).Cast<DatabaseItem>().Select(i => i.name).OrderBy(n => n).ToArray();
		}

		[Fact]
		public void ATreeWithItemsIsThereWhenTheFileIsOpenedAgain()
		{
			IPOIDatabase db = new POIDatabase(file);
			string name;
			// Default names count up among siblings: "New folder", then "New folder 2". A folder
			// under a different parent starts again at "New folder".
			int trips = db.CreateNewFolder(0, out name);
			Assert.Equal("New folder", name);
			int castles = db.CreateNewFolder(0, out name);
			Assert.Equal("New folder 2", name);
			int day = db.CreateNewFolder(trips, out name);
			Assert.Equal("New folder", name);
			int gone = db.CreateNewFolder(day, out name);
			db.renameFolder(trips, "Trips");
			DatabaseItem item = new DatabaseItem { lat = 49.9, lon = 14.2, altitude = 250, date = 86400, name = "Karlstejn", desc = "castle" };
			db.InsertPoint(item, day);
			DatabaseItem other = new DatabaseItem { name = "other" };
			db.InsertPoint(other, castles);
			// InsertPoint is expected to set item_id on the object passed in, with ids that differ
			// across folders.
			Assert.NotEqual(item.item_id, other.item_id);
			db.InsertPoint(new DatabaseItem { name = "lost" }, gone);
			item.desc = "royal castle";
			db.UpdatePoint(item, day);
			db.DeletePoint(castles, other.item_id);
			// Deleting a folder that still holds an item is expected to return 0.
			Assert.Equal(0, db.DeleteFolder(gone));

			int folder_id, item_id;
			// getLongID packs a folder and an item into one id, and FromLongID must split it back
			// into the same pair.
			db.FromLongID(db.getLongID(day, item.item_id), out folder_id, out item_id);
			Assert.Equal(new[] { day, item.item_id }, new[] { folder_id, item_id });

			IPOIDatabase again = new POIDatabase(file);
			Assert.Equal(new[] { trips, castles }, Folders(again, 0));
			Assert.Equal("Trips", again.getTreeNodeName(trips));
			Assert.Equal(new[] { day }, Folders(again, trips));
			// The deleted subfolder is gone after reopening, so the deletion reached the file.
			Assert.Empty(Folders(again, day));
			Assert.Empty(Items(again, castles));
			DatabaseItem stored = again.GetPoint(day, item.item_id);
			// altitude is compared as 250.0 and date as the int 86400, so each boxed value matches
			// the type of its field.
			Assert.Equal(new object[] { 49.9, 14.2, 250.0, 86400, "Karlstejn", "royal castle" },
				new object[] { stored.lat, stored.lon, stored.altitude, stored.date, stored.name, stored.desc });

			// A folder goes with everything under it.
			Assert.Equal(0, again.DeleteFolder(trips));
			again = new POIDatabase(file);
			Assert.Equal(new[] { castles }, Folders(again, 0));
			// GetPoint returns null once the item's folder has been deleted.
			Assert.Null(again.GetPoint(day, item.item_id));
		}

		[Fact]
		public void AFolderIsImportedFromAnotherFileWithItsSubFolders()
		{
			IPOIDatabase other = new POIDatabase(other_file);
			string name;
			int trips = other.CreateNewFolder(0, out name);
			other.renameFolder(trips, "Trips");
			int day = other.CreateNewFolder(trips, out name);
			other.InsertPoint(new DatabaseItem { name = "a", lat = 1 }, trips);
			other.InsertPoint(new DatabaseItem { name = "b" }, day);
			other.InsertPoint(new DatabaseItem { name = "c" }, day);
			// A third, empty root folder in the other file is only picked up by the root import
			// below.
			other.CreateNewFolder(0, out name);

			IPOIDatabase db = new POIDatabase(file);
			int into = db.CreateNewFolder(0, out name);
			db.InsertPoint(new DatabaseItem { name = "mine" }, into);
			// 3 matches the items copied (a, b and c) out of Trips and its subfolder.
			Assert.Equal(3, db.ImportFromDatabase(other_file, trips, into));
			db = new POIDatabase(file);
			int copy = Folders(db, into).Single();
			Assert.Equal("Trips", db.getTreeNodeName(copy));
			Assert.Equal(new[] { "a" }, Items(db, copy));
			int copy_day = Folders(db, copy).Single();
			Assert.Equal(new[] { "b", "c" }, Items(db, copy_day));
			Assert.Equal(new[] { "mine" }, Items(db, into));
			// Item ids stay unique in the database that imports.
			Assert.Equal(4, new[] { into, copy, copy_day }.SelectMany(f => db.listAllItems(f).Cast<DatabaseItem>()).Select(i => i.item_id).Distinct().Count());

			// Root 0 copies every folder; a name already among the siblings gets a number.
			Assert.Equal(3, db.ImportFromDatabase(other_file, 0, 0));
			// Importing from root 0 brings in Trips and the other file's "New folder", which
			// collides with the existing root folder and becomes "New folder 2".
			Assert.Equal(new[] { "New folder", "New folder 2", "Trips" }, Folders(db, 0).Select(db.getTreeNodeName).OrderBy(n => n));
		}

		[Fact]
		public void UnknownIdsAndUnreadableFilesGiveWhatTheDialogsCheckFor()
		{
			IPOIDatabase db = new POIDatabase(file);
			string name;
			int folder = db.CreateNewFolder(0, out name);
			// An id that was never created gives -1.
			Assert.Equal(-1, db.DeleteFolder(folder + 1));
			Assert.Null(db.GetPoint(folder, 1));
			Assert.Null(db.GetPoint(folder + 1, 1));
			File.WriteAllText(other_file, "not a database");
			// Unreadable content, a missing file and an unknown source folder each give -1.
			Assert.Equal(-1, db.ImportFromDatabase(other_file, 0, folder));
			Assert.Equal(-1, db.ImportFromDatabase(other_file + ".missing", 0, folder));
			Assert.Equal(-1, db.ImportFromDatabase(file, folder + 1, folder));
			// A reopened file still has just the one folder, so the failed imports wrote nothing.
			Assert.Equal(new[] { folder }, Folders(new POIDatabase(file), 0));
		}
	}
}
