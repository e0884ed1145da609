using System;
using System.Xml;

using GaltaLix.REGON.Common;
using GaltaLix.REGON.Common.SpecializedCollections;
using GaltaLix.REGON.Common.UI;

namespace GaltaLix.REGON.Common
{
	/// <summary>Interface that must be implemented by every adapter.
	/// </summary>
	public interface IREGONAdapter
	{
	  /// <summary>
	  /// The manager calls ImportFromString on this object and then passes it to Init, so it must
	  /// not be null.
	  /// </summary>
	  REGONAdapterParameters Parameters { get; }

	  REGONParamConfigDialog UIParamConfigControl{ get; }
		/// <summary>
		/// The manager calls this only when a configuration string has a parameter part.
		/// </summary>
		void Init(REGONAdapterParameters adapterParameters);

		REGONDataCollection Find(REGONData pattern);

	  /// <summary>Metoda wysowływana w momencie ładowania wtyczki.<br/>
		/// Metoda nie jest wywoływana, gdy dostawca korzysta z adaptera</summary>
	  /// <param name="node">Węzeł w konfiguracji bezpośrednio wskazujący na węzeł w drzewie konfiguracji.</param>
	  void Configure(XmlNode node);

		///<param name="resultString">informacja o wyniku sprawdzenia</param>
		///<summary>Metoda służąca do weryfikacji czy dane połączenie poprawnie nawiązano i zakończono.</summary>
		///<returns>'true' gdy sprawdzenie zakończyło się pozytywnie</returns>
	  bool Test(out string resultString);

		/// <summary>Metoda zapytująca adapter o jego dane identyfikujące</summary>
		IREGONAdapterInfo GetInfo();

		bool Insert(REGONDataCollection data, out string resultString);
		bool Delete(REGONDataCollection data, out string resultString);
		bool Update(REGONDataCollection data, out string resultString);

	  void Close();
  }

  /// <summary>Interfejs zapewniający odczyt atrybutów identyfikujących Adapter.</summary>
  public interface IREGONAdapterInfo
  {
	  /// <summary>
	  /// The manager sets ClassName, AssemblyPath and Id after loading, and ClassName is the key
	  /// used to look up the adapter.
	  /// </summary>
	  string Name{ get; }
	  UInt32 Id{ get; }
	  string ClassName{ get; }
	  string AssemblyPath{ get; }
  }

	/// <summary>Interfejs zapewniający zapis atrybutów identyfikujących Adapter.</summary>
	internal interface IREGONAdapterInfoWritable
	{
		/// <summary>
		/// Internal, so only this assembly sets identity. An adapter whose GetInfo result does not
		/// implement this is left out when loading.
		/// </summary>
		string Name{ get; set; }
		UInt32 Id{ get; set; }
		string ClassName{ get; set; }
		string AssemblyPath{ get; set; }
	}
}
