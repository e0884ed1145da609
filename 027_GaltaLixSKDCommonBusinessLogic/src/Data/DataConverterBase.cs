/*
 * Base class for data converters that run against a data lot element. Subclasses implement
 * Convert, may poll IsAborted, and report progress through OnConversionStepCompleted.
 * GetDataConverter builds a concrete converter from a definition element, choosing the class by
 * the element's XML schema type name. Name falls back to a default name or to the type name.
 */
using System;
using System.Xml;
using GaltaLix.SKD.Common.Util;
using Properties = GaltaLix.SKD.Common.BusinessLogic.Properties;

namespace GaltaLix.SKD.Common.BusinessLogic.Data
{
    public abstract class DataConverterBase : XmlConfiguredClass, IChild<DataLotElementDefinitionBase>, INameable
    {
        protected DataConverterBase(XmlElement dataConverterDefinitionElement)
            : base(dataConverterDefinitionElement)
        {
        }

        protected DataConverterBase()
        {
        }

        private DataLotElementDefinitionBase parent;

        private string name;

        /// <summary>
        /// The name is resolved in this order: the explicitly set name, then GetDefaultName, then
        /// the runtime type's short name, so the getter never returns null.
        /// </summary>
        public string Name
        {
            get
            {
                string result = name;

                if(result == null)
                {
                    result = GetDefaultName();

                    if(result == null)
                    {
                        result = GetType().Name;
                    }
                }

                return result;
            }
            set { name = value; }
        }

        /// <summary>
        /// Override this to give a better fallback name than the class name; returning null moves
        /// the choice on to GetType().Name.
        /// </summary>
        protected virtual string GetDefaultName()
        {
            return null;
        }

        private bool isAborted;
        protected bool IsAborted
        {
            get { return isAborted; }
            set { isAborted = value; }
        }

        public DataLotElementDefinitionBase Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public abstract void Convert(DataLotElementBase context);

        /// <summary>
        /// This only sets the flag, so Convert implementations must check IsAborted to stop early;
        /// DataLot calls it on the running converter when a conversion is aborted mid-step.
        /// </summary>
        public void Abort()
        {
            isAborted = true;
        }

        internal event EventHandler<ProgressEventArgs> ConversionStepCompleted;

        protected virtual void OnConversionStepCompleted(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = ConversionStepCompleted;

            if(handler != null)
            {
                handler(this, e);
            }
        }

        public static DataConverterBase GetDataConverter(XmlElement dataConverterDefinitionElement)
        {
            if(dataConverterDefinitionElement == null)
            {
                throw new ArgumentNullException("dataConverterDefinitionElement");
            }

            // The element must carry schema validation information, since the concrete converter
            // is picked by its XML schema type name.
            string xmlSchemaTypeName = dataConverterDefinitionElement.SchemaInfo.SchemaType.Name;
            // The as cast yields null, rather than throwing, when the created instance is not a
            // DataConverterBase.
            return DefinitionXmlSchemaTypeNamesProvider.GetInstance(xmlSchemaTypeName, dataConverterDefinitionElement) as DataConverterBase;
        }
    }
}
