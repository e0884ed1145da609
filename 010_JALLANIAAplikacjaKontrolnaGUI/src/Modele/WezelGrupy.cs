/*
 * A group node of the verification tree whose children, of any node kind, sit in a list created
 * with the node, never replaced, and filled by callers through Dzieci.
 */
using System.Collections.Generic;

namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public class WezelGrupy : WezelDrzewkaWeryfikacji, IWezelZDziecmi
    {
        private readonly List<WezelDrzewkaWeryfikacji> _dzieci = new List<WezelDrzewkaWeryfikacji>();


        public WezelGrupy(string id, string nazwa) : base(id, nazwa)
        { }

        public List<WezelDrzewkaWeryfikacji> Dzieci
        {
            get
            {
                return _dzieci;
            }
        }
    }
}
