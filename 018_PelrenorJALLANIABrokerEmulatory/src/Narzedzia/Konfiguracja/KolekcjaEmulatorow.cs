using System.Collections;
using System.Collections.Generic;
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Emulatory.Narzedzia.Konfiguracja
{
    /// <summary>
    /// Kolekcja emulatorów.
    /// </summary>
    [ConfigurationCollection(typeof(EmulatorElement), AddItemName = "Emulator")]
    public class KolekcjaEmulatorow : ConfigurationElementCollection, IEnumerable<EmulatorElement>
    {
        #region Metody publiczne

        /// <summary>
        /// Tworzy nowy element.
        /// </summary>
        /// <returns></returns>
        protected override ConfigurationElement CreateNewElement()
        {
            return new EmulatorElement();
        }

        /// <summary>
        /// Zwraca klucz dla obiektu.
        /// </summary>
        /// <param name="element">Element.</param>
        /// <returns></returns>
        protected override object GetElementKey(ConfigurationElement element)
        {
            // Elements are keyed by Nazwa, which the string indexer uses.
            EmulatorElement emulatorElement = (EmulatorElement) element;
            return emulatorElement.Nazwa;
        }

        /// <summary>
        /// Obiekt pod wskazanym indeksem.
        /// </summary>
        /// <param name="index">Id obiektu.</param>
        /// <returns>Zwraca obiekt.</returns>
        public new EmulatorElement this[int index]
        {
            get { return (EmulatorElement)BaseGet(index); }
        }

        /// <summary>
        /// Obiekt o wskazanej nazwie.
        /// </summary>
        /// <param name="nazwa">Nazwa obiektu.</param>
        /// <returns>Zwraca obiekt.</returns>
        public new EmulatorElement this[string nazwa]
        {
            // Returns null when no emulator has the given name.
            get { return (EmulatorElement)BaseGet(nazwa); }
        }

        #endregion

        #region Metody prywatne

        /// <summary>
        /// Udostępnia IEnumerable do implementacji klasy bazowej.
        /// </summary>
        /// <returns>Zwraca IEnumerable.</returns>
        protected IEnumerable<EmulatorElement> Enumerable()
        {
            foreach (EmulatorElement x in this)
                yield return x;
        }

        /// <summary>
        /// Zwraca iterator po wszystkich obiektach reprezentujących emulatory.
        /// </summary>
        /// <returns>Zwraca IEnumerator.</returns>
        IEnumerator<EmulatorElement> IEnumerable<EmulatorElement>.GetEnumerator()
        {
            // Yields the elements of the non-generic base enumerator cast to EmulatorElement, in
            // configuration order.
            foreach (EmulatorElement x in this)
                yield return x;
        }

        #endregion
    }
}
