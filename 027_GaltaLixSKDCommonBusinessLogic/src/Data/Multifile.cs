/*
 * Describes one file expected within a data lot, with a path relative to the lot and a flag saying
 * whether the file may be absent. An instance is built either directly from a path or from an XML
 * definition element, whose schema type name selects the class through GetMultifile. Validate
 * resolves the path for a given lot element with TranslatePath, checks that the file exists and
 * then calls the overridable ValidateFormat. It returns a result holding the resolved path and the
 * outcome.
 */
using System;
using System.IO;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.BusinessLogic.Properties;
using GaltaLix.SKD.Common.Util;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
    /// <summary>
    /// 	Class for different files
    /// </summary>
    [DefinitionXmlSchemaTypeName("Multifile")]
    public class Multifile : XmlConfiguredClass, IChild<DataLotElementDefinitionBase> 
    {

        #region Fields

        /// <summary>
        /// Filled from the required path attribute when the instance is built from XML; it may
        /// contain variables resolved per lot element by TranslatePath.
        /// </summary>
        [DefinitionXmlAttributeName("path", Required = true)]
        private string path;

        [DefinitionXmlAttributeName("optional")]
        private bool optional;

        private DataLotElementDefinitionBase parent;

        #endregion

        #region .ctor

        public Multifile(string path)  
        {
            if (path == null)
                throw new ArgumentNullException("path");
            this.path = path;
            // A file created from a path alone is required by default.
            optional = false;
        }

        /// <summary>
        /// Field population is left to the base constructor, which receives the element; the path
        /// null check made by the other constructor and by the Path setter does not run here.
        /// </summary>
        public Multifile(XmlElement multifileDefinitionElement)
            : base(multifileDefinitionElement)
        { }

        #endregion

        #region Properties

        public string Path
        {
            get
            {
                return path;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("Path");
                path = value;
            }
        }

        public bool Optional
        {
            get
            {
                return optional;
            }
            set
            {
                optional = value;
            }
        }

        #endregion

        public DataLotElementDefinitionBase Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        #region Methods

        /// <summary>
        /// 	Проверяет, в том числе - формат файла,  если возможно, указанного в <c>path</c>
        /// </summary>
        /// <param name="path">Абсолютный путь к файлу</param>
        /// <param name="context">Элемент ДП, согласно пути которого файл проверяется</param>
        /// <returns><c>null</c> - если файл соответствует формату</returns>
        protected virtual string ValidateFormat(string path, DataLotElementBase context)
        {
            // The base version accepts any existing file; an override returns an error description
            // to mark the format as incorrect.
            return null;
        }

        public MultifileValidationResult Validate(DataLotElementBase context)
        {
            string translatedPath = TranslatePath(context);
            MultifileValidationResult result = new MultifileValidationResult(translatedPath);
            // A missing file skips format checking, and the optional flag only changes which
            // missing-file outcome is reported.
            if (!File.Exists(translatedPath))
                result.FileValidationResult = optional
                    ? FileValidationResult.OptionalFileDoesNotExist
                    : FileValidationResult.FileDoesNotExist;
            else
            {
                string formatErrorDescription = ValidateFormat(translatedPath, context);
                if (formatErrorDescription != null)
                {
                    result.FileValidationResult = FileValidationResult.IncorrectFormat;
                    result.FormatErrorDescription = formatErrorDescription;
                }
                else
                    result.FileValidationResult = FileValidationResult.Ok;
            }
            return result;
        }

        /// <summary>
        /// 	Разрешает путь согласно позиции элемента внутри ДП и подстановки переменных идентификации на уровне серии
        /// </summary>
        /// <param name="context">Элемент ДП</param>
        /// <returns>Полный путь к файлу</returns>
        public string TranslatePath(DataLotElementBase context)
        {
            // Path.Combine discards the lot root when the translated path is already rooted, so an
            // absolute path in the definition is used as is.
            return System.IO.Path.Combine(
                context.GetDataLot().RootPath,
                context.Translate(path)
                );
        }

        public static Multifile GetMultifile(XmlElement multifileDefinitionElement)
        {
            if (multifileDefinitionElement == null)
                throw new ArgumentNullException("multifileDefinitionElement");

            // Needs the element to carry schema validation info. The type name picks the
            // registered class, and if that class is not a Multifile, the as cast yields null.
            string typeName = multifileDefinitionElement.SchemaInfo.SchemaType.Name;
            return DefinitionXmlSchemaTypeNamesProvider.GetInstance(typeName, new object[] { multifileDefinitionElement }) as Multifile;
        }

        #endregion
    }
}
