/*
 * A keyed configuration collection of GrupaUslugElement entries, using NazwaGrupyUslug as the key
 * and accepting add, remove and clear items. KonfiguracjaAdapterow exposes it as its default
 * collection, and both KlientPosredniczacy and ZaufaneCertyfikaty reach the groups through it.
 */
using System.Collections.Generic;
using System.Configuration;

namespace Pelrenor.JALLANIA.Broker.Adaptery.Wspolne
{
    /// <summary>
    /// Kolekcja grup usług wystawianych przez JALLANIA i używanych przez adaptery.
    /// </summary>
    [ConfigurationCollection(typeof(AdresUslugiElement), CollectionType = ConfigurationElementCollectionType.AddRemoveClearMap)]
    public class KolekcjaGrupUslug : ConfigurationElementCollection, IEnumerable<GrupaUslugElement>
    {
        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                return ConfigurationElementCollectionType.AddRemoveClearMap;
            }
        }

        public new GrupaUslugElement this[int index]
        {
            get
            {
                return (GrupaUslugElement)BaseGet(index);
            }
            set
            {
                // Same replace-in-place rule as in KolekcjaAdresowUslug: the old group at the
                // index is removed before the new one is inserted at the same position.
                if (BaseGet(index) != null)
                    BaseRemoveAt(index);
                BaseAdd(index, value);
            }
        }

        public new GrupaUslugElement this[string nazwaGrupyUslug]
        {
            // Lookup by group name; BaseGet returns null for a name that is not configured.
            get { return (GrupaUslugElement)BaseGet(nazwaGrupyUslug); }
        }

        protected override System.Configuration.ConfigurationElement CreateNewElement()
        {
            return new GrupaUslugElement();
        }

        protected override object GetElementKey(System.Configuration.ConfigurationElement element)
        {
            // The group name is the map key, so remove items and name lookups both match on it.
            return ((GrupaUslugElement)element).NazwaGrupyUslug;
        }

        protected IEnumerable<GrupaUslugElement> Enumerable()
        {
            foreach (GrupaUslugElement element in this)
                yield return element;
        }

        IEnumerator<GrupaUslugElement> IEnumerable<GrupaUslugElement>.GetEnumerator()
        {
            foreach (GrupaUslugElement element in this)
                yield return element;
        }
    }
}
