/*
 * ParametrKlauzula lets a report pick one entry of DostepneKlauzule by position and turns that
 * clause into text.
 */
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.Raporty.Parametry
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class ParametrKlauzula : ParametrBRABEDEX
    {
        private List<Klauzula> _dostepneKlauzule;

        [DataMember]
        public List<Klauzula> DostepneKlauzule
        {
            get { return _dostepneKlauzule; }
            set { _dostepneKlauzule = value; }
        }

        private uint _wybranaKlauzula;

        [DataMember]
        public uint WybranaKlauzula
        {
            get { return _wybranaKlauzula; }
            set { _wybranaKlauzula = value; }
        }

        /// <summary>
        /// The setter discards its value, so Typ is always ETPRKlauzula, even after
        /// deserialization.
        /// </summary>
        public override ETypParametruRaportu Typ
        {
            get { return ETypParametruRaportu.ETPRKlauzula; }
            set { return; }
        }

        public override object WartoscDlaRaportu
        {
            get
            {
                // WybranaKlauzula is a zero-based index. With three clauses, 0 to 2 select one,
                // while 3 or more give an empty string, as does a null entry. The chosen clause's
                // lines are joined with Environment.NewLine.
                if (DostepneKlauzule.Count > _wybranaKlauzula) 
                {
                    if (DostepneKlauzule[(int)_wybranaKlauzula] != null)
                    {
                        return string.Join(System.Environment.NewLine, _dostepneKlauzule[(int)_wybranaKlauzula].WierszeKlauzuli);
                    }
                }

                return string.Empty;
            }
        }
    }
}
