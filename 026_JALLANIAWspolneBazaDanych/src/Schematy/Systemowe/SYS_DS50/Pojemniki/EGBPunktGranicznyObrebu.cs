/*
 * Holds a link between a boundary point and a referenced EGBObrebEwidencyjny. It yields one
 * parameterised text INSERT into PUNKTYGR_OBREBY_TMP, using a static, lazily built field list
 * shared by all instances.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	using JALLANIA.Wspolne.BazaDanych;
	using JALLANIA.Wspolne.Szablony.Ogolne;

	public class EGBPunktGranicznyObrebu : ObiektProcesuWersjonowanyRefBaza<EGBObrebEwidencyjny>, IEGBPunktGranicznyObiektu
	{
		public const string TABELA = "PUNKTYGR_OBREBY_TMP";
		
		#region Własności pojemnika

		/// <summary>
		/// Has no setter: the column value is ObiektRef.ID, read each time the INSERT parameters
		/// are built.
		/// </summary>
		public long
		IDOBREBU { get { return ObiektRef.ID; } }
		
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
		
		private static System.Lazy<PolaObiektu<EGBPunktGranicznyObrebu>>
		pola = ObiektRozszerzenia.UtworzPola<EGBPunktGranicznyObrebu>(
		pola => 
		{
			// The columns from InicjujPolaObiektuProcesuWersjonowanegoRef come before the two
			// identifiers.
			pola.InicjujPolaObiektuProcesuWersjonowanegoRef();
			pola.Dodaj(x => x.IDOBREBU);
			pola.Dodaj(x => x.IDPUNKTUGR);
		});
		#endregion
	}
}
