namespace JALLANIA.Kontrole
{
    using System.Collections.Generic;
    using System.Data;
    using System.Xml;

    /// <summary>
    /// Określa rodzaj weryfikacji.
    /// </summary>
    public enum TypWeryfikacji
    {
        /// <summary>
        /// Wynik kontroli jest uznawany za błąd krytyczny – paczka nie zostanie ściągnięta.
        /// </summary>
        Krytyczna,
        /// <summary>
        /// Wynik kontroli jest uznawany za błąd niekrytyczny – paczka nie zostanie ściągnięta.
        /// </summary>
        Niekrytyczna,
        /// <summary>
        /// Wynik kontroli wyświetla się jako ostrzeżenie – paczka zostanie ściągnięta.
        /// </summary>
        Ostrzezenie
    }

    /// <summary>
    /// Określa sposób agregowania danych.
    /// </summary>
    public enum TypAgregacji
    {
        /// <summary>
        /// Agregator znajdzie wszystkie wartości występujące w agregowanych atrybutach, a następnie zliczy ile razy każda z 
        /// nich występuje i zwróci 10 wartości o największych licznościach razem z tymi licznościami.
        /// </summary>
        Liczba,
        /// <summary>
        /// Agregator dodaje wszystkie elementy zbioru ze sobą, powodując w ten sposób zwrócenie jako wyniku sumy agregowanego 
        /// atrybutu.
        /// </summary>
        Suma
    }

    /// <summary>
    /// Filtruje wiersze na podstawie cyklu życia.
    /// </summary>
    public enum FiltrNaPodstawieCykluZycia
    {
        /// <summary>
        /// Tylko aktualne.
        /// </summary>
        Aktualne,

        /// <summary>
        /// Wszystkie wiersze.
        /// </summary>
        Wszystkie,

        /// <summary>
        /// Tylko zmienione.
        /// </summary>
        Zmienione,

        /// <summary>
        /// Tylko dodane.
        /// </summary>
        Dodane,

        /// <summary>
        /// Tylko usunięte.
        /// </summary>
        Usuniete
    }

    /// <summary>
    /// Dostawca danych zewnętrznych.
    /// </summary>
    public interface IDostawcaDanychZewnetrznych
    {
        /// <summary>
        /// Pobiera dane na podstawie opcji.
        /// </summary>
        /// <param name="opcje">Opcje.</param>
        /// <returns>Wiersze.</returns>
        IEnumerable<DataRow> DajDane(OpcjePobraniaDanychZewnetrznych opcje);

        /// <summary>
        /// Pobiera lokale z księgami wieczystymi.
        /// </summary>
        /// <param name="opcje">Opcje.</param>
        /// <returns>Wiersze.</returns>
        IEnumerable<DataRow> DajLokaleZKsiegaWieczysta(OpcjePobraniaDanychZewnetrznych opcje);

        /// <summary>
        /// Sprawdza czy wartość na podstawie opcji występuje.
        /// </summary>
        /// <param name="opcje">Opcje.</param>
        /// <returns>Wartość true jeśli wartość występuje.</returns>
        bool CzyWartoscWystepuje(OpcjeSprawdzeniaWystapieniaWartosci opcje);
    }

    /// <summary>
    /// Dostawca rzeczywiście istniejących tabel lub widoków bazy danych.
    /// </summary>
    public interface IDostawcaTabel
    {
        /// <summary>
        /// Pobiera tabele
        /// </summary>
        /// <param name="nazwaTabeli">Nazwa tabeli.</param>
        /// <param name="filtr">Filtr.</param>
        /// <returns>Tabele.</returns>
        DataTable DajTabele(string nazwaTabeli, string filtr = null);
    }

    /// <summary>
    /// Dostawca powiązanych wierszy.
    /// </summary>
    public interface IDostawcaPowiazanychWierszy
    {
        /// <summary>
        /// Pobiera tabele wierszy powiązanych.
        /// </summary>
        /// <param name="wierszNadrzedny">Wiersz nadrzędny.</param>
        /// <returns>Tabele wierszy powiązanych.</returns>
        DataTable DajTabele(DataRow wierszNadrzedny);

        /// <summary>
        /// Pobiera wiersze powiązane
        /// </summary>
        /// <param name="wierszNadrzedny">Wiersz nadrzędny.</param>
        /// <returns>Wiersze powiązane.</returns>
        IEnumerable<DataRow> DajWiersze(DataRow wierszNadrzedny);
    }

    /// <summary>
    /// Dostawca rozszerzeń XSLT
    /// </summary>
    public interface IDostawcaRozszerzenXslt
    {
        /// <summary>
        /// Pobiera konwerter identyfikatorów oraz wskazówek.
        /// </summary>
        /// <param name="wskazowka">Wskazówka.</param>
        /// <returns>wartość</returns>
        IKonwerterIdentyfikatorow DajKonwerterIdentyfikatorow(string wskazowka);
    }

    /// <summary>
    /// Dostawca szczegółów raportu tabelarycznego
    /// </summary>
    public interface IDostawcaSzczegolowRaportuTabelarycznego
    {
        /// <summary>
        /// Pobiera szczegóły raportu tabelarycznego.
        /// </summary>
        /// <param name="wynikKontroli">Wynik kontroli.</param>
        /// <returns>Szczegóły dotyczące raportu csv.</returns>
        List<WierszRaportuTabelarycznego> DajSzczegoly(GaltaLix.SKD.Common.BusinessLogic.Control.ControlResult wynikKontroli);
    }

    /// <summary>
    /// Fabryka dostawcy danych zewnętrznych.
    /// </summary>
    public interface IFabrykaDostawcyDanychZewnetrznych
    {
        /// <summary>
        /// Pobiera obiekt typu <see cref="IDostawcaDanychZewnetrznych"/>.
        /// </summary>
        /// <returns>Dostawca danych zewnętrznych.</returns>
        IDostawcaDanychZewnetrznych DajDostawce();
    }

    /// <summary>
    /// Konwerter identyfikatorów.
    /// </summary>
    public interface IKonwerterIdentyfikatorow
    {
        /// <summary>
        /// Pobiera id obiektu na podstawie identyfikatora.
        /// </summary>
        /// <param name="identifier">Identyfikator.</param>
        /// <returns>Id obiektu.</returns>
        string GetObjectIdFromIdentifier(string identifier);

        /// <summary>
        /// Pobiera id obiektu na podstawie identyfikatorów.
        /// </summary>
        /// <param name="gmlId">Identyfikator gml:id.</param>
        /// <param name="localId">Identyfikator LocalId.</param>
        /// <param name="domain">Nazwa przestrzeni.</param>
        /// <returns>Id obiektu.</returns>
        string GetObjectIdFromIdentifiers(string gmlId, string localId, string domain);

        /// <summary>
        /// Pobiera id obiektu na podstawie adresu.
        /// </summary>
        /// <param name="href">Adres.</param>
        /// <returns>Id obiektu.</returns>
        string GetObjectIdFromHref(string href);
    }

    /// <summary>
    /// Parser gml.
    /// </summary>
    public interface IParserGml
    {
        /// <summary>
        /// Parsuje gml.
        /// </summary>
        /// <param name="czytnik">XmlReader.</param>
        /// <returns>Wartość.</returns>
        ICollection<Polilinia> Parsuj(XmlReader czytnik);
    }
}
