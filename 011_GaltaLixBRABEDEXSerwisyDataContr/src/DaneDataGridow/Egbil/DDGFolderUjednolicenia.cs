/*
 * Carries counts for one folder as a data contract: the folder name NazwaFoldetu plus total,
 * processed and unprocessed file counts. Each is a nullable [DataMember] property with no logic,
 * and the class has no Clone.
 */
using System.Runtime.Serialization;
using GaltaLix.BRABEDEX.Serwisy.DataContracts;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGFolderUjednolicenia 
    {
        # region Pola prywatne

        private string _nazwaFoldetu;
		/// <summary>
		/// The three counts are independent int? values, so nothing here makes processed plus
		/// unprocessed equal the total; null means a count was not given.
		/// </summary>
		private int? _iloscPlikow;
        private int? _iloscPlikowPrzetworzonych;
        private int? _iloscPlikowNieprzetworzonych;
        

     
        # endregion //Pola prywatne
			
		# region Właściwości
        [DataMember]
        public string NazwaFoldetu
        {
            get { return _nazwaFoldetu; }
            set { _nazwaFoldetu = value; }
        }

        [DataMember]
        public int? IloscPlikow
        {
            get { return _iloscPlikow; }
            set { _iloscPlikow = value; }
        }

        [DataMember]
        public int? IloscPlikowPrzetworzonych
        {
            get { return _iloscPlikowPrzetworzonych; }
            set { _iloscPlikowPrzetworzonych = value; }
        }

        [DataMember]
        public int? IloscPlikowNieprzetworzonych
        {
            get { return _iloscPlikowNieprzetworzonych; }
            set { _iloscPlikowNieprzetworzonych = value; }
        }
        
        # endregion //Właściwości
    }
}
