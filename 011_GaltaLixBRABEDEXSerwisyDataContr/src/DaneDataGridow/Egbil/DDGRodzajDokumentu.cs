/*
 * Carries one document kind as five plain settable values: a nullable id, a code, a description,
 * and separate names for a grid and for a report. Unlike the other classes here it has no data
 * contract attributes and no base class. The only way to build one is the five-argument
 * constructor, which stores each argument unchanged.
 */
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Runtime.Serialization.Json;


namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    public class DDGRodzajDokumentu
    {
        long? _IdRodzDok;
        string _KodRodzDok;
        string _OpisRodzDok;
        string _NazwaDoGrida;
        string _NazwaDoRaportu;

        public long? IdRodzDok
        {
            get { return _IdRodzDok; }
            set { _IdRodzDok = value; }
        }

        public string KodRodzDok
        {
            get { return _KodRodzDok; }
            set { _KodRodzDok = value; }
        }

        public string OpisRodzDok
        {
            get { return _OpisRodzDok; }
            set { _OpisRodzDok = value; }
        }

        public string NazwaDoGrida
        {
            get { return _NazwaDoGrida; }
            set { _NazwaDoGrida = value; }
        }

        public string NazwaDoRaportu
        {
            get { return _NazwaDoRaportu; }
            set { _NazwaDoRaportu = value; }
        }

        /// <summary>
        /// No parameterless constructor exists, so every instance starts with all five values
        /// chosen by the caller, any of which may be null.
        /// </summary>
        public DDGRodzajDokumentu(long? idRodzDok, string kodRodzDok, string opisRodzDok, string nazwaDoGrida, string nazwaDoRaportu)
        {
            _IdRodzDok = idRodzDok;
            _KodRodzDok = kodRodzDok;
            _OpisRodzDok = opisRodzDok;
            _NazwaDoGrida = nazwaDoGrida;
            _NazwaDoRaportu = nazwaDoRaportu;
        }
    }
}
