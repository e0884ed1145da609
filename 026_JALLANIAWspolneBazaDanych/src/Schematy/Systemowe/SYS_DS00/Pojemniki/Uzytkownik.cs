/*
 * Plain data holder for a user: identifier, code, owning system and type.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki {

	/// <summary>
	/// Użytkownik.
	/// </summary>
	public class Uzytkownik : IUzytkownik {
		public long ID { get; set; }
		public string KOD { get; set; }
		public ISystem System { get; set; }
		public TypUzytkownika Typ { get; set; }
	}
}
