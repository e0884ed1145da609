using System.Linq;
using System.Windows.Forms;

namespace Pelrenor.JALLANIA.Broker.Aplikacje.Klient
{
    /// <summary>
    /// Shows a notification's metadata from the repository, one property a line.
    /// </summary>
    public class OknoZawiadomienie : Form
    {
        private readonly TextBox txtMetadane = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, Name = "txtMetadane" };

        public OknoZawiadomienie()
        {
            Text = "Zawiadomienie";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(520, 300);
            var btnZamknij = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // The fill box is added before the bottom button so the button docks first and the box
            // fills the rest.
            Controls.Add(txtMetadane);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
        }

        public void UstawMetadaneZawiadomienia(MetadaneZawiadomienia metadaneZawiadomienia)
        {
            // A null title keeps the current caption.
            Text = metadaneZawiadomienia.TytulZawiadomienia ?? Text;
            // Every public property is listed through reflection; a null value prints as nothing
            // after the colon.
            txtMetadane.Lines = typeof(MetadaneZawiadomienia).GetProperties()
                .Select(wlasciwosc => string.Format("{0}: {1}", wlasciwosc.Name, wlasciwosc.GetValue(metadaneZawiadomienia, null)))
                .ToArray();
        }
    }
}
