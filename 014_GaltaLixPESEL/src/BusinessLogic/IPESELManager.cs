using GaltaLix.PESEL.Common;
using GaltaLix.PESEL.Common.SpecializedCollections;

namespace GaltaLix.PESEL.BusinessLogic
{
	/// <summary>
	/// Manages all PESEL adapters available in the system.
	/// </summary>
	public interface IPESELManager
	{
		/// <summary>
		/// Returns collections of all possible adapters.
		/// </summary>
		/// <returns>collections of all possible adapters.</returns>
		PESELAdapterInfoCollection GetAdapterList();

		/// <summary>
		/// Gets a given adapter.
		/// </summary>
		/// <param name="adapterInfo">Information about the desired adapter.</param>
		/// <returns>The adapter which <paramref name="adapterInfo">matches.
		/// </paramref></returns>
		IPESELAdapter GetAdapter(IPESELAdapterInfo adapterInfo);

		/// <summary>
		/// This method creates an adapter with given name and parameters.
		/// That means, we can invoke Find() qery on it without any additional
		/// configuration.
		/// 
		/// The configuration string looks like follows:
		/// ClassName Parameters
		/// </summary>
		/// <param name="configurationString">
		/// The string which is typically a name of class with appended
		/// a parameters string.
		/// </param>
		/// <returns>
		/// An instance of <see cref="IPESELAdapter"/> which is a wrapper
		/// around the adapter of type specified by configuration string.
		/// </returns>
		IPESELAdapter GetAdapterAndInitialize(string configurationString);

		/// <summary>
		/// Creates a configuration string which is stored in the database's
		/// table field.
		/// </summary>
		/// <param name="adapter">Adapter to create the string for.</param>
		/// <param name="parameters">Parameters for the adapter.</param>
		/// <returns></returns>
		string GetConfigurationString(IPESELAdapter adapter, 
			PESELAdapterParameters parameters);

		/// <summary>
		/// Creates a configuration string which is stored in the database's
		/// table field. Extracts the parameters from <paramref name="adapter"/>
		/// </summary>
		/// <param name="adapter">adapter to create the string for.</param>
		/// <returns></returns>
		string GetConfigurationString(IPESELAdapter adapter);
	}
}
