using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Xml;

/// --------------------------------------------------------
/// WYGENEROWANE AUTOMATYCZNIE - NIE MODYFIKOWAĆ ! ! ! ! ! !
/// --------------------------------------------------------
namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.ReplikacjaEGiB
{
  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
  [System.SerializableAttribute()]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://replikacja.example/")]
  public enum typOperacji {
    
    /// <remarks/>
    VALUE_1,
    
    /// <remarks/>
    VALUE_2,
    
    /// <remarks/>
    VALUE_3,
  }
}
