/*
 * A keyed configuration collection of AdresUslugiElement entries, using NazwaUslugi as the key and
 * accepting add, remove and clear items. It offers typed lookup by position or by service name and
 * typed enumeration over the entries.
 */
using System.Collections.Generic;
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Kolekcja adresów usług.
    /// </summary>
    [ConfigurationCollection(typeof(AdresUslugiElement), CollectionType = ConfigurationElementCollectionType.AddRemoveClearMap)]
    public class KolekcjaAdresowUslug : ConfigurationElementCollection, IEnumerable<AdresUslugiElement>
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                return ConfigurationElementCollectionType.AddRemoveClearMap;
            }
        }

        public new AdresUslugiElement this[int index]
        {
            get
            {
                return (AdresUslugiElement)BaseGet(index);
            }
            set
            {
                // Replaces in place: with entries A, B, C, setting index 1 to X removes B and
                // inserts X at 1, giving A, X, C. BaseGet with an index outside the collection
                // throws, so this setter cannot append.
                if (BaseGet(index) != null)
                    BaseRemoveAt(index);
                BaseAdd(index, value);
            }
        }

        public new AdresUslugiElement this[string nazwaUslugi]
        {
            // Returns null when no entry has that service name.
            get { return (AdresUslugiElement)BaseGet(nazwaUslugi); }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new AdresUslugiElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((AdresUslugiElement)element).NazwaUslugi;
        }

        protected IEnumerable<AdresUslugiElement> Enumerable()
        {
            foreach (AdresUslugiElement element in this)
                yield return element;
        }

        IEnumerator<AdresUslugiElement> IEnumerable<AdresUslugiElement>.GetEnumerator()
        {
            foreach (AdresUslugiElement element in this)
                yield return element;
        }
    }
}
