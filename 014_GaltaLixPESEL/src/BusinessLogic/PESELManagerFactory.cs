using System;

namespace GaltaLix.PESEL.BusinessLogic
{
	/// <summary>
	/// Creates PESELManager configured after specified 
	/// configuration file.
	/// </summary>
	[Serializable()]
	public class PESELManagerFactory
	{
		/// <summary>
		/// Creates PESELManager based on Xml configuration file.
		/// </summary>
		/// <param name="configurationFile">
		/// file that contains configuration data.
		/// </param>
		/// <returns>Configured instance of the PESELManager</returns>
		public static IPESELManager CreatePESELManager(string configurationFile)
		{
			// Repeated calls with the same path string return the cached manager. The file is read
			// only on the first successful call.
			return PESELAdapterManager.Create(configurationFile);
		}
	}
}
