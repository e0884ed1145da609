using System;
using System.IO;
using System.Linq;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.System;
using System.Xml;
using System.Xml.Serialization;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia
{
    /// <summary>
    /// Reads response objects from XML files, falling back to the default path.
    /// </summary>
    internal class Deserializer
    {
        private static readonly Type[] TypySystemow = typeof(ZarejestrowanySystem).Assembly.GetTypes()
            .Where(typ => typeof(ZarejestrowanySystem).IsAssignableFrom(typ) && !typ.IsAbstract).ToArray();

        #region Metody publiczne

        /// <summary>
        /// Deserializes the object from an XML file.
        /// </summary>
        /// <param name="sciezkaDoPliku">The file path.</param>
        /// <param name="domyslnaSciezka">The default file path.</param>
        /// <typeparam name="T">Generyczny typobiektu deserializacji.</typeparam>
        /// <returns>Zwraca obiekt.</returns>
        public static T WczytajObiekt<T>(string sciezkaDoPliku, string domyslnaSciezka) where T: new()
        {
            try
            {
                string nowaScieraka = NarzedziaPlikow.SprawdzLokalizacjePliku(sciezkaDoPliku, domyslnaSciezka);

                // Answers may hold registered systems (abstract ZarejestrowanySystem), so the
                // serializer is told every concrete system type.
                XmlSerializer xml = new XmlSerializer(typeof (T), TypySystemow);

                // DTDs are prohibited and no resolver is set, so the file cannot pull in external
                // entities or documents.
                XmlReaderSettings ustawienia = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Prohibit,
                    XmlResolver = null
                };

                // FileMode.Open throws when the file is absent; that case, like a malformed XML
                // file, ends in the catch block below.
                using (FileStream fs = new FileStream(nowaScieraka, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (XmlReader xr = XmlReader.Create(fs, ustawienia))
                    return (T) xml.Deserialize(xr);
            }
            catch (Exception)
            {
                // Any failure yields an empty object from the parameterless constructor, so
                // callers get default field values (null references) rather than an exception.
                return new T();
            }
            
        }

        #endregion
    }
}
