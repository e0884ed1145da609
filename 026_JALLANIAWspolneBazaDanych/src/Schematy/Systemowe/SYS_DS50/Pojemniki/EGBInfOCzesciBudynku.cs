/*
 * Holds the values of a part of the referenced EGBBudynek. IDBUDYNKU is not stored but read from
 * ObiektRef, so it follows whatever that reference points to. ZapiszDane yields nothing, so saving
 * this object writes no rows by itself.
 */
using JALLANIA.Wspolne.Szablony.Ogolne;

namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public class EGBInfOCzesciBudynku : ObiektProcesuWersjonowanyRefBaza<EGBBudynek>, IEGBInfOCzesciBudynku
    {
        public long						IDBUDYNKU	                    => ObiektRef.ID;
        public string					DATA_ODU	                   {get; set;}
        public string					OZNACZENIE_CZ_BUD	           {get; set;}
        public Nieokreslony<string>		DATAROZBIORKI	               {get; set;}
        public Nieokreslony<long?>		IDPRZYCZYNAROZBIORKI	       {get; set;}

		protected override System.Collections.Generic.IEnumerable<JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.IDaneWykonania> ZapiszDane()
        {
			yield break;
        }
    }
}
