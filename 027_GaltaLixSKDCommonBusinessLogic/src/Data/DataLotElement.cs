/*
 * Models a non-root node in a data lot tree that holds a parent link, and derives from that link
 * both its owning DataLot and its slash-separated element path.
 */
using GaltaLix.SKD.Common.BusinessLogic.Data;
namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
    public class DataLotElement : DataLotElementBase, Util.IChild<DataLotElementBase>
    {
        private DataLotElementBase parent;

        public DataLotElement(string key, DataLotElementDefinition definition)
            : base(key, definition) {
        }

        public DataLotElementBase Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public override DataLot GetDataLot() {
            DataLotElementBase current = this;
            // Every ancestor that is not a DataLot must be a DataLotElement, or the cast throws. A
            // chain that ends without a DataLot yields null.
            while (current != null && !(current is DataLot)) {
                current = ((DataLotElement)current).Parent;
            }
            return current as DataLot;
        }

        public override string ElementPath {
            // Needs a non-null parent: parent path P and fragment F give P/F.
            get { return string.Format("{0}{1}{2}", Parent.ElementPath, "/", Key2PathFragment()); }
        }
    }
}
