using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;

namespace Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport
{
    /// <summary>
    /// Raport zawierający listę niezgodności
    /// </summary>
    [KnownType(typeof(Komunikat))]
    [DataContract(Namespace = "pl.gov.talbedex.jallania.zawiadomienie.raport")]
    public class RaportNiezgodnosci
    {
        /// <summary>
        /// Tytuł raportu
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Tytul { get; set; }

        /// <summary>
        /// Sekcje raportu
        /// </summary>
        [DataMember(IsRequired = true)]
        public SekcjaRaportu[] Sekcje { get; set; }

        /// <summary>
        /// Zapisuje raport do JSON
        /// </summary>
        /// <returns>Raport jako string w formacie JSON</returns>
        public static string ZapiszJakoJson(RaportNiezgodnosci raportNiezgodnosci)
        {
            // Uses the runtime type of the argument, so a null argument throws
            // NullReferenceException here.
            var serializer = new DataContractJsonSerializer(raportNiezgodnosci.GetType());

            using (var memoryStream = new MemoryStream())
            {
                serializer.WriteObject(memoryStream, raportNiezgodnosci);

                // Decodes the serializer's UTF-8 bytes into a string. OdczytajZJsona reverses this
                // with the same encoding.
                return Encoding.UTF8.GetString(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// Odczytuje raport z JSONa
        /// </summary>
        /// <param name="json"></param>
        /// <returns>Raport</returns>
        public static RaportNiezgodnosci OdczytajZJsona(string json)
        {
            // A null json throws ArgumentNullException from GetBytes.
            using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                // Malformed JSON, or JSON missing a required member such as Sekcje, throws
                // SerializationException rather than returning null.
                return (new DataContractJsonSerializer(typeof(RaportNiezgodnosci)).ReadObject(memoryStream)) as RaportNiezgodnosci;
            }
        }

        /// <summary>
        /// Generuje raport o błędzie systemowym
        /// </summary>
        /// <param name="wyjatek">Wyjątek</param>
        /// <returns>Raport o błędzie systemowym</returns>
        public static RaportNiezgodnosci WygenrujRaportNiezgodnosciZBledemSystemowym(Exception wyjatek, string autorRaportuNiezgodnosci)
        {

            var raport = new RaportNiezgodnosci();

            // A null author falls back to "JALLANIA" in the title.
            raport.Tytul = String.Format("Raport z błędami systemowymi wygenerowany przez {0}", autorRaportuNiezgodnosci ?? "JALLANIA");

            // Always exactly one section holding one critical message.
            raport.Sekcje = new[]
            {
                new SekcjaRaportu 
                {
                    // Only the exception Message is kept; the stack trace and inner exceptions are
                    // dropped. A null wyjatek throws NullReferenceException.
                    Nazwa = "Niepożądane sytuacje wyjątkowe", 
                    ListaKomunikatow = new []{new Komunikat {Kod = Komunikat.KonwertujKodKomunikatu(EKodKomunikatu.WyjatekSystemowy), Tresc=wyjatek.Message, TypKomunikatu = ETypKomunikatu.Krytyczny}}
                }
            };

            return raport;
        }
    }
}
