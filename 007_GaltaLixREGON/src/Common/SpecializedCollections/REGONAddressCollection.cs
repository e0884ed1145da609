/*
 * Type-safe list of REGONAddress over CollectionBase. Add returns the new index. Because
 * REGONAddress does not override Equals, Contains, IndexOf and Remove find only the same instance,
 * not an address with equal fields.
 */
using System;
using System.Collections;

namespace GaltaLix.REGON.Common.SpecializedCollections
{
	public class REGONAddressCollection: CollectionBase
	{
		public REGONAddress this[int index]
		{
			get	{return (REGONAddress)List[index];}
			set	{List[index] = value;}
		}

		public int Add(REGONAddress item)
		{return List.Add(item);}

		public void Insert(int index, REGONAddress item)
		{List.Insert(index, item);}

		public void Remove(REGONAddress item)
		{List.Remove(item);}

		public bool Contains(REGONAddress item)
		{return List.Contains(item);}

		public int IndexOf(REGONAddress item)
		{return List.IndexOf(item);}

		public void CopyTo(REGONAddress[] array, int index)
		{List.CopyTo(array, index);}
	}
}
