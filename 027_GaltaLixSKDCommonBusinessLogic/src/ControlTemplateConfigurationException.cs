/*
 * Defines an exception type with no state of its own; every constructor forwards unchanged to the
 * matching Exception constructor.
 */
using System;

namespace GaltaLix.SKD.Common.BusinessLogic
{
  public class ControlTemplateConfigurationException : Exception
  {
    public ControlTemplateConfigurationException() : base() { }

    public ControlTemplateConfigurationException(string message) : base(message) { }

    /// <summary>
    /// Keeps the underlying exception as InnerException for callers.
    /// </summary>
    public ControlTemplateConfigurationException(string message, Exception innerException) : base(message, innerException) { }
  }
}
