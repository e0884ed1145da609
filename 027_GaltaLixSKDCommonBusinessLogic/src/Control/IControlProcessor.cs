/*
 * Contract for a named control: it checks a data lot element, fills a ControlResult, and renders
 * that result's data as an XML report node.
 */
using System.Xml;

using GaltaLix.SKD.Common;
using GaltaLix.SKD.Common.Util;
using GaltaLix.SKD.Common.BusinessLogic.Data;

namespace GaltaLix.SKD.Common.BusinessLogic.Control {
    public interface IControlProcessor : INameable {
        void PerformControl(DataLotElementBase dataLotElement, ControlResult controlResult);

        XmlNode CreateControlDataNode(XmlDocument reportDocument, ControlResult controlResult);

        string ErrorBase { get; set; }
    }
}
