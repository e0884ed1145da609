// Example plug-in: an IREGONAdapter that the example host (RegisterLookupHost) hands in to
// GaltaLix.REGON through its XML list. It answers from a text file named by its "DataFile"
// parameter, one record a line: REGON;NIP;ShortName;FullName;City;Street;HouseNumber;PostCode;Post
// (lines starting with # are skipped). It is read-only.
using System;
using System.IO;
using System.Xml;
using GaltaLix.REGON.Common;
using GaltaLix.REGON.Common.SpecializedCollections;
using GaltaLix.REGON.Common.UI;

namespace REGONFileAdapter
{
	public class TextFileREGONAdapter : IREGONAdapter
	{
		/// <summary>Name of the parameter that holds the data file's path.</summary>
		public const string DataFile = "DataFile";

		private REGONAdapterParameters m_parameters = new REGONAdapterParameters();
		private readonly REGONAdapterInfo m_info = new REGONAdapterInfo("REGON from a text file");

		public REGONAdapterParameters Parameters
		{
			get { return m_parameters; }
		}

		public REGONParamConfigDialog UIParamConfigControl
		{
			get { return new REGONParamConfigDialog { Parameters = m_parameters }; }
		}

		public void Init(REGONAdapterParameters adapterParameters)
		{
			m_parameters = adapterParameters;
		}

		/// <summary>Records whose REGON and NIP equal the pattern's non-empty ones.</summary>
		public REGONDataCollection Find(REGONData pattern)
		{
			REGONDataCollection found = new REGONDataCollection();
			foreach (string line in File.ReadAllLines(m_parameters[DataFile]))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				string[] f = line.Split(';');
				if ((pattern.REGON.Length > 0 && pattern.REGON != f[0]) || (pattern.NIP.Length > 0 && pattern.NIP != f[1]))
					continue;
				REGONData data = new REGONData();
				data.REGON = f[0];
				data.NIP = f[1];
				data.ShortName = f[2];
				data.FullName = f[3];
				data.Address.City = f[4];
				data.Address.Street = f[5];
				data.Address.HouseNumber = f[6];
				data.Address.PostCode = f[7];
				data.Address.Post = f[8];
				found.Add(data);
			}
			return found;
		}

		public void Configure(XmlNode node)
		{
		}

		public bool Test(out string resultString)
		{
			string path = m_parameters[DataFile];
			bool exists = path != null && File.Exists(path);
			resultString = exists ? "Data file found: " + path : "Data file not found: " + path;
			return exists;
		}

		public IREGONAdapterInfo GetInfo()
		{
			return m_info;
		}

		public bool Insert(REGONDataCollection data, out string resultString)
		{
			resultString = "The text file adapter is read-only.";
			return false;
		}

		public bool Delete(REGONDataCollection data, out string resultString)
		{
			return Insert(data, out resultString);
		}

		public bool Update(REGONDataCollection data, out string resultString)
		{
			return Insert(data, out resultString);
		}

		public void Close()
		{
		}
	}
}
