/*
 * Base class for control processors. Each subclass implements PerformControl to check a data lot
 * element and record its findings in a ControlResult. This class holds the notice and error
 * settings, the executor parent and the group. It also holds an abort flag that Abort sets and
 * subclasses read through IsAborted. Reporting goes through CreateControlDataNode, which calls the
 * overridable CreateControlDataElement and puts an empty text node in place of a null result, so
 * callers always get a node to append.
 */
using System;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    public abstract class ControlProcessorBase : ControlTemplateElementBase, IChild<ExecutorBase>, IGroupable, IControlProcessor
    {
        /// <summary>
        /// Only Abort sets this in this class; a subclass reads IsAborted, and may reset it, to
        /// decide when its run stops.
        /// </summary>
        private bool isAborted;
        protected bool IsAborted
        {
            get { return isAborted; }
            set { isAborted = value; }
        }

        public ControlProcessorBase(string id)
            : base(id)
        {
        }

        public ControlProcessorBase(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
        }

        #region State properties

        /// <summary>
        /// The attribute pairs this field with the definition XML attribute named
        /// errorCausesNotice; the other state fields are tagged the same way.
        /// </summary>
        [DefinitionXmlAttributeNameAttribute("errorCausesNotice")]
        private bool errorCausesNotice;
        public bool ErrorCausesNotice
        {
            get { return errorCausesNotice; }
            set { errorCausesNotice = value; }
        }

        [DefinitionXmlAttributeNameAttribute("successCausesNotice")]
        private bool successCausesNotice;
        public bool SuccessCausesNotice
        {
            get { return successCausesNotice; }
            set { successCausesNotice = value; }
        }

        [DefinitionXmlAttributeNameAttribute("errorBase")]
        private string errorBase;
        public string ErrorBase
        {
            get { return errorBase; }
            set { errorBase = value; }
        }

        [DefinitionXmlAttributeNameAttribute("errorPhrase")]
        private string errorPhrase;
        public string ErrorPhrase
        {
            get { return errorPhrase; }
            set { errorPhrase = value; }
        }
        #endregion

        #region Action performing methods

        /// <summary>
        /// Each processor implements its check on dataLotElement here and writes the outcome into
        /// controlResult.
        /// </summary>
        public abstract void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult);

        #endregion

        #region Reporting

        /// <summary>
        /// This never returns null: a missing control data element becomes an empty text node, so
        /// the result can be appended to the report document without a check.
        /// </summary>
        public XmlNode CreateControlDataNode(XmlDocument reportDocument, ControlResult controlResult)
        {
            XmlElement element = CreateControlDataElement(reportDocument, controlResult);
            if (element == null)
            {
                return reportDocument.CreateTextNode(""); // control data element does not exist
            }
            return element;
        }

        /// <summary>
        /// Override this to add processor-specific data to the report; the default null makes
        /// CreateControlDataNode return an empty text node.
        /// </summary>
        protected virtual XmlElement CreateControlDataElement(XmlDocument reportDocument, ControlResult controlResult)
        {
            return null;
        }

        #endregion Reporting

        private ExecutorBase parent;

        /// <summary>
        /// Gets or sets a direct parent (element's container). <c>Null</c> for if the element
        /// does not have a parent (when it's a root element).
        /// </summary>
        public ExecutorBase Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        private GaltaLix.SKD.Common.Util.Group parentGroup;

        public GaltaLix.SKD.Common.Util.Group ParentGroup
        {
            get { return parentGroup; }
            set { parentGroup = value; }
        }

        public void Abort()
        {
            IsAborted = true;
        }

        /// <summary>
        /// Internal, so only this assembly can subscribe; subclasses raise it through
        /// OnControlStepCompleted to report progress.
        /// </summary>
        internal event EventHandler<ProgressEventArgs> ControlStepCompleted;

        protected virtual void OnControlStepCompleted(ProgressEventArgs e)
        {
            // Copying the delegate to a local before the null check keeps a handler that
            // unsubscribes between the check and the call from causing a null invocation.
            EventHandler<ProgressEventArgs> handler = ControlStepCompleted;

            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
