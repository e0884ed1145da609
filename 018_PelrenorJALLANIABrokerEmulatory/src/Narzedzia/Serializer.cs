/*
 * Builds sample response objects for the notification interfaces in code and serialises one of
 * them to XML in memory. Run creates an XmlSerializer for the system-information response, passing
 * SystemJallania as a known extra type. It writes the object from
 * DajPobierzInformacjeOSystemieObiektOdpowiedzi through an XmlWriter over a StringWriter. The
 * other two builders assemble a recipient list of three registered systems and a registration
 * response that carries only a notification identifier. The class has only static members and a
 * private constructor, so it cannot be instantiated from outside.
 */
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsNadawcyZawiadomien;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.InterfejsZawiadomienia;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia
{
    /// <summary>
    /// Klasa pomcnicza do serializacji
    /// </summary>
    internal class Serializer
    {
        #region Konstruktory

        private Serializer()
        {
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// Serializuje przykładowy obiekt odpowiedzi do XML.
        /// </summary>
        public static void Run()
        {
            // SystemJallania is passed as an extra type because the System property holds a derived
            // type the serializer would not otherwise know.
            XmlSerializer xml = new XmlSerializer(typeof (PobierzInformacjeOSystemieObiektOdpowiedzi),
                new[] {typeof (SystemJallania)});
            
            // The XmlWriter writes into the StringWriter's in-memory buffer. Both are disposed
            // when the block ends, the inner writer first.
            using (StringWriter sw = new StringWriter())
            using (XmlWriter xw = XmlWriter.Create(sw))
            {
                xml.Serialize(xw, DajPobierzInformacjeOSystemieObiektOdpowiedzi());
                sw.ToString();
            }
        }

        /// <summary>
        /// The outer identifier and the nested system's identifier are set separately, so the
        /// sample has both levels filled.
        /// </summary>
        private static PobierzInformacjeOSystemieObiektOdpowiedzi DajPobierzInformacjeOSystemieObiektOdpowiedzi()
        {
            var wynik = new PobierzInformacjeOSystemieObiektOdpowiedzi()
            {
                IdentyfikatorSystemu = new IdentyfikatorSystemu()
                {
                    IdentyfikatorSystemowy = "asda"
                },
                System = new SystemJallania
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu() {IdentyfikatorSystemowy = "JALLANIA"},
                    NazwaSystemu = "JALLANIA",
                    TypSystemu = ETypSystemu.Jallania
                }
            };
            return wynik;
        }

        /// <summary>
        /// The three systems all get the same identifier and name string. Only SystemEgib also sets
        /// NazwaPowiatu and KodTerytPowiatu, both to one shared value.
        /// </summary>
        private static PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi
            DajPobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi()
        {
            PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi objektOdpowiedzi =
                new PobierzListeAdresatowDlaTypuZawiadomieniaObiektOdpowiedzi();

            var ePuap =
                new SystemEPuap()
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu()
                    {
                        IdentyfikatorSystemowy = "PELRENOR - EmulatorNadawcaZawiadomien"
                    },
                    NazwaSystemu = "PELRENOR - EmulatorNadawcaZawiadomien",
                    TypSystemu = ETypSystemu.EPuap
                };
            var egib =
                new SystemEgib()
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu()
                    {
                        IdentyfikatorSystemowy = "PELRENOR - EmulatorNadawcaZawiadomien"
                    },
                    NazwaSystemu = "PELRENOR - EmulatorNadawcaZawiadomien",
                    NazwaPowiatu = "Pelrenor",
                    KodTerytPowiatu = "Pelrenor",
                    TypSystemu = ETypSystemu.Egib
                };
            var Ksep =
                new SystemKsep()
                {
                    IdentyfikatorSystemu = new IdentyfikatorSystemu()
                    {
                        IdentyfikatorSystemowy = "PELRENOR - EmulatorNadawcaZawiadomien"
                    },
                    NazwaSystemu = "PELRENOR - EmulatorNadawcaZawiadomien",
                    TypSystemu = ETypSystemu.Ksep
                };

            // The list is typed to the abstract base so that the three derived systems fit in one
            // array. Any XmlSerializer writing it must be given their concrete types, as
            // Deserializer does with TypySystemow.
            List<ZarejestrowanySystem> listaAdresatow = new List<ZarejestrowanySystem>();
            
            listaAdresatow.Add(ePuap);
            listaAdresatow.Add(egib);
            listaAdresatow.Add(Ksep);

            // The array keeps insertion order: SystemEPuap, then SystemEgib, then SystemKsep.
            objektOdpowiedzi.ListaAdresatow = listaAdresatow.ToArray();
            return objektOdpowiedzi;
        }

        /// <summary>
        /// Only IdentyfikatorZawiadomienia is set; the rest of the response keeps its default
        /// values.
        /// </summary>
        private static RejestrujZawiadomienieObiektOdpowiedzi DajRejestrujZawiadomienieObiektOdpowiedzi()
        {
            return new RejestrujZawiadomienieObiektOdpowiedzi()
            {
                IdentyfikatorZawiadomienia =
                    new Definicje.Zawiadomienie.IdentyfikatorZawiadomienia()
                    {
                        IdentyfikatorSystemowyZawiadomienia = "PELRENOR - EmulatorNadawcaZawiadomien"
                    }
            };
        }

        #endregion
    }
}
