using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using JALLANIA.Wspolne.BazaDanych.Schematy.Aplikacyjne;
using JALLANIA.Wspolne.Diagnostyka;

namespace JALLANIA.Wspolne.BazaDanych.Klient {

    /// <summary>
    /// Pozwala wykonywać zapytania do bazy danych używając klasy OracleCommand.
    /// </summary>
    public static class Polaczenie {

        /// <summary>
        /// Zwraca komponent zawierający obiekty umożliwiające wykonywanie zapytań do bazy danych.
        /// <para>Uwaga: przekazany kontekst należy wyrzucić poprzez Dispose.</para>
        /// </summary>
        /// <returns>Obiekt realizujący dostęp do bazy danych.</returns>
        public static KontekstPolaczenia UtworzKontekst(this Nazwy schemat) {
            using (Dziennik.DziennikMetody()) {
                // The connection is opened before the transaction handler is built, because the
                // handler starts a transaction on it straight away.
                var polaczenie = new OracleConnection(ParametryPolaczenia.DajParametryODPNET(schemat));
                polaczenie.Open();

                // Every context always carries one open transaction from here on, so nothing is
                // committed until Zatwierdz is called.
                var obslugaTranzakcji = new ObslugaTranzakcji(polaczenie);
                return new KontekstPolaczenia(polaczenie, obslugaTranzakcji);
            }
        }

        /// <summary>
        /// Zwraca komendę będącą dzieckiem OracleConnection.
        /// </summary>
        public static OracleCommand UtworzKomende(this KontekstPolaczenia kontekstPolaczenia) {
            // Commands made here are enlisted in the context's current transaction; a command
            // created straight from the connection would not be.
            var komenda = kontekstPolaczenia
                .Polaczenie
                .CreateCommand();
            kontekstPolaczenia
                .ObslugaTranzakcji
                .Dolacz(komenda);

            return komenda;
        }

        /// <summary>
        /// Format strings for the debug log; each placeholder is filled by the matching SledzDebug
        /// call below.
        /// </summary>
        private static readonly string DANE_WYKONANIA = "Dane dla wykonania: {0}";
        private static readonly string PARAMETRY_WYKONANIA = "Parametry wykonania: {0}";
        private static readonly string STATYSTYKA_WYKONANIA = "Dotyczyło rekordów: {0}" + Environment.NewLine + "Czas wykonania: {1}";
        private static readonly string DANE_POBIERANIA = "Dane dla pobrania: {0}";
        private static readonly string PARAMETRY_POBIERANIA = "Parametry pobrania: {0}";
        private static readonly string STATYSTYKA_POBIERANIA = "Pobrano rekordów: {0}" + Environment.NewLine + "Czas pobierania: {1}";

        private static readonly Dziennik Dziennik = Dziennik.DajInstancje();

