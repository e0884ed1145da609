/*
 * Replaces each {field} placeholder in a string with text supplied by a callback, treating a
 * doubled opening brace as a literal one.
 */
using System.Collections.Generic;

namespace GaltaLix.SKD.Common.Util
{
    public sealed class StringMethods
    {
        public delegate string GetReplacementHandler(string field);

        private StringMethods()
        {
        }

        public static string ReplaceInBraces(string inputString, GetReplacementHandler getReplacementHandler)
        {
            string result = (string)inputString.Clone();

            int start = -2;

            string current_field = "";
            for (int i = 0; i < result.Length; i++)
            {
                if (result[i] == '{')
                {
                    if (start == -2)
                    {
                        start = i;
                    }
                    else if (start == i - 1)
                    {
                        // A '{' right after an open '{' is an escape: the second is removed and
                        // the first stays as text, so "{{x}" yields "{x}" without calling the
                        // handler.
                        result = result.Remove(i, 1);
                        start = -2;
                        i--;
                    }
                }
                else if (result[i] == '}')
                {
                    if (start != -2)
                    {
                        string replacement = getReplacementHandler(current_field);

                        result = result.Remove(start, i + 1 - start);
                        result = result.Insert(start, replacement);

                        // Scanning resumes after the inserted text, so replacements are never
                        // rescanned; e.g. "Hi {name}!" with "Bob" gives start 3, i becomes 5, and
                        // the loop next reads '!'.
                        i = start + replacement.Length - 1;
                        start = -2;
                        current_field = "";
                    }
                }
                else
                {
                    if (start != -2)
                        current_field += result[i];
                }
            }

            // An unclosed '{' and any '}' without an opening brace are left as they are.
            return result;
        }
    }
}
