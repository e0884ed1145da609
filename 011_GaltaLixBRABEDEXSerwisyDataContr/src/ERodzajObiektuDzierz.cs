using System.ComponentModel;
using System.Runtime.Serialization;

namespace GaltaLix.BRABEDEX.Serwisy.DataContracts
{
    /// <summary>
    /// Rodzaj obiektu dzierżawy.
    /// </summary>
    [DataContract]
    public enum ERodzajObiektuDzierz
    {
    }

    /// <summary>
    /// Opis rodzaju obiektu dzierżawy do wyświetlenia w gridzie.
    /// </summary>
    public static class ERodzajObiektuDzierzRozszerzenia
    {
        /// <summary>
        /// The [Description] text of the member, else its name; null when no value is set.
        /// </summary>
        public static string GetDescription(this ERodzajObiektuDzierz? rodzaj)
        {
            if (!rodzaj.HasValue)
                return null;
            var pole = typeof(ERodzajObiektuDzierz).GetField(rodzaj.Value.ToString());
            var opis = pole == null ? null : (DescriptionAttribute)System.Attribute.GetCustomAttribute(pole, typeof(DescriptionAttribute));
            return opis != null ? opis.Description : rodzaj.Value.ToString();
        }
    }
}
