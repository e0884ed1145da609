/*
 * Mutable record of an adapter's name, id, class name and assembly path. Equality and hash rest
 * only on the class name, compared case-sensitively, so infos that differ only in id or path are
 * equal. Objects of any other type never are.
 */
using System;

namespace GaltaLix.REGON.Common
{
	public class REGONAdapterInfo: IREGONAdapterInfo, IREGONAdapterInfoWritable
	{
		private string m_name;
		private UInt32 m_id;
		private string m_className;
		private string m_assemblyPath;

		public REGONAdapterInfo(string p_name)
		{
			m_name = p_name;
		}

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

		public UInt32 Id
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

		public override bool Equals(object obj)
		{
			REGONAdapterInfo other = obj as REGONAdapterInfo;
			if (other == null)
			{
				return false;
			}
			return string.Equals(m_className, other.m_className);
		}

		public override int GetHashCode()
		{
			// A null class name hashes to 0.
			return m_className == null ? 0 : m_className.GetHashCode();
		}
	}
}
