/*
 * Control data element holding report rows, each naming an object by kind, namespace, local id and
 * optional version date, plus free text.
 */
using System;
using System.Collections.Generic;
using GaltaLix.SKD.Common.BusinessLogic.Control;


namespace JALLANIA.Kontrole
{
	public class SzczegolyRaportuTabelarycznego : ControlDataElement
	{
		public SzczegolyRaportuTabelarycznego()
		{
			// Created here so a new instance never starts with a null list.
			Wiersze = new List<WierszRaportuTabelarycznego>();
		}
		public List<WierszRaportuTabelarycznego> Wiersze { get; set; }
	}

	public class WierszRaportuTabelarycznego
	{
		public string RodzajObiektu;
		public string PrzestrzenNazw;
		public string LokalnyId;
		public DateTime? IdWersji;
		public string DodatkoweInformacje;
	}
}
