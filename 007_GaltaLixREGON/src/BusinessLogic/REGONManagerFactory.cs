using GaltaLix.REGON.Common;
using GaltaLix.REGON.Common.SpecializedCollections;

namespace GaltaLix.REGON.BusinessLogic
{
	/// <summary>
	/// Class that provides an IREGONManager implementation.
	/// </summary>
	public class REGONManagerFactory
	{
		/// <summary>
		/// Creates and returns an instance of IREGONManager interface.
		/// </summary>
		/// <param name="configurationFile">path to configuration file for IREGONManager</param>
		/// <returns>a reference to the IREGONManager object</returns>
		public static IREGONManager CreateREGONManager(string configurationFile)
		{
			// Repeated calls with the same path return the same cached manager and its adapters;
			// the file is not read again.
			return REGONAdapterManager.Create(configurationFile);
		}
	}
}
