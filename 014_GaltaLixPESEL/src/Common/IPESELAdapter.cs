using System.Xml;
using GaltaLix.PESEL.Common.SpecializedCollections;
using GaltaLix.PESEL.Common.UI;


namespace GaltaLix.PESEL.Common
{
	/// <summary>
	/// Represents a connection to an external PESEL database.
	/// </summary>
	/// <remarks>
	/// Specific <see cref="IPESELAdapter"/> implementations
	/// are instantiated from within an <see cref="GaltaLix.PESEL.BusinessLogic.IPESELManager"/>
	/// and are wrapped by a 
	/// <see cref="GaltaLix.PESEL.BusinessLogic.PESELAdapterWrapper"/>.
	/// </remarks>
	/// <seealso cref="GaltaLix.PESEL.BusinessLogic.IPESELManager.GetAdapterAndInitialize"/>
	/// <seealso cref="GaltaLix.PESEL.BusinessLogic.IPESELManager.GetAdapter"/>
	/// <seealso cref="GaltaLix.PESEL.BusinessLogic.IPESELManager.GetConfigurationString(IPESELAdapter,PESELAdapterParameters)"/>
	/// <seealso cref="GaltaLix.PESEL.BusinessLogic.IPESELManager.GetConfigurationString(IPESELAdapter)"/>
	public interface IPESELAdapter
	{
		/// <summary>
		/// Returns parameters necessary to configure connection to the
		/// PESEL database represented by the adapter implementing this
		/// interface.
		/// </summary>
		/// <returns>parameters for the adapter.</returns>
		PESELAdapterParameters Parameters 
		{
			// The manager reads this value, fills it through ImportFromString (which clears it
			// first) and passes it to Init. GetConfigurationString exports it. It should hold the
			// adapter's current settings, never be null, and be something Init accepts back.
			// Whatever ExportToString yields is what ends up in the stored configuration string.
			get;
		}


		/// <summary>
		/// Returns the GUI dialog designated for configuration of this adapter
		/// </summary>
		/// <returns>a 'PESELParamConfigDialog'</returns>
		/// <remarks>
		/// Warning: If you don't extend the GaltaLix.PESEL.Common.UI.PESELParamConfigDialog class,
		/// you must create appropriate PESELAdapterParameters and 
		/// return PESELParamConfigDialog here.
		/// </remarks>
		/// <seealso cref="GaltaLix.PESEL.Common.UI.PESELParamConfigDialog"/>
		PESELParamConfigDialog UIParamConfigControl 
		{
			// The wrapper returns this unchanged. The base dialog's Parameters getter never
			// returns null. An adapter that uses the base class as it is must create and fill its
			// own PESELAdapterParameters.
			get;
		}


		/// <summary>
		/// Initializes the adapter with the <paramref name="adapterParameters"/>.
		/// <seealso cref="Parameters"/>
		/// </summary>
		/// <param name="adapterParameters">parameters to initialize</param>
		void Init(PESELAdapterParameters adapterParameters);

		/// <summary>
		/// Queries PESEL database through the adapter.
		/// </summary>
		/// <param name="pattern">
		/// All non-empty fields in the pattern argument will
		/// be used when querying the PESEL database.
		/// </param>
		/// <returns>Collection of results for given <paramref name="pattern"/>.</returns>
		PESELDataCollection Find(PESELData pattern);

		/// <summary>
		/// Configures the adapter for given <see cref="XmlNode">XML node</see>.
		/// </summary>
		/// <param name="node">XML node with configuration.</param>
		void Configure(XmlNode node);


		/// <summary>
		/// Tests the connection to the PESEL database. Returns true on success.
		/// </summary>
		/// <param name="resultString">text for the message box</param>
		/// <returns>result</returns>
		bool		Test (out string resultString);

		/// <summary>
		/// Returns an <see cref="IPESELAdapterInfo"/> object 
		/// with information about given <see cref="IPESELAdapter"/>.
		/// </summary>
		/// <returns></returns>
		IPESELAdapterInfo GetInfo();

		/// <summary>
		/// Inserts record(s) into the PESEL table
		/// </summary>
		/// <param name="data">PESELData object(s) to insert to PESEL</param>
		/// <param name="resultString">result string to the messagebox</param>
		/// <returns>true if this operation was succesful</returns>
		bool		Insert (PESELDataCollection data, out string resultString);

		/// <summary>
		/// Deletes record(s) from the PESEL table
		/// </summary>
		/// <param name="data">PESELData object(s) to delete from PESEL</param>
		/// <param name="resultString">result string to the messagebox</param>
		/// <returns>true if this operation was succesful</returns>
		bool		Delete (PESELDataCollection data, out string resultString);

		/// <summary>
		/// Updates record(s) from the PESEL table
		/// </summary>
		/// <param name="data">PESELData object(s) to update in PESEL</param>
		/// <param name="resultString">result string to the messagebox</param>
		/// <returns>true if this operation was succesful</returns>
		bool		Update (PESELDataCollection data, out string resultString);

		/// <summary>
		/// Releases the adapters's resources.
		/// </summary>
		void		Close();
	}
}
