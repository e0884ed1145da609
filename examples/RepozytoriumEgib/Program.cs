// Example of 020's repository jobs and the broker's picks on the local database (README.md, "Example: repository
// jobs (020)"): starts from an empty broker and repository, creates the broker's test data (SYS_DS03.testy), registers
// two notifications of county 1465's EGiB data for JALLANIA (an initial load and a change) and imports them in the
// order the broker's oldest-notification picks give: lock, load into the buffer (ogr2ogr), corrections, counts,
// verification against the repository (SYS_DS01 register), checks (topology, within the country, data for controls;
// SYS_KONTROLE register), import into the repository, PESEL batches, consistency results, the KSEP and PRG extracts,
// unlock. Then it withdraws the last load and removes the notifications and test data. It prints what each step found.
// Usage: mono RepozytoriumEgib.exe
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Pelrenor.JALLANIA.Broker.BazaDanych;
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium;
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS01;
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03;
using Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_KONTROLE;
using Pelrenor.JALLANIA.Broker.Definicje.Wspolne;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;
using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
using Broker = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Broker.OperacjeNaBazieDanych;
using Import = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium.OperacjeNaBazieDanychEtapImportuDoRepozytorium;
using SystemBrokera = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03.System;
using Weryfikacja = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.APL_Repozytorium.OperacjeNaBazieDanychEtapWeryfikacji;
using Zawiadomienie = Pelrenor.JALLANIA.Broker.BazaDanych.Schematy.Systemowe.SYS_DS03.Zawiadomienie;

