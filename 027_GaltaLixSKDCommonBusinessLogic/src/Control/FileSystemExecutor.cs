using System.Xml;

using GaltaLix.SKD.Common.Util;

namespace GaltaLix.SKD.Common.BusinessLogic.Control {

    /// <summary>
    ///     Исполнитель вычислимого выражения для лота данных файловой системы
    /// </summary>
    [DefinitionXmlSchemaTypeNameAttribute("FileSystemExecutor")]
    public class FileSystemExecutor : ExecutorBase {

        /// <summary>
        ///     Конструктор с заданием идентификатора и идентификатора определения элемента набора данных, 
        ///     к которому принадлежит данный исполнитель вычислимого выражения
        /// </summary>
        /// <param name="id">Идентификатор исполнителя</param>
        /// <param name="dataLotElementDefinitionId">Идентификатор определения элемента набора данных</param>
        public FileSystemExecutor(string id, string dataLotElementDefinitionId)
                : base(id, dataLotElementDefinitionId) {
        }

        /// <summary>
        ///     Конструктор с заданием определения исполнителя
        /// </summary>
        /// <param name="executorDefinitionElement">XML-cодержимое Definition-представителя исполнителя</param>
        public FileSystemExecutor(XmlElement executorDefinitionElement)
            : base(executorDefinitionElement) {
        }

        /// <summary>
        /// Must match the schema type name of the processor group element in the definition XML, or
        /// the group will not be matched to this executor.
        /// </summary>
        protected override string ControlProcessorGroupSchemaTypeName {
            get { return "FileSystemControlProcessorGroup"; }
        }

        /// <summary>
        /// Control processors attached to this executor are expected to derive from
        /// FileSystemControlProcessorBase.
        /// </summary>
        protected override System.Type ControlProcessorType {
            get { return typeof(FileSystemControlProcessorBase); }
        }

        /// <summary>
        /// Connectors of this executor's own family; file-system data lots are usually checked
        /// without one.
        /// </summary>
        protected override System.Type DataConnectorType {
            get { return typeof(DataConnector<FileSystemControlProcessorBase, FileSystemExecutor>); }
        }
    }
}
