/*
 * Draws a file's verification status in a grid cell. The cell value is a StatusPliku, painted as a
 * light blue progress bar while verification runs, with centred text from DajTekst over it. The
 * image cell's own image is suppressed, so only this drawing shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using JALLANIA.AplikacjaKontrolnaGUI.Modele;
using JALLANIA.AplikacjaKontrolnaGUI.Properties;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    public class KomorkaZPaskiemPostepu : DataGridViewImageCell
    {
        /// <summary>
        /// A 1×1 transparent bitmap returned as the formatted value, so the image cell has no
        /// picture to draw.
        /// </summary>
        private static readonly Image EmptyImage = new Bitmap(1, 1, PixelFormat.Format32bppArgb);

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            return EmptyImage;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds,
                                   int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue,
                                   string errorText, DataGridViewCellStyle cellStyle,
                                   DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                   DataGridViewPaintParts paintParts)
        {
            // Base painting runs with every requested part except the content background; the bar
            // and text then go on top.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentBackground);
            // BorderWidths gives the left and top widths in X and Y and the right and bottom
            // widths in Width and Height, so Right is left plus right; r becomes the area inside
            // the borders.
            Rectangle valBounds = BorderWidths(advancedBorderStyle);
            var r = cellBounds;
            r.Offset(valBounds.X, valBounds.Y);
            r.Width -= valBounds.Right;
            r.Height -= valBounds.Bottom;
            // The cell's value must be a StatusPliku; the cast fails otherwise.
            var status = (StatusPliku)value;

            if (status.StatusWeryfikacji == StatusWeryfikacji.WTrakcieWeryfikacji && status.PostepWeryfikacji > 0)
            {
                var gBrush = new SolidBrush(Color.FromArgb(163, 189, 242));
                // The bar scales the inner width by the percentage, inset 2 pixels on each side;
                // e.g. r.Width 104 at 25% gives (104 - 4) * 25 / 100 = 25 pixels.
                graphics.FillRectangle(gBrush, r.X + 2, r.Y + 2, (r.Width - 4) * status.PostepWeryfikacji / 100, r.Height - 4);
            }
            
            var selected = (cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected;
            TextRenderer.DrawText(graphics, DajTekst(status), cellStyle.Font, r, selected ? cellStyle.SelectionForeColor : cellStyle.ForeColor, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
        }

        private static String DajTekst(StatusPliku status)
        {
            switch (status.StatusWeryfikacji)
            {
                case StatusWeryfikacji.Blad:
                    return Resources.StatusWeryfikacji_Blad;
                case StatusWeryfikacji.WKolejce:
                    return Resources.StatusWeryfikacji_WKolejce;
                case StatusWeryfikacji.WTrakcieWeryfikacji:
                    return String.Format("{0}%", status.PostepWeryfikacji);
                case StatusWeryfikacji.WTrakciePrzerywania:
                    return Resources.StatusWeryfikacji_WTrakciePrzerywania;
                case StatusWeryfikacji.Zakonczona:
                    return Resources.StatusWeryfikacji_Zakonczona;
                case StatusWeryfikacji.Anulowana:
                    return Resources.StatusWeryfikacji_Anulowana;
                default:
                    // Any status without a case here is drawn without text.
                    return "";
            }
        }
    }
}
