using System;
using System.ComponentModel;
using System.Xml;
using GaltaLix.SKD.Common.Util;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// <para>Definicja połączenia dwóch tabel.</para>
  /// </summary>
  public class Zlaczenie : XmlConfiguredClass
  {
    /// <summary>
    /// Symbol (nazwa atrybutu) służący do połączenia tabel.
    /// </summary>
    [DefinitionXmlAttributeName("kluczObcy", Required = true)]
    private string _nazwaAtrybutuZKluczemObcym;

    /// <summary>
    /// Symbol (nazwa tabeli) służący do połączenia tabel.
    /// </summary>
    [DefinitionXmlAttributeName("tabelaPowiazana", Required = true)]
    private string _nazwaTabeliPowiazanej;

    /// <summary>
    /// Symbol (nazwa atrybutu tabeli po prawej) służący do połączenia tabel.
    /// </summary>
    [DefinitionXmlAttributeName("kluczTabeliPowiazanej")]
    [DefaultValue("idObiektu")]
    private string _nazwaAtrybutuZKluczemTabeliPowiazanej = "idObiektu";


    /// <summary>
    /// Tworzy nowy obiekt.
    /// </summary>
    /// <param name="nazwaAtrybutuZKluczemObcym">Symbol (nazwa atrybutu) służący do połączenia tabel.</param>
    /// <param name="nazwaTabeliPowiazanej">Symbol (nazwa tabeli) służący do połączenia tabel.</param>
    public Zlaczenie(string nazwaAtrybutuZKluczemObcym, string nazwaTabeliPowiazanej)
    {
      // The foreign key attribute is checked before the table name, so when both are empty the
      // exception names the attribute.
      if (string.IsNullOrEmpty(nazwaAtrybutuZKluczemObcym))
      {
        throw new ArgumentNullException("nazwaAtrybutuZKluczemObcym");
      }
      if (string.IsNullOrEmpty(nazwaTabeliPowiazanej))
      {
        throw new ArgumentNullException("nazwaTabeliPowiazanej");
      }
      _nazwaAtrybutuZKluczemObcym = nazwaAtrybutuZKluczemObcym;
      _nazwaTabeliPowiazanej = nazwaTabeliPowiazanej;
    }

    /// <summary>
    /// Tworzy nowy obiekt i inicjuje go na podstawie danych w pliku konfiguracyjnym.
    /// </summary>
    /// <param name="configurationElement">Element konfiguracji.</param>
    public Zlaczenie(XmlElement configurationElement)
      : base(configurationElement)
    {
    }

    /// <summary>
    /// Symbol (nazwa atrybutu) służący do połączenia tabel.
    /// </summary>
    public string NazwaAtrybutuZKluczemObcym
    {
      get { return _nazwaAtrybutuZKluczemObcym; }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("value");
        }
        _nazwaAtrybutuZKluczemObcym = value;
      }
    }
    
    /// <summary>
    /// Nazwa tabeli z kluczem podrzędnym (po prawej).
    /// </summary>
    public string NazwaTabeliPowiazanej
    {
      get { return _nazwaTabeliPowiazanej; }
      set
      {
        if (string.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("value");
        }
        _nazwaTabeliPowiazanej = value;
      }
    }
    
    /// <summary>
    /// Symbol (nazwa atrybutu tabeli po prawej) służący do połączenia tabel.
    /// </summary>
    public string NazwaAtrybutuZKluczemTabeliPowiazanej
    {
      // The default "idObiektu" matches the DefaultValue attribute, so the field is never null
      // unless the configuration sets it to null.
      get { return _nazwaAtrybutuZKluczemTabeliPowiazanej; }
      set
      {
        // The related key can be replaced but never cleared; null and empty both throw.
        if (string.IsNullOrEmpty(value))
        {
          throw new ArgumentNullException("value");
        }
        _nazwaAtrybutuZKluczemTabeliPowiazanej = value;
      }
    }
  }
}