namespace RepozytoriumEgib
{
	/// <summary>
	/// Runs every import of the two registered notifications in one process, with all state in the
	/// constants and in two connections that live for the whole run: broker for notifications and
	/// PESEL batches, repozytorium for the buffer and the repository. Main clears both, registers
	/// the notifications, then loops on the broker's picks and hands each picked notification to
	/// Importuj, which calls Zaladuj, Weryfikuj and Kontroluj in that order between explicit
	/// commits. The session label is the notification id as text, so every stage finds its rows by
	/// it. Tabela and Obiekty only shape arguments and output.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Schema names: Bufor is the staging schema that ogr2ogr fills and the session steps read,
		/// Dane is the repository, and Archiwum is used only by the withdrawal at the end of Main.
		/// </summary>
		private const string Bufor = "SYS_BUFOR", Dane = "SYS_DANE", Archiwum = "SYS_ARCHIWUM";
		/// <summary>
		/// Powiat serves as sender code, system code, TERYT code, SYSTEM_ID value and the suffix of
		/// the lock's data code; Jallania is both the addressee and the argument of the broker's
		/// picks.
		/// </summary>
		private const string Powiat = "1465", Jallania = "JALLANIA";
		/// <summary>
		/// Notification URIs are absolute paths in this folder, for example Folder +
		/// "zasilenie_1465_2.gml" for the second notification.
		/// </summary>
		private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// Returns 0 whenever it runs to the end; any failure leaves as an exception instead of an
		/// exit code.
		/// </summary>
		private static int Main()
		{
			// The buffer is filled by ogr2ogr, so the import copies columns as it names them.
			Ogr2Ogr.Uzyj();
			using (var broker = new PolaczenieBazyDanych())
			using (var repozytorium = new PolaczenieRepozytoriumEgib())
			{
				// Clearing every notification and job first means the picks in the loop below can
				// only find the two notifications registered here.
				Testy.UsunWszystkieZawiadomienia(broker.Kontekst);
				Testy.UsunWszystkieZlecenia(broker.Kontekst);
				// Each connection commits its own cleanup, the broker's before the repository's is
				// touched.
				broker.Zatwierdz();
				Import.UsunWszystkieDaneZBufora(repozytorium.Kontekst);
				Import.UsunWszystkieDaneZRepozytorium(repozytorium.Kontekst);
				repozytorium.Zatwierdz();
				Console.WriteLine("Start: broker bez zawiadomień i zleceń, pusty bufor i repozytorium.");

				// Test data exists only inside this block, so the notifications that use it are
				// removed before the block ends.
				using (new DaneTestowe())
				{
					// The system is looked up by the county code; its coordinate system code may
					// be null, which Importuj's caller replaces with 2180.
					var system = SystemBrokera.PobierzDodatkoweInformacjeOSystemie(broker.Kontekst, Powiat);
					var przestrzen = SystemBrokera.PobierzDodatkoweInformacjeOPrzestrzeniNazw(broker.Kontekst, Powiat).PRZESTRZEN_NAZW;
					Console.WriteLine("System EGiB powiatu {0}: układ EPSG:{1}, przestrzeń nazw {2}", Powiat, system.KOD_UKLADU_WSPOLRZEDNYCH, przestrzen);

					var zawiadomienia = new List<long>();
					// Number 1 becomes the initial load and number 2 the change; NUMER_KOLEJNY
					// later chooses the import path in Importuj.
					for (int numer = 1; numer <= 2; numer++)
					{
						var zawiadomienie = new Zawiadomienie
						{
							KOD_NADAWCY = Powiat, KOD_ADRESATA = Jallania, NUMER_KOLEJNY = numer, TYP = ETypZawiadomienia.Egib2Jallania,
							TYTUL = numer == 1 ? "Zasilenie inicjalne" : "Zmiana ZM.2/2024", STATUS = EStatusZawiadomienia.ZweryfikowaneSkladniowo,
							URI = Path.Combine(Folder, string.Format("zasilenie_{0}_{1}.gml", Powiat, numer))
						};
						// The returned ids are kept so the same notifications can be removed at
						// the end.
						zawiadomienia.Add(zawiadomienie.ZarejestrujZawiadomienie(broker.Kontekst));
					}
					broker.Zatwierdz();
					Console.WriteLine("Zarejestrowano zawiadomienia {0}; różnicowe: {1}", string.Join(", ", zawiadomienia),
						string.Join(", ", Testy.PobierzZawiadomieniaRoznicowe(broker.Kontekst)));

					// Holds the session label of the last imported notification; if nothing is
					// picked it stays null and is passed as is to the withdrawal.
					string ostatniaSesja = null;
					// Each pass imports one notification and sets its status; the loop ends only
					// when both picks come back empty.
					while (true)
					{
						long id;
						var inicjalne = Broker.PobierzNajstarszeZawiadomienieInicjalne(broker.Kontekst, Jallania);
						var roznicowe = Broker.PobierzNajstarszeZawiadomieniaEgib2JallaniaWPodzialeNaSystemyEgib(broker.Kontekst, Jallania);
						// An initial notification always wins; otherwise the first entry of the
						// per-system differential picks is taken, its id in Item1.
						if (inicjalne.Count > 0) id = inicjalne[0];
						else if (roznicowe.Count > 0) id = roznicowe[0].Item1;
						else break;
						var zawiadomienie = Zawiadomienie.PobierzZawiadomienie(broker.Kontekst, id);
						Console.WriteLine();
						Console.WriteLine("=== Zawiadomienie {0} ({1}, numer kolejny {2}) ===", id, zawiadomienie.TYTUL, zawiadomienie.NUMER_KOLEJNY);
						// The notification id becomes the session label, for example id 42 gives
						// "42", which marks buffer rows, verifications and controls.
						ostatniaSesja = id.ToString();
						// When the system has no coordinate system code, 2180 is passed as the
						// source SRID.
						Importuj(broker, repozytorium, zawiadomienie, ostatniaSesja, system.KOD_UKLADU_WSPOLRZEDNYCH ?? 2180);
						zawiadomienie.UstawStatus(broker.Kontekst, EStatusZawiadomienia.PrzekazaneDoAdresata);
						broker.Zatwierdz();
					}

					Console.WriteLine();
					// Withdraws only the last session's load for this county, moving it from Dane
					// with Archiwum as the archive schema.
					Import.WycofajDaneZasielnia(repozytorium.Kontekst, Dane, Archiwum, ostatniaSesja, Powiat, true);
					Console.WriteLine("Wycofanie zasilenia {0}: ARCHIWUM_PKG i Dane_pomocnicze_pkg przyjęły wywołanie (ich zastępniki niczego nie zmieniają).", ostatniaSesja);
					// Notifications go before the test-data block closes, using the ids collected
					// at registration.
					foreach (var id in zawiadomienia)
						Testy.UsunZawiadomienieTestowe(broker.Kontekst, id);
					broker.Zatwierdz();
					Console.WriteLine("Usunięto zawiadomienia {0} i dane testowe brokera.", string.Join(", ", zawiadomienia));
				}
			}
			return 0;
		}

