using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;
using Pelrenor.Common.Spatial.Geometry;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts.DaneDataGridow.Egbil
{
    [DataContract]
    public abstract class DDGObiektZProstymKlonowaniem : DDGObiekt
    {
        /// <summary>
        /// Dzięki odbiciu kloruje wszystkie właściowości obiektu z możliwością zapisu.
        /// Powinien nie podlegać serializacji, ale nie mogę tego ustawić. Nie chce się KODGenerować (zmiany będą utracone)
        /// </summary>

        public sealed override object Clone()  
        {
            // GetType gives the runtime type, so a subclass is copied as itself and not as this
            // base type.
            Type o = this.GetType();
            // This needs a public parameterless constructor on the runtime type. If there is none,
            // GetConstructor returns null and the Invoke call throws NullReferenceException.
            object kopia = o.GetConstructor(new Type[0]).Invoke(null);
            (
                from pi
                in o.GetProperties()
                where pi.CanWrite
                select pi
            ).Select(
                (pi) =>
                {
                    // Only a shallow copy is made. Reference values such as Geometry end up shared
                    // between the original and the copy. Fields with no public writable property
                    // are not copied.
                    object val = pi.GetValue(this, null);
                    pi.SetValue(kopia, val, null);
                    // Select is lazy. The Count below is there only to force each copy to run.
                    // Taking it away would leave the new object unfilled.
                    return pi;
                }
            ).Count();

            return kopia;
        }
    }
}
