/*
 * Holds a user's territorial access as three id arrays, matching TERYT string arrays and two
 * prebuilt where-clause strings. Both methods pick the first non-empty id array in the fixed order
 * Voivodeships, Counties, Boroughs.
 */
using System;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.UserRights
{
    [Serializable]
    [DataContract]
    public class AccessScope
    {
        [DataMember]
        public long[] Voivodeships {get;set;}

        [DataMember]
        public long[] Counties { get; set; }

        [DataMember]
        public long[] Boroughs { get; set; }

        [DataMember]
        public String[] VoivodeshipsTeryt { get; set; }

        [DataMember]
        public String[] CountiesTeryt { get; set; }

        [DataMember]
        public String[] BoroughsTeryt { get; set; }

        [DataMember]
        public String AccessWhereClause { get; set; }

        [DataMember]
        public String AccessVoivodeshipsWhereClause { get; set; }


        public String GetCurrentAccessTableName()
        {
            // Every array must be non-null because Length is read directly; if all three are empty
            // the result is null. Example: Voivodeships empty and Counties {5, 7} gives "POWIATY".
            if (Voivodeships.Length != 0) {
                return "WOJEWODZTWA";
            }
            if (Counties.Length != 0) {
                return "POWIATY";
            }
            if (Boroughs.Length != 0) {
                return "GMINY";
            }

            return null;
        }

        /// <summary>
        /// Uses the same order as GetCurrentAccessTableName, so the two calls agree on the level;
        /// it returns the stored array itself, not a copy.
        /// </summary>
        public long[] GetCurrentAccessList()
        {
            if (Voivodeships.Length != 0) {
                return this.Voivodeships;
            }
            if (Counties.Length != 0) {
                return this.Counties;
            }
            if (Boroughs.Length != 0) {
                return this.Boroughs;
            }

            return null;
        }


    }
}
