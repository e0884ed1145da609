/*
 * Base of the verification tree: each node carries an identifier and display name set once by the
 * derived constructor and read-only afterwards.
 */
namespace JALLANIA.AplikacjaKontrolnaGUI.Modele
{
    public abstract class WezelDrzewkaWeryfikacji
    {
        private readonly string _id;
        private readonly string _nazwa;


        protected WezelDrzewkaWeryfikacji(string id, string nazwa)
        {
            _id = id;
            _nazwa = nazwa;
        }

        public string Id => _id;

        public string Nazwa => _nazwa;
    }
}
