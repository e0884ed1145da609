/*
 * Builds an in-memory ADO.NET DataSet for one data lot element from the tables returned by each
 * configured data connector, added in connector order. It also gives the base class the
 * control-processor type, the control-processor group schema type name and the data connector
 * type, and drops the DataSet reference on release.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using log4net;
using System.Data;
using System.Xml;
namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    using DsDataConnector = DataConnector<DataSetControlProcessorBase, DataSetExecutor>;
    [Util.DefinitionXmlSchemaTypeName("DataSetExecutor")]
    public class DataSetExecutor:
        ExecutorBase<DataSetControlProcessorBase, DataSetExecutor, Data.DataLot>
    {
        private DataSet dataSet;

        public DataSetExecutor(string id, string dataLotElementDefinitionId)
            : base(id, dataLotElementDefinitionId) { }
        public DataSetExecutor(XmlElement executorDefinitionElement)
            : base(executorDefinitionElement) { }

        protected override string ControlProcessorGroupSchemaTypeName { get { return "DataSetControlProcessorGroup"; } }
        protected override Type ControlProcessorType { get { return typeof(DataSetControlProcessorBase); } }
        protected override Type DataConnectorType { get { return typeof(DsDataConnector); } }

        public DataSet DataSet { get { return dataSet; } }

        /// <summary>
        /// A fresh DataSet replaces any earlier one, so tables never carry over between setups.
        /// Progress events bracket each connector with its index and the total, e.g. 0 of 3 through
        /// 2 of 3. Tables.Add throws if a table name repeats or a table already belongs to another
        /// DataSet. The abort check runs only after a connector finishes, so an abort leaves a
        /// partly filled DataSet.
        /// </summary>
        protected override void LocalSetup(Data.DataLotElementBase dataLotElement)
        {
            dataSet = new DataSet();
            for (int i = 0; i < DataConnectors.Count; i++)
            {
                OnSetupStepPerforming(new ProgressEventArgs(i, DataConnectors.Count));
                DsDataConnector dataConnector = DataConnectors[i];
                List<DataTable> dataTables = dataConnector.GetDataTables(dataLotElement);
                foreach (var dataTable in dataTables)
                {
                    dataSet.Tables.Add(dataTable);
                }
                OnSetupStepCompleted(new ProgressEventArgs(i, DataConnectors.Count));
                if (IsAborted) { return; }
            }
        }

        protected override void LocalRelease()
        {
            dataSet = null;
        }
    }
}
