/*
 * Document record with a kind, office marks, a signature, a description, an author name and a
 * required document date.
 */
using System;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBDokument : IEGBOgolnyObiekt
	{
		long IDRODZDOK { get; }
		string OZNKANCDOK { get; }
		string SYGNATURADOK { get; }
		string OPISDOKUMENTU { get; }
		string NAZWATWORCY { get; }
		DateTimeOffset DATA_DOKUMENTU { get; }
	}
}
