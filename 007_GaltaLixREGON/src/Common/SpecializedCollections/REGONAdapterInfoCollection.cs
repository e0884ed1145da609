/*
 * Type-safe list of adapter infos over CollectionBase, which GetAdapterList fills. Contains,
 * IndexOf and Remove use Equals, which for REGONAdapterInfo compares only class names, so any info
 * with the same ClassName counts as present.
 */
using System;
using System.Collections;
using GaltaLix.REGON.Common;

namespace GaltaLix.REGON.Common.SpecializedCollections
{
	public class REGONAdapterInfoCollection: CollectionBase
	{
		public IREGONAdapterInfo this[int index]
		{
			get	{return (IREGONAdapterInfo)List[index];}
			set	{List[index] = value;}
		}

		public int Add(IREGONAdapterInfo item)
		{return List.Add(item);}

		public void Insert(int index, IREGONAdapterInfo item)
		{List.Insert(index, item);}

		public void Remove(IREGONAdapterInfo item)
		{List.Remove(item);}

		public bool Contains(IREGONAdapterInfo item)
		{return List.Contains(item);}

		public int IndexOf(IREGONAdapterInfo item)
		{return List.IndexOf(item);}

		public void CopyTo(IREGONAdapterInfo[] array, int index)
		{List.CopyTo(array, index);}
	}
}
