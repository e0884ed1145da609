/*
 * Contract for assigning an interpretation to a finished control result.
 */
using System.Xml.XPath;

namespace GaltaLix.SKD.Common.BusinessLogic.Control {
    public interface IResultProcessor {
        void SetInterpretation(ControlResult controlResult);
    }
}
