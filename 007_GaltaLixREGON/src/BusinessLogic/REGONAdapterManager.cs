/*
 * Loads adapter plugins listed in an XML file and hands them out by class name. Create parses each
 * path once and caches the manager, while addAdapter instantiates each listed class and files a
 * REGONAdapterWrapper under its info object. Table lookups use this class's Compare and
 * GetHashCode, so an info holding only a ClassName finds the stored wrapper. That is how
 * GetAdapterAndInitialize reverses the 'ClassName params' text from GetConfigurationString.
 */
using System;
using System.Collections;
using System.Xml;
using System.Reflection;

using GaltaLix.REGON.Common;
using GaltaLix.REGON.Common.SpecializedCollections;

namespace GaltaLix.REGON.BusinessLogic
{
	internal class REGONAdapterManager: IREGONManager, IComparer, IHashCodeProvider
	{
		protected Hashtable m_adapterTypes;
		/// <summary>
		/// Static cache keyed by configuration file path, so repeated Create calls with one path
		/// return the same manager instance.
		/// </summary>
		protected static Hashtable m_managers = new Hashtable();
    
		private REGONAdapterManager()
		{
			m_adapterTypes = new Hashtable(1, this, this);
		}


		/// <summary>
		/// Only REGONAdapters elements under the root and REGONAdapter elements inside them are
		/// accepted. Any other element name throws, non-element nodes such as comments are skipped,
		/// and a failed load or parse caches nothing.
		/// </summary>
		internal static IREGONManager Create(String configurationFile)
		{
			//jeżeli skonfigurowano już pośrednika dla pliku konfiguracyjnego, to zwrócimy istniejącą konfigurację
			if (m_managers.ContainsKey(configurationFile))
			{
				return (REGONAdapterManager)m_managers[configurationFile];
			}

			REGONAdapterManager mgr = new REGONAdapterManager();
			
			XmlDocument doc = new XmlDocument();	
			doc.Load(configurationFile);
			XmlElement element = doc.DocumentElement;
			// Ids count REGONAdapter elements from 1, including ones that fail to load, so a
			// failed second entry leaves the loaded adapters with ids 1 and 3.
			UInt32 ucId = 1;
			foreach(XmlNode xchildNode in element.ChildNodes) 
			{
				switch(xchildNode.NodeType){
					case XmlNodeType.Element:
						switch(xchildNode.Name){
							case "REGONAdapters":
								foreach(XmlNode xchildchildNode in xchildNode.ChildNodes) 
								{
									switch(xchildchildNode.NodeType){
										case XmlNodeType.Element:
											switch(xchildchildNode.Name){
												case "REGONAdapter":
													mgr.addAdapter(xchildchildNode, ucId++);
													break;
												default:
													throw new Exception("Unrecognized XMLNode");
											}
											break;
										default:
											break;
									}
								}
								break;
							default:
								throw new Exception("Unrecognized XMLNode");
						}
						break;
					default:
						break;
				}
			}

			m_managers[configurationFile] = mgr;
			return mgr;
		}

		/// <summary>
		/// Any failure, such as a missing attribute, an unknown type or no parameterless
		/// constructor, is swallowed and that adapter is simply left out of the table.
		/// </summary>
		private void addAdapter(XmlNode node, UInt32 id)
		{
			try
			{
				string 
					assemblyFile = node.Attributes["AssemblyFilePath"].Value.Trim(), 
					adapterClass = node.Attributes["REGONAdapterClass"].Value.Trim();
				
				Assembly adapterAssembly = Assembly.LoadFrom(assemblyFile);
				Type adapterType = adapterAssembly.GetType(adapterClass);

				//sprawdzamy czy istnieje domyślny konstruktor (bezparametrowy)
				ConstructorInfo constructorInfo = adapterType.GetConstructor(Type.EmptyTypes);
				IREGONAdapter adapter = (IREGONAdapter) constructorInfo.Invoke(new object[] {});
				IREGONAdapterInfoWritable info = (IREGONAdapterInfoWritable)adapter.GetInfo();

				info.AssemblyPath = assemblyFile;
				info.ClassName = adapterClass;
				info.Id = id;

				REGONAdapterWrapper wrapper = new REGONAdapterWrapper((IREGONAdapterInfo)info, adapter);

				// A later adapter with the same class name replaces the earlier entry.
				m_adapterTypes[info] = wrapper;

			}
			catch
			{
				//nie załadowano wtyczki
			}
		}

		public REGONAdapterInfoCollection GetAdapterList()
		{
			REGONAdapterInfoCollection c = new REGONAdapterInfoCollection();
			foreach (IREGONAdapterInfo pai in m_adapterTypes.Keys)
			{
				c.Add(pai);
			}
			return c;
		}

		public IREGONAdapter GetAdapter(IREGONAdapterInfo adapterInfo)
		{
			return (IREGONAdapter)m_adapterTypes[adapterInfo];
		}

		/// <summary>
		/// Trace: "A.B xyz" gives lookup name "A.B" and s "xyz", which is everything after the
		/// first space. For "A.B", or for "A.B " from an empty export, s is empty and the wrapper
		/// is returned without Init. Otherwise Init runs on the one shared wrapper that GetAdapter
		/// also returns.
		/// </summary>
		public IREGONAdapter GetAdapterAndInitialize(string configurationString)
		{
			//separator jest spacja
			string[] configurationStrings = configurationString.Split(" ".ToCharArray());
			string adapterClass = configurationStrings[0];
			REGONAdapterInfo adapterInfo = new REGONAdapterInfo("");
			adapterInfo.ClassName = adapterClass;

            string s = configurationString.Length > adapterClass.Length
                ? configurationString.Substring(adapterClass.Length + 1)
                : "";

            IREGONAdapter wrapper = (IREGONAdapter)m_adapterTypes[adapterInfo];
			if (wrapper == null)
			{
				return null;
			}
			if (s == null || s.Length == 0)
				return wrapper;

			REGONAdapterParameters parameters = wrapper.Parameters;
			parameters.ImportFromString(s);
			wrapper.Init(parameters);

			return wrapper;
		}
		
		public string GetConfigurationString(IREGONAdapter adapter, REGONAdapterParameters parameters)
		{
			return adapter.GetInfo().ClassName + " " + parameters.ExportToString();
		}
		
		public string GetConfigurationString(IREGONAdapter adapter)
		{
			if (adapter == null) return "";
			return GetConfigurationString(adapter, adapter.Parameters);
		}

		/// <summary>
		/// Class names match ignoring case, so "a.B" and "A.b" give 0. Any argument that is not an
		/// info gives -1.
		/// </summary>
		public int Compare(object x, object y)
		{
			if (x is IREGONAdapterInfo && y is IREGONAdapterInfo)
			{
				return ((IREGONAdapterInfo)x).ClassName.ToLower().CompareTo(((IREGONAdapterInfo)y).ClassName.ToLower());
			}	
			return -1;
		}

		public int GetHashCode(object obj)
		{
			if (obj is IREGONAdapterInfo)
			{
				IREGONAdapterInfo info = (IREGONAdapterInfo)obj;
				return info.ClassName.GetHashCode();
			}
			else
				return obj.GetHashCode();
		}
	}
}
