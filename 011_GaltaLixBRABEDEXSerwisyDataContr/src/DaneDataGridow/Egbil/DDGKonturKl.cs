/*
 * Data-contract record for an EKlasaObiektu.KonturKl object. It holds the obręb name and code, an
 * identifier and a Geometria, the names of the administrative units, and the OznKlasy and
 * OznUzytku markings. The soil type is held twice: as the nullable ETypGleby enum and as the text
 * form TypGlebyString. Every other member is an auto-property with no checks. TypGlebyString is
 * computed from TypGleby on each read, so the text can never disagree with the enum.
 */
using System;
using System.Runtime.Serialization;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public class DDGKonturKl : DDGObiektZProstymKlonowaniem
    {
        [DataMember]
        public override EKlasaObiektu KlasaObiektu
        {
            get { return EKlasaObiektu.KonturKl; }
        }

        [DataMember]
        public String NazwaObrebu
        {
            get;
            set;
        }

        [DataMember]
        public String KodObrebu
        {
            get;
            set;
        }

        [DataMember]
        public String Identyfikator
        {
            get;
            set;
        }

        [DataMember]
        public Geometry Geometria
        {
            get;
            set;
        }

        [DataMember]
        public String TypGlebyNieokreslonosc
        {
            get;
            set;
        }

        [DataMember]
        public String OznTypuGleby
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaWojewodztwa
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaPowiatu
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaGminy
        {
            get;
            set;
        }

        [DataMember]
        public String NazwaJednostkiEwidencyjnej
        {
            get;
            set;
        }

        [DataMember]
        public String OznKlasy
        {
            get;
            set;
        }

        [DataMember]
        public String OznUzytku
        {
            get;
            set;
        }

        /// <summary>
        /// A null value means no soil type is set, and TypGlebyString then returns null.
        /// </summary>
        [DataMember]
        public ETypGleby? TypGleby
        {
            get;
            set;
        }

        /// <summary>
        /// Has no backing field, so the text always follows the current TypGleby. A property
        /// initialiser or a deserializer cannot store a different text here.
        /// </summary>
        [DataMember]
        public String TypGlebyString
        {
            get
            {
                if( TypGleby == null )
                {
                    return null;
                }

                // Each of the six named values maps to its own fixed Polish description.
                switch( TypGleby )
                {
                    case ETypGleby.GlebyOrneGor:
                        return "gleba gruntów ornych na terenach górskich";

                    case ETypGleby.GlebyOrneNizWyz:
                        return "gleba gruntów ornych na terenach nizinnych i wyżynnych";

                    case ETypGleby.GlebyLakIPasGor:
                        return "gleba łąk trwałych i pastwisk trwałych na terenach górskich";

                    case ETypGleby.GlebyLakIPasNizWyz:
                        return "gleba łąk trwałych i pastwisk trwałych na terenach nizinnych i wyżynnych";

                    case ETypGleby.GlebyLesneGor:
                        return "gleba gruntów leśnych na terenach górskich";

                    case ETypGleby.GlebyLesneNizWyz:
                        return "gleba gruntów leśnych na terenach nizinnych i wyżynnych";

                    // Any other defined value falls back to the enum member's name. A number that
                    // matches no member makes Enum.GetName return null.
                    default:
                        return Enum.GetName( typeof( ETypGleby ), TypGleby );
                }
            }
            // The empty private setter gives this DataMember property the setter the data contract
            // serializer requires. Any value that arrives during deserialization is dropped, and
            // the getter recomputes the text.
            private set{}
        }
    }
}
