/*
 * Root of a data lot tree that ties an element hierarchy to a root directory and to a temporary
 * output directory for conversion. Validation walks the tree pre-order and validates each defined
 * multifile, using a cache keyed by path. It then scans the root directory for files no definition
 * claimed and marks them redundant, raising FileValidated for progress. Conversion runs each
 * element's converters in tree order, relays converter step events and passes aborts on to the
 * running converter. The tree's keys can be serialized to XML and rebuilt from it, and elements
 * can be found by escaped slash paths.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using GaltaLix.SKD.Common.Util;
using Properties = GaltaLix.SKD.Common.BusinessLogic.Properties;
using log4net;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
    public class DataLot : DataLotElementBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DataLot));

        public delegate string GetReplacementHandler(string fieldName, string argument, DataLotElementBase context);

        /// <summary>
        /// Maps a field name to its handler; DataLotElementBase.GetReplacement consults it for any
        /// field that is not a reserved name.
        /// </summary>
        private Dictionary<string, GetReplacementHandler> externalReplacementHandlers = new Dictionary<string, GetReplacementHandler>();

        private string rootPath;
        private string convertedOutputRootPath;

        /// <summary>
        /// The abort flags are reset at the start of each run and polled between steps, so an abort
        /// only affects the run in progress.
        /// </summary>
        private bool isValidationAborted;
        private bool isConversionAborted;
        
        private bool validationCacheEnabled;

        /// <summary>
        /// Keyed by translated file path; it persists across ValidateFiles calls on this instance.
        /// </summary>
        private MultifileValidationResultCollection validationCache;

        public DataLot(string key, DataLotDefinition definition, string rootPath)
            : base(key, definition)
        {
            if (rootPath == null)
            {
                throw new ArgumentNullException("rootPath");
            }

            this.rootPath = rootPath;

            // Example: key L1 gives "<temp dir>__L1_<new GUID>". GetTempPath already ends with a
            // separator, and the GUID makes the directory name unique per instance.
            convertedOutputRootPath = String.Format("{0}__{1}_{2}", Path.GetTempPath(), key, Guid.NewGuid());

            validationCacheEnabled = true;
            validationCache = new MultifileValidationResultCollection();
        }

        public string RootPath
        {
            get { return rootPath; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentException(Properties.Resources.Ex_PropertyCannotBeNull);
                }

                rootPath = value;
            }
        }

        public string ConvertedOutputRootPath
        {
            get { return convertedOutputRootPath; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentException(Properties.Resources.Ex_PropertyCannotBeNull);
                }

                convertedOutputRootPath = value;
            }
        }

        public bool ValidationCacheEnabled
        {
            get { return validationCacheEnabled; }
            set { validationCacheEnabled = value; }
        }

        #region Validation

        /// <summary>
        /// Returns null instead of partial results when the run is aborted.
        /// </summary>
        public MultifileValidationResultCollection ValidateFiles()
        {
            isValidationAborted = false;

            MultifileValidationResultCollection allResults = new MultifileValidationResultCollection();

            int filesCount = 0;

            // With no root directory the count stays 0 and the redundant-file scan is skipped, but
            // defined multifiles are still validated.
            if (Directory.Exists(rootPath))
            {
                filesCount = CountFiles(rootPath);
            }

            int fileIndex = 0;

            // fileIndex is shared by ref between both passes so progress numbering carries on.
            // Example: with 3 files on disk and 2 of them matched by definitions, those 2 get
            // indices 0 and 1, the unclaimed one gets 2, and all three report a count of 3.
            ValidateFiles(this, allResults, filesCount, ref fileIndex);

            if (!isValidationAborted)
            {
                if (Directory.Exists(rootPath))
                {
                    FindRedundantFiles(rootPath, allResults, filesCount, ref fileIndex);
                }
            }


            if (!isValidationAborted)
            {
                return allResults;
            }
            return null;
        }

        /// <summary>
        /// Recurses into subdirectories before the directory's own files. Any file path not already
        /// present in results is reported as redundant and added.
        /// </summary>
        private void FindRedundantFiles(string path, MultifileValidationResultCollection results, int fileCount, ref int fileIndex)
        {
            try
            {
                foreach (string subdirectory in Directory.GetDirectories(path))
                {
                    FindRedundantFiles(subdirectory, results, fileCount, ref fileIndex);
                }

                foreach (string filePath in Directory.GetFiles(path))
                {
                    if (!results.Contains(filePath))
                    {
                        MultifileValidationResult vr = new MultifileValidationResult(filePath);

                        vr.FileValidationResult = FileValidationResult.FileIsRedundant;
                        OnFileValidated(fileIndex++, fileCount, vr);
                        results.Add(vr);
                    }
                }
            }
            catch (UnauthorizedAccessException e)
            {
                // An inaccessible entry is logged and stops the scan of this directory's remaining
                // entries; validation carries on without failing.
                log.Error("Error accessing a file or a directory", e);
            }
        }

        /// <summary>
        /// Pre-order walk: this element's multifiles first, then its children recursively. Abort is
        /// checked after each result, so a FileValidated handler that calls AbortValidation stops
        /// the walk.
        /// </summary>
        private void ValidateFiles(DataLotElementBase dataLotElementBase, MultifileValidationResultCollection results, int fileCount, ref int fileIndex)
        {
            MultifileValidationResult result;

            foreach (Multifile multifile in dataLotElementBase.Definition.Multifiles)
            {
                result = ValidateMultifile(multifile, dataLotElementBase);

                // Results for files that do not exist are still collected, but only existing files
                // raise progress, which keeps fileIndex in step with CountFiles.
                if (File.Exists(multifile.TranslatePath(dataLotElementBase)))
                {
                    OnFileValidated(fileIndex++, fileCount, result);
                }

                results.Add(result);

                if (isValidationAborted)
                {
                    return;
                }
            }

            foreach (DataLotElement dataLotElement in dataLotElementBase.DataLotElements)
            {
                ValidateFiles(dataLotElement, results, fileCount, ref fileIndex);

                if (isValidationAborted)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Recursive total of the files under directory; an inaccessible directory contributes 0,
        /// so the total can fall below the real number.
        /// </summary>
        private static int CountFiles(string directory)
        {
            try
            {
                int count = Directory.GetFiles(directory).Length;

                foreach (string subdirectory in Directory.GetDirectories(directory))
                {
                    count += CountFiles(subdirectory);
                }

                return count;
            }
            catch (UnauthorizedAccessException e)
            {
                log.Error("Error accessing a file or a directory", e);
                return 0;
            }

        }

        /// <summary>
        /// While caching is enabled, a path validated once returns its stored result instead of
        /// calling Multifile.Validate again. Disabling the cache neither reads it nor clears it.
        /// </summary>
        private MultifileValidationResult ValidateMultifile(Multifile multifile, DataLotElementBase context)
        {
            MultifileValidationResult multifileValidationResult = null;

            string path = multifile.TranslatePath(context);

            if (validationCacheEnabled)
            {
                if (validationCache.Contains(path))
                {
                    multifileValidationResult = validationCache[path];
                }
            }

            if (multifileValidationResult == null)
            {
                multifileValidationResult = multifile.Validate(context);

                if (validationCacheEnabled)
                {
                    validationCache.Add(multifileValidationResult);
                }
            }

            return multifileValidationResult;
        }

        public void AbortValidation()
        {
            isValidationAborted = true;
        }

        /// <summary>
        /// Finds the defined multifile whose translated path equals path and validates it; returns
        /// null when no multifile matches.
        /// </summary>
        public MultifileValidationResult ValidateFile(string path)
        {
            MultifileValidationResult mvr = ValidateFile(path, this);

            return mvr;
        }

        private MultifileValidationResult ValidateFile(string path, DataLotElementBase context)
        {
            MultifileValidationResult mvr;

            foreach (Multifile multifile in context.Definition.Multifiles)
            {
                // The comparison ignores case, and the first match in the pre-order search wins.
                if (String.Compare(multifile.TranslatePath(context), path, true) == 0)
                {
                    return ValidateMultifile(multifile, context);
                }
            }


            foreach (DataLotElement dataLotElement in context.DataLotElements)
            {
                mvr = ValidateFile(path, dataLotElement);

                if (mvr != null)
                {
                    return mvr;
                }
            }

            return null; // the file haven't been found anywhere
        }

        public event EventHandler<FileValidatedEventArgs> FileValidated;

        protected virtual void OnFileValidated(int fileIndex, int fileCount, MultifileValidationResult result)
        {
            FileValidatedEventArgs args = new FileValidatedEventArgs(fileIndex, fileCount, result);

            EventHandler<FileValidatedEventArgs> handler = FileValidated;

            if (handler != null)
            {
                handler(this, args);
            }
        }

        #endregion Validation

        #region Conversion

        /// <summary>
        /// Returns false when aborted; a converter's exception is logged and rethrown.
        /// </summary>
        public bool Convert()
        {
            isConversionAborted = false;

            int converterIndex = 0;
            // The total across the whole tree is used as the count in every progress event.
            int converterCount = CountConverters(this);

            return Convert(this, ref converterIndex, converterCount);
        }

        private static int CountConverters(DataLotElementBase dataLotElement)
        {
            int dataConvertersCount = dataLotElement.Definition.DataConverters.Count;

            foreach (DataLotElement childElement in dataLotElement.DataLotElements)
            {
                dataConvertersCount += CountConverters(childElement);
            }

            return dataConvertersCount;
        }

        public int GetDataConverterCount()
        {
            return CountConverters(this);
        }

        private bool Convert(DataLotElementBase dataLotElement, ref int converterIndex, int converterCount)
        {
            string msg;

            // This element's converters run in definition order before any of its children's
            // converters.
            foreach (DataConverterBase dataConverter in dataLotElement.Definition.DataConverters)
            {
                // The index is reported and then incremented. With 3 converters, the first raises
                // Performing 0/3 and Completed 1/3.
                OnConversionPerforming(new ProgressEventArgs(converterIndex++, converterCount, dataConverter.Name));

                // Checked after the event, so a ConversionPerforming handler can abort before the
                // converter starts.
                if (isConversionAborted)
                {
                    return false;
                }

                // The handler is attached only for this converter's run and detached in finally,
                // even when Convert throws. Step events and abort forwarding therefore reach this
                // lot only while the converter is working.
                EventHandler<ProgressEventArgs> handler = new EventHandler<ProgressEventArgs>(converter_ConversionStepCompleted);

                dataConverter.ConversionStepCompleted += handler;

                try
                {
                    dataConverter.Convert(dataLotElement);
                    OnConversionCompleted(new ProgressEventArgs(converterIndex, converterCount, dataConverter.Name));

                    if (isConversionAborted)
                    {
                        return false;
                    }
                }
                catch (Exception e)
                {
                    if (log.IsErrorEnabled)
                    {
                        msg = String.Format("Error performing the convertion '{0}'", dataConverter.Name);
                        log.Error(msg, e);
                    }
                    throw;
                }
                finally
                {
                    dataConverter.ConversionStepCompleted -= handler;
                }
            }

            foreach (DataLotElement childDataLotElement in dataLotElement.DataLotElements)
            {
                // The child's return value is not used; the shared abort flag decides whether to
                // go on.
                Convert(childDataLotElement, ref converterIndex, converterCount);

                if (isConversionAborted)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Relays a converter's step event to this lot's ConversionStepCompleted subscribers. If
        /// one of them aborted, the sending converter is told to abort so it can stop
        /// mid-conversion.
        /// </summary>
        private void converter_ConversionStepCompleted(object sender, ProgressEventArgs e)
        {
            OnConversionStepCompleted(e);

            if (isConversionAborted)
            {
                ((DataConverterBase)sender).Abort();
            }
        }

        public void AbortConversion()
        {
            isConversionAborted = true;
        }

        public event EventHandler<ProgressEventArgs> ConversionPerforming;

        protected virtual void OnConversionPerforming(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = ConversionPerforming;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Conversion

        #region Serialization/Deserialization

        /// <summary>
        /// Only keys and structure are written. Spaces in definition names become underscores
        /// because XML element names cannot contain spaces; for example, definition "Survey Lot"
        /// with key A gives &lt;Survey_Lot keyValue="A"/&gt;.
        /// </summary>
        public XmlDocument SerializeKeyValues()
        {
            XmlDocument result = new XmlDocument();

            result.LoadXml(String.Format("<{0}/>", Definition.Name.Replace(' ', '_')));
            result.DocumentElement.SetAttribute(KeyValueAttributeName, this.Key);

            SerializeKeyValues(result.DocumentElement, this);

            return result;
        }

        private void SerializeKeyValues(XmlElement xmlElement, DataLotElementBase dataLotElement)
        {
            XmlElement el;

            foreach (DataLotElement element in dataLotElement.DataLotElements)
            {
                el = xmlElement.OwnerDocument.CreateElement(element.Definition.Name.Replace(' ', '_'));
                el.SetAttribute(KeyValueAttributeName, element.Key);
                xmlElement.AppendChild(el);

                SerializeKeyValues(el, element);
            }
        }

        /// <summary>
        /// Returns null when the root element name does not match the definition. Throws
        /// KeyValuesSerializationException when the root keyValue is missing or empty, since
        /// GetAttribute returns an empty string for a missing attribute.
        /// </summary>
        public static DataLot DeserializeKeyValues(XmlDocument document, DataLotDefinition dataLotDefinition, string rootPath)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            if (dataLotDefinition == null)
            {
                throw new ArgumentNullException("DataLotDefinition");
            }

            if (rootPath == null)
            {
                throw new ArgumentNullException("rootPath");
            }

            XmlElement documentElement = document.DocumentElement;

            if (dataLotDefinition.Name.Replace(' ', '_') == documentElement.Name)
            {
                string key = documentElement.GetAttribute(KeyValueAttributeName);
                if (key.Length > 0)
                {
                    DataLot result = new DataLot(key, dataLotDefinition, rootPath);
                    DeserializeKeyValues(result, documentElement);
                    return result;
                }

                throw new KeyValuesSerializationException(String.Format(Properties.Resources.Ex_RequiredAttributeMissingFormat, KeyValueAttributeName));
            }

            return null;
        }

        /// <summary>
        /// Each child element is matched to the first child definition whose underscored name
        /// equals its name. Unmatched elements and non-element nodes such as text or comments are
        /// ignored, and a matched element with an empty key throws.
        /// </summary>
        private static void DeserializeKeyValues(DataLotElementBase parentDataLotElement, XmlElement parentXmlElement)
        {
            XmlElement el;
            string key;

            foreach (XmlNode node in parentXmlElement.ChildNodes)
            {
                el = node as XmlElement;

                if (el != null)
                {
                    foreach (DataLotElementDefinition elementDefinition in parentDataLotElement.Definition.DataLotElementDefinitions)
                    {
                        if (elementDefinition.Name.Replace(' ', '_') == el.Name)
                        {
                            key = el.GetAttribute(KeyValueAttributeName);

                            if (key.Length > 0)
                            {
                                DataLotElement de = new DataLotElement(key, elementDefinition);
                                parentDataLotElement.AddDataLotElementChild(de);

                                DeserializeKeyValues(de, el);

                                // Stops after the first matching definition, so one XML element
                                // creates at most one child.
                                break;
                            }

                            throw new KeyValuesSerializationException(String.Format(Properties.Resources.Ex_RequiredAttributeMissingFormat, KeyValueAttributeName));
                        }
                    }
                }
            }
        }

        #endregion Serialization/Deserialization
        public event EventHandler<ProgressEventArgs> ConversionCompleted;

        protected virtual void OnConversionCompleted(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = ConversionCompleted;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<ProgressEventArgs> ConversionStepCompleted;

        protected virtual void OnConversionStepCompleted(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = ConversionStepCompleted;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        public override DataLot GetDataLot()
        {
            return this;
        }

        /// <summary>
        /// The lot is the root of its tree, so its path is its key alone, with any separators in it
        /// escaped.
        /// </summary>
        public override string ElementPath
        {
            get
            {
                return Key2PathFragment();
            }
        }

        /// <summary>
        /// Splits only on separators not preceded by a backslash, so escaped keys stay whole.
        /// Example: L1/A\/B/C gives the fragments L1, A\/B and C, which unescape to the keys L1,
        /// A/B and C.
        /// </summary>
        public DataLotElementBase GetDataLotElement(string elementPath)
        {
            Regex rx = new Regex(@"(?<!\\)" + PathSeparator);
            string[] pathElements = rx.Split(elementPath);
            return GetDataLotElement(this, pathElements, 0);
        }

        /// <summary>
        /// The fragment at depth must equal this element's key. Further fragments are matched
        /// against the children depth-first, and the first full match is returned, or null if there
        /// is none.
        /// </summary>
        private static DataLotElementBase GetDataLotElement(DataLotElementBase element, string[] pathElements, int depth)
        {
            // At the last fragment the path succeeds only if this element's key matches it.
            if (depth + 1 == pathElements.Length)
            {
                if (element.Key == PathFragment2Key(pathElements[depth]))
                {
                    return element;
                }

                return null;
            }

            if (element.Key != PathFragment2Key(pathElements[depth]))
            {
                return null;
            }

            foreach (DataLotElement childElement in element.DataLotElements)
            {
                DataLotElementBase result = GetDataLotElement(childElement, pathElements, depth + 1);

                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        /// <summary>
        /// The checks run in this order: null name; reserved name (KEY, DATALOT_PATH, CONV_PATH or
        /// APP_PATH, which GetReplacement resolves itself); name already registered; null handler.
        /// Only one handler is kept per name.
        /// </summary>
        public void RegisterExternalGetReplacementHandler(string fieldName, GetReplacementHandler getReplacementHandler)
        {
            if (fieldName == null)
            {
                throw new ArgumentNullException("fieldName");
            }

            if (Array.IndexOf<string>(ReservedFieldNames, fieldName) >= 0)
            {
                throw new ArgumentException(Properties.Resources.Ex_FieldNameIsReserved, "fieldName");
            }

            if (externalReplacementHandlers.ContainsKey(fieldName))
            {
                throw new ArgumentException(String.Format(Properties.Resources.Ex_ReplacementHandlerAlreadyRegisteredFormat, fieldName), "fieldName");
            }

            if (getReplacementHandler == null)
            {
                throw new ArgumentNullException("getReplacementHandler");
            }

            externalReplacementHandlers.Add(fieldName, getReplacementHandler);
        }

        /// <summary>
        /// Removing a name that is not registered does nothing.
        /// </summary>
        public void UnRegisterExternalGetReplacementHandler(string fieldName)
        {
            if (fieldName == null)
            {
                throw new ArgumentNullException("fieldName");
            }

            externalReplacementHandlers.Remove(fieldName);
        }

        /// <summary>
        /// Returns null when no handler is registered; GetReplacement then rejects the field unless
        /// it is reserved.
        /// </summary>
        public GetReplacementHandler GetExternalGetReplacementHandler(string fieldName)
        {
            if (fieldName == null)
            {
                throw new ArgumentNullException("fieldName");
            }

            if (externalReplacementHandlers.ContainsKey(fieldName))
            {
                return externalReplacementHandlers[fieldName];
            }

            return null;
        }
    }
}
