// Example plug-in: an IPESELAdapter that the example host (RegisterLookupHost) hands in to
// GaltaLix.PESEL through its XML list. It answers from a text file named by its "DataFile"
// parameter, one record a line: PESEL;FirstName;LastName;DateOfBirth (yyyy-MM-dd);City;Street;HouseNumber;PostCode
// (lines starting with # are skipped). It is read-only.
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using GaltaLix.PESEL.Common;
using GaltaLix.PESEL.Common.SpecializedCollections;
using GaltaLix.PESEL.Common.UI;

namespace PESELFileAdapter
{
	public class TextFilePESELAdapter : IPESELAdapter
	{
		/// <summary>Name of the parameter that holds the data file's path.</summary>
		public const string DataFile = "DataFile";

		private PESELAdapterParameters m_parameters = new PESELAdapterParameters();
		private readonly PESELAdapterInfo m_info = new PESELAdapterInfo("PESEL from a text file");

		public PESELAdapterParameters Parameters
		{
			get { return m_parameters; }
		}

		public PESELParamConfigDialog UIParamConfigControl
		{
			get { return new PESELParamConfigDialog { Parameters = m_parameters }; }
		}

		public void Init(PESELAdapterParameters adapterParameters)
		{
			m_parameters = adapterParameters;
		}

		/// <summary>Records whose PESEL and last name equal the pattern's non-empty ones.</summary>
		public PESELDataCollection Find(PESELData pattern)
		{
			PESELDataCollection found = new PESELDataCollection();
			foreach (string line in File.ReadAllLines(m_parameters[DataFile]))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				string[] f = line.Split(';');
				if ((pattern.PESEL.Length > 0 && pattern.PESEL != f[0])
					|| (pattern.LastName.Length > 0 && string.Compare(pattern.LastName, f[2], true) != 0))
					continue;
				PESELData data = new PESELData();
				data.PESEL = f[0];
				data.FirstName = f[1];
				data.LastName = f[2];
				data.DateOfBirth = DateTime.ParseExact(f[3], "yyyy-MM-dd", CultureInfo.InvariantCulture);
				PESELAddress address = new PESELAddress();
				address.City = f[4];
				address.Street = f[5];
				address.HouseNumber = f[6];
				address.PostCode = f[7];
				data.Addresses.Add(address);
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

		public IPESELAdapterInfo GetInfo()
		{
			return m_info;
		}

		public bool Insert(PESELDataCollection data, out string resultString)
		{
			resultString = "The text file adapter is read-only.";
			return false;
		}

		public bool Delete(PESELDataCollection data, out string resultString)
		{
			return Insert(data, out resultString);
		}

		public bool Update(PESELDataCollection data, out string resultString)
		{
			return Insert(data, out resultString);
		}

		public void Close()
		{
		}
	}
}
