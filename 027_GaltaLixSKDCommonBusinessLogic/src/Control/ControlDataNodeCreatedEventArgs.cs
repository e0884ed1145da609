/*
 * Carries event data for a control result along with an XML node and a report document. The result
 * and the document are fixed at construction. The node is a public, writable field, so a handler
 * receiving these arguments can read it or assign a different node.
 */
using System;
using System.Xml;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    public class ControlDataNodeCreatedEventArgs : EventArgs
    {
        #region Fields

        private readonly ControlResult _controlResult;

        private readonly XmlDocument _controlReportDocument;

        public XmlNode ControlDataNode;

        #endregion

        #region .ctor

        public ControlDataNodeCreatedEventArgs(ControlResult controlResult, XmlNode controlDataNode, XmlDocument controlReportDocument)
        {
            _controlResult = controlResult;
            _controlReportDocument = controlReportDocument;            
            ControlDataNode = controlDataNode;
        }

        #endregion

        #region Properties

        public ControlResult ControlResult
        {
            get
            {
                return _controlResult;
            }
        }

        public XmlDocument ControlReportDocument
        {
            get
            {
                return _controlReportDocument;
            }
        }

        #endregion        
    }
}