		/// <summary>
		/// Does one notification's whole repository import; the caller sets the notification's
		/// status afterwards, while this method commits the broker's PESEL marks itself.
		/// </summary>
		private static void Importuj(PolaczenieBazyDanych broker, PolaczenieRepozytoriumEgib repozytorium, Zawiadomienie zawiadomienie, string sesja, int srid)
		{
			var kontekst = repozytorium.Kontekst;
			var kodDanych = "EGIB_" + Powiat;
			// The lock is taken before any load; a second connection then asks for the same lock
			// only to print what a competing import would get, and is disposed at once.
			var blokada = Import.ZablokujDaneDoZapisu(kontekst, kodDanych, "Import zawiadomienia " + sesja);
			using (var drugie = new PolaczenieRepozytoriumEgib())
				Console.WriteLine("Blokada {0}: {1}; drugi import tych danych dostaje {2}", kodDanych, blokada, Import.ZablokujDaneDoZapisu(drugie.Kontekst, kodDanych, "Drugi import"));

			Zaladuj(kontekst, zawiadomienie.URI, sesja);
			// The load is committed before the column lists and counts below are read.
			repozytorium.Zatwierdz();

			// Maps each buffer table to its columns and their types; the repository map below has
			// column names only.
			var kolumnyBufora = Import.PobierzNazwyTabelZNazwamiKolumnIIchTypami(kontekst, Bufor);
			var kolumnyDanych = Import.PobierzNazwyTabelZNazwamiKolumn(kontekst, Dane);
			// Counts this session's rows per buffer table; a table with 0 rows, for example one
			// the file did not fill, is left out of klasy and of every later step.
			var liczbyObiektow = kolumnyBufora.Keys.ToDictionary(klasa => klasa, klasa => Import.PobierzLiczbeObiektow(kontekst, Bufor, klasa, sesja));
			var klasy = liczbyObiektow.Keys.Where(klasa => liczbyObiektow[klasa] > 0).ToList();
			Console.WriteLine("Repozytorium: {0} tabel, {1} widoków; w buforze sesji {2} klas", kolumnyDanych.Count,
				Import.PobierzNazwyWidokow(kontekst, Dane).Count, klasy.Count);

#pragma warning disable 618 // the list of geometry columns, as the importer reads it
			var geometrie = Import.PobierzNazwyTabelZNazwamiKolumnZGeometriami(kontekst, Bufor);
#pragma warning restore 618
			foreach (var klasa in klasy.Where(geometrie.ContainsKey))
				Import.WprowadzKorektyNaBuforze(kontekst, Bufor, klasa, geometrie[klasa].Where(k => geometrie[klasa].Contains(k + "_2180")).ToList(), srid, sesja);
			Console.WriteLine("Korekty: geometrie w EPSG:{0}, przeliczone do EPSG:2180", srid);

			Console.WriteLine("Klasa: obiektów / nowych obiektów / nowych wersji / kończących wersję / kończących cykl życia / kończących wersję bez nowej");
			foreach (var klasa in klasy)
				Console.WriteLine("  {0}: {1} / {2} / {3} / {4} / {5} / {6}", klasa, liczbyObiektow[klasa],
					Import.PobierzLiczbeNowychObiektow(kontekst, Bufor, klasa, sesja), Import.PobierzLiczbeNowychWersjiObiektow(kontekst, Bufor, klasa, sesja),
					Import.PobierzLiczbeObiektowKonczacychWersje(kontekst, Bufor, klasa, sesja), Import.PobierzLiczbeObiektowKonczacychCyklZycia(kontekst, Bufor, klasa, sesja),
					Import.PobierzLiczbeObiektowKonczacychWersjeObiektowBezNowejWersji(kontekst, Bufor, klasa, sesja));

			// Verification gets the buffer's column types and the repository's, both keyed by
			// table name.
			Weryfikuj(kontekst, klasy, kolumnyBufora, Import.PobierzNazwyTabelZNazwamiKolumnIIchTypami(kontekst, Dane), sesja);
			repozytorium.Zatwierdz();
			Kontroluj(kontekst, klasy, geometrie, sesja, zawiadomienie.TYTUL);
			repozytorium.Zatwierdz();

			// Import: an initial load copies every object; a change closes the versions it ends, then adds the new ones.
			foreach (var klasa in klasy)
			{
				long zamkniete = 0, dodane;
				// A parent class is a session class or repository table whose name plus "_" starts
				// this class's name and whose K_IDOBIEKTU column is in this class's buffer; for
				// example EGB_OBREB_PKTGROBREBU gets EGB_OBREB if it has an EGB_OBREB_IDOBIEKTU
				// column.
				var nadrzedna = klasy.Concat(kolumnyDanych.Keys).FirstOrDefault(k => klasa.StartsWith(k + "_") && kolumnyBufora[klasa].ContainsKey(k + "_IDOBIEKTU"));
				// Every class of the session must also be a repository table, since
				// kolumnyDanych[klasa] is read on both paths; on the initial path zamkniete stays
				// 0.
				if (zawiadomienie.NUMER_KOLEJNY == 1)
					dodane = Import.DodanieNowychObiektow(kontekst, Bufor, Dane, klasa, kolumnyBufora[klasa].Keys.ToList(), kolumnyDanych[klasa], sesja);
				else
				{
					zamkniete = nadrzedna != null
						? Import.AktualizacjaStanowObiektowKonczacychWersjeIKonczacychCyklZyciaWKlasieNadrzednej(kontekst, Bufor, Dane, klasa, nadrzedna, sesja)
						: Import.AktualizacjaStanowObiektowKonczacychWersjeIKonczacychCyklZycia(kontekst, Bufor, Dane, klasa, sesja, kolumnyDanych[klasa].Contains("PPRAWUSOBIEKTU_REF"));
					dodane = Import.DodanieNowychObiektowINowychWersjiObiektow(kontekst, Bufor, Dane, klasa, kolumnyBufora[klasa].Keys.ToList(), kolumnyDanych[klasa], sesja);
				}
				Console.WriteLine("Import {0}: zamknięto {1}, dodano {2}", klasa, zamkniete, dodane);
			}
			// The load is closed only after every class has been imported, and helper data is
			// updated after that.
			Import.ZakonczenieZasilenia(kontekst, Dane, sesja);
			Import.AktualizacjaDanychPomocnicznych(kontekst, Dane, sesja);
			Console.WriteLine("PESEL: do dodania oznaczono {0}, do usunięcia {1}", Import.OznaczNumeryPeselDoDodania(kontekst, Bufor, sesja),
				Import.OznaczNumeryPeselDoUsuniecia(kontekst, Bufor, Dane, sesja));
			// PESEL marks are committed in the repository before the broker reads them.
			repozytorium.Zatwierdz();

			// The broker hands the marked numbers on in batches: to add (0 -> 1) and to remove (2 -> 3).
			foreach (var operacja in new[] { Tuple.Create(0, 1, "dodania"), Tuple.Create(2, 3, "usunięcia") })
			{
				// First marks all numbers for the operation code in Item1 and prints how many were
				// marked.
				var liczba = Broker.OznaczNumeryPeselPrzeznaczoneDoPrzeprowadzeniaOperacji(broker.Kontekst, operacja.Item1);
				Console.WriteLine("PESEL do {0}: {1}", operacja.Item3, liczba);
				// Each pass marks a batch, prints its numbers with the persons found for them in
				// the repository, and flags it with Item2; the loop runs until marking returns 0.
				while (Broker.OznaczNumeryPeselPrzeznaczoneDoPrzekazaniaWElementarnejOperacji(broker.Kontekst, 1) > 0)
				{
					foreach (var numer in Broker.PobierzNumeryPeselDoPrzekazania(broker.Kontekst))
						Console.WriteLine("  paczka: {0} (osoby w repozytorium: {1})", numer.Value, string.Join(", ",
							Import.ZnajdzOsobyNaPodstawieNumeruPesel(kontekst, numer.Value, Dane).Select(o => o.Id + " w systemie " + o.KodSystemu)));
					Broker.OznaczNumeryPeselJakoPrzekazane(broker.Kontekst, operacja.Item2);
				}
			}
			// The broker's PESEL marks are committed once, after both operations.
			broker.Zatwierdz();

			// Consistency results are read for this session and county from the repository schema.
			var spojnosc = new DostawcaWynikowAnalizSpojnosci(kontekst, sesja, Powiat, Dane);
			Console.WriteLine("Spójność: jednostki spójne w powiecie {0}; nachodzenie jednostek na sąsiedni powiat {1}, w powiecie {2}, obrębów {3}; " +
				"jednostki z niespójnymi obrębami {4}; punkty graniczne bliskie {5}, o innych atrybutach {6}, o innych współrzędnych {7}",
				spojnosc.CzyJednostkiEwidencyjneSpojneWRamachPowiatu(), spojnosc.DajNachodzenieJednostekEwidZJednostkamiZSasiedniegoPowiatu().Count,
				spojnosc.DajNachodzenieJednostekEwidWRamachPowiatu().Count, spojnosc.DajNachodzenieObrebow().Count, spojnosc.DajJednostkiZBrakiemSpojnosciObrebow().Count,
				spojnosc.DajPktGrBliskie().Count, spojnosc.DajPktGrOInnychAtrybutach().Count, spojnosc.DajPktGrORoznychWspolrzednych().Count);

			var ksep = new OperacjeNaBazieZawiadomienieDoKsep(kontekst, Dane, sesja).PobierzDaneZawiadomienia();
			Console.WriteLine("KSEP: zmiana z {0:yyyy-MM-dd HH:mm}", ksep.DataZmiany);
			// Usuniete and Zmienione are indexed with the keys of Dodane, so all three maps must
			// hold the same classes.
			foreach (var klasa in ksep.Dodane.Keys)
				Console.WriteLine("  {0}: dodane [{1}], usunięte [{2}], zmienione [{3}]", klasa, Obiekty(ksep.Dodane[klasa]), Obiekty(ksep.Usuniete[klasa]), Obiekty(ksep.Zmienione[klasa]));
			foreach (var dokument in ksep.Dokumenty)
				Console.WriteLine("  dokument: {0} {1} z {2:yyyy-MM-dd}", dokument.Atrybuty["RODZAJDOK"], dokument.Atrybuty["SYGNATURADOK"], dokument.Atrybuty["DATADOK"]);
			foreach (var operat in ksep.Operaty)
				Console.WriteLine("  operat: {0} przyjęty {1:yyyy-MM-dd}", operat.Atrybuty["IDOPERATUWGPZGIK"], operat.Atrybuty["DATAPRZYJECIADOPZGIK"]);

			// Lists the local ids of the precincts' new versions in this session.
			Console.WriteLine("PRG: nowe wersje obrębów [{0}]", string.Join(", ",
				OperacjeNaBazieZawiadomienieDoPrg.PobierzIdentyfikatoryNowychWersjiObrebow(kontekst, Dane, "EGB_OBREB", sesja).Select(o => o.LokalnyId)));
			var operacjaPrg = "PRG-" + sesja;
			// The PRG data is copied into the buffer under its own label, for example "PRG-42", so
			// its rows stay apart from the session's.
			OperacjeNaBazieZawiadomienieDoPrg.PrzeslijDaneDoBufora(kontekst, Dane, Bufor, sesja, operacjaPrg);
			foreach (var klasa in new[] { "EGB_OBREB", "EGB_OBREB_PKTGROBREBU", "EGB_JEDEWID", "EGB_JEDEWID_PKTGRJEDEWID", "EGB_PKTGRANICZNY" })
				Console.WriteLine("  w buforze dla {0}: {1} {2}, usunięto po przekazaniu", operacjaPrg, klasa, Import.UsunDaneZBufora(kontekst, Bufor, klasa, operacjaPrg));

			// Removes the session's rows from every class it loaded and prints the total removed.
			Console.WriteLine("Bufor: usunięto {0} wierszy sesji", klasy.Sum(klasa => Import.UsunDaneZBufora(kontekst, Bufor, klasa, sesja)));
			repozytorium.Zatwierdz();
			// A copy is kept because blokada is passed by reference to the unlock and may be
			// changed there.
			var zwolniona = blokada;
			Import.OdblokujDane(kontekst, ref blokada);
			Console.WriteLine("Odblokowano dane {0} (blokada {1})", kodDanych, zwolniona);
		}

