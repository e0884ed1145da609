using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using JALLANIA.AplikacjaKontrolna.Wspolne.Properties;

namespace JALLANIA.AplikacjaKontrolna.Wspolne.Pdf
{
    /// <summary>
    /// Builds one PDF from an XML file in the iText document format, adding an optional bold header
    /// and a footer whose text is handed to the page-event handler.
    /// </summary>
    public class iTextWrapper
    {
        private string headerText;
        private string footerText;
        private string waterMarkFilePath;


        public string HeaderText
        {
            get { return headerText; }
            set { headerText = value; }
        }

        public string FooterText
        {
            get { return footerText; }
            set { footerText = value; }
        }

        public string WatermarkFilePath
        {
            get { return waterMarkFilePath; }
            set { waterMarkFilePath = value; }
        }

        public void GeneratePdf(string FileName, string XmlFilePath)
        {
            Document pdfDocument = new Document();
            pdfDocument.AddAuthor("SKBDT-R");
            // The FileStream is not disposed here; it stays open until the document is closed at
            // the end of this method.
            PdfWriter writer = PdfWriter.GetInstance(pdfDocument, new FileStream(FileName, FileMode.Create));

            iTextPageEvents events = new iTextPageEvents();
            writer.PageEvent = events;

            if (waterMarkFilePath != null)
            {
                if (File.Exists(waterMarkFilePath))
                {
                    Image image = Image.GetInstance(waterMarkFilePath);
                    image.ScalePercent(50.0f);
                }
            }


            // The served iText port keeps FontFactory.DefaultEncoding read-only: the header font
            // names the Cp1250 code page itself, and the report XSLT names it on its fonts.


            // With no header text the page carries no header at all.
            if (headerText != null)
            {
                var header = new HeaderFooter(new Phrase(headerText, FontFactory.GetFont("helvetica", "Cp1250", false, 8, Font.BOLD)), false);
                header.Border = 0;
                pdfDocument.Header = header;
            }

            // The footer text goes to the page-event handler. The HeaderFooter below only sets
            // right alignment and no border for an empty phrase.
            events.FooterText = footerText;

            var footer = new HeaderFooter(new Phrase(), false);
            footer.Alignment = Element.ALIGN_RIGHT;
            footer.Border = 0;
            pdfDocument.Footer = footer;

            // The engine's phrases are not all in Cp1250 (027's texts are Cyrillic): the report XSLT prints
            // them in DejaVu Sans with Unicode glyphs, which iText takes from the system's font folders.
            // The served port does not descend into subfolders, where Linux keeps its fonts.
            if (!FontFactory.IsRegistered("DejaVu Sans"))
            {
                FontFactory.RegisterDirectories();
                if (Directory.Exists("/usr/share/fonts"))
                    foreach (var katalog in Directory.GetDirectories("/usr/share/fonts", "*", SearchOption.AllDirectories))
                        FontFactory.RegisterDirectory(katalog);
            }

            var ae = new TextHandler(pdfDocument);
            // Parse fills the document from the XML file. Close then flushes the PDF to FileName.
            ae.Parse(XmlFilePath);
            pdfDocument.Close();
        }
    }
}
