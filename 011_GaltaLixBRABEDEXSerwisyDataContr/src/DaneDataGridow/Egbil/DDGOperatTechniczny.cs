/*
 * Holds one technical survey record as serializable values: identifier, acceptance and preparation
 * dates, author name and description, plus the instance id inherited from DDGObiekt. The
 * constructor passes nothing to a base constructor. It writes the inherited _idInstancjiObiektu
 * field directly.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    public class DDGOperatTechniczny: DDGObiekt
        {
        private string _identyfikator;
        private DateTime? _dataPrzyjecia;
        private DateTime? _dataSporzadzenia;
        private string _nazwaTworcy;
        private string _opisOperatu;

        public override EKlasaObiektu KlasaObiektu {
            get { return EKlasaObiektu.OperatTechniczny; }
        }

        [DataMember]
        public string Identyfikator {
            get { return _identyfikator; }
            set { _identyfikator = value; }
        }

        [DataMember]
        public DateTime? DataPrzyjecia {
            get { return _dataPrzyjecia; }
            set { _dataPrzyjecia = value; }
        }

        [DataMember]
        public DateTime? DataSporzadzenia {
            get { return _dataSporzadzenia; }
            set { _dataSporzadzenia = value; }
        }

        [DataMember]
        public string NazwaTworcy {
            get { return _nazwaTworcy; }
            set { _nazwaTworcy = value; }
        }

        [DataMember]
        public string OpisOperatu {
            get { return _opisOperatu; }
            set { _opisOperatu = value; }
        }

        /// <summary>
        /// idInstancjiObiektu is the third parameter, placed between the two dates. Callers that
        /// pass arguments by position must keep that order.
        /// </summary>
        public DDGOperatTechniczny(string identyfikator, DateTime? dataPrzyjecia, long? idInstancjiObiektu,
            DateTime? dataSporzadzenia, string nazwaTworcy, string opisOperatu)
            {
            _identyfikator = identyfikator;
            _dataPrzyjecia = dataPrzyjecia;
            _idInstancjiObiektu = idInstancjiObiektu;
            _dataSporzadzenia = dataSporzadzenia;
            _nazwaTworcy = nazwaTworcy;
            _opisOperatu = opisOperatu;
        }

        /// <summary>
        /// Leaves every field declared here null, so values are filled through the setters.
        /// </summary>
        public DDGOperatTechniczny() {
        }

        /// <summary>
        /// The copy is built only from the six values the constructor takes. Inherited values the
        /// constructor does not receive stay at the base defaults.
        /// </summary>
        public override object Clone() {
            return new DDGOperatTechniczny(_identyfikator, _dataPrzyjecia, _idInstancjiObiektu, _dataSporzadzenia, _nazwaTworcy, _opisOperatu);
        }
    }
}
