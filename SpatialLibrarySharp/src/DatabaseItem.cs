using System;
using System.Runtime.InteropServices;

namespace SpatialLibrarySharp
{
	/// <summary>
	/// A point of interest. Items sort by name, then by id, so two items of one folder never
	/// compare equal.
	/// </summary>
	[Serializable,ComVisible(true),ClassInterface(ClassInterfaceType.AutoDual)]
	public class DatabaseItem : ICloneable, IComparable<DatabaseItem>, IComparable
	{
		public double lat;
		public double lon;
		public double altitude;
		public int date;
		public string name = "";
		public string desc = "";
		public int item_id;

		public object Clone()
		{
			return MemberwiseClone();
		}

		public int CompareTo(DatabaseItem other)
		{
			int res = string.CompareOrdinal(name, other.name);
			return res != 0 ? res : item_id.CompareTo(other.item_id);
		}

		public int CompareTo(object other)
		{
			return CompareTo((DatabaseItem)other);
		}
	}
}
