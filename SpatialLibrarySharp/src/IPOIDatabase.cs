using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace SpatialLibrarySharp
{
	/// <summary>
	/// Folders form a tree under the root id 0; items live in folders. The viewer creates the
	/// database and hands it to the dialogs.
	/// </summary>
	[Guid("4AB58C29-1023-47FC-B2F3-32C54117ECA7"),ComVisible(true)]
	public interface IPOIDatabase
	{
		int CreateNewFolder(int parent_id,out string name);
		int DeleteFolder(int folder_id);
		void renameFolder(int folder_id,string name);
		IEnumerable getTreeSiblingsEnumerator(int parent_id);
		string getTreeNodeName(int folder_id);
		void InsertPoint(DatabaseItem item,int folder_id);
		void UpdatePoint(DatabaseItem item,int folder_id);
		DatabaseItem GetPoint(int folder_id,int item_id);
		void DeletePoint(int folder_id,int item_id);
		IEnumerable listAllItems(int folder_id);
		long getLongID(int folder_id,int item_id);
		void FromLongID(long long_id,out int folder_id,out int item_id);
		int ImportFromDatabase(string filename,int folder_id,int into_folder_id);
	}
}
