namespace JALLANIA.Kontrole.Kontrole
{
    using System.Collections.Generic;
    using GaltaLix.SKD.Common.BusinessLogic;
    using GaltaLix.SKD.Common.BusinessLogic.Control;
    using GaltaLix.SKD.Common.BusinessLogic.Data;
    using GaltaLix.SKD.Common.Util;

    /// <summary>
    /// Walidator geometrii.
    /// </summary>
    public interface IWalidatorGeometrii
    {
        /// <summary>
        /// Sprawdza czy geometria jest poprawna.
        /// </summary>
        /// <param name="geometria">Geometria.</param>
        /// <returns>Wartość true jeśli geometria jest poprawna.</returns>
        bool CzyPoprawna(ICollection<Polilinia> geometria);
    }

    /// <summary>
    /// Predefiniowane rodzaje kontroli topologii dla tabel PRNG_EGiB.
    /// </summary>
    public enum TypKontroliTopologii
    {
        /// <summary>
        /// Wykrywanie duplikatów
        /// </summary>
        Duplikaty,

        /// <summary>
        /// Test domknięcia polilinii.
        /// </summary>
        Domkniecie,

        /// <summary>
        /// Wykrywanie obiektów, które posiadają niewystarczającą liczbę wierzchołków.
        /// </summary>
        MinimalnaLiczbaWierzcholkow,

        /// <summary>
        /// Wykrywanie nałożeń (przecięć)
        /// </summary>
        nakladanie,

        /// <summary>
        /// Wykrywanie samoprzecięć.
        /// </summary>
        samoprzeciecie,

        /// <summary>
        /// Wykrywanie dla klas łamanych punktów granicznych pod węzłami innych poligonów
        /// </summary>
        punktyGranicznePodWezlami,

        /// <summary>
        /// Wykrywanie zawierania się poligonów.
        /// </summary>
        zawieranie,

        /// <summary>
        /// Wykrywanie dla klas poligonowych za małych powierzchni występujących na mapie
        /// </summary>
        malePowierzchnie,

        /// <summary>
        /// Wykrywanie dla klas poligonowych za małych kątów wierzchołków łamanych.
        /// </summary>
        maleKaty
    }
}
