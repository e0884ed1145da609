/*
 * Holds one record's values and turns them into up to two parameterised text INSERT commands. The
 * first goes into PUNKTYGR_TMP and is built from the pola field list. The second goes into
 * PUNKTYGR_GEOM2000_TMP, is built from polaGEOM, and is produced only when GEOMETRIA_2000 is set.
 * Both field lists are static and lazy, so each is built once on first use and shared by every
 * instance. ZapiszDane yields the main row before the geometry row.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	using JALLANIA.Wspolne.BazaDanych;
	using static JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie;
	using JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS;
	using JALLANIA.Wspolne.Szablony.Ogolne;
	
	public sealed class EGBPunktGraniczny : EGBOgolnyObiektBaza<EGBPunktGraniczny>, IEGBPunktGraniczny
	{
		public const string TABELA = "PUNKTYGR_TMP";
		public const string TABELA_GEOM = "PUNKTYGR_GEOM2000_TMP";
		
		#region POLA

		/// <summary>
		/// Column list for the main table: the columns added by InicjujPolaEGBOgolnegoObiektu come
		/// first, then the properties below. The five Nieokreslony properties are registered
		/// through Dodaj_NO rather than Dodaj.
		/// </summary>
		private static System.Lazy<PolaObiektu<EGBPunktGraniczny>>
		pola = ObiektRozszerzenia.UtworzPola<EGBPunktGraniczny>(
		pola => 
		{
			pola.InicjujPolaEGBOgolnegoObiektu();
			pola.Dodaj(x => x.IDENTYFIKATOR);
			pola.Dodaj(x => x.NREWPUNKTU);
			pola.Dodaj(x => x.DODATKOWE_INFO);
			pola.Dodaj_NO(x => x.OZNMATZROD);
			pola.Dodaj_NO(x => x.IDSTABILIZPKT);
			pola.Dodaj_NO(x => x.IDZRODPOLOZ);
			pola.Dodaj_NO(x => x.IDBLADPOLOZ);
			pola.Dodaj_NO(x => x.IDRZEDUGR);
			pola.Dodaj(x => x.ETYKIETA);
		});

		public string
		IDENTYFIKATOR { get; set; }
		
		public long
		NREWPUNKTU { get; set; }
		
		public string
		DODATKOWE_INFO { get; set; }
		
		public JALLANIA.Wspolne.Szablony.Ogolne.Nieokreslony<string>
		OZNMATZROD { get; set; }
		
		public JALLANIA.Wspolne.Szablony.Ogolne.Nieokreslony<long?>
		IDSTABILIZPKT { get; set; }
		
		public JALLANIA.Wspolne.Szablony.Ogolne.Nieokreslony<long?>
		IDZRODPOLOZ { get; set; }
		
		public JALLANIA.Wspolne.Szablony.Ogolne.Nieokreslony<long?>
		IDBLADPOLOZ { get; set; }
		
		public JALLANIA.Wspolne.Szablony.Ogolne.Nieokreslony<long?>
		IDRZEDUGR { get; set; }
		
		public string
		ETYKIETA { get; set; }
		
		#endregion
		
		#region GEOMETRIA

		/// <summary>
		/// Written only by the geometry INSERT through polaGEOM; when it is null, no geometry
		/// command is produced at all.
		/// </summary>
		public JALLANIA.Wspolne.BazaDanych.Klient.UDT.MDSYS.SDO_GEOMETRY
		GEOMETRIA_2000 { get; set; }
		
		/// <summary>
		/// Field list for the geometry table, kept apart from pola, so GEOMETRIA_2000 and IDSTREFY
		/// appear only in the second INSERT.
		/// </summary>
		private static System.Lazy<PolaObiektu<EGBPunktGraniczny>> 
		polaGEOM = ObiektRozszerzenia.UtworzPola<EGBPunktGraniczny>(
		pola => 
		{
			pola.InicjujPolaObiektuProcesuID();
			pola.Dodaj(x => x.GEOMETRIA_2000);
			pola.Dodaj(x => x.IDSTREFY);
		});

		#endregion
		
		#region SAP
		
		/// <summary>
		/// Stored only with the geometry row, so its value is not written anywhere when
		/// GEOMETRIA_2000 is null.
		/// </summary>
		public long 
		IDSTREFY { get; set; }
		
		#endregion
		
		#region Do zapisu do bazy

		/// <summary>
		/// As an iterator, this runs nothing until it is enumerated. The GEOMETRIA_2000 check
		/// happens only when the consumer asks for the second item. Parameters are built when a
		/// lambda is invoked, so property values are read at that moment, not when the command is
		/// yielded.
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
			if (GEOMETRIA_2000 != null)
			{
				yield return new JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.DaneWykonania
				{
					TypZapytania = JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.TypZapytania.Tekst,
					Zapytanie = polaGEOM.Value.UtworzZapytanie_SQL_INSERT(TABELA_GEOM),
					TworzenieParametrowZapytania = () => 
					polaGEOM.Value.UtworzParametry_SQL_INSERT(this)
				};
			}
		}
		#endregion
	}
}