        /// <summary>
        /// Wykonuje wymienione zapytania do bazy danych.
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst do bazy danych, w którym przesłane są zapytania.</param>
        /// <param name="daneWykonania">Dane dotyczące wykonania.</param>
        public static void Wykonaj(this KontekstPolaczenia kontekstPolaczenia, IEnumerable<IDaneWykonania> daneWykonania) {
            // Runs the items in the given order on one shared transaction. The first failure stops
            // the loop, and the later items are not run.
            using (Dziennik.DziennikMetody()) {
                var pomiarCalosci = new PomiarCzasu();
                pomiarCalosci.Start();
                try {
                    foreach (var daneWykonaniaElement in daneWykonania) {
                        Dziennik.SledzDebug(DANE_WYKONANIA, daneWykonaniaElement);
                        using (var komenda = kontekstPolaczenia.Polaczenie.CreateCommand()) {
                            // The transaction has to be attached before execution. Zatwierdz and
                            // Wycofaj replace the transaction object, so it is read again for each
                            // command.
                            kontekstPolaczenia.ObslugaTranzakcji.Dolacz(komenda);
                            komenda.CommandText = daneWykonaniaElement.Zapytanie;
                            // An undefined TypZapytania value has no entry in the map, so the
                            // lookup throws KeyNotFoundException.
                            komenda.CommandType = typZapytania2cmdType[daneWykonaniaElement.TypZapytania];

                            // The parameters are materialised once, so the same OracleParameter
                            // instances go to the command, to the error text and to
                            // ObsluzParametry. Enumerating a lazy sequence again would build new
                            // objects that hold no output values.
                            var paramteryZapytania = daneWykonaniaElement.UtworzParametry().ToList();
                            var paramsString = string.Empty;
                            foreach (var p in paramteryZapytania) {
                                paramsString += $"{p.ParameterName}={p.Value} ";
                                komenda.Parameters.Add(p);
                            }
                            Dziennik.SledzDebug(PARAMETRY_WYKONANIA, paramsString);

                            // Stays at -1 in the log when execution fails.
                            int ileRekordowZaktualizowano = -1;
                            var pomiarZapytania = PomiarCzasu.Utworz();
                            try {
                                try {
                                    ileRekordowZaktualizowano = komenda.ExecuteNonQuery();
                                }
                                catch (Exception e) {
                                    // The query text and parameter values are wrapped into the
                                    // message so the failing statement can be told apart among
                                    // several in one batch.
                                    throw new Exception($"Wystąpił błąd wykonania zapytania: {komenda.CommandText}, parametry: {PobierzParametryZapytania(paramteryZapytania)}", e);
                                }
                                // Output parameters are handed back only after a successful
                                // execution. This call is still inside the timed block, so its
                                // time counts toward the logged duration.
                                daneWykonaniaElement.ObsluzParametry(paramteryZapytania);
                            }
                            finally {
                                pomiarZapytania.Stop();
                                // Runs on failure too, so every attempt is logged with its row
                                // count and time.
                                Dziennik.SledzDebug(STATYSTYKA_WYKONANIA, ileRekordowZaktualizowano, pomiarZapytania.Wynik);
                            }
                        }
                    }
                }
                catch {
                    throw;
                }
                finally {
                    pomiarCalosci.Stop();
                }
            }
        }

        /// <summary>
        /// Each parameter goes on its own line. The heading has no line break, so the first
        /// parameter follows it on the same line.
        /// </summary>
        private static string PobierzParametryZapytania(IEnumerable<OracleParameter> parametry) {
            var sb = new StringBuilder("Parametry zapytania:");
            foreach (var p in parametry)
                sb.AppendLine($"Nazwa: {p.ParameterName}, Wartość {p.Value}");
            return sb.ToString();
        }

        /// <summary>
        /// Wykonuje wymienione zapytanie do bazy danych.
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst do bazy danych, w którym przesłane jest zapytanie.</param>
        /// <param name="daneWykonania">Dane dotyczące wykonania.</param>
        public static void Wykonaj(this KontekstPolaczenia kontekstPolaczenia, IDaneWykonania daneWykonania) {
            using (Dziennik.DziennikMetody()) {
                // Wraps the single item so it goes through the same logging and transaction path
                // as a batch.
                IDaneWykonania[] tablicaDanychWykonania = { daneWykonania };
                Wykonaj(kontekstPolaczenia, tablicaDanychWykonania);
            }
        }

        /// <summary>
        /// Maps the local query kind to the ADO.NET command type. Any new TypZapytania member needs
        /// an entry here.
        /// </summary>
        private static readonly IDictionary<TypZapytania, CommandType> typZapytania2cmdType = new Dictionary<TypZapytania, CommandType> {
            { TypZapytania.Procedura, CommandType.StoredProcedure },
            { TypZapytania.Tekst, CommandType.Text }
        };

