/*
 * Declares an executor over plain data lot elements that adds no setup or release work of its own.
 * It only tells the base class which control-processor type, control-processor group schema type
 * name and data connector type to use.
 */
using System;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using System.Xml;
namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    using GeoIntegratorDataConnector = DataConnector<GeoIntegratorControlProcessorBase, GeoIntegratorExecutor>;
    [Util.DefinitionXmlSchemaTypeName("GeoIntegratorExecutor")]
    public class GeoIntegratorExecutor:
        ExecutorBase<GeoIntegratorControlProcessorBase, GeoIntegratorExecutor, DataLotElement>
    {
        public GeoIntegratorExecutor(string id, string dataLotElementDefinitionId)
            : base(id, dataLotElementDefinitionId) { }
        public GeoIntegratorExecutor(XmlElement executorDefinitionElement)
            : base(executorDefinitionElement) { }

        protected override Type ControlProcessorType { get { return typeof(GeoIntegratorControlProcessorBase); } }
        protected override string ControlProcessorGroupSchemaTypeName { get { return "GeoIntegratorControlProcessorGroup"; } }
        protected override Type DataConnectorType { get { return typeof(GeoIntegratorDataConnector); } }
    }
}
