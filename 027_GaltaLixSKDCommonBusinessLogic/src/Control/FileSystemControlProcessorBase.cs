using GaltaLix.SKD.Common.BusinessLogic.Data;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Properties;
using GaltaLix.SKD.Common.Util;
using GaltaLix.SKD.Common.BusinessLogic.Control;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
  /// <summary>
  /// Bazuje na procesorze sterowania działającym na danych w postaci plików na dysku (<see cref="DataLotControlProcessor"/> i inne).
  /// </summary>
  public abstract class FileSystemControlProcessorBase : ControlProcessorBase
  {
    /// <summary>
    /// Only passes through to the base, which handles setup and validation.
    /// </summary>
    public FileSystemControlProcessorBase(string id)
      : base(id)
    {
    }

    public FileSystemControlProcessorBase(XmlElement controlProcessorDefinitionElement) : base(controlProcessorDefinitionElement)
    {
    }
  }
}
