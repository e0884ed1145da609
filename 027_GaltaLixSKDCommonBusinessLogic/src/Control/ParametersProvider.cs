using System.Collections.Specialized;
using System.Xml;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    /// <summary>
    /// Czyta parametry szablonu sterowania: każdy element podrzędny z atrybutami name i value.
    /// </summary>
    internal static class ParametersProvider
    {
        /// <summary>
        /// A later parameter of the same name replaces an earlier one.
        /// </summary>
        public static void FillParameters(StringDictionary parameters, XmlElement parametersElement)
        {
            foreach (XmlNode node in parametersElement.ChildNodes)
            {
                XmlElement parameterElement = node as XmlElement;
                if (parameterElement != null)
                    parameters[parameterElement.GetAttribute("name")] = parameterElement.GetAttribute("value");
            }
        }
    }
}
