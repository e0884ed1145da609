/*
 * Stands between the manager and a loaded plugin. Every IREGONAdapter call goes straight to the
 * inner adapter except GetInfo, which returns the info object given at construction, the one the
 * manager filled with path, class name and id. Equals and GetHashCode also defer to the inner
 * adapter, so comparing two wrappers compares their inner adapters.
 */
using System;
using System.Xml;
using GaltaLix.REGON.BusinessLogic;
using GaltaLix.REGON.Common;
using GaltaLix.REGON.Common.SpecializedCollections;
using GaltaLix.REGON.Common.UI;


namespace GaltaLix.REGON.BusinessLogic
{
	/// <summary>
	/// Wrapper for IREGONAdapter.
	/// 
	/// Więcej: patrz podpisy metod interfejsu
	/// </summary>
	internal class REGONAdapterWrapper: IREGONAdapter
	{
		private readonly UInt32 m_id;
		private readonly IREGONAdapterInfo m_pai;
		private IREGONAdapter innerAdapter;

		public REGONAdapterWrapper(IREGONAdapterInfo pai, IREGONAdapter innerAdapter) 
		{
			this.innerAdapter = innerAdapter;
			m_pai = pai;
			// The id is copied once here, so later changes to the info's Id are not reflected in
			// this field.
			m_id = pai.Id;
		}

		public REGONAdapterParameters Parameters
		{
			get
			{
				return innerAdapter.Parameters;
			}			
		}

		public REGONParamConfigDialog UIParamConfigControl
		{
			get
			{
				return innerAdapter.UIParamConfigControl;
			}
		}

		public void Init(REGONAdapterParameters adapterParameters)
		{
			innerAdapter.Init(adapterParameters);
		}

		public void Configure(XmlNode node)
		{
			innerAdapter.Configure(node);
		}

		public REGONDataCollection Find(REGONData patern)
		{
			return innerAdapter.Find(patern);
		}

		public void Close()
		{
			innerAdapter.Close();
		}

		public IREGONAdapterInfo GetInfo()
		{
			return m_pai;
		}

		public bool Test(out string resultString)
		{
			return innerAdapter.Test(out resultString);
		}

		public bool Insert(REGONDataCollection data, out string resultString)
		{
			return innerAdapter.Insert(data,out resultString);
		}

		public bool Delete(REGONDataCollection data, out string resultString)
		{
			return innerAdapter.Delete(data,out resultString);
		}

		public bool Update(REGONDataCollection data, out string resultString)
		{
			return innerAdapter.Update(data,out resultString);
		}

		/// <summary>
		/// A plain IREGONAdapter that is not a wrapper is passed directly to the inner adapter's
		/// Equals. Anything else is unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is REGONAdapterWrapper)
			{
				return innerAdapter.Equals(((REGONAdapterWrapper)obj).innerAdapter);
			}
			else if (obj is IREGONAdapter)
			{
				return innerAdapter.Equals(obj);
			}
			else
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			return innerAdapter.GetHashCode();
		}
	}
}
