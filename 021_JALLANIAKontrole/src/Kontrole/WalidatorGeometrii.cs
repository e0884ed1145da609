using System;
using System.Collections.Generic;
using System.Linq;

namespace JALLANIA.Kontrole.Kontrole
{
  /// <summary>
  /// Statyczna właściwość udostępnia walidatory geometrii klasy <see cref="IWalidatorGeometrii"/>.
  /// </summary>
  public static class WalidatorGeometrii
  {
    /// <summary>
    /// Walidator sprawdzający, czy geometria nie ma powielonych wierzchołków.
    /// </summary>
    public static readonly IWalidatorGeometrii Duplikaty = new WalidatorDuplikatow();

    /// <summary>
    /// Walidator sprawdzający, czy geometria jest domknięta.
    /// </summary>
    public static readonly IWalidatorGeometrii Domkniecie = new WalidatorDomkniecia();

    /// <summary>
    /// Walidator sprawdzający, czy geometria zawiera odpowiednio dużą liczbę wierzchołków.
    /// </summary>
    public static readonly IWalidatorGeometrii MinimalnaLiczbaWierzcholkow = new WalidatorMinimalnejLiczbaWierzcholkow();

    /// <summary>
    /// Walidator geometrii sprawdzający, czy występują powtórzone wierzchołki.
    /// </summary>
    private class WalidatorDuplikatow : IWalidatorGeometrii
    {
      #region IWalidatorGeometrii Members

      /// <summary>
      /// An empty collection of polylines always passes.
      /// </summary>
      public bool CzyPoprawna(ICollection<Polilinia> geometria)
      {
        return !geometria.Any(CzyMaDuplikaty);
      }

      #endregion

      private static bool CzyMaDuplikaty(Polilinia polilinia)
      {
        var wierzcholki = polilinia.Wierzcholki;
        // Only neighbouring vertices are compared, so a vertex that repeats later, such as the
        // closing vertex of a ring, does not count as a duplicate.
        for (var i = 1; i < wierzcholki.Count; i++)
        {
          if (wierzcholki[i].Equals(wierzcholki[i - 1]))
          {
            return true;
          }
        }
        return false;
      }

    }

    /// <summary>
    /// Walidator geometrii sprawdzający, czy geometria jest domknięta.
    /// </summary>
    private class WalidatorDomkniecia : IWalidatorGeometrii
    {
      #region IWalidatorGeometrii Members

      public bool CzyPoprawna(ICollection<Polilinia> geometria)
      {
        return !geometria.Any(CzyNieDomknieta);
      }

      #endregion

      private static bool CzyNieDomknieta(Polilinia polilinia)
      {
        var wierzcholki = polilinia.Wierzcholki;
        // A polyline with no vertices counts as closed. A single vertex always passes, because it
        // equals itself.
        return (wierzcholki.Count > 0 && !wierzcholki[0].Equals(wierzcholki[wierzcholki.Count - 1]));
      }
    }

    /// <summary>
    /// Walidator geometrii sprawdzający, czy występują polilinie z co najmniej czterema wierzchołkami.
    /// </summary>
    private class WalidatorMinimalnejLiczbaWierzcholkow : IWalidatorGeometrii
    {
      #region IWalidatorGeometrii Members

      public bool CzyPoprawna(ICollection<Polilinia> geometria)
      {
        return !geometria.Any(CzyZaMalaLiczbaWierzcholkow);
      }

      #endregion

      private static bool CzyZaMalaLiczbaWierzcholkow(Polilinia polilinia)
      {
        // At least four vertices are required; a closed ring A-B-C-A has exactly four.
        return (polilinia.Wierzcholki.Count < 4);
      }
    }

  }
}
