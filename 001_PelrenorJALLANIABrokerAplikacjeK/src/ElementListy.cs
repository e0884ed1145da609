/*
 * Immutable key/value pair for list controls, built from a KeyValuePair or from two strings;
 * ToString returns only the value, so a control displays the value while Klucz stays available for
 * lookup.
 */
using System.Collections.Generic;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public class ElementListy
    {
        readonly string _klucz;
        readonly string _wartosc;

        public ElementListy(KeyValuePair<string, string> pozycjaListy)
        {
            _klucz = pozycjaListy.Key;
            _wartosc = pozycjaListy.Value;
        }

        public ElementListy(string klucz, string wartosc)
        {
            _klucz = klucz;
            _wartosc = wartosc;
        }

        public string Klucz
        {
            get { return _klucz; }
        }

        public string Wartosc
        {
            get { return _wartosc; }
        }

        public override string ToString()
        {
            return _wartosc;
        }

    }



}
