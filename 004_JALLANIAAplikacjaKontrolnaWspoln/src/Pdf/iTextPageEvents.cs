/*
 * Draws an iTextSharp page footer. Each page gets the footer text formatted with its page number,
 * right-aligned near the bottom-right margin and followed by a shared template. When the footer
 * text contained {1}, the template is filled with a number at document close, so that number
 * appears on every page. OnOpenDocument must run first, because it creates the font, content layer
 * and template the other callbacks use.
 */
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace JALLANIA.AplikacjaKontrolna.Wspolne.Pdf
{

    /// <summary>
    /// implements IPdfPageEvent interface and extends PdfPageEventHelper
    /// </summary>
    internal class iTextPageEvents : PdfPageEventHelper
    {
        private PdfTemplate _template;
        
        private BaseFont _bf;
        
        private PdfContentByte _cb;

        private const int FOOTER_FONT_SIZE = 6;

        private const string FIND_TAG = "{1}";

        string _footerText = string.Empty;

        bool _isPageSumGenerates;

        /// <summary>
        /// holds value of property footerText.
        /// </summary>
        public string FooterText
        {
            get { return _footerText; }
            // Everything from the first {1} onward is cut off, and finding it turns on the
            // close-time number. Any {0} left is filled with the page number, so Page {0} of {1}
            // becomes Page {0} of.
            set
            {
                _footerText = value;
                if (_footerText.IndexOf(FIND_TAG) != -1)
                {
                    _footerText = _footerText.Substring(0, _footerText.IndexOf(FIND_TAG));
                    _isPageSumGenerates = true;
                }
                else
                    _isPageSumGenerates = false;
            }
        }

        public override void OnOpenDocument(PdfWriter writer, Document document)
        {
            try
            {
                Font f = FontFactory.GetFont("helvetica", FOOTER_FONT_SIZE, Font.BOLD);
                _bf = (f.BaseFont);
                _cb = writer.DirectContent;
                _template = _cb.CreateTemplate(50, 50);
            }
            catch (DocumentException ) { }
                // inny wyjątek
            catch (IOException ) { }
        }

        /// <summary>
        /// callback method for every new page
        /// </summary>
        public override void OnEndPage(PdfWriter writer, Document document)
        {
            // x starts 3 units inside the right margin and y 1 unit below the bottom margin. x
            // then moves left by the text width, so the text ends where the template is drawn.
            int x = System.Convert.ToInt32(document.PageSize.Width - document.RightMargin - 3);
            int y = System.Convert.ToInt32(document.BottomMargin) - 1;
            int nr = writer.PageNumber;
            string text = string.Format(_footerText, nr);

            float len = _bf.GetWidthPoint(text, FOOTER_FONT_SIZE);
            x = System.Convert.ToInt32(x - len);

            _cb.BeginText();
            _cb.SetFontAndSize(_bf, FOOTER_FONT_SIZE);
            _cb.SetTextMatrix(x, y);
            _cb.ShowText(text);
            _cb.EndText();
            _cb.AddTemplate(_template, x + len, y);

            _cb.BeginText();
            _cb.SetFontAndSize(_bf, FOOTER_FONT_SIZE);
            _cb.SetTextMatrix(x, 820);
            _cb.EndText();
        }

        /// <summary>
        /// write on close document
        /// </summary>
        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            // Writes writer.PageNumber minus one into the template drawn on every page. Without
            // {1}, the template stays empty.
            if (!_isPageSumGenerates)
                return;

            _template.BeginText();
            _template.SetFontAndSize(_bf, FOOTER_FONT_SIZE);
            _template.ShowText((writer.PageNumber - 1).ToString());
            _template.EndText();
        }
    }

}
