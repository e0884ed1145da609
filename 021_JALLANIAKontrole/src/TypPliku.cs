/*
 * Fixed catalogue of known file types, exposed as a static list. Each entry carries an id, a short
 * name, a full description and an EGB flag. String conversion returns the short name. Only the
 * "egib_i" entry counts as initial EGB, and only if its flag is also set.
 */
using System.Collections.Generic;

namespace JALLANIA.Kontrole
{
	public class TypPliku
	{
		/// <summary>
		/// Returns the same list instance each time, so adding or removing items changes the
		/// catalogue for every caller.
		/// </summary>
		public static List<TypPliku> Wszystkie { get { return TypyPlikow; } }

		/// <summary>
		/// Only the first two entries, egib_i and egib_r, are flagged as EGB.
		/// </summary>
		private static readonly List<TypPliku> TypyPlikow = new List<TypPliku>
		{
			new TypPliku("egib_i", "EGiB", "Inicjalny plik GML z danymi ewidencji gruntów i budynków", true),
			new TypPliku("egib_r", "EGiB różnicowy", "Różnicowy plik GML z danymi ewidencji gruntów i budynków", true),
			new TypPliku("egib_nkw", "EGiB -> NKW", "Plik XML zawiadomienia o zmianach danych dokonanych w ewidencji gruntów i budynków adresowanego do sądu rejonowego prowadzącego księgi wieczyste", false),
			new TypPliku("egib_op", "EGiB -> Organ Podatkowy",  "Plik XML zawiadomienia o zmianach danych dokonanych w ewidencji gruntów i budynków adresowanego do organu podatkowego podatku od nieruchomości, podatku rolnego oraz podatku leśnego", false),
			new TypPliku("nkw_egib", "NKW -> EGiB",  "Plik XML zawiadomienia o zmianach danych dokonanych w księdze wieczystej", false),
			new TypPliku("jallania_egib", "JALLANIA -> EGiB", "Plik XML zawiadomienia o zmianach dokonanych w bazie danych PESEL", false),
			new TypPliku("jallania_arimr", "JALLANIA -> ARiMR", "Plik XML zawiadomienia o zmianach danych dokonanych w ewidencji gruntów i budynków adresowanego do Agencji Restrukturyzacji i Modernizacji Rolnictwa", false),
			new TypPliku("rciwn", "RCiWN", "Plik XML zasilenia repozytorium JALLANIA wybranymi informacjami RCiWN", false)
		};

		private readonly string _id;
		private readonly string _nazwa;
		private readonly string _pelnaNazwa;
		private readonly bool _czyEgb;

		/// <summary>
		/// czyEgb defaults to false, so types built with three arguments are not EGB.
		/// </summary>
		public TypPliku(string id, string nazwa, string pelnaNazwa, bool czyEgb = false)
		{
			_id = id;
			_nazwa = nazwa;
			_pelnaNazwa = pelnaNazwa;
			_czyEgb = czyEgb;
		}

		public string Id { get { return _id; }}
		public string Nazwa { get { return _nazwa; }}
		public string PelnaNazwa { get { return _pelnaNazwa; }}
		public bool CzyEgb { get { return _czyEgb; } }
		/// <summary>
		/// Needs both the flag and the exact id; a type made with id "egib_i" and czyEgb false
		/// gives false.
		/// </summary>
		public bool CzyEgbInicjalny { get { return _czyEgb && _id == "egib_i"; } }

		public override string ToString()
		{
			// For example, the egib_nkw entry shows as "EGiB -> NKW".
			return Nazwa;
		}
	}
}
