/*
 * Produces foreign-key value sets for a row of a main table. With no intermediate table, the main
 * row itself yields exactly one set. With an intermediate table, each intermediate row linked to
 * the main row yields one set. The set holds the values of the configured attributes, in the order
 * their names were given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace JALLANIA.Kontrole
{
	public class DostawcaWartosciKluczyObcych
	{
		private readonly IList<string> _nazwyAtrybutowKluczaObcego;
		private readonly DataTable _tabelaPosredniczaca;
		
		public DostawcaWartosciKluczyObcych(IList<string> nazwyAtrybutowKluczaObcego, DataTable tabelaPosredniczaca)
		{
			_nazwyAtrybutowKluczaObcego = nazwyAtrybutowKluczaObcego;
			_tabelaPosredniczaca = tabelaPosredniczaca;
		}

		public IEnumerable<object[]> DajWartosciKluczaObcego(DataRow wierszTabeliGlownej)
		{
			// Lazy iterator: nothing is read until the caller enumerates, so a null intermediate
			// table is checked only then.
			foreach (DataRow wierszPosredniczaca in (_tabelaPosredniczaca == null ? new DataRow[] { wierszTabeliGlownej } : DajWierszeTabeliPosredniczacej(wierszTabeliGlownej)))
			{
				object[] wartosci = new object[_nazwyAtrybutowKluczaObcego.Count];
				for (int i = 0; i < wartosci.Length; i++)
					wartosci[i] = wierszPosredniczaca[_nazwyAtrybutowKluczaObcego[i]];
				yield return wartosci;
			}
		}

		private DataRow[] DajWierszeTabeliPosredniczacej(DataRow wierszTabeliGlownej)
		{
			// A main row with no idObiektu matches nothing.
			if (wierszTabeliGlownej["idObiektu"] is DBNull)
				return new DataRow[0];

			StringBuilder warunkiSelecta = new StringBuilder();
			// The link column is the main table's name plus "_idObiektu": table "Dzialka" with id
			// 5 gives the filter "[Dzialka_idObiektu]=5".
			warunkiSelecta.AppendFormat("[{0}{1}]={2}", wierszTabeliGlownej.Table.TableName, "_idObiektu", NarzedziaDanych.FormatujLiteral(wierszTabeliGlownej["idObiektu"]));

			// The version check is added only when the main table has startWersjaObiekt; a row
			// with that column null matches nothing.
			if (wierszTabeliGlownej.Table.Columns.Contains("startWersjaObiekt"))
			{
				if (wierszTabeliGlownej["startWersjaObiekt"] is DBNull)
					return new DataRow[0];

				warunkiSelecta.AppendFormat(" and [{0}]={1}", "startWersjaObiekt", NarzedziaDanych.FormatujLiteral(wierszTabeliGlownej["startWersjaObiekt"]));
			}

			return _tabelaPosredniczaca.Select(warunkiSelecta.ToString());
		}
	}
}
