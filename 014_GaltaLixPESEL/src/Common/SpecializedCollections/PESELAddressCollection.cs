using System;
using System.Collections;


namespace GaltaLix.PESEL.Common.SpecializedCollections
{
	/// <summary>
	/// Collection of PESELAddress objects.
	/// </summary>
	[Serializable]
	public class PESELAddressCollection : CollectionBase
	{
		// one element
		public PESELAddress this[int index]
		{
	        get { return (PESELAddress) List[index]; }
	        set { List[index] = value; }
		}

		// add single object
		public int Add(PESELAddress item)
		{
			// CollectionBase rejects null items with ArgumentNullException. The return value is
			// the new item's index.
			return List.Add(item);
		}

		// insert single object
		public void Insert(int index, PESELAddress item)
		{
			List.Insert(index, item);
		}

		// try to remove object
		public void Remove(PESELAddress item)
		{
			// Throws ArgumentException when the item is not in the collection.
			List.Remove(item);
		}

		// try to find PESELAddress object
		public bool Contains(PESELAddress item)
		{
			// PESELAddress does not override Equals, so only the same instance is found.
			return List.Contains(item);
		}

		// try to find PESELAddress object
		public int IndexOf(PESELAddress item)
		{
			return List.IndexOf(item);
		}

		// copy to an array
		public void CopyTo(PESELAddress[] array, int index)
		{
			List.CopyTo(array, index);
		}
	}
}
