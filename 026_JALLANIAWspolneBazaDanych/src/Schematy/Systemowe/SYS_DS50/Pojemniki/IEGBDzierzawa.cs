/*
 * Record with an identifier, a description of the right, a land area, a required start date and an
 * optional end date wrapped in Nieokreslony.
 */
using System;
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
	public interface IEGBDzierzawa : IEGBOgolnyObiekt
	{
		string IDENTYFIKATOR { get; }
		string OPISPRAWA { get; }
		decimal POWGRUNTOW { get; }
		DateTimeOffset WAZNY_OD { get; }
		Nieokreslony< DateTimeOffset? > WAZNY_DO { get; }
	}
}
