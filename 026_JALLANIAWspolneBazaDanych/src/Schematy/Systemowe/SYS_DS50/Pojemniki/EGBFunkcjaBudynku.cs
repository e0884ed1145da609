/*
 * Pairs IDFUNUZYTBUD with the ID of the referenced EGBBudynek, which is read from ObiektRef each
 * time. ZapiszDane yields an empty sequence, so saving produces no statements.
 */
namespace JALLANIA.Wspolne.BazaDanych.Schematy.Systemowe.SYS_DS50.Pojemniki
{
    public class EGBFunkcjaBudynku : ObiektProcesuWersjonowanyRefBaza<EGBBudynek>, IEGBFunkcjaBudynku
    {
        public long					IDBUDYNKU	                    => ObiektRef.ID;
		public long					IDFUNUZYTBUD	                   {get; set;}

		protected override System.Collections.Generic.IEnumerable<JALLANIA.Wspolne.BazaDanych.Klient.Polaczenie.IDaneWykonania> ZapiszDane()
        {
			yield break;
        }
    }
}
