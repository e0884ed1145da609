using GaltaLix.REGON.Common;
using GaltaLix.REGON.Common.SpecializedCollections;

namespace GaltaLix.REGON.BusinessLogic
{
	/// <summary>
	/// Business Logic class that manages <br/>
	/// list of available REGONAdapters and responsible <br/>
	/// for supplying caller with chosen REGONAdapter.<br/>
	/// <br/>
	/// Usage scenario is as follows:
	/// <ol>
	/// 	<li><code>IREGONManager im = REGONManagerFactory.CreateREGONManager("path");</code></li>
	/// 	<li><code>REGONAdapterInfoCollection pc = im.GetAdapterList();</code></li>
	/// 	<li>do something with adapters in collection <code>pc</code></li>
	/// 	<li><code>IREGONAdapter adapter = im.GetAdapter(pc[i]);</code></li>
	/// 	<li>do something with <code>adapter</code></li>
	/// 	<li>close something with <code>adapter</code></li>
	/// </ol><br/><br/>
	/// <b>FYI</b>: Example of search functionality implementation is given here:<br/>
	/// <code>
	/// public void SearchForRegonData(string nip,
	/// 															 string REGON,
	/// 															 string AdapterConfString)
	/// {
	///		// select the adapter - kombi-stage2
	///		adapter = manager.GetAdapterAndInitialize(AdapterConfString);
	///		// create a pattern object
	///		REGONData pattern = new REGONData();
	///		
	///		// assign a value to nip or REGON field of pattern object
	///		if (nip != "")
	///			pattern.NIP = nip;
	///		if (REGON != "")
	///			pattern.REGON = REGON;
	///		
	///		// call a Find method
	///		GaltaLix.REGON.Common.SpecializedCollections.REGONDataCollection foundCollection =
	/// 		adapter.Find(pattern);
	///
	///		// successfull, check if any data found in foundCollection
	///		if (foundCollection.Count > 0)
	///		{
	///			foreach (REGONData foundData in foundCollection)
	///			{
	///				Debug.WriteLine(
	///				"ShortName: " + foundData.ShortName +
	///				"FullName: " + foundData.FullName + 
	///				"REGON: " + foundData.REGON +
	///				"NIP: " + foundData.NIP);
	///				
	///				REGONAddress addressData = foundData.Address;
	///				Debug.WriteLine(
	///				"City: " + addressData.City + 
	///				" Street: " + addressData.Street +
	///				" HouseNumber: " + addressData.HouseNumber +
	///				" PostCode: " + addressData.PostCode +
	///				" Post: " + addressData.Post);
	///
	///				// the most interesting - our KI-Stage2 adapter
	///				// carries all available information
	///				if (foundData.AdditionalInfo != null)
	///				{
	///					REGONData additionalData = foundData.AdditionalInfo;
	///					Debug.WriteLine(
	///					"ShortName: " + additionalData.ShortName +
	///					"FullName: " + foundData.FullName + 
	///					"REGON: " + foundData.REGON +
	///					"NIP: " + foundData.NIP);
	///					
	///					REGONAddress addressData = foundData.Address;
	///					Debug.WriteLine(
	///					"City: " + addressData.City + 
	///					" Street: " + addressData.Street +
	///					" HouseNumber: " + addressData.HouseNumber +
	///					" PostCode: " + addressData.PostCode +
	///					" Post: " + addressData.Post);
	///				}
	///			}
	///		}
	///		else
	///		{
	///			Debug.WriteLine("Searching unsuccessful!");
	///		}
	/// }
	/// </code>
	/// </summary>
	public interface IREGONManager
	{
		///<summary>method that gets the list of available REGONAdapters</summary>
		///<returns>a collection of IREGONAdapterInfo objects</returns>
		REGONAdapterInfoCollection GetAdapterList();

		///<summary>method that provides an object of IREGONAdapter class</summary>
		///<remarks>supplied as an IREGONAdapterInfo object</remarks>
		///<returns>a reference to REGONAdapter</returns>
		IREGONAdapter GetAdapter(IREGONAdapterInfo adapterInfo);

		///<summary>method that provides an object of IREGONAdapter class not as<br/> 
		///IREGONAdapterInfo implementation but as a ready-to-use instance of<br/>
		///IREGONAdapter</summary> 
		///<param name="configurationString"><br/>
		/// <p>a configuration string in a form AdapterSimpleName BeginParam:ParamValue; ... EndParam:ParamValue;</p></param>
		///<remarks></remarks>
		///<returns>a reference to REGONAdapter</returns>
		///<see cref="GetConfigurationString*"/>
		IREGONAdapter GetAdapterAndInitialize(string configurationString);

	  ///<summary>method that returns a configuration string to pass to GetAdapterAndInitialize<br/>
		///from existing REGONAdapter and its REGONAdapterParameters implementation</summary>
		///<param name="adapter">IREGONAdapter implementation</param>
		///<param name="parameters">REGONAdapterParameters implementation to use</param>
		///<remarks>AdapterParameters MUST be compatible with AdapterImplementation i.e. must have been exported from it.</remarks>
		///<returns>string that may be passed to GetAdapterAndInitialize</returns>
		///<see cref="GetAdapterAndInitialize*"/>
	  string GetConfigurationString(IREGONAdapter adapter, REGONAdapterParameters parameters);

	  ///<summary>
		/// method that returns a configuration string to pass to GetAdapterAndInitialize from existing<br/> 
		/// REGONAdapter instance</summary>
		///<param name="adapter">IREGONAdapter implementation created by REGONManager for particular REGONAdapter</param>
		///<remarks>Adapter MUST have been crated by GetAdapter.</remarks>
		///<returns>string that may be passed to GetAdapterAndInitialize</returns>
		///<see cref="GetAdapter*"/>
		///<see cref="GetAdapterAndInitialize*"/>
		string GetConfigurationString(IREGONAdapter adapter);
	}
}
