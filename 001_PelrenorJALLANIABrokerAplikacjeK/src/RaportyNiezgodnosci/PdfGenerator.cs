using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Pelrenor.JALLANIA.Broker.Definicje.Zawiadomienie.Raport;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient.RaportyNiezgodnosci
{
    /// <summary>
    /// Discrepancy report as PDF (iText 4.1.6 API): the title, the notification, the author and the
    /// user, then each section with a table of its messages (type, code, text).
    /// </summary>
    public class PdfGenerator : Generator
    {
        public PdfGenerator(RaportNiezgodnosci raportNiezgodnosci, string identyfikatorZawiadomienia, string autorRaportuNiezgodnosci, string nazwaUzytkownika)
            : base(raportNiezgodnosci, identyfikatorZawiadomienia, autorRaportuNiezgodnosci, nazwaUzytkownika)
        {
        }

        public override string FileExtension
        {
            get { return "pdf"; }
        }

        public override string ContentType
        {
            get { return "application/pdf"; }
        }

        public override void Generate(string pelnaSciezkaPliku)
        {
            // Cp1250 carries the Polish letters of the standard Helvetica font.
            var baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1250, BaseFont.NOT_EMBEDDED);
            var czcionka = new Font(baseFont, 10);
            var czcionkaPogrubiona = new Font(baseFont, 10, Font.BOLD);

            // FileMode.Create overwrites any file already at the path.
            using (var strumien = new FileStream(pelnaSciezkaPliku, FileMode.Create, FileAccess.Write))
            {
                var dokument = new Document(PageSize.A4);
                // The writer binds the document to the stream; everything added after Open goes
                // into the file.
                PdfWriter.GetInstance(dokument, strumien);
                dokument.Open();

                // A null title falls back to the default heading.
                dokument.Add(new Paragraph(_raportNiezgodnosci.Tytul ?? "Raport niezgodności", new Font(baseFont, 14, Font.BOLD)));
                dokument.Add(new Paragraph(string.Format("Identyfikator zawiadomienia: {0}", _zawiadomienieId), czcionka));
                dokument.Add(new Paragraph(string.Format("Autor raportu: {0}", _autor), czcionka));
                // The timestamp is local time when the PDF is generated, not when the report was
                // written.
                dokument.Add(new Paragraph(string.Format("Wygenerował: {0}, {1:yyyy-MM-dd HH:mm:ss}", _userName, DateTime.Now), czcionka));

                // Null sections or message lists give no table or rows instead of an exception.
                foreach (var sekcja in _raportNiezgodnosci.Sekcje ?? new SekcjaRaportu[0])
                {
                    // The one-space paragraph puts a blank line before each section.
                    dokument.Add(new Paragraph(" ", czcionka));
                    dokument.Add(new Paragraph(sekcja.Nazwa, czcionkaPogrubiona));

                    // Relative widths 2:1:7 give 20%, 10% and 70% of the page width to type, code
                    // and text.
                    var tabela = new PdfPTable(new[] { 2f, 1f, 7f }) { WidthPercentage = 100 };
                    // Cells fill the table row by row, three to a row, so each message must add
                    // exactly three cells or the columns shift.
                    foreach (var naglowek in new[] { "Typ", "Kod", "Treść" })
                    {
                        tabela.AddCell(new Phrase(naglowek, czcionkaPogrubiona));
                    }
                    foreach (var komunikat in sekcja.ListaKomunikatow ?? new Komunikat[0])
                    {
                        tabela.AddCell(new Phrase(komunikat.TypKomunikatu.ToString(), czcionka));
                        tabela.AddCell(new Phrase(komunikat.Kod ?? "", czcionka));
                        tabela.AddCell(new Phrase(komunikat.Tresc ?? "", czcionka));
                    }
                    dokument.Add(tabela);
                }

                // Close writes the end of the PDF and must come before the stream is disposed, or
                // the file is left incomplete.
                dokument.Close();
            }
        }
    }
}
