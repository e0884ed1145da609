using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia.Konfiguracja
{
    /// <summary>
    /// Operations of one emulator, added as Operacja elements and keyed by name.
    /// </summary>
    [ConfigurationCollection(typeof(OperacjaEmulatoraElement), AddItemName = "Operacja")]
    public class KolekcjaOperacjiEmulatora : ConfigurationElementCollection, IEnumerable<OperacjaEmulatoraElement>
    {
        #region Metody publiczne

        protected override ConfigurationElement CreateNewElement()
        {
            return new OperacjaEmulatoraElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Nazwa is not marked IsKey here, but as the collection key a duplicate name is still
            // rejected.
            return ((OperacjaEmulatoraElement)element).Nazwa;
        }

        /// <summary>
        /// Implementacja indeksatora, umożliwia dostęp do elementów kolekcji poprzez indeks.
        /// </summary>
        /// <param name="index">Indeks obiektu.</param>
        /// <returns>Zwraca obiekt z kolekcji.</returns>
        public new OperacjaEmulatoraElement this[int index]
        {
            get { return (OperacjaEmulatoraElement)BaseGet(index); }
        }

        /// <summary>
        /// Implementacja indeksatora, umożliwia dostęp do elementów kolekcji poprzez nazwę.
        /// </summary>
        /// <param name="name">Nazwa obiektu.</param>
        /// <returns>Zwraca obiekt z kolekcji.</returns>
        public new OperacjaEmulatoraElement this[string name]
        {
            // Returns null when no operation has the given name.
            get { return (OperacjaEmulatoraElement)BaseGet(name); }
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// Udostępnia IEnumerable do implementacji klasy bazowej.
        /// </summary>
        /// <returns></returns>
        protected IEnumerable<OperacjaEmulatoraElement> Enumerable()
        {
            foreach (OperacjaEmulatoraElement x in this)
                yield return x;
        }

        /// <summary>
        /// Zwraca iterator po wszystkich obiektach reprezentujących operacje.
        /// </summary>
        /// <returns></returns>
        IEnumerator<OperacjaEmulatoraElement> IEnumerable<OperacjaEmulatoraElement>.GetEnumerator()
        {
            // Casts each element of the base enumerator to the typed element.
            foreach (OperacjaEmulatoraElement x in this)
                yield return x;
        }

        #endregion
    }
}
