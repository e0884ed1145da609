// Example host of the REGON (007) and PESEL (014) adapter managers. It loads the adapter plug-ins
// named in regon-adapters.xml and pesel-adapters.xml through the managers' factories, builds each
// adapter's configuration string ("Full.Class.Name <base64 parameters>") with its data file, gets
// the adapter back from that string and asks it for one number.
// Usage: mono RegisterLookupHost.exe [REGON [PESEL]]
using System;
using System.IO;
using GaltaLix.PESEL.BusinessLogic;
using GaltaLix.PESEL.Common;
using GaltaLix.PESEL.Common.SpecializedCollections;
using GaltaLix.REGON.BusinessLogic;
using GaltaLix.REGON.Common;
using GaltaLix.REGON.Common.SpecializedCollections;

namespace RegisterLookupHost
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			// The lists and the adapters' parameters name their files relative to the program's folder.
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			bool regonFound = AskREGON(args.Length > 0 ? args[0] : "123456785");
			bool peselFound = AskPESEL(args.Length > 1 ? args[1] : "85031412347");
			return regonFound && peselFound ? 0 : 1;
		}

		private static bool AskREGON(string regon)
		{
			IREGONManager manager = REGONManagerFactory.CreateREGONManager("regon-adapters.xml");
			if (manager.GetAdapterList().Count == 0)
			{
				Console.WriteLine("REGON: no adapter loaded from regon-adapters.xml");
				return false;
			}
			IREGONAdapter loaded = manager.GetAdapter(manager.GetAdapterList()[0]);
			REGONAdapterParameters parameters = new REGONAdapterParameters();
			parameters["DataFile"] = "regon.txt";
			string configuration = manager.GetConfigurationString(loaded, parameters);
			Console.WriteLine("REGON adapter: " + configuration);

			IREGONAdapter adapter = manager.GetAdapterAndInitialize(configuration);
			REGONData pattern = new REGONData();
			pattern.REGON = regon;
			REGONDataCollection found = adapter.Find(pattern);
			Console.WriteLine("REGON " + regon + ": " + found.Count + " found");
			foreach (REGONData data in found)
			{
				Console.WriteLine("  " + data.FullName + ", NIP " + data.NIP + ", " + data.Address.Street + " "
					+ data.Address.HouseNumber + ", " + data.Address.PostCode + " " + data.Address.Post);
			}
			return found.Count > 0;
		}

		private static bool AskPESEL(string pesel)
		{
			IPESELManager manager = PESELManagerFactory.CreatePESELManager("pesel-adapters.xml");
			if (manager.GetAdapterList().Count == 0)
			{
				Console.WriteLine("PESEL: no adapter loaded from pesel-adapters.xml");
				return false;
			}
			IPESELAdapter loaded = manager.GetAdapter(manager.GetAdapterList()[0]);
			PESELAdapterParameters parameters = new PESELAdapterParameters();
			parameters["DataFile"] = "pesel.txt";
			string configuration = manager.GetConfigurationString(loaded, parameters);
			Console.WriteLine("PESEL adapter: " + configuration);

			IPESELAdapter adapter = manager.GetAdapterAndInitialize(configuration);
			PESELData pattern = new PESELData();
			pattern.PESEL = pesel;
			PESELDataCollection found = adapter.Find(pattern);
			Console.WriteLine("PESEL " + pesel + ": " + found.Count + " found");
			foreach (PESELData data in found)
			{
				PESELAddress address = data.Addresses[0];
				Console.WriteLine("  " + data.FirstName + " " + data.LastName + ", born " + data.DateOfBirth.ToString("yyyy-MM-dd")
					+ ", " + address.Street + " " + address.HouseNumber + ", " + address.PostCode + " " + address.City);
			}
			return found.Count > 0;
		}
	}
}