		/// <summary>The importer's part: ogr2ogr appends the file to the buffer's tables, then the new rows get the session, county and system.</summary>
		private static void Zaladuj(KontekstPolaczenia kontekst, string plik, string sesja)
		{
			// Three settings drive the loader: OgrAppPath is the program, OgrAppArgs a format
			// string whose {0} gets the quoted OgrAppArgsDb value, and the quoted file path is
			// appended after it.
			var ustawienia = ConfigurationManager.AppSettings;
			var argumenty = string.Format(ustawienia["OgrAppArgs"], "\"" + ustawienia["OgrAppArgsDb"] + "\"") + "\"" + plik + "\"";
			// Standard error is read to the end before WaitForExit, so a full error pipe cannot
			// block the child; a non-zero exit throws with that text.
			using (var ogr2ogr = Process.Start(new ProcessStartInfo(ustawienia["OgrAppPath"], argumenty) { UseShellExecute = false, RedirectStandardError = true }))
			{
				var bledy = ogr2ogr.StandardError.ReadToEnd();
				ogr2ogr.WaitForExit();
				if (ogr2ogr.ExitCode != 0)
					throw new InvalidOperationException("ogr2ogr: " + bledy);
			}
			// Only rows with no IDSESJI, those just appended, are stamped: session into IDSESJI,
			// county into POW_KOD_TERYT and SYSTEM_ID; RecordsAffected of each table's update is
			// summed.
			long wiersze = 0;
			foreach (var tabela in Import.PobierzNazwyTabelZNazwamiKolumn(kontekst, Bufor).Keys)
				wiersze += kontekst.Pobierz(new DanePobrania<long>
				{
					Zapytanie = string.Format("UPDATE {0}.{1} SET IDSESJI = :P0, POW_KOD_TERYT = :P1, SYSTEM_ID = :P2 WHERE IDSESJI IS NULL", Bufor, tabela),
					TworzenieParametrowZapytania = () => DaneWykonania.UtworzParametry<object>(sesja, Powiat, Powiat),
					ObslugaWynikowZapytania = dr => dr.RecordsAffected
				});
			Console.WriteLine("Załadowano {0}: {1} wierszy do {2}", Path.GetFileName(plik), wiersze, Bufor);
		}

