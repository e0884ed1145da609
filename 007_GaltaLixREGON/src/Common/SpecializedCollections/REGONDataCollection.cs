/*
 * Type-safe list of REGONData, the type adapter Find returns results in. Add returns the new
 * index. REGONData does not override Equals, so Contains, IndexOf and Remove match only the very
 * same instance.
 */
using System;
using System.Collections;
using GaltaLix.REGON.Common;

namespace GaltaLix.REGON.Common.SpecializedCollections
{
	public class REGONDataCollection: CollectionBase
	{
		public REGONData this[int index]
		{
			get	{return (REGONData)List[index];}
			set	{List[index] = value;}
		}

		public int Add(REGONData item)
		{return List.Add(item);}

		public void Insert(int index, REGONData item)
		{List.Insert(index, item);}

		public void Remove(REGONData item)
		{List.Remove(item);}

		public bool Contains(REGONData item)
		{return List.Contains(item);}

		public int IndexOf(REGONData item)
		{return List.IndexOf(item);}

		public void CopyTo(REGONData[] array, int index)
		{List.CopyTo(array, index);}
	}
}
