/*
 * Plain data holder for a system record: identifier, code and type.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS00.Pojemniki {

	/// <summary>
	/// System.
	/// </summary>
	public class System : ISystem {
		public long ID { get; set; }
		public string KOD { get; set; }
		public TypSystemu Typ { get; set; }
	}
}
