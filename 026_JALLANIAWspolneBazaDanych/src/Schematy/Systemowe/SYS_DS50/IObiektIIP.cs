using System;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
	/// <summary>
	/// Globalne identyfikatory stosowane w bazie EGiB.
	/// </summary>
	public interface IObiektIIP
	{
		string IIP_PRZESTRZEN { get; }
		string IIP_ID { get; }
		DateTimeOffset IIP_WERSJA { get; }
	}

	/// <summary>
	/// Globalne identyfikatory stosowane w bazie EGiB.
	/// </summary>
	public interface IObiektIIP_ : IObiektIIP
	{
		/// <summary>
		/// Each new member hides its read-only counterpart, so an implementation must return the
		/// same value through both.
		/// </summary>
		new string IIP_PRZESTRZEN { get; set; }
		new string IIP_ID { get; set; }
		new DateTimeOffset IIP_WERSJA { get; set; }
	}
}