		/// <summary>Verification of the session's rows against the repository, registered in SYS_DS01.</summary>
		private static void Weryfikuj(KontekstPolaczenia kontekst, List<string> klasy, Dictionary<string, Dictionary<string, string>> bufor,
			Dictionary<string, Dictionary<string, string>> dane, string sesja)
		{
			// Template, category and group are fetched or created, so repeated runs reuse the same
			// rows.
			var szablon = SzablonWeryfikacji.PobierzSzablonWeryfikacji("Weryfikacja importu EGiB", "1.0", kontekst);
			if (szablon == null)
				SzablonWeryfikacji.DodajSzablonWeryfikacji(szablon = new SzablonWeryfikacji { Nazwa = "Weryfikacja importu EGiB", Wersja = "1.0" }, kontekst);
			var kategoria = KategoriaWeryfikacji.PobierzKategorieWeryfikacji("REPOZYTORIUM", szablon.Id, kontekst);
			if (kategoria == null)
				KategoriaWeryfikacji.DodajKategorieWeryfikacji(kategoria = new KategoriaWeryfikacji { Kod = "REPOZYTORIUM", SzablonId = szablon.Id, Nazwa = "Zgodność z repozytorium" }, kontekst);
			// Names are set and saved even on rows found, so existing rows take these names.
			kategoria.Nazwa = "Zgodność z repozytorium";
			kategoria.Zapisz(kontekst);
			var grupa = GrupaWeryfikacji.PobierzGrupeWeryfikacji("WERSJE", szablon.Id, kontekst);
			if (grupa == null)
				GrupaWeryfikacji.DodajGrupeWeryfikacji(grupa = new GrupaWeryfikacji { Kod = "WERSJE", SzablonId = szablon.Id, Nazwa = "Wersje obiektów" }, kontekst);
			grupa.Nazwa = "Wersje obiektów";
			grupa.Zapisz(kontekst);

			// Each entry maps a verification name to a function returning the flagged objects of
			// one class; the first and third keep only Item1 of each pair.
			var rodzaje = new Dictionary<string, Func<string, List<IdentyfikatorObiektu>>>
			{
				{ "Wystąpienia obiektów kończących wersję", klasa => Weryfikacja.WeryfikujWystapieniaIdentyfikatorowObiektowKonczacychWersje(kontekst, Bufor, Dane, klasa, sesja).Select(w => w.Item1).ToList() },
				{ "Zgodność stanów obiektów kończących wersję", klasa => Weryfikacja.WeryfikujZgodnoscStanowObiektowKonczacychWersje(kontekst, Bufor, Dane, klasa, bufor[klasa], dane[klasa], sesja) },
				{ "Wystąpienia obiektów kończących cykl życia", klasa => Weryfikacja.WeryfikujWystapieniaIdentyfikatorowObiektowKonczacychCyklZycia(kontekst, Bufor, Dane, klasa, sesja).Select(w => w.Item1).ToList() },
				{ "Zgodność stanów obiektów kończących cykl życia", klasa => Weryfikacja.WeryfikujZgodnoscStanowObiektowKonczacychCyklZycia(kontekst, Bufor, Dane, klasa, bufor[klasa], dane[klasa], sesja) },
				{ "Unikalność identyfikatorów nowych obiektów", klasa => Weryfikacja.WeryfikujUnikalnoscIdentyfikatorowNowychInstancjiObiektow(kontekst, Bufor, Dane, klasa, sesja) }
			};
			int numer = 0;
			foreach (var rodzajWeryfikacji in rodzaje)
			{
				// Codes W1, W2 and so on are given as the loop meets the entries and identify the
				// kind within the category.
				var kod = "W" + ++numer;
				var rodzaj = RodzajWeryfikacji.PobierzRodzajWeryfikacji(kod, kategoria.Id, kontekst);
				if (rodzaj == null)
					RodzajWeryfikacji.DodajRodzajWeryfikacji(rodzaj = new RodzajWeryfikacji { Kod = kod, KategoriaWeryfikacjiId = kategoria.Id, Nazwa = rodzajWeryfikacji.Key }, kontekst);
				rodzaj.GrupaWeryfikacjiId = grupa.Id;
				rodzaj.Zapisz(kontekst);
				// Only classes that are repository tables are checked, and only those with
				// findings are kept; any finding makes the result BLAD.
				var znalezione = klasy.Where(dane.ContainsKey).ToDictionary(klasa => klasa, rodzajWeryfikacji.Value).Where(k => k.Value.Count > 0).ToList();
				var weryfikacja = new WeryfikacjaImportu
				{
					IdSesji = sesja, RodzajWeryfikacjiId = rodzaj.Id, StatusWeryfikacji = WeryfikacjaImportu.Status.PRZEPROWADZONO,
					WynikWeryfikacji = znalezione.Count == 0 ? WeryfikacjaImportu.Wynik.POZYTYWNY : WeryfikacjaImportu.Wynik.BLAD
				};
				WeryfikacjaImportu.DodajWeryfikacjeImportu(weryfikacja, kontekst);
				Console.WriteLine("Weryfikacja {0} ({1}): {2} [{3}]", weryfikacja.Id, rodzajWeryfikacji.Key, weryfikacja.WynikWeryfikacji,
					string.Join("; ", znalezione.Select(k => k.Key + ": " + string.Join(", ", k.Value.Select(o => o.LokalnyId)))));
				foreach (var klasa in znalezione)
				{
					var klasaWeryfikacji = new KlasaWeryfikacjiImportu
					{
						WeryfikacjaImportuId = weryfikacja.Id, KlasaObiektuId = KlasaObiektu.PobierzKlaseObiektu(klasa.Key, kontekst).Id, IdSesji = sesja
					};
					KlasaWeryfikacjiImportu.DodajKlaseWeryfikacjiImportu(klasaWeryfikacji, kontekst);
					// One detail row per flagged object, its version id stored as
					// StartWersjaObiekt and its identifier as extra info.
					var szczegoly = klasa.Value.Select(o => new SzczegolyWeryfikacji
					{
						PrzestrzenNazw = o.PrzestrzenNazw, LokalnyId = o.LokalnyId, StartWersjaObiekt = o.WersjaId, DodatkoweInfo = o.Identyfikator,
						KlasaWeryfikacjiImportuId = klasaWeryfikacji.Id, IdSesji = sesja
					}).ToList();
					// A single detail goes to the single-object overload, several to the list
					// overload.
					if (szczegoly.Count == 1)
						SzczegolyWeryfikacji.DodajSzczegolyWeryfikacji(szczegoly[0], kontekst);
					else
						SzczegolyWeryfikacji.DodajSzczegolyWeryfikacji(szczegoly, kontekst);
				}
			}
		}

