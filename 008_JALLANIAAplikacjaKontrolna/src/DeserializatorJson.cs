/*
 * Reads a text file line by line until it meets a line exactly equal to the given key word, then
 * deserializes the JSON that follows it in the same stream into a Pliki object. Returns null if no
 * line matches.
 */
using System.IO;
using Newtonsoft.Json;
using JALLANIA.AplikacjaKontrolna.ModelAplikacjiWsadowej;

namespace JALLANIA.AplikacjaKontrolna
{
    public class DeserializatorJson
    {
        public static Pliki ZdeserializujJsonZPlikuOdSlowaKlucz(string sciezka, string slowoKlucz)
        {
            Pliki pliki = null;

            using (var ms = File.OpenRead(sciezka))
            using (var sr = new StreamReader(ms))
            {         
                string line;
                while((line = sr.ReadLine()) != null)
                {
                    // The match is exact and case-sensitive on the whole line, so surrounding
                    // spaces make it fail.
                    if (line == slowoKlucz)
                    {
                        // The JSON reader wraps the same StreamReader, so parsing starts on the
                        // line right after the key word.
                        using (var js = new JsonTextReader(sr))
                        {
                            var serializer = new JsonSerializer();
                            pliki = serializer.Deserialize<Pliki>(js);
                            // Only the first matching line is used.
                            break;
                        }
                    }
                }
            }

            return pliki;
        }
    }
}
