using System;

namespace Pelrenor.JALLANIA.Broker.Definicje.Dokumentacja.WSDL.Docs
{
    /// <summary>
    /// Allowed only on method parameters; placing it anywhere else fails to compile.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class XmlOptionalAttribute : Attribute
    {
        public XmlOptionalAttribute()
        {
        }
    }

    /// <summary>
    /// Marks a service contract whose XML comments document its WSDL.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class XmlCommentsAttribute : Attribute
    {
    }

    public enum XmlCommentFormat
    {
        Default = 0,
        Portable = 1
    }
}
