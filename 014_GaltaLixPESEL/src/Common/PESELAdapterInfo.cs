/*
 * Describes one adapter implementation by display name, id, class name and assembly path, and all
 * four can be written through IPESELAdapterInfoWritable.
 */
using System;

namespace GaltaLix.PESEL.Common
{
	[Serializable]
	public class PESELAdapterInfo : IPESELAdapterInfo, IPESELAdapterInfoWritable
	{
		public PESELAdapterInfo(string p_name) 
		{
			m_name = p_name;
		}

		#region IPESELAdapterInfo Members

		public string Name 
		{
			get 
			{
				return m_name;
			}
			set 
			{
				m_name = value;
			}
		}

		public uint Id 
		{
			get 
			{
				return m_id;
			}
			set 
			{
				m_id = value;
			}
		}

		public string ClassName 
		{
			get 
			{
				return m_className;
			}
			set 
			{
				m_className = value;
			}
		}

		public string AssemblyPath 
		{
			get 
			{
				return m_assemblyPath;
			}
			set 
			{
				m_assemblyPath = value;
			}
		}

		#endregion

		/// <summary>
		/// Equality and hash use only the class name, compared case-sensitively, so an instance
		/// with just ClassName set equals the full info; a null class name hashes to 0.
		/// </summary>
		public override bool Equals(object obj)
		{
			PESELAdapterInfo other = obj as PESELAdapterInfo;
			if (other == null)
			{
				return false;
			}
			return string.Equals(m_className, other.m_className);
		}

		public override int GetHashCode()
		{
			return m_className == null ? 0 : m_className.GetHashCode();
		}

		private string m_name;
		private uint m_id;
		private string m_className;
		private string m_assemblyPath;
	}
}
