/*
 * Holds the descriptive data of one notification, turns it into a ListView row for display, and
 * converts it to and from JSON through DataContractJsonSerializer using UTF-8 text. The row keeps
 * the object in Tag, so a handler can recover the metadata from a selected item.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Zawiadomienie = Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    public class MetadaneZawiadomienia
    {
        public string TytulZawiadomienia { get; set; }

        public Zawiadomienie.EStatusZawiadomienia StatusZawiadomienia { get; set; }

        public DateTime DataNadaniaStatusu { get; set; }

        public int IdentyfikatorZawiadomienia { get; set; }

        public int NumerKolejny { get; set; }

        public string IdentyfikatorZmiany { get; set; }

        public Zawiadomienie.ETypZawiadomienia TypZawiadomienia { get; set; }

        public bool CzyOdczytane { get; set; }

        public bool CzyPobranoZawiadomienie { get; set; }

        public string Nadawca { get; set; }

        public string Adresat { get; set; }

        public bool CzyPrzeniesionoDoHistorii { get; set; }

        /// <summary>
        /// Metoda przksztalca metadane na element do ListView
        /// </summary>
        public System.Windows.Forms.ListViewItem ToListViewItem()
        {
            // The first column is the notification identifier. The sub-items that follow give
            // type, party, sequence number, change identifier, status and status date in that
            // order, with the date using a 24-hour clock.
            var item = new System.Windows.Forms.ListViewItem();
            // The invariant culture keeps the identifier text free of culture-specific formatting.
            item.Text = IdentyfikatorZawiadomienia.ToString(CultureInfo.InvariantCulture);
            if (!CzyOdczytane)
            {
                // Unread notifications appear in bold; read ones keep the default font.
                item.Font = new System.Drawing.Font(item.Font, System.Drawing.FontStyle.Bold);
            }
            // For incoming notifications (Nkw2Egib, Jallania2Egib) the party column shows the sender, and
            // otherwise the recipient; a null party is shown as an empty string.
            item.SubItems.AddRange(new[]
                {
                   TypZawiadomienia.ToString(),
                   (((TypZawiadomienia == Zawiadomienie.ETypZawiadomienia.Nkw2Egib) || (TypZawiadomienia == Zawiadomienie.ETypZawiadomienia.Jallania2Egib)) ? Nadawca : Adresat) ?? "",
                   NumerKolejny.ToString(CultureInfo.InvariantCulture),
                   IdentyfikatorZmiany,
                   StatusZawiadomienia.ToString(),
                   DataNadaniaStatusu.ToString("yyyy-MM-dd HH:mm:ss")
                });
            // Tag holds this instance itself, not a copy, so edits made through the item change
            // the same object.
            item.Tag = this;
            return item;
        }

        /// <summary>
        /// Metoda rzutuje wlasciwosci obiektu MetadaneZawiadomienia do jsona
        /// </summary>
        public static string ZapiszJakoJson(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            // The serializer uses the runtime type of the argument.
            var dataContractJsonSerializer = new DataContractJsonSerializer(metadaneZawiadomienia.GetType());
            using (MemoryStream mem = new MemoryStream())
            {
                dataContractJsonSerializer.WriteObject(mem, metadaneZawiadomienia);
                // The bytes are decoded as UTF-8 to match what WriteObject wrote and the encoding
                // that OdczytajZJsona reads.
                return Encoding.UTF8.GetString(mem.ToArray());
            }
        }

        public static MetadaneZawiadomienia OdczytajZJsona(string json)
        {
            using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                // The as cast yields null instead of an exception if the result is of another
                // type.
                return new DataContractJsonSerializer(typeof(MetadaneZawiadomienia)).ReadObject(memoryStream) as MetadaneZawiadomienia;
            }
        }
    }
}
