/*
 * Holds the whole database in memory as one Content object, loaded from the XML file when it is
 * built and rewritten in full by Save after each change. Folders sit in one flat list linked by
 * parent_id and are found by linear search. The two counters in Content give out new folder and
 * item ids and are saved with the data. Import reads a second file the same way and copies its
 * folders and items in with fresh ids from these counters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace SpatialLibrarySharp
{
	/// <summary>
	/// The POI database: a folder tree under root 0 with items in its folders, kept in one XML
	/// file that is written again on each change.
	/// </summary>
	[Guid("7F386846-8E76-4362-8F48-46E47ED992A9"),ComVisible(true),ClassInterface(ClassInterfaceType.None)]
	public class POIDatabase : IPOIDatabase
	{
		[ComVisible(false)]
		public class Folder
		{
			/// <summary>
			/// Ids start at 1, so parent_id 0 means top level; root 0 has no Folder entry, so
			/// GetFolder(0) throws.
			/// </summary>
			public int id;
			public int parent_id;
			public string name;
			public List<DatabaseItem> items = new List<DatabaseItem>();
		}

		[ComVisible(false)]
		public class Content
		{
			/// <summary>
			/// These counters only grow: deleting a folder or item never makes its id free again.
			/// </summary>
			public int last_folder_id;
			public int last_item_id;
			public List<Folder> folders = new List<Folder>();
		}

		private readonly string path;
		private readonly Content content;

		public POIDatabase(string path)
		{
			this.path = path;
			// A missing file gives an empty database; the file is first written by the first
			// change.
			content = File.Exists(path) ? Read(path) : new Content();
		}

		private static Content Read(string path)
		{
			using (FileStream stream = File.OpenRead(path))
				return (Content)new XmlSerializer(typeof(Content)).Deserialize(stream);
		}

		private void Save()
		{
			using (FileStream stream = File.Create(path))
				new XmlSerializer(typeof(Content)).Serialize(stream, content);
		}

		private Folder FindFolder(int folder_id)
		{
			return content.folders.Find(f => f.id == folder_id);
		}

		private Folder GetFolder(int folder_id)
		{
			Folder folder = FindFolder(folder_id);
			if (folder == null) throw new ArgumentException("No folder " + folder_id);
			return folder;
		}

		private Folder AddFolder(int parent_id, string name)
		{
			// A new or copied folder's name is kept unique among its siblings.
			string unique_name = name;
			// The lambda reads unique_name as it changes, so each pass tests the newest candidate:
			// with "New folder" and "New folder 2" present, the result is "New folder 3".
			for (int i = 2; content.folders.Exists(f => f.parent_id == parent_id && f.name == unique_name); i++)
				unique_name = name + " " + i;
			Folder folder = new Folder { id = ++content.last_folder_id, parent_id = parent_id, name = unique_name };
			content.folders.Add(folder);
			return folder;
		}

		public int CreateNewFolder(int parent_id, out string name)
		{
			Folder folder = AddFolder(parent_id, "New folder");
			name = folder.name;
			Save();
			return folder.id;
		}

		public int DeleteFolder(int folder_id)
		{
			Folder folder = FindFolder(folder_id);
			if (folder == null) return -1;
			RemoveTree(folder);
			Save();
			return 0;
		}

		private void RemoveTree(Folder folder)
		{
			// FindAll returns a separate list, so Remove in the recursive calls doesn't change the
			// list being enumerated; the items go with their folder.
			foreach (Folder child in content.folders.FindAll(f => f.parent_id == folder.id))
				RemoveTree(child);
			content.folders.Remove(folder);
		}

		public void renameFolder(int folder_id, string name)
		{
			// Throws ArgumentException for an unknown id; unlike AddFolder, this doesn't keep the
			// name unique among siblings.
			GetFolder(folder_id).name = name;
			Save();
		}

		public IEnumerable getTreeSiblingsEnumerator(int parent_id)
		{
			// Returns the child folders' ids, not their names; parent 0 gives the top-level
			// folders.
			return content.folders.FindAll(f => f.parent_id == parent_id).ConvertAll(f => f.id);
		}

		public string getTreeNodeName(int folder_id)
		{
			Folder folder = FindFolder(folder_id);
			return folder == null ? null : folder.name;
		}

		public void InsertPoint(DatabaseItem item, int folder_id)
		{
			Folder folder = GetFolder(folder_id);
			// The new id is also written into the caller's object, but a clone is stored, so later
			// edits by the caller don't reach the database.
			item.item_id = ++content.last_item_id;
			folder.items.Add((DatabaseItem)item.Clone());
			Save();
		}

		public void UpdatePoint(DatabaseItem item, int folder_id)
		{
			List<DatabaseItem> items = GetFolder(folder_id).items;
			int index = items.FindIndex(i => i.item_id == item.item_id);
			if (index == -1) throw new ArgumentException("No item " + item.item_id);
			items[index] = (DatabaseItem)item.Clone();
			Save();
		}

		public DatabaseItem GetPoint(int folder_id, int item_id)
		{
			Folder folder = FindFolder(folder_id);
			// A missing folder or item gives null here, where UpdatePoint and listAllItems throw.
			DatabaseItem item = folder == null ? null : folder.items.Find(i => i.item_id == item_id);
			return item == null ? null : (DatabaseItem)item.Clone();
		}

		public void DeletePoint(int folder_id, int item_id)
		{
			// A missing item is no error, and the file is saved anyway.
			GetFolder(folder_id).items.RemoveAll(i => i.item_id == item_id);
			Save();
		}

		public IEnumerable listAllItems(int folder_id)
		{
			return GetFolder(folder_id).items.ConvertAll(i => (DatabaseItem)i.Clone());
		}

		public long getLongID(int folder_id, int item_id)
		{
			// Folder 3 and item 5 give 0x0000000300000005; the uint cast stops a negative item id
			// from filling the high half with ones.
			return ((long)folder_id << 32) | (uint)item_id;
		}

		public void FromLongID(long long_id, out int folder_id, out int item_id)
		{
			folder_id = (int)(long_id >> 32);
			// The int cast keeps the low 32 bits, giving back the item id packed by getLongID.
			item_id = (int)long_id;
		}

		/// <summary>
		/// Copies the folder of the other database, with its sub-folders, under into_folder_id.
		/// Root 0 copies its sub-folders. Returns the number of items copied, -1 when the file
		/// can't be read or holds no such folder.
		/// </summary>
		public int ImportFromDatabase(string filename, int folder_id, int into_folder_id)
		{
			Content other;
			try
			{
				other = Read(filename);
			}
			catch (Exception)
			{
				// Any failure to open or parse the file leaves this database unchanged.
				return -1;
			}
			Folder source = other.folders.Find(f => f.id == folder_id);
			if (folder_id != 0 && source == null) return -1;
			// Root 0 copies each top-level folder of the other file straight into into_folder_id.
			int count = folder_id == 0 ? CopyChildren(other, 0, into_folder_id) : CopyTree(other, source, into_folder_id);
			Save();
			return count;
		}

		private int CopyTree(Content other, Folder source, int into_folder_id)
		{
			Folder copy = AddFolder(into_folder_id, source.name);
			foreach (DatabaseItem item in source.items)
			{
				DatabaseItem item_copy = (DatabaseItem)item.Clone();
				// Ids come from this database's counter so they can't clash with its own items.
				item_copy.item_id = ++content.last_item_id;
				copy.items.Add(item_copy);
			}
			// The count covers the items of all sub-folders too.
			return source.items.Count + CopyChildren(other, source.id, copy.id);
		}

		private int CopyChildren(Content other, int parent_id, int into_folder_id)
		{
			int count = 0;
			foreach (Folder child in other.folders.FindAll(f => f.parent_id == parent_id))
				count += CopyTree(other, child, into_folder_id);
			return count;
		}
	}
}
