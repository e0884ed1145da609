using System.Collections.Generic;
using System.Data;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    using DsDataConnector = DataConnector<DataSetControlProcessorBase, DataSetExecutor>;
    /// <summary>
    /// 	Соединитель от источника данных - базы данных к XML-элементу с описанием типа DataLot
    /// </summary>
    [DefinitionXmlSchemaTypeName("DsDbDataConnector")]
    internal class DsDbDataConnector : DsDataConnector
    {
        /// <summary>
        /// 	Конструктор
        /// </summary>
        public DsDbDataConnector(XmlElement element): base(element) { }

        public override List<DataTable> GetDataTables(DataLotElementBase dataLotElement)
        {
            // Always throws, so this connector cannot supply tables.
            throw new System.Exception("The method or operation is not implemented.");
        }
    }
}
