/*
 * Loads PESEL adapters by reflection from the assemblies listed in an XML file, and caches one
 * registry per file path. Create parses the file and calls addAdapter for each adapter element.
 * addAdapter creates the class, fills in its info object and stores a wrapper keyed by that info.
 * Keys are matched by class name through this class's own Compare and GetHashCode, so GetAdapter
 * and GetAdapterAndInitialize find an entry from any info object that carries the same class name.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Collections;

using GaltaLix.PESEL.Common;
using GaltaLix.PESEL.Common.SpecializedCollections;

namespace GaltaLix.PESEL.BusinessLogic
{
	/// <summary>
	/// Creates list of PESEL adapters basing on Xml configuration file
	/// and handles it.
	/// </summary>
	[Serializable()]
	internal class PESELAdapterManager : IPESELManager, IComparer, IHashCodeProvider
	{
		#region Fields
		/// <summary>
		/// Process-wide map from a configuration file path to its manager; a repeated Create with
		/// the same path returns the cached instance without reading the file again.
		/// </summary>
		protected static Hashtable m_managers = new Hashtable();
		protected Hashtable m_adapterTypes;
		#endregion

		private PESELAdapterManager()
		{
			// Passing this as hash provider and comparer makes keys match by class name instead of
			// by object identity.
			m_adapterTypes = new Hashtable(1,(IHashCodeProvider)this,(IComparer)this);
		}

		internal static IPESELManager Create(string configurationFile)
		{
			if(m_managers.ContainsKey(configurationFile))
			{
				return (PESELAdapterManager)m_managers[configurationFile];
			}
			else
			{
				PESELAdapterManager mgr = new PESELAdapterManager();

				XmlDocument xmlConfig = new XmlDocument();
				xmlConfig.Load(configurationFile);
				XmlElement rootElement = xmlConfig.DocumentElement;
			
				// Ids start at 1 and advance for each adapter element even when loading it fails:
				// with three entries and the second failing, the stored ids are 1 and 3.
				uint adapterId = 1;
				foreach (XmlNode node in rootElement.ChildNodes)
				{
					// Non-element nodes are skipped; an unknown element name throws, and because
					// the cache write follows the loop, such a file is not cached.
					if(node.NodeType == XmlNodeType.Element)
					{
						switch (node.Name)
						{
							case "PESELAdapters":
							{	
								foreach(XmlNode adapterNode in node.ChildNodes)
								{
									if (adapterNode.NodeType == XmlNodeType.Element)
									{
										switch (adapterNode.Name)
										{
											case "PESELAdapter":
											{
												mgr.addAdapter(adapterNode,adapterId++);
												break;
											}
											default:
											{
												throw new Exception("Unrecognized XMLNode");
											}
										}
									}
								}
								break;
							}
							default:
							{
								throw new Exception("Unrecognized XMLNode");
							}
						}
					}
				}
				m_managers[configurationFile] = mgr;
				return mgr;
			}
		}

		private void addAdapter(XmlNode node, uint id)
		{
			try
			{
				// Any failure in this block, such as a missing attribute, file, type or
				// parameterless constructor, is caught below and printed, and the adapter is left
				// out of the table.
				string fileLocation = node.Attributes["AssemblyFilePath"].Value.Trim();
				string adapterClass = node.Attributes["PESELAdapterClass"].Value.Trim();

				Assembly asm = Assembly.LoadFrom(fileLocation);
				Type adapterType = asm.GetType(adapterClass);

				ConstructorInfo adapterConstructor = adapterType.GetConstructor(Type.EmptyTypes);
				IPESELAdapter adapter = (IPESELAdapter)adapterConstructor.Invoke(new object[]{});

				IPESELAdapterInfoWritable adapterInfo = (IPESELAdapterInfoWritable)adapter.GetInfo();

				adapterInfo.AssemblyPath = fileLocation;
				adapterInfo.ClassName = adapterClass;
				adapterInfo.Id = id;

				IPESELAdapter wrapper = new PESELAdapterWrapper((IPESELAdapterInfo)adapterInfo,adapter);
				// Assigning through the indexer replaces an earlier entry with an equal class
				// name, so the last duplicate in the file wins.
				m_adapterTypes[adapterInfo] = wrapper;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.ToString());
			}
		}

		#region IPESELManager Members

		public PESELAdapterInfoCollection GetAdapterList()
		{
			PESELAdapterInfoCollection res = new PESELAdapterInfoCollection();
			foreach(IPESELAdapterInfo ai in m_adapterTypes.Keys)
			{
				res.Add(ai);
			}
			return res;
		}

		public  IPESELAdapter GetAdapter(IPESELAdapterInfo adapterInfo)
		{
			return (IPESELAdapter)m_adapterTypes[adapterInfo];
		}

		public  IPESELAdapter GetAdapterAndInitialize(string configurationString)
		{
			// The text before the first space is the class name and the rest is the parameters:
			// "Ns.Cls XYZ" gives "XYZ", while "Ns.Cls " or "Ns.Cls" gives empty parameters, and
			// the adapter is returned without Init.
			string[] chunks = configurationString.Split(" ".ToCharArray());
			string sClassName = chunks[0];
			PESELAdapterInfo searchAi = new PESELAdapterInfo("");
			searchAi.ClassName = sClassName;
			string sPESELAdapterParameters = 
				configurationString.Length > sClassName.Length ?
				configurationString.Substring(sClassName.Length+1) : "";
			// The stored wrapper itself is returned, so callers asking for the same class share
			// one instance and its initialized state.
			IPESELAdapter adapter = (IPESELAdapter)m_adapterTypes[searchAi];
			if (adapter == null)
			{
				return null;
			}
			if (sPESELAdapterParameters == null || 
				sPESELAdapterParameters.Length==0)
			{
				return adapter;
			}
			PESELAdapterParameters pap = adapter.Parameters;
			pap.ImportFromString(sPESELAdapterParameters);
			adapter.Init(pap);
			return adapter;
		}

		public string GetConfigurationString(IPESELAdapter adapter, 
			PESELAdapterParameters parameters)
		{
			// An empty parameter set still yields "ClassName " with a trailing space, which
			// GetAdapterAndInitialize reads back as no parameters.
			return adapter.GetInfo().ClassName + " " + parameters.ExportToString();
		}

		public string GetConfigurationString(IPESELAdapter adapter)
		{
			return adapter == null ? "" : 
				this.GetConfigurationString(adapter, adapter.Parameters);
		}
		#endregion

		#region IComparer
		public int Compare(object x, object y)
		{
			if (x is IPESELAdapterInfo && y is IPESELAdapterInfo)
			{
				return ((IPESELAdapterInfo)x).ClassName.ToLower().
					CompareTo(((IPESELAdapterInfo)y).ClassName.ToLower());
			}
			else
			{
				return -1;
			}
		}
		#endregion

		#region IHashCodeProvider

		public int GetHashCode(object obj)
		{
			if (obj is IPESELAdapterInfo)
			{
				IPESELAdapterInfo info = (IPESELAdapterInfo) obj;
				return info.ClassName.GetHashCode();
			}
			else
			{
				return obj.GetHashCode();
			}
		}
		#endregion
	}
}
