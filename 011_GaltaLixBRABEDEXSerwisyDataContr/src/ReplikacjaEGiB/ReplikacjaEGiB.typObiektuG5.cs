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
  public enum typObiektuG5 {
    
    /// <remarks/>
    G5JEW,
    
    /// <remarks/>
    GBOBR,
    
    /// <remarks/>
    G5RST,
    
    /// <remarks/>
    G5OSF,
    
    /// <remarks/>
    G5INST,
    
    /// <remarks/>
    G5MLZ,
    
    /// <remarks/>
    G5OSZ,
    
    /// <remarks/>
    G5JDR,
    
    /// <remarks/>
    G5UDZ,
    
    /// <remarks/>
    G5UDW,
    
    /// <remarks/>
    G5JRZ,
    
    /// <remarks/>
    G5DZE,
    
    /// <remarks/>
    G5KLU,
    
    /// <remarks/>
    G5BUD,
    
    /// <remarks/>
    G5LKL,
    
    /// <remarks/>
    G5UZG,
    
    /// <remarks/>
    G5KKL,
    
    /// <remarks/>
    G5ZMN,
    
    /// <remarks/>
    G5DOK,
    
    /// <remarks/>
    G5ADR,
    
    /// <remarks/>
    G5PZG,
    
    /// <remarks/>
    G5GRN,
    
    /// <remarks/>
    G5POP,
    
    /// <remarks/>
    G5PZN,
    
    /// <remarks/>
    G5OZN,
    
    /// <remarks/>
    G5DZW,
    
    /// <remarks/>
    G5UDD,
    
    /// <remarks/>
    G5PDZ,
  }
}
