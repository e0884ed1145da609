/*
 * Abstract intermediate base that adds nothing to ControlProcessorBase; it only forwards both
 * constructors so subclasses share one common type.
 */
using System.Xml;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    public abstract class GeoIntegratorControlProcessorBase : ControlProcessorBase
    {
        protected GeoIntegratorControlProcessorBase(string id)
            : base(id)
        {
        }

        protected GeoIntegratorControlProcessorBase(XmlElement controlProcessorDefinitionElement)
            : base(controlProcessorDefinitionElement)
        {
        }
    }
}