        /// <summary>
        /// Wykonuje wymienione zapytania do bazy danych.
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst do bazy danych, w którym przesłane są zapytania.</param>
        /// <param name="danePobrania">Dane dotyczące pobrania.</param>
        /// <returns>Dane pobrane z bazy.</returns>
        public static List<TWynik> Pobierz<TWynik>(this KontekstPolaczenia kontekstPolaczenia, IEnumerable<IDanePobrania<TWynik>> danePobrania) {
            using (Dziennik.DziennikMetody()) {
                var pomiarCalosci = new PomiarCzasu();
                pomiarCalosci.Start();
                try {
                    var wynik = new List<TWynik>();
                    // Each item adds exactly one element to the result, so the result order
                    // matches the input order.
                    foreach (var daneElement in danePobrania) {
                        Dziennik.SledzDebug(DANE_POBIERANIA, daneElement);
                        using (var komenda = kontekstPolaczenia.Polaczenie.CreateCommand()) {
                            kontekstPolaczenia.ObslugaTranzakcji.Dolacz(komenda);
                            komenda.CommandText = daneElement.Zapytanie;
                            komenda.CommandType = typZapytania2cmdType[daneElement.TypZapytania];

                            var paramteryZapytania = daneElement.UtworzParametry().ToList();
                            var paramsString = string.Empty;
                            foreach (var p in paramteryZapytania) {
                                paramsString += $"{p.ParameterName}={p.Value} ";
                                komenda.Parameters.Add(p);
                            }
                            Dziennik.SledzDebug(PARAMETRY_POBIERANIA, paramsString);

                            var pomiarZapytania = new PomiarCzasu();
                            pomiarZapytania.Start();
                            try {
                                try {
                                    // The reader is disposed right after ObsluzWyniki returns, so
                                    // the handler must consume it fully and must not keep it.
                                    using (var odczyt = komenda.ExecuteReader()) {
                                        wynik.Add(daneElement.ObsluzWyniki(odczyt));
                                    }
                                    // As in Wykonaj, the parameter callback runs after execution,
                                    // once the reader is closed, so output parameters are filled.
                                    daneElement.ObsluzParametry(paramteryZapytania);
                                }
                                catch (Exception e) {
                                    throw new Exception($"Wystąpił błąd wykonania zapytania: {komenda.CommandText}, parametry: {PobierzParametryZapytania(paramteryZapytania)}", e);
                                }
                            }
                            finally {
                                pomiarZapytania.Stop();
                                // Logs how many items are collected so far in the whole batch, not
                                // the rows read by this query.
                                Dziennik.SledzDebug(STATYSTYKA_POBIERANIA, wynik.Count, pomiarZapytania.Wynik);
                            }
                        }
                    }

                    return wynik;
                }
                catch {
                    throw;
                }
                finally {
                    pomiarCalosci.Stop();
                }
            }
        }

        /// <summary>
        /// Odczytuje wartość Enuma z przekazanego pola w bazie danych.
        /// Wymienione pole nie może być puste.
        /// </summary>
        /// <typeparam name="EnumT">Typ Enuma.</typeparam>
        /// <param name="dr">Rekord z bazy danych.</param>
        /// <param name="field">Wymienione pole w rekordzie.</param>
        /// <returns>Wartość Enuma przekazana w rekordzie.</returns>
        public static EnumT OdczytajWyliczenie<EnumT>(this OracleDataReader dr, string field) where EnumT : struct {
            // NULL is rejected explicitly; otherwise GetString would throw an exception that does
            // not name the field.
            if (dr.IsDBNull(dr.GetOrdinal(field))) {
                throw new Exception($"Nie wypełnione pole {field} w bazie danych");
            }

            EnumT temp;
            // The column text is parsed case-sensitively, either as a member name or as a number.
            // A numeric string that matches no member is still accepted.
            if (!Enum.TryParse(dr.GetString(dr.GetOrdinal(field)), out temp)) {
                throw new Exception($"Niepoprawna wartość w polu {field} w bazie danych");
            }

            return temp;
        }

        /// <summary>
        /// Odczytuje rekord z bazy danych i zwraca go w odpowiednim formacie.
        /// Używana gdy spodziewany jest jeden rekord w bazie danych.
        /// </summary>
        /// <typeparam name="TWynik">Typ danych w jakich należy zwrócić rekord.</typeparam>
        /// <param name="dr">Rekord z bazy danych.</param>
        /// <param name="fun">Funkcja przekształcająca rekord na wymagany format.</param>
        /// <returns>Odczytany rekord bazy danych.</returns>															
        public static TWynik OdczytajRekordBazy<TWynik>(this OracleDataReader dr, Func<OracleDataReader, TWynik> fun) {
            // Returns default(TWynik) when there are no rows. A second row is an error, but it is
            // found only after fun has already run on the first.
            if (dr.Read()) {
                var temp = fun(dr);
                if (dr.Read()) {
                    throw new Exception("Zapytanie zwraca więcej niż jeden rekord");
                }
                return temp;
            }
            return default(TWynik);
        }

