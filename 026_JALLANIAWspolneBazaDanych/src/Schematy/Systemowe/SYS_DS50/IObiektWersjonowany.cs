/*
 * Versioning dates, offered as a read-only view and as a writable variant that redeclares the same
 * properties with setters.
 */
using System;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50
{
	/// <summary>
	/// Obiekty z wersjonowaniem.
	/// </summary>
	public interface IObiektWersjonowany
	{
		DateTimeOffset DATAUTW { get; }
		DateTimeOffset DATAWER { get; }
		/// <summary>
		/// Nullable, unlike the creation and version dates above it.
		/// </summary>
		DateTimeOffset? DATAARCH { get; }
	}

	/// <summary>
	/// Obiekty z wersjonowaniem.
	/// </summary>
	public interface IObiektWersjonowany_ : IObiektWersjonowany
	{
		new DateTimeOffset DATAUTW { get; set; }
		new DateTimeOffset DATAWER { get; set; }
		new DateTimeOffset? DATAARCH { get; set; }
	}
}
