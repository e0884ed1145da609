using System;
using System.Xml;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Klasa bazowa dla informacji o podrzędnej tabeli z agregowaną wartością.
  /// </summary>
  public abstract class PowiazanieTabeliAgregowanej : BazowePowiazanie
  {
    /// <summary>
    /// Wyrażenie określające wartość agregowaną.
    /// </summary>
    [DefinitionXmlAttributeName("wartoscAgregowana")]
    private string _wyrazenieWartosciAgregowanej;

    /// <summary>
    /// Symbol (wyrażenie) agregowanej wartości.
    /// </summary>
    public string WyrazenieWartosciAgregowanej
    {
      get { return _wyrazenieWartosciAgregowanej; }
      set { _wyrazenieWartosciAgregowanej = value; }
    }

    /// <summary>
    /// Tworzy nowy obiekt.
    /// </summary>
    /// <param name="nazwaTabeli">Nazwa tabeli podrzędnej w relacji przynależności.</param>
    /// <param name="nazwaAtrybutuZKluczemObcym">Nazwa atrybutu z kluczem obcym w tabeli podrzędnej.</param>
    /// <param name="wyrazenieWartosciAgregowanej">Wyrażenie określające wartość agregowaną.</param>
    protected PowiazanieTabeliAgregowanej(string nazwaTabeli, string nazwaAtrybutuZKluczemObcym, string wyrazenieWartosciAgregowanej)
      : base(nazwaTabeli, nazwaAtrybutuZKluczemObcym)
    {
      // Null and empty are both rejected, with ArgumentNullException in either case.
      if (string.IsNullOrEmpty(wyrazenieWartosciAgregowanej))
      {
        throw new ArgumentNullException("wyrazenieWartosciAgregowanej");
      }
      _wyrazenieWartosciAgregowanej = wyrazenieWartosciAgregowanej;
    }

    /// <summary>
    /// Inicjuje nowy obiekt na podstawie pliku konfiguracyjnego.
    /// </summary>
    /// <param name="configurationElement">Element konfiguracji.</param>
    protected PowiazanieTabeliAgregowanej(XmlElement configurationElement)
      : base(configurationElement)
    {
    }
  }
}