        /// <summary>
        /// Odczytuje rekordy i zwraca je w odpowiednim formacie.
        /// Używana gdy spodziewane jest więcej niż jeden rekord w bazie danych.
        /// </summary>
        /// <typeparam name="TWynik">Typ danych w jakich należy zwrócić rekord.</typeparam>
        /// <param name="dr">Rekord z bazy danych.</param>
        /// <param name="fun">Funkcja przekształcająca rekord na wymagany format.</param>
        /// <returns>Lista odczytanych rekordów.</returns>															
        public static List<TWynik> OdczytajListeRekordowBazy<TWynik>(this OracleDataReader dr, Func<OracleDataReader, TWynik> fun) {
            var lista = new List<TWynik>();
            // Returns an empty list, not null, when there are no rows.
            while (dr.Read()) {
                lista.Add(fun(dr));
            }

            return lista;
        }

        /// <summary>
        /// Wykonuje wymienione zapytanie do bazy danych.
        /// </summary>
        /// <param name="kontekstPolaczenia">Kontekst do bazy danych, w którym przesłane jest zapytanie.</param>
        /// <param name="danePobrania">Dane dotyczące wykonania.</param>
        public static TWynik Pobierz<TWynik>(this KontekstPolaczenia kontekstPolaczenia, IDanePobrania<TWynik> danePobrania) {
            using (Dziennik.DziennikMetody()) {
                IDanePobrania<TWynik>[] tablicaDanychWykonania = { danePobrania };
                // The batch always yields exactly one element for the one item, so First does not
                // throw here.
                return Pobierz(kontekstPolaczenia, tablicaDanychWykonania).First();
            }
        }

        /// <summary>
        /// Dane wykonania pozwalające na pobranie informacji z bazy.
        /// </summary>
        /// <typeparam name="TWynik">Struktura wynikowa klienta.</typeparam>
        public interface IDanePobrania<TWynik> : IDaneWykonania {
            /// <summary>
            /// Zwraca obsłużony wynik przesłany z bazy danych.
            /// </summary>
            TWynik ObsluzWyniki(OracleDataReader wyniki);
        }

        /// <summary>
        /// Dane wykonania w którym nie istnieje wynik będący strukturą wynikową klienta.
        /// </summary>
        public class DanePobrania : DaneWykonania {
        }

        /// <summary>
        /// Dane pobrania pozwalające na pobranie informacji z bazy.
        /// </summary>
        /// <typeparam name="TWynik">Struktura wynikowa klienta.</typeparam>
        public class DanePobrania<TWynik> : DanePobrania, IDanePobrania<TWynik> {

            /// <summary>
            /// Funkcja obsługująca wynik zwrócony z bazy danych.
            /// </summary>
            public Func<OracleDataReader, TWynik> ObslugaWynikowZapytania { get; set; }

            /// <summary>
            /// ObslugaWynikowZapytania has no default, so it must be set before use or this call
            /// throws a NullReferenceException.
            /// </summary>
            TWynik IDanePobrania<TWynik>.ObsluzWyniki(OracleDataReader wyniki) {
                return ObslugaWynikowZapytania(wyniki);
            }

            /// <summary>
            /// Funkcja ignorująca obsługę wartości w przypadku, gdy nie poistnieje na zapytaniu wynik będący strukturą tworzącą klienta.
            /// </summary>
            public static TWynik ZignorujWynikiZapytania(OracleDataReader wyniki) {
                return default(TWynik);
            }
        }

        /// <summary>
        /// Dane wykonania pozwalające na wykonanie i modyfikację dancyh.
        /// </summary>
        public interface IDaneWykonania {
            /// <summary>
            /// Zapytanie do bazy danych.
            /// </summary>
            string Zapytanie { get; }
            /// <summary>
            /// Typ Zapytania.
            /// </summary>
            TypZapytania TypZapytania { get; }

            /// <summary>
            /// Funkcja tworzenia parametrów.
            /// </summary>
            IEnumerable<OracleParameter> UtworzParametry();

