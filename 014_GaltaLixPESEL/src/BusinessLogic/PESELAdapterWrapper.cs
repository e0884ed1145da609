/*
 * Wraps a loaded adapter and forwards every IPESELAdapter call to it, except GetInfo, which
 * returns the info object the manager filled in with assembly path, class name and id.
 */
using System;
using System.Xml;

using GaltaLix.PESEL.Common;
using GaltaLix.PESEL.Common.SpecializedCollections;
using GaltaLix.PESEL.Common.UI;

namespace GaltaLix.PESEL.BusinessLogic
{
	/// <summary>
	/// Wraps an adapter that is supplied by a third party and
	/// forwards calls to the inner <see cref="IPESELAdapter"/>.
	/// </summary>
	[Serializable()]
	internal class PESELAdapterWrapper : IPESELAdapter
	{
		private readonly uint m_id;
		private readonly IPESELAdapterInfo m_pai;
		
		public PESELAdapterWrapper(IPESELAdapterInfo pai, IPESELAdapter innerAdapter)
		{
			this.innerAdapter = innerAdapter;
			m_pai = pai;
			m_id = pai.Id;
		}

		#region IPESELAdapter Members

		/// <summary>
		/// Set once in the constructor; every forwarding member below depends on it.
		/// </summary>
		IPESELAdapter innerAdapter;

		public PESELAdapterParameters Parameters
		{
			get 
			{
				return innerAdapter.Parameters;
			}
		}
		public PESELParamConfigDialog UIParamConfigControl
		{
			get 
			{
				return innerAdapter.UIParamConfigControl;
			}
		}
		public void Init(PESELAdapterParameters adapterParameters)
		{
			innerAdapter.Init(adapterParameters);
		}
		public void Configure(XmlNode node)
		{
			innerAdapter.Configure(node);
		}
		public PESELDataCollection Find(PESELData patern)
		{
			return innerAdapter.Find(patern);
		}
		public void Close()
		{
			this.innerAdapter.Close();
		}
		/// <summary>
		/// Returns the stored info rather than asking the inner adapter again.
		/// </summary>
		public IPESELAdapterInfo GetInfo()
		{
			return m_pai;
		}

		public bool Test(out string resultString)
		{
			return innerAdapter.Test (out resultString);
		}

		public bool Insert(PESELDataCollection data, out string resultString)
		{
			return innerAdapter.Insert (data, out resultString);
		}

		public bool Delete(PESELDataCollection data, out string resultString)
		{
			return innerAdapter.Delete (data, out resultString);
		}

		public bool Update(PESELDataCollection data, out string resultString)
		{
			return innerAdapter.Update (data, out resultString);
		}

		#endregion

		/// <summary>
		/// Two wrappers are equal when their inner adapters are equal, and a wrapper also equals
		/// the bare inner adapter it holds; GetHashCode below uses the inner adapter's hash to stay
		/// consistent with this.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is PESELAdapterWrapper)
			{
				return innerAdapter.Equals(((PESELAdapterWrapper)obj).innerAdapter);
			}
			else
			{
				return obj is IPESELAdapter && this.innerAdapter.Equals(obj);
			}
		}

		public override int GetHashCode()
		{
			return innerAdapter.GetHashCode ();
		}
	}
}
