/*
 * Base for generators that write a RaportNiezgodnosci to a file. A subclass supplies the file
 * extension and content type and implements Generate for a full file path, using the report,
 * notification identifier, author and user name that the constructor stores in protected read-only
 * fields.
 */
using System;

using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient.RaportyNiezgodnosci
{
    public abstract class Generator
    {
        protected readonly RaportNiezgodnosci _raportNiezgodnosci;
        protected readonly string _zawiadomienieId;
        protected readonly string _userName;
        protected readonly string _autor;

        public abstract string FileExtension { get; }
        public abstract string ContentType { get; }

        public abstract void Generate(string pelnaSciezkaPliku);

        /// <summary>
        /// Only the report and the user name are checked for null, so a null notification
        /// identifier or author is stored as given.
        /// </summary>
        protected Generator(RaportNiezgodnosci raportNiezgodnosci, string identyfikatorZawiadomienia, string autorRaportuNiezgodnosci, string nazwaUzytkownika)
        {
            if (raportNiezgodnosci == null)
            {
                throw new ArgumentNullException("raportNiezgodnosci");
            }
            if (nazwaUzytkownika == null)
            {
                throw new ArgumentNullException("nazwaUzytkownika");
            }

            _raportNiezgodnosci = raportNiezgodnosci;
            _zawiadomienieId = identyfikatorZawiadomienia;
            _autor = autorRaportuNiezgodnosci;
            _userName = nazwaUzytkownika;
        }
    }
}