            /// <summary>
            /// Funkcja obsługi zmiennych wyjściowych.
            /// </summary>
            void ObsluzParametry(IList<OracleParameter> parametry);
        }

        /// <summary>
        /// Dane wykonania w którym nie generowane są parametry ani nie są obsługiwane wyniki.
        /// </summary>
        public class DaneWykonania : IDaneWykonania {
            /// <summary>
            /// Konstruktor domyślny standardowych danych.
            /// </summary>
            public DaneWykonania() {
                // Defaults let a caller set only Zapytanie: a text query with no parameters and no
                // output handling.
                TypZapytania = TypZapytania.Tekst;
                TworzenieParametrowZapytania = UtworzPusteParametry;
                ObslugaParametrowZapytania = ZignorujParametryZapytania;
            }

            /// <summary>
            /// Zapytanie do bazy danych.
            /// </summary>
            public string Zapytanie { get; set; }

            /// <summary>
            /// Typ Zapytania.
            /// </summary>
            public TypZapytania TypZapytania { get; set; }

            /// <summary>
            /// Funkcja tworzenia parametrów.
            /// </summary>
            public Func<IEnumerable<OracleParameter>> TworzenieParametrowZapytania { get; set; }

            /// <summary>
            /// Zwraca opis danych na potrzeby diagnostyki.
            /// </summary>
            public override string ToString() {
                return Rozszerzenia.DajTekstDlaDebuggera(this, "TypZapytania={0},Zapytanie={1}", TypZapytania, Zapytanie);
            }

            IEnumerable<OracleParameter> IDaneWykonania.UtworzParametry() {
                // Called exactly once per execution. The caller turns the result into a list.
                return TworzenieParametrowZapytania();
            }

            /// <summary>
            /// Funkcja obsługi zmiennych wyjściowych.
            /// </summary>
            public Action<IList<OracleParameter>> ObslugaParametrowZapytania { get; set; }

            void IDaneWykonania.ObsluzParametry(IList<OracleParameter> parametry) {
                ObslugaParametrowZapytania(parametry);
            }

            /// <summary>
            /// Tworzy pustą listę zmiennych wyjściowych.
            /// </summary>
            public static IEnumerable<OracleParameter> UtworzPusteParametry() {
                // An empty iterator, so the command gets no parameters.
                yield break;
            }

            /// <summary>
            /// Tworzy parametry na podstawie słownika z etykietami i wartościami parametrów.
            /// </summary>
            /// <param name="parametry">Słownik z etykietami i wartościami parametrów.</param>
            /// <returns>Zestaw parametrów.</returns>
            public static IEnumerable<OracleParameter> UtworzParametry<T>(IDictionary<string, T> parametry) {
                // Lazy. The parameters are created when Wykonaj or Pobierz enumerates them, so
                // errors from UtworzParametr show up there.
                return parametry.Select(p => UtworzParametr(p.Key, p.Value));
            }

            /// <summary>
            /// Tworzy parametry na podstawie zestawu wartości przekazanego parametru.
            /// Nazwa na parametrze jest równa Pnr un ma za zadanie reprezentować pozycje parametru.
            /// </summary>
            /// <param name="parametry">Zestaw wartości.</param>
            /// <returns>Zestaw parametrów.</returns>
            public static IEnumerable<OracleParameter> UtworzParametry<T>(params T[] parametry) {
                for (int i = 0; i < parametry.Length; i++) {
                    yield return UtworzParametr("P" + i, parametry[i]);
                }
            }

            /// <summary>
            /// Tworzy parametr na podstawie nazwy i wartości.
            /// </summary>
            /// <param name="nazwa">Nazwa parametru.</param>
            /// <param name="wartosc">Wartość parametru.</param>
            /// <returns>Nowy tworzony parametr.</returns>
            public static OracleParameter UtworzParametr<T>(string nazwa, T wartosc) {
                try {
                    // The value's runtime type sets the Oracle type. Unsupported types are
                    // reported with the parameter name.
                    return new OracleParameter(nazwa, wartosc);
                }
                catch (Exception e) {
                    throw new ArgumentOutOfRangeException($"Nie powiodło się utworzenie parametru [{nazwa}].", e);
                }
            }


