namespace GaltaLix.SKD.Common.Util
{
    /// <summary>
    /// This class contains some string constants, which often are to be displayed to
    /// user instead of some actual values (such as null, etc.). Note, that we cannot
    /// obtain them directly from resources because it's fully hardcoded in every single
    /// situation when this values are to be used. Hardcoding can be dangerous as
    /// we cannot forsee all future usages of these strings. Hence the need for the
    /// class, which makes global modifications (say translation) possible.
    /// </summary>
    public sealed class Constants
    {
        /// <summary>
        /// Shown in place of null values so that the text can be changed in one place.
        /// </summary>
        public const string NullRepresentation = "(null)";

        private Constants()
        {
        }
    }
}
