/*
 * Node of the data lot tree, holding a key, a definition and an ordered list of child elements.
 * AddDataLotElementChild and RemoveDataLotElementChild keep each child's Parent up to date.
 * Elements are addressed by slash-separated paths in which a '/' inside a key is escaped as '\/'.
 * Translate resolves named fields against the tree. Built-in fields give ancestor keys and the
 * lot's root path, conversion output path and application path; any other name goes to a handler
 * registered on the owning DataLot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.IO;
using GaltaLix.SKD.Common.Util;
using Properties = GaltaLix.SKD.Common.BusinessLogic.Properties;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
    public abstract class DataLotElementBase
    {
        private const string keyFieldName = "KEY";
        private const string rootPathFieldName = "DATALOT_PATH";
        private const string convertedOutputRootPathFieldName = "CONV_PATH";
        private const string applicationPathFieldName = "APP_PATH";

        protected const string KeyValueAttributeName = "keyValue";

        /// <summary>
        /// These are the fields GetReplacement resolves itself, and DataLot refuses external
        /// handlers for these names.
        /// </summary>
        protected readonly string[] ReservedFieldNames = new string[] {keyFieldName, rootPathFieldName, convertedOutputRootPathFieldName, applicationPathFieldName};

        private string key;
        private DataLotElementDefinitionBase definition;

        private List<DataLotElement> dataLotElements;

        protected DataLotElementBase(string key, DataLotElementDefinitionBase definition)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            if (definition == null)
            {
                throw new ArgumentNullException("definition");
            }

            this.key = key;
            this.definition = definition;

            dataLotElements = new List<DataLotElement>();
        }

        public string Key
        {
            get { return key; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentException(Properties.Resources.Ex_PropertyCannotBeNull);
                }

                key = value;
            }
        }

        public DataLotElementDefinitionBase Definition
        {
            get { return definition; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentException(Properties.Resources.Ex_PropertyCannotBeNull);
                }

                definition = value;
            }
        }

        /// <summary>
        /// A read-only view, so children can only change through AddDataLotElementChild and
        /// RemoveDataLotElementChild, which also maintain Parent.
        /// </summary>
        public ReadOnlyCollection<DataLotElement> DataLotElements
        {
            get { return dataLotElements.AsReadOnly(); }
        }

        public void AddDataLotElementChild(DataLotElement dataLotElement)
        {
            dataLotElements.Add(dataLotElement);
            dataLotElement.Parent = this;
        }

        /// <summary>
        /// A null child is ignored, and so is any call when the list is empty.
        /// </summary>
        public void RemoveDataLotElementChild(DataLotElement dataLotElement)
        {
            if (dataLotElement == null)
            {
                return;
            }

            if (dataLotElements.Count < 1)
            {
                return;
            }

            dataLotElements.Remove(dataLotElement);
            dataLotElement.Parent = null;
        }

        public abstract DataLot GetDataLot();

        public abstract string ElementPath { get; }

        /// <summary>
        /// Escapes the separator inside the key, so key A/B becomes A\/B; PathFragment2Key reverses
        /// this.
        /// </summary>
        protected string Key2PathFragment()
        {
            return Key.Replace(PathSeparator, "\\" + PathSeparator);
        }

        protected static string PathFragment2Key(string pathFragment)
        {
            return pathFragment.Replace("\\" + PathSeparator, PathSeparator);
        }

        protected const string PathSeparator = "/";

        public string Translate(string s)
        {
            // Resolving each field is left to GetReplacement, so an unknown or badly formed field
            // raises ArgumentException.
            return StringMethods.ReplaceInBraces(s, GetReplacement);
        }

        private string GetReplacement(string field)
        {
            // Splits "name:argument". For example, "KEY:2" gives name KEY and argument 2, while
            // "KEY" alone gives a null argument.
            Regex regex = new Regex(@"([^:]+)(:(.+))?");
            Match match = regex.Match(field);

            if (match.Success)
            {
                string fieldName = match.Groups[1].Value;
                string argument = match.Groups[3].Value.Length > 0 ? match.Groups[3].Value : null;

                DataLotElementBase element = this;
                DataLot dataLot = GetDataLot();

                // Looked up at this point but used only after every reserved name has been tried.
                DataLot.GetReplacementHandler externalGetReplacementHandler = dataLot.GetExternalGetReplacementHandler(fieldName);

                if (fieldName == keyFieldName)
                {
                    // KEY:n returns the key of the n-th ancestor. With element C under B under lot
                    // A, KEY or KEY:0 gives C and KEY:2 gives A; a negative n skips the loop and
                    // also gives C.
                    int level = 0;

                    if (argument != null)
                    {
                        try
                        {
                            level = int.Parse(argument);
                        }
                        catch (FormatException fe)
                        {
                            // A non-numeric level is reported as an ArgumentException that names
                            // the whole field.
                            throw new ArgumentException(String.Format(Properties.Resources.Ex_IncorrectFieldFormat, field), "field", fe);
                        }
                    }

                    while (level > 0)
                    {
                        element = ((DataLotElement)element).Parent;
                        level--;
                    }

                    return element.Key;
                }

                if (fieldName == rootPathFieldName)
                {
                    // Trailing directory separators are trimmed so that a template can follow the
                    // value with its own separator without doubling it.
                    return dataLot.RootPath.TrimEnd(Path.DirectorySeparatorChar);
                }

                if (fieldName == convertedOutputRootPathFieldName)
                {
                    return dataLot.ConvertedOutputRootPath.TrimEnd(Path.DirectorySeparatorChar);
                }

                if (fieldName == applicationPathFieldName)
                {
                    return ApplicationLocationProvider.ApplicationPath.TrimEnd(Path.DirectorySeparatorChar);
                }

                if (externalGetReplacementHandler != null)
                {
                    return externalGetReplacementHandler(fieldName, argument, element);
                }

                // A name with no built-in meaning and no registered handler is rejected.
                throw new ArgumentException(String.Format(Properties.Resources.Ex_IncorrectFieldFormat, field), "field");
            }
            else
            {
                // Regex.Match scans the whole text, so this branch is reached only for an empty
                // field or one made only of colons.
                throw new ArgumentException(String.Format(Properties.Resources.Ex_IncorrectFieldFormat, field), "field");
            }
        }
    }
}
