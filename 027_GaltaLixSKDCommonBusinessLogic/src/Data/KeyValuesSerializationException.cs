/*
 * Defines a distinct exception type so callers can catch it apart from other exceptions; its
 * constructors only forward to the base Exception.
 */
using System;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
  public class KeyValuesSerializationException : Exception
  {
    public KeyValuesSerializationException()
      : base()
    {
    }

    public KeyValuesSerializationException(string message)
      : base(message)
    {
    }

    /// <summary>
    /// Wraps the causing exception.
    /// </summary>
    public KeyValuesSerializationException(string message, Exception innerException)
      : base(message, innerException)
    {
    }
  }
}
