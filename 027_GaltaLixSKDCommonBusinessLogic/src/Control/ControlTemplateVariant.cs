using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.Util;
using System.Xml;
using GaltaLix.SKD.Common.BusinessLogic.Properties;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
	/// <summary>
	/// Wariant definicji szablonu sterowania określający procesory sterowania 
	/// dla konkretnej LDB.
	/// </summary>
	[DefinitionXmlSchemaTypeName("ControlTemplateVariant")]
	public class ControlTemplateVariant : ControlTemplateElementBase, IChild<ControlTemplate>, IIdentifiableContainer
	{
		/// <summary>
		/// Zawiera definicję szablonu sterowania, w którym element się znajduje.
		/// </summary>
		ControlTemplate controlTemplate;
		/// <summary>
		/// Definicja struktury LDB.
		/// </summary>
		DataLotDefinition dataLotDefinition;
        /// <summary>
        /// Kolekcja procesorów wykonawczych.
        /// </summary>
        List<ExecutorBase> executors = new List<ExecutorBase>();
        /// <summary>
        /// Kolekcja grup procesorów wykonawczych.
        /// </summary>
        List<Group> executorGroups = new List<Group>();
        /// <summary>
        /// Parametry szablonu sterowania.
        /// </summary>
        StringDictionary parameters = new StringDictionary();
        const string dataLotDefinitionSchemaTypeName = "DataLot";
        const string executorGroupSchemaTypeName = "ExecutorGroup";


		/// <summary>
		/// Tworzy nowy wariant definicji szablonu sterowania.
		/// </summary>
		/// <param name="id">Unikalny identyfikator wariantu szablonu sterowania.</param>
		/// <param name="dataLotDefinition">Definicja struktury LDB.</param>
		public ControlTemplateVariant(string id, DataLotDefinition dataLotDefinition)
			: base(id)
		{
            if (dataLotDefinition == null)
                throw new ArgumentNullException("dataLotDefinition");

			this.dataLotDefinition = dataLotDefinition;
			// Keeps the two-way link. The definition must point back to the variant that owns it.
			this.dataLotDefinition.ControlTemplateVariant = this;
		}


        /// <summary>
        /// Tworzy nowy wariant definicji szablonu sterowania na podstawie definicji w XML.
        /// </summary>
        public ControlTemplateVariant(XmlElement controlTemplateVariantDefinitionElement)
            : base(controlTemplateVariantDefinitionElement)
        {
            foreach (XmlNode node in controlTemplateVariantDefinitionElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null) continue;

                // Like in the template constructor, this needs SchemaInfo from a validated
                // document.
                string nodeName = element.SchemaInfo.SchemaType.Name;

                switch (nodeName)
                {
                    case dataLotDefinitionSchemaTypeName:                 // Definicja struktury LDB
                        dataLotDefinition = new DataLotDefinition(element);
                        // A second DataLot child replaces the first one.
                        dataLotDefinition.ControlTemplateVariant = this;
                        break;

                    case executorGroupSchemaTypeName:                   // grupa procesorów sterowania
                        AddGroup(element);
                        break;

                    case "Parameters":              // parametry
                        ParametersProvider.FillParameters(parameters, element);
                        break;

                    // Any other schema type is handed to the executor factory. Unknown types fall
                    // through to AddExecutor rather than being rejected.
                    default:                        // procesor sterowania
                        AddExecutor(element);
                        break;
                }
            }
        }


        /// <summary>
        /// Dodaje (konfiguruje) procesor wykonawczy na podstawie definicji w XML.
        /// </summary>
        void AddExecutor(XmlElement element)
        {
            ExecutorBase executor = ExecutorBase.GetExecutor(element);
            // The factory may return null. That element is then skipped without an error.
            if (executor != null)
            {
                executor.Parent = this;
                executors.Add(executor);
            }
        }


        /// <summary>
        /// Dodaje grupę procesorów na podstawie definicji w XML.
        /// </summary>
        void AddGroup(XmlElement element)
        {
            Group controlGroup = new Group(element, executorGroupSchemaTypeName);
            // The group is kept for its structure, while its executors are also flattened into the
            // variant's list. As a result, Executors lists grouped and ungrouped executors
            // together.
            executorGroups.Add(controlGroup);
            CopyExecutors(controlGroup);
        }


        /// <summary>
        /// Kopiuje procesory wykonawcze z grupy.
        /// </summary>
        /// <param name="executorGroup"></param>
        private void CopyExecutors(Group executorGroup)
        {
            // Child groups are flattened first, so nested executors come before the group's own
            // executors in the list.
            foreach (Group childGroup in executorGroup.ChildGroups)
                CopyExecutors(childGroup);

            foreach (ExecutorBase executor in executorGroup.Children)
            {
                executors.Add(executor);
                // The parent is reset to the variant, so copied executors point to the variant,
                // not the group.
                executor.Parent = this;
            }
        }

        #region Właściwości

        /// <summary>
        /// Pobiera lub ustawia definicję struktury LDB.
        /// </summary>
        public DataLotDefinition DataLotDefinition
        {
            get { return dataLotDefinition; }
            set
            {
                if (value == null)
                    throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);
                dataLotDefinition = value;
                // Setting a new definition links it back to this variant. The previous one keeps
                // its old link.
                dataLotDefinition.ControlTemplateVariant = this;
            }
        }


        /// <summary>
        /// Pobiera definicję szablonu sterowania, w którym element się znajduje.
        /// </summary>
        public ControlTemplate Parent
        {
            get { return controlTemplate; }
            set { controlTemplate = value; }
        }


        /// <summary>
        /// Pobiera kolekcję procesorów wykonawczych.
        /// </summary>
        public ReadOnlyCollection<ExecutorBase> Executors
        {
            get { return executors.AsReadOnly(); }
        }


        /// <summary>
        /// Pobiera kolekcję grup procesorów wykonawczych.
        /// </summary>
        public ReadOnlyCollection<Group> ExecutorGroups
        {
            get { return executorGroups.AsReadOnly(); }
        }


        /// <summary>
        /// Pobiera listę parametrów szablonu sterowania.
        /// </summary>
        public StringDictionary Parameters
        {
            get { return parameters; }
        }
        #endregion

        #region Metody pobierania elementów

        /// <summary>
        /// Pobiera procesor wykonawczy na podstawie jego unikalnego identyfikatora.
        /// </summary>
        /// <param name="id">Unikalny identyfikator procesora wykonawczego.</param>
        /// <returns></returns>
        public ExecutorBase GetExecutorById(string id)
        {
            if (id == null)
                throw new ArgumentNullException("id");

            // Returns the first match in flattened order if ids repeat.
            foreach (ExecutorBase executor in executors)
                if (executor.Id == id)
                    return executor;
            return null;
        }


        /// <summary>
        /// Pobiera procesory wykonawcze dla podanej definicji elementu LDB.
        /// </summary>
        /// <param name="dataLotElementDefinition">Definicja elementu LDB.</param>
        /// <returns></returns>
        public List<ExecutorBase> GetExecutorsByDataLotElementDefinition(
            DataLotElementDefinitionBase dataLotElementDefinition)
        {
            if (dataLotElementDefinition == null)
                throw new ArgumentNullException("dataLotElementDefinition");

            List<ExecutorBase> executorCollection = new List<ExecutorBase>();
            foreach (ExecutorBase executor in executors)
            {
                // Matching is by definition id, not by reference. An empty list means no executor
                // covers that element.
                if (executor.DataLotElementDefinitionId == dataLotElementDefinition.Id)
                    executorCollection.Add(executor);
            }

            return executorCollection;
        }


        /* IIdentifiableContainer Members */

        /// <summary>
        /// Pobiera obiekt o podanym identyfikatorze. Jeżeli taki obiekt nie istnieje - pobiera wartość null.
        /// </summary>
        /// <param name="id">Identyfikator obiektu.</param>
        /// <returns></returns>
        public object GetById(Type t, string id)
        {
            foreach (ExecutorBase executor in executors)
            {
                if (executor.Id == id)
                {
                    // A matching id is accepted only for the requested type or a subtype.
                    // Otherwise the search goes on inside that executor.
                    if (executor.GetType() == t || executor.GetType().IsSubclassOf(t))
                        return executor;
                }

                object element = executor.GetById(t, id);
                if (element != null)
                    return element;
            }
            return null;
        }


        /// <summary>
        /// Pobiera obiekt typu T o podanym identyfikatorze. Jeżeli taki obiekt nie istnieje - pobiera wartość null.
        /// </summary>
        /// <typeparam name="T">Typ obiektu.</typeparam>
        /// <param name="id">Identyfikator obiektu.</param>
        /// <returns></returns>
        public T GetById<T>(string id)
        {
            return (T)GetById(typeof(T), id);
        }
        #endregion
    }
}
