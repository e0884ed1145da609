/*
 * Holds one record's values and yields a single parameterised text INSERT into UDZIALYJREJ_TMP.
 * The INSERT is built from the static, lazily created pola field list that every instance shares.
 * ZapiszDane builds the query text from that list and defers the parameters until its lambda is
 * invoked, so property values are read at that moment.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	using JALLANIA.Wspolne.BazaDanych;
	using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
	using JALLANIA.Wspolne.Szablony.Ogolne;
	using Oracle.DataAccess.Types;
	
	public sealed class EGBUdzial : EGBOgolnyObiektBaza<EGBUdzial>, IEGBUdzial
	{
		public const string TABELA = "UDZIALYJREJ_TMP";
		
		#region POLA

		/// <summary>
		/// The columns from InicjujPolaEGBOgolnegoObiektu come first. The two Nieokreslony date
		/// properties go through Dodaj_NO with DaneWykonania.KonwertujParametr, which gives a
		/// conversion from DateTimeOffset? to OracleTimeStampTZ?, the Oracle type that carries a
		/// time-zone offset.
		/// </summary>
		private static System.Lazy<PolaObiektu<EGBUdzial>>
		pola = ObiektRozszerzenia.UtworzPola<EGBUdzial>(
		pola => 
		{
			pola.InicjujPolaEGBOgolnegoObiektu();
			pola.Dodaj(x => x.IDRODZAJUUDZJREJ);
			pola.Dodaj(x => x.IDJEDNREJ);
			pola.Dodaj(x => x.IDPODMIOTUEW);
			pola.Dodaj(x => x.LICZNIK);
			pola.Dodaj(x => x.MIANOWNIK);
			pola.Dodaj(x => x.IDGRUPYREJ);
			pola.Dodaj(x => x.IDRODZAJUWLSWLD);
			pola.Dodaj_NO<System.DateTimeOffset?, OracleTimeStampTZ?>(x => x.WAZNY_OD, DaneWykonania.KonwertujParametr);
			pola.Dodaj_NO<System.DateTimeOffset?, OracleTimeStampTZ?>(x => x.WAZNY_DO, DaneWykonania.KonwertujParametr);
		});

		public long
		IDRODZAJUUDZJREJ { get; set; }
		
		public long
		IDJEDNREJ { get; set; }
		
		public long
		IDPODMIOTUEW { get; set; }
		
		public decimal
		LICZNIK { get; set; }
		
		public decimal
		MIANOWNIK { get; set; }
		
		public long
		IDGRUPYREJ { get; set; }
		
		public long
		IDRODZAJUWLSWLD { get; set; }
		
		/// <summary>
		/// Registered with the explicit OracleTimeStampTZ? conversion, unlike the long and decimal
		/// properties, which use plain Dodaj.
		/// </summary>
		public JALLANIA.Wspolne.Szablony.Ogolne.Nieokreslony<System.DateTimeOffset?>
		WAZNY_OD { get; set; }
		
		public JALLANIA.Wspolne.Szablony.Ogolne.Nieokreslony<System.DateTimeOffset?>
		WAZNY_DO { get; set; }
		
		#endregion

		#region Do zapisu do bazy

		/// <summary>
		/// Yields exactly one command, with no conditional second insert.
		/// </summary>
		protected override System.Collections.Generic.IEnumerable<IDaneWykonania> ZapiszDane()
		{
			yield return new JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania
			{
				TypZapytania = JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
				Zapytanie = pola.Value.UtworzZapytanie_SQL_INSERT(TABELA),
				TworzenieParametrowZapytania = () => 
				pola.Value.UtworzParametry_SQL_INSERT(this)
			};
		}
		#endregion
	}
}
