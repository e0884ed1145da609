using System;
using System.Collections;


namespace GaltaLix.PESEL.Common.SpecializedCollections
{
	/// <summary>
	/// Collection of IPESELAdapterInfo objects.
	/// </summary>
	[Serializable]
	public class PESELAdapterInfoCollection : CollectionBase
	{
		// one element
		public IPESELAdapterInfo this[int index]
		{
	        get { return (IPESELAdapterInfo) List[index]; }
	        set { List[index] = value; }
		}

		// add single object
		public int Add(IPESELAdapterInfo item)
		{
			// CollectionBase rejects null items with ArgumentNullException. The return value is
			// the new item's index.
			return List.Add(item);
		}

		// insert single object
		public void Insert(int index, IPESELAdapterInfo item)
		{
			List.Insert(index, item);
		}

		// try to remove object
		public void Remove(IPESELAdapterInfo item)
		{
			List.Remove(item);
		}

		// try to find IPESELAdapterInfo object
		public bool Contains(IPESELAdapterInfo item)
		{
			// This uses the items' own Equals, not the manager's class-name matching.
			// PESELAdapterInfo compares ClassName, so a key with only ClassName set matches.
			return List.Contains(item);
		}

		// try to find IPESELAdapterInfo object
		public int IndexOf(IPESELAdapterInfo item)
		{
			return List.IndexOf(item);
		}

		// copy to an array
		public void CopyTo(IPESELAdapterInfo[] array, int index)
		{
			List.CopyTo(array, index);
		}
	}
}