            /// <summary>
            /// Konwertuje obiekt na wartość daty i czasu z aktualną strefą czasową.
            /// </summary>
            /// <param name="dto">Obiekt klasy DateTimeOffset do konwersji.</param>
            public static OracleTimeStampTZ KonwertujParametr(DateTimeOffset dto) {
                // The offset is passed as TimeSpan text, for example "02:00:00" or "-05:00:00";
                // the local clock time is kept unchanged.
                return new OracleTimeStampTZ(dto.DateTime, dto.Offset.ToString());
            }

            /// <summary>
            /// Konwertuje obiekt DateTimeOffset? na wartość daty i czasu z aktualną strefą czasową.
            /// </summary>
            /// <param name="dto">Obiekt klasy DateTimeOffset? do konwersji.</param>
            /// <returns> Jeśli dto jest null to zwraca null w przeciwnym razie konwersja do obiektu OracleTimeStampTZ .</returns>
            public static OracleTimeStampTZ? KonwertujParametr(DateTimeOffset? dto) {
                if (!dto.HasValue)
                    return null;
                return KonwertujParametr(dto.Value);
            }

            /// <summary>
            /// Konwertuje wartość logiczną do liczby reprezentującej tą wartość.
            /// </summary>
            /// <param name="b">Wartość logiczna.</param>
            /// <returns>Liczba całkowita reprezentująca boolean.</returns>
            public static long KonwertujParametr(bool b) {
                // The database flag is numeric: true gives 1 and false gives 0.
                return b ? 1 : 0;
            }

            /// <summary>
            /// Konwertuje wartość logiczną do nullowalnen liczby reprezentującej tą wartość.
            /// </summary>
            /// <param name="b">Wartość logiczna.</param>
            /// <returns>Liczba całkowita reprezentująca nullowalny boolean.</returns>
            public static long? KonwertujParametr(bool? b) {
                // null stays null so that it can bind as a database NULL.
                if (!b.HasValue)
                    return null;
                return KonwertujParametr(b.Value);
            }

            /// <summary>
            /// Domyślnie wykorzystywana funkcja ignorująca zmienne wyjściowe.
            /// </summary>
            public static void ZignorujParametryZapytania(IList<OracleParameter> parametry) {
            }
        }

        /// <summary>
        ///  Typ procedury przekazywanej do bazy danych.
        /// </summary>
        public enum TypZapytania {
            /// <summary>
            /// Zapytanie tekstowe.
            /// </summary>
            Tekst,
            /// <summary>
            /// Procedura.
            /// </summary>
            Procedura
        }


        /// <summary>
        /// Kontekst współpracy z bazą danych.
        /// </summary>
        public sealed class KontekstPolaczenia : IDisposable {
            internal readonly OracleConnection Polaczenie;
            internal readonly ObslugaTranzakcji ObslugaTranzakcji;

            internal KontekstPolaczenia(OracleConnection polaczenie, ObslugaTranzakcji obslugaTranzakcji) {
                Polaczenie = polaczenie;
                ObslugaTranzakcji = obslugaTranzakcji;
            }

            /// <summary>
            /// Zatwierdza do bazy danych wprowadzone zmiany.
            /// </summary>
            public void Zatwierdz() {
                using (Dziennik.DziennikMetody()) {
                    ObslugaTranzakcji.Zatwierdz();
                }
            }

            /// <summary>
            /// Wycofuje wprowadzone zmiany.
            /// </summary>
            public void Wycofaj() {
                using (Dziennik.DziennikMetody()) {
                    ObslugaTranzakcji.Wycofaj();
                }
            }

            /// <summary>
            /// Zamyka połączenie.
            /// </summary>
            public void Dispose() {
                // Rolls back whatever is not committed before the connection closes. Disposing
                // without Zatwierdz throws the changes away.
                using (Dziennik.DziennikMetody()) {
                    this.ObslugaTranzakcji.Dispose();
                    if (this.Polaczenie.State == ConnectionState.Open) {
                        this.Polaczenie.Close();
                    }
                    this.Polaczenie.Dispose();
                }
            }
        } // KontekstPolaczenia

    } // Polaczenie
} // Klient.BazaDanych