		/// <summary>Checks of the session's data, registered in SYS_KONTROLE.</summary>
		private static void Kontroluj(KontekstPolaczenia kontekst, List<string> klasy, Dictionary<string, List<string>> geometrie, string sesja, string plik)
		{
			// Each result holds a control code, its name and its error count; a count of 0 later
			// means POZYTYWNY.
			var wyniki = new List<Tuple<string, string, int>>();
			// Ids of objects with topology errors, used below to leave those parcels out of the
			// control data.
			var bledne = new HashSet<string>();
			foreach (var klasa in klasy.Where(geometrie.ContainsKey))
			{
				var kolumny = new List<string> { "LOKALNYID", "IDOBIEKTU" };
				foreach (TypKontroliTopologii typ in Enum.GetValues(typeof(TypKontroliTopologii)))
				{
					// One check per topology type and class, all with a tolerance of 0.005.
					var opcje = new OpcjeKontroliTopologii { IdSesji = sesja, Schemat = Bufor, Tabela = klasa, Kolumny = kolumny, Typ = typ, Tolerancja = 0.005m };
					if (klasa == "EGB_DZIALKA" && klasy.Contains("EGB_OBREB"))
					{
						// A parcel is reported with its precinct (an inner join), where the load holds precincts; a
						// change load without them checks its parcels alone.
						opcje.TabelaPowiazana = "EGB_OBREB";
						opcje.KolumnyTabeliPowiazanej = new[] { "IDOBREBU" };
						opcje.KolumnyKluczaTabeliPowiazanej = new[] { "IDOBIEKTU" };
						opcje.KolumnyKluczaObcego = new[] { "LOKALIZACJADZIALKI_IDOBIEKTU" };
					}
					var bledy = KontrolaTopologii.KontrolujTopologie(kontekst, opcje);
					wyniki.Add(Tuple.Create("TOPO_" + typ, typ + " " + klasa, bledy.Count));
					foreach (var blad in bledy)
					{
						// The error's IDOBIEKTU is cast to string, so it must be text or null.
						bledne.Add((string)blad["IDOBIEKTU"]);
						Console.WriteLine("Topologia {0}: {1} {2}{3}", typ, klasa, blad["LOKALNYID"], blad.ContainsKey("EGB_OBREB.IDOBREBU") ? " w obrębie " + blad["EGB_OBREB.IDOBREBU"] : "");
					}
				}
				// The country-bounds check runs once per class with geometry and adds one result
				// with the count of objects found.
				var poza = KontrolaPolozeniaWGranicachKraju.KontrolujPolozenie(kontekst,
					new OpcjeKontroliPolozeniaWGranicachKraju { IdSesji = sesja, Schemat = Bufor, Tabela = klasa, Kolumny = kolumny });
				wyniki.Add(Tuple.Create("KRAJ", "W granicach kraju " + klasa, poza.Count));
				foreach (var obiekt in poza)
					Console.WriteLine("Poza granicami kraju: {0} {1}", klasa, obiekt["LOKALNYID"]);
			}

			// Data for the controls: the county's current parcels (those the topology found aside) with their precinct in the
			// buffer or the repository, premises with a land register, units and precincts.
			var wBuforze = new DostawcaDanychDoKontroli(kontekst, Powiat, Bufor);
			var wDanych = new DostawcaDanychDoKontroli(kontekst, Powiat, Dane);
			// The filter takes only rows whose KONIECWERSJAOBIEKT is null, the current versions.
			var aktualne = new Dictionary<string, object> { { "KONIECWERSJAOBIEKT", null } };
			var dzialki = wBuforze.DajDane(Tabela("EGB_DZIALKA", "IDOBIEKTU", "LOKALNYID", "LOKALIZACJADZIALKI_IDOBIEKTU", "GEOMETRIA"), aktualne, bledne).ToList();
			// A parcel has no precinct when its LOKALIZACJADZIALKI_IDOBIEKTU is found as IDOBIEKTU
			// of EGB_OBREB neither in the buffer nor in the repository.
			var bezObrebu = dzialki.Where(d => !new[] { wBuforze, wDanych }.Any(z => z.CzyWartoscWystepuje("IDOBIEKTU", d["LOKALIZACJADZIALKI_IDOBIEKTU"], new[] { "EGB_OBREB" }, false))).ToList();
			wyniki.Add(Tuple.Create("OBREB", "Obręb działki", bezObrebu.Count));
			// GEOMETRIA is counted through a bool cast, which Tabela sets up by typing that column
			// bool.
			Console.WriteLine("Działki bez błędów topologii: {0}, z geometrią {1}, bez obrębu: {2}", dzialki.Count, dzialki.Count(d => (bool)d["GEOMETRIA"]), bezObrebu.Count);
			var lokale = wBuforze.DajLokaleZKsiegaWieczysta(Tabela("EGB_LOKAL", "IDOBIEKTU", "IDLOKALU"), aktualne, null).ToList();
			Console.WriteLine("Lokale z księgą wieczystą: {0}", string.Join(", ", lokale.Select(l => l["IDLOKALU"])));
			var jednostki = wBuforze.DajDane(Tabela("EGB_JEDEWID", "IDJEDNOSTKIEWID"), aktualne, null).Select(j => (string)j["IDJEDNOSTKIEWID"]).ToList();
			var obreby = wBuforze.DajDane(Tabela("EGB_OBREB", "IDOBREBU"), aktualne, null).Select(o => (string)o["IDOBREBU"]).ToList();

			// Counts come from wyniki: 5 results of which 2 have errors give 5 run, 3 positive and
			// 2 with errors.
			var kontrola = new Kontrola
			{
				TypPliku = Slowniki.ETypPliku.Egib, NazwaPliku = plik, NazwaSzablonuKontroli = "Kontrole repozytorium", SumaKontrolna = sesja,
				DataWykonania = DateTime.Now, KodSystemu = Powiat, StatusKontroli = Slowniki.EStatusKontroli.PRZEPROWADZONO.ToString(),
				LiczbaWeryOgolem = wyniki.Count, LiczbaWeryPrzeprowadzonych = wyniki.Count,
				LiczbaWeryPrzeprowPozytywanie = wyniki.Count(w => w.Item3 == 0), LiczbaWeryPrzeprowBlad = wyniki.Count(w => w.Item3 > 0)
			};
			// The returned control id links every result, unit and precinct registered below.
			var idKontroli = kontrola.ZarejestrujWynikKontroli(kontekst);
			foreach (var wynik in wyniki)
				new WynikKontroli(idKontroli, wynik.Item1, wynik.Item2, "PRZEPROWADZONO", wynik.Item3 == 0 ? "POZYTYWNY" : "BLAD", wynik.Item3).ZarejestrujWynikKontroli(kontekst);
			foreach (var jednostka in jednostki)
				new KontrolaJedEwid(idKontroli, jednostka).ZarejestrujKontroleJednostki(kontekst);
			foreach (var obreb in obreby)
				new KontrolaObreby(idKontroli, obreb).ZarejestrujKontroleObrebu(kontekst);
			Console.WriteLine("Kontrola {0}: {1} kontroli, z błędami {2}; jednostki [{3}], obręby [{4}]", idKontroli, wyniki.Count, kontrola.LiczbaWeryPrzeprowBlad,
				string.Join(", ", jednostki), string.Join(", ", obreby));

			// A failed building query is not rethrown; its ArgumentException message is registered
			// as a control failure and the first line printed.
			try
			{
				wBuforze.DajDane(Tabela("EGB_BUDYNEK", "IDOBIEKTU"), aktualne, null);
			}
			catch (ArgumentException e)
			{
				new NiepowodzenieKontroli { Data = DateTime.Now, KodSystemu = Powiat, Opis = "Kontrola budynków: " + e.Message }.ZarejestrujNiepowodzenieKontroli(kontekst);
				Console.WriteLine("Niepowodzenie kontroli budynków zarejestrowane: {0}", e.Message.Split('\n')[0]);
			}
		}

		/// <summary>
		/// Builds an empty table naming the class and the columns to fetch; GEOMETRIA is typed bool
		/// and every other column object.
		/// </summary>
		private static DataTable Tabela(string nazwa, params string[] kolumny)
		{
			var tabela = new DataTable(nazwa);
			foreach (var kolumna in kolumny)
				tabela.Columns.Add(kolumna, kolumna == "GEOMETRIA" ? typeof(bool) : typeof(object));
			return tabela;
		}

		private static string Obiekty(List<DaneZawiadomieniaDoKsep.Obiekt> obiekty)
		{
			// Lists the objects by their IDOBIEKTU attribute, comma-separated.
			return string.Join(", ", obiekty.Select(o => o.Atrybuty["IDOBIEKTU"]));
		}
	}
}
