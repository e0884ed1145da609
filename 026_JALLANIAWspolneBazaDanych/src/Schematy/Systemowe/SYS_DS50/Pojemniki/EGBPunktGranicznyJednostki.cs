/*
 * Holds a link between a boundary point and a referenced EGBJednostkaEwidencyjna. It yields one
 * parameterised text INSERT into PUNKTYGR_JEDNOSTKI_TMP, using a static, lazily built field list
 * shared by all instances.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	using JALLANIA.Wspolne.BazaDanych;
	using JALLANIA.Wspolne.Szablony.Ogolne;

	public class EGBPunktGranicznyJednostki : ObiektProcesuWersjonowanyRefBaza<EGBJednostkaEwidencyjna>, IEGBPunktGranicznyObiektu
	{
		public const string TABELA = "PUNKTYGR_JEDNOSTKI_TMP";
		
		#region Własności pojemnika

		/// <summary>
		/// Has no setter: the column value is ObiektRef.ID, read each time the INSERT parameters
		/// are built.
		/// </summary>
		public long
		IDJEDNOSTKI { get { return ObiektRef.ID; } }
		
		public long
		IDPUNKTUGR { get; set; }

		#endregion

		#region Do zapisu do bazy

		/// <summary>
		/// Yields exactly one command; the parameter lambda reads this only when it is invoked.
		/// </summary>
		protected override System.Collections.Generic.IEnumerable<JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.IDaneWykonania> ZapiszDane()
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

		#region Deklaracje pól pojemnika (tabeli docelowej)
		
		private static System.Lazy<PolaObiektu<EGBPunktGranicznyJednostki>>
		pola = ObiektRozszerzenia.UtworzPola<EGBPunktGranicznyJednostki>(
		pola => 
		{
			// The columns from InicjujPolaObiektuProcesuWersjonowanegoRef come before the two
			// identifiers.
			pola.InicjujPolaObiektuProcesuWersjonowanegoRef();
			pola.Dodaj(x => x.IDJEDNOSTKI);
			pola.Dodaj(x => x.IDPUNKTUGR);
		});
		#endregion
	}
}
