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


            // Set before any font is requested, so the header font and the parsed content use the
            // Cp1250 code page and Polish characters come out right.
            FontFactory.DefaultEncoding= "Cp1250";


            // With no header text the page carries no header at all.
            if (headerText != null)
            {
                pdfDocument.Header = new HeaderFooter(new Phrase(headerText, FontFactory.GetFont("helvetica", 8, Font.BOLD)), false);
                pdfDocument.Header.Border = 0;
            }

            // The footer text goes to the page-event handler. The HeaderFooter below only sets
            // right alignment and no border for an empty phrase.
            events.FooterText = footerText;

            pdfDocument.Footer = new HeaderFooter(new Phrase(), false);
            pdfDocument.Footer.Alignment = Element.ALIGN_RIGHT;
            pdfDocument.Footer.Border = 0;

            var ae = new ITextHandler(pdfDocument);
            // Parse fills the document from the XML file. Close then flushes the PDF to FileName.
            ae.Parse(XmlFilePath);
            pdfDocument.Close();
        }
    }
}
