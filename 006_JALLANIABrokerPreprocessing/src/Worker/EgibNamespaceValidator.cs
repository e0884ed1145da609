/*
 * Checks that a namespace starts with PL.PZGiK., then one to five digits, then .EGiB; any text
 * after that is allowed.
 */
using System.Text.RegularExpressions;

namespace JALLANIA.Broker.Preprocessing.Worker
{
    static class EgibNamespaceValidator
    {
        private static readonly Regex NamespaceRegex =
            new Regex(@"^(?:PL)\.(?:PZGiK)\.(?:\d{1,5})\.(?:EGiB)", RegexOptions.Compiled);

        public static bool IsValid(EgibNamespace ns)
        {
            return NamespaceRegex.Match(ns.Namespace).Success;
        }
    }
}
