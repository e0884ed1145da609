using System;
using System.Collections;


namespace GaltaLix.PESEL.Common.SpecializedCollections
{
	/// <summary>
	/// Collection of PESELData objects.
	/// </summary>
	[Serializable]
	public class PESELDataCollection : CollectionBase
	{
		// one element
		public PESELData this[int index]
		{
	        get { return (PESELData) List[index]; }
	        set { List[index] = value; }
		}

		// add single object
		public int Add(PESELData item)
		{
			// CollectionBase rejects null items with ArgumentNullException. The return value is
			// the new item's index.
			return List.Add(item);
		}

		// insert single object
		public void Insert(int index, PESELData item)
		{
			List.Insert(index, item);
		}

		// try to remove object
		public void Remove(PESELData item)
		{
			List.Remove(item); 
		}

		// try to find PESELData object
		public bool Contains(PESELData item)
		{
			// PESELData does not override Equals, so only the same instance is found.
			return List.Contains(item); 
		}

		// try to find PESELData object
		public int IndexOf(PESELData item)
		{
			return List.IndexOf(item); 
		}

		// copy to an array
		public void CopyTo(PESELData[] array, int index)
		{
			List.CopyTo(array, index); 
		}
	}
}
