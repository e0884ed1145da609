/*
 * A grid image column whose cells are KomorkaZPaskiemPostepu, which draw verification progress and
 * status.
 */
using System.Windows.Forms;

namespace JALLANIA.AplikacjaKontrolnaGUI.Widoki
{
    public sealed class KolumnaZPaskiemPostepu : DataGridViewImageColumn
    {
        public KolumnaZPaskiemPostepu()
        {
            CellTemplate = new KomorkaZPaskiemPostepu();
        }
    }
}
