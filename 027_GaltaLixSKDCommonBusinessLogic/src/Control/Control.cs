using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Xml;
using System.Linq;
using System.Threading;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.BusinessLogic.Properties;
using GaltaLix.SKD.Common.Util;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
	/// <summary>
	/// Informacje o stanie wykonania operacji na szablonie sterowania
	/// </summary>
	public class ExecutorEventArgs : ProgressEventArgs
	{
		/// <summary>
		/// Carries the executor that raised the event together with the index and count from
		/// ProgressEventArgs.
		/// </summary>
		private ExecutorBase executor;

		/// <summary>
		/// Inicjalizuje instancję klasy ExecutorEventArgs
		/// </summary>
		/// <param name="index">Indeks wykonawcy</param>
		/// <param name="count">Liczba wszystkich wykonawców</param>
		/// <param name="executor">Zdarzeniowy wykonawca</param>
		public ExecutorEventArgs(int index, int count, ExecutorBase executor)
			:
			base(index, count)
		{
			this.executor = executor;
		}

		/// <summary>
		/// Inicjalizuje instancję klasy ExecutorEventArgs
		/// </summary>
		/// <param name="index">Indeks wykonawcy</param>
		/// <param name="count">Liczba wszystkich wykonawców</param>
		/// <param name="executor">Zdarzeniowy wykonawca</param>
		/// <param name="name">Nazwa modułu weryfikującego</param>
		public ExecutorEventArgs(int index, int count, ExecutorBase executor, string name)
			:
			base(index, count, name)
		{
			this.executor = executor;
		}

		/// <summary>
		/// Zdarzeniowy wykonawca
		/// </summary>
		public ExecutorBase Executor
		{
			get { return executor; }
		}
	}

	/// <summary>
	/// Absrakcyjna klasa dla elementów szablonu sterowania
	/// </summary>
	public abstract class ControlTemplateElementBase : XmlConfiguredClass, INameable, IIdentifiable
	{
		[DefinitionXmlAttributeName("id")]
		private string id;
		[DefinitionXmlAttributeName("name")]
		private string name;

		/// <summary>
		/// Inicjalizuje instancję klasy ControlTemplateElementBase
		/// </summary>
		/// <param name="id">Jednoznaczny identyfikator</param>
		protected ControlTemplateElementBase(string id)
		{
			if (id == null)
				throw new ArgumentNullException("id");

			this.id = id;
		}

		/// <summary>
		/// Inicjalizuje instancję klasy ControlTemplateElementBase
		/// </summary>
		/// <param name="controlTemplateElementDefinitionElement">
		/// Element konfiguracji elementu szablonu sterowania
		/// </param>
		protected ControlTemplateElementBase(XmlElement controlTemplateElementDefinitionElement)
			:
			base(controlTemplateElementDefinitionElement)
		{
		}

		/// <summary>
		/// Identyfikator elementu szablonu sterowania
		/// </summary>
		public string Id
		{
			get { return id; }
			set
			{
				if (value == null)
					throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);
				id = value;
			}
		}

		/// <summary>
		/// Nazwa elementu szablonu sterowania
		/// </summary>
		public string Name
		{
			// The explicit name wins, then the subclass default, and last the id, which the string
			// constructor never leaves null.
			get
			{
				string n = name;
				if (n != null)
					return n;
				n = GetDefaultName();
				if (n != null)
					return n;
				return id;
			}
			set { name = value; }
		}

		/// <summary>
		/// Zwraca domyślną nazwę wykonawcy sterowania
		/// </summary>
		/// <returns>Nazwa wykonawcy sterowania</returns>
		protected virtual string GetDefaultName()
		{
			return null;
		}
	}

	/// <summary>
	/// Abstrakcyjna klasa wykonawcy sterowania
	/// </summary>
	public abstract class ExecutorBase :
		ControlTemplateElementBase, IChild<ControlTemplateVariant>, IGroupable, IIdentifiableContainer
	{
		[DefinitionXmlAttributeName("dataLotElementDefinitionId", Required = true)]
		private string dataLotElementDefinitionId;
		[DefinitionXmlAttributeName("disabledByDefault")]
		private bool disabledByDefault;

		private ControlTemplateVariant parent;

		private const string dataConnectorsSchemaTypeName = "DataConnectors";

		/// <summary>
		/// Typ wykonawcy sprawdzenia
		/// </summary>
		protected abstract Type ControlProcessorType { get; }

		/// <summary>
		/// Nazwa struktury dla grupy wykonawców sprawdzenia
		/// </summary>
		protected abstract string ControlProcessorGroupSchemaTypeName { get; }

		/// <summary>
		/// Typ konektora danych
		/// </summary>
		protected abstract Type DataConnectorType { get; }

		/// <summary>
		/// Czy wystąpiło zdarzenie przerwania wykonywania?
		/// </summary>
		private bool isAborted;
		protected bool IsAborted
		{
			get { return isAborted; }
			set { isAborted = value; }
		}

		private List<ControlProcessorBase> controlProcessors = new List<ControlProcessorBase>();
		private List<Group> controlProcessorGroups = new List<Group>();
		private List<DataConnectorBase> dataConnectors = new List<DataConnectorBase>();

		/// <summary>
		/// Inicjalizuje instancję klasy ExecutorBase
		/// </summary>
		/// <param name="id">Jednoznaczny identyfikator</param>
		/// <param name="dataLotElementDefinitionId">
		/// Identyfikator definicji elementu danych, z którym jest związany wykonawca sterowania
		/// </param>
		protected ExecutorBase(string id, string dataLotElementDefinitionId)
			:
			base(id)
		{
			if (dataLotElementDefinitionId == null)
				throw new ArgumentNullException("dataLotElementDefinitionId");

			this.dataLotElementDefinitionId = dataLotElementDefinitionId;
		}

		/// <summary>
		/// Inicjalizuje instancję klasy ExecutorBase
		/// </summary>
		/// <param name="executorDefinitionElement">Element konfiguracji wykonawcy sterowania</param>
		protected ExecutorBase(XmlElement executorDefinitionElement)
			:
			base(executorDefinitionElement)
		{
			// A child whose type is neither the group type nor DataConnectors is taken for a
			// single control processor; it is logged if it cannot be built.
			foreach (var xmlNode in executorDefinitionElement.ChildNodes)
			{
				XmlElement xmlElement = xmlNode as XmlElement;
				if (xmlElement != null)
				{
					string xmlElementTypeName = xmlElement.SchemaInfo.SchemaType.Name;
					if (xmlElementTypeName == ControlProcessorGroupSchemaTypeName)
						AddControlProcessorGroup(xmlElement);
					else if (xmlElementTypeName == dataConnectorsSchemaTypeName)
						FillDataConnectors(xmlElement.ChildNodes);
					else
						AddControlProcessor(xmlElement);
				}
			}
		}

		private void FillDataConnectors(XmlNodeList nodes)
		{
			foreach (var xmlNode in nodes)
			{
				XmlElement xmlElement = xmlNode as XmlElement;
				if (xmlElement != null)
					AddDataConnector(xmlElement);
			}
		}

		/// <summary>
		/// Dodaje konektor danych do listy
		/// </summary>
		/// <param name="element">Element konfiguracji konektora danych</param>
		private void AddDataConnector(XmlElement element)
		{
			string xmlElementName = element.SchemaInfo.SchemaType.Name;
			DataConnectorBase dataConnector = DefinitionXmlSchemaTypeNamesProvider.GetInstance(xmlElementName,
				new object[] { element }) as DataConnectorBase;
			if (dataConnector != null)
			{
				Type type = dataConnector.GetType();
				// With no DataConnectorType set, every connector is rejected and only logged.
				if (DataConnectorType != null)
				{
					if (type == DataConnectorType || type.IsSubclassOf(DataConnectorType))
					{
						dataConnectors.Add(dataConnector);
						dataConnector.Parent = this;
						return;
					}
				}
				log.WarnFormat("Incorrect connector type in the executor '{0}'", Name);
			}
			else
			{
				log.WarnFormat("Incorrect data connector definition element '{0}'", element.Name);
			}
		}

		private void AddControlProcessorGroup(XmlElement element)
		{
			Group controlProcessorGroup = new Group(element, ControlProcessorGroupSchemaTypeName);
			controlProcessorGroups.Add(controlProcessorGroup);

			CopyControlProcessors(controlProcessorGroup);
		}

		private void CopyControlProcessors(Group controlProcessorGroup)
		{
			// Child groups are taken first, depth first, so their processors come before those of
			// the group itself in the run order.
			foreach (var childControlProcessorGroup in controlProcessorGroup.ChildGroups)
				CopyControlProcessors(childControlProcessorGroup);
			foreach (ControlProcessorBase controlProcessor in controlProcessorGroup.Children)
			{
				Type type = controlProcessor.GetType();
				// A processor of a type not allowed here stays in the group but is not run by this
				// executor.
				if (type == ControlProcessorType || type.IsSubclassOf(ControlProcessorType))
				{
					controlProcessors.Add(controlProcessor);
					controlProcessor.Parent = this;
				}
				else
				{
					log.WarnFormat("The control processor '{0}' is not allowed in the executor", controlProcessor.Id);
				}
			}
		}

		/// <summary>
		/// Dodaje wykonawcę sprawdzenia do listy
		/// </summary>
		/// <param name="element">Element konfiguracji wykonawcy sprawdzenia</param>
		private void AddControlProcessor(XmlElement element)
		{
			string xmlElementName = element.SchemaInfo.SchemaType.Name;
			ControlProcessorBase controlProcessor = DefinitionXmlSchemaTypeNamesProvider.GetInstance(
				xmlElementName, new object[] { element }) as ControlProcessorBase;
			if (controlProcessor != null)
			{
				Type type = controlProcessor.GetType();
				if (type == ControlProcessorType || type.IsSubclassOf(ControlProcessorType))
				{
					controlProcessors.Add(controlProcessor);
					controlProcessor.Parent = this;
				}
				else
				{
					log.WarnFormat("The control processor '{0}' is not allowed in the executor", controlProcessor.Id);
				}
			}
			else
			{
				log.WarnFormat("Incorrect control processor definition element '{0}'", element.Name);
			}
		}

		/// <summary>
		/// Pobiera lub ustawia identyfikator definicji powiązanego elementu danych
		/// </summary>
		public string DataLotElementDefinitionId
		{
			get { return dataLotElementDefinitionId; }
			set
			{
				if (value == null)
					throw new ArgumentException(Resources.Ex_PropertyCannotBeNull);
				dataLotElementDefinitionId = value;
			}
		}

		/// <summary>
		/// Pobiera lub ustawia flagę - domyślny stan sterowania (wyłączony/włączony)
		/// </summary>
		public bool DisabledByDefault
		{
			get { return disabledByDefault; }
			set { disabledByDefault = value; }
		}

		/// <summary>
		/// Grupa nadrzędna
		/// </summary>
		public Group ParentGroup { get; set; }

		/// <summary>
		/// Tworzy wykonawcę sterowania na podstawie definicji XML
		/// </summary>
		/// <param name="executorDefinitionElement">XMLowa definicja wykonawcy sterowania</param>
		/// <returns>Wykonawca sterowania</returns>
		public static ExecutorBase GetExecutor(XmlElement executorDefinitionElement)
		{
			string xmlElementName = executorDefinitionElement.SchemaInfo.SchemaType.Name;
			ExecutorBase executor = DefinitionXmlSchemaTypeNamesProvider.GetInstance(
				xmlElementName, new object[] { executorDefinitionElement }) as ExecutorBase;
			return executor;
		}

		/// <summary>
		/// Pobiera listę wykonawców fragmentów sprawdzenia
		/// </summary>
		/// <value>Lista wykonawców fragmentów sprawdzenia</value>
		public ReadOnlyCollection<ControlProcessorBase> ControlProcessors
		{
			get
			{
				return controlProcessors.AsReadOnly();
			}
		}

		public ReadOnlyCollection<Group> ControlProcessorGroups
		{
			get
			{
				return controlProcessorGroups.AsReadOnly();
			}
		}

		public ReadOnlyCollection<DataConnectorBase> DataConnectors
		{
			get
			{
				return dataConnectors.AsReadOnly();
			}
		}

		#region Procedura sprawdzenia

		/// <summary>
		/// Wykonuje dodatkowe operacje na początku wykonania sprawdzenia
		/// </summary>
		/// <param name="dataLotElement">Element danych, dla którego są dostarczane dane</param>
		protected virtual void LocalSetup(DataLotElementBase dataLotElement)
		{
		}

		/// <summary>
		/// Czy wykonano operacje wstępne?
		/// </summary>
		private bool isSetupPerformed = false;

		/// <summary>
		/// Wykonuje operacje na początku wykonania sprawdzenia
		/// </summary>
		/// <param name="dataLotElement">Element danych, dla którego jest wykonowane sprawdzenie</param>
		private void Setup(DataLotElementBase dataLotElement)
		{
			// The flag makes repeated Setup calls cheap until Release clears it.
			if (!isSetupPerformed)
			{
				LocalSetup(dataLotElement);
				isSetupPerformed = true;
			}
		}

		/// <summary>
		/// Wykonuje dodatkowe operacje na końcu wykonania sprawdzenia
		/// </summary>
		protected virtual void LocalRelease()
		{
		}
		
		/// <summary>
		/// Wykonuje operacje na końcu wykonania sprawdzenia
		/// </summary>
		private void Release()
		{
			if (isSetupPerformed)
			{
				LocalRelease();
				isSetupPerformed = false;
			}
		}

		/// <summary>
		/// Wykonuje sprawdzenia dla dostarczonego elementu danych
		/// </summary>
		/// <param name="dataLotElement">Element danych, dla którego są dostarczane dane</param>
		/// <returns>Lista wyników sprawdzenia</returns>
		public List<ControlResult> PerformControls(DataLotElementBase dataLotElement)
		{
			return PerformControls(dataLotElement, null);
		}

		/// <summary>
		/// Wykonuje sprawdzenia dla dostarczonego elementu danych
		/// </summary>
		/// <param name="dataLotElement">Element danych, dla którego są dostarczane dane</param>
		/// <param name="controlProcessorIds">Kolekcja identyfikatorów wykonawców sprawdzenia</param>
		/// <returns>Lista wyników sprawdzenia</returns>
		public List<ControlResult> PerformControls(DataLotElementBase dataLotElement,
			ICollection<string> controlProcessorIds)
		{
			if(dataLotElement == null)
				throw new ArgumentNullException("dataLotElement");
			// Needs Parent to be set; the element must use the very definition instance found by
			// id, not just an equal one.
			var definition = parent.DataLotDefinition.GetById(dataLotElementDefinitionId);
			if(dataLotElement.Definition != definition)
				throw new ArgumentException(Resources.Ex_IncorrectDataLotElementDefinition, "dataLotElement");

			// A null id collection selects every processor; unknown ids are ignored, and the order
			// follows the configuration, not the collection.
			var selectedControlProcessors = controlProcessors.Where(
				controlProcessor => (controlProcessorIds == null || controlProcessorIds.Contains(controlProcessor.Id)))
				.ToList();
			// The abort flag is reset for each run, so an Abort issued before the run starts has
			// no effect.
			IsAborted = false;
			List<ControlResult> results = new List<ControlResult>();
			//Krok 1 - wykonanie procedur inicjalizacyjnych
			try
			{
				Setup(dataLotElement);
			}
			catch (Exception ex)
			{
				// A failed setup still produces an UnableToPerform result for each selected
				// processor, and Release is skipped because the flag was never set.
				OnExecutorSetupFailed(selectedControlProcessors, results, dataLotElement, ex);
				return results;
			}

			//Krok 2 - wykonanie procedur sprawdzenia
			try
			{
				// Checked before and after each processor, so aborting keeps results already
				// gathered and skips the rest.
				if (isAborted)
					return results;
				for (int controlProcessorIndex = 0; controlProcessorIndex < selectedControlProcessors.Count; controlProcessorIndex++)
				{
					PerformSingleControl(selectedControlProcessors, results, dataLotElement, controlProcessorIndex);
					if (isAborted)
						return results;
				}
				return results;
			}
			finally
			{
				//Krok 3 - wykonanie operacji zwalniających
				Release();
			}
		}

		/// <summary>
		/// Wykonuje pojedyncze sprawdzenie
		/// </summary>
		/// <param name="selectedControlProcessors">Uruchomiane wykonawcy sprawdzeń</param>
		/// <param name="results">Wyniki sprawdzenia</param>
		/// <param name="dataLotElement">Element dostarczający dowodów sprawdzenia</param>
		/// <param name="controlProcessorIndex">Indeks wykonawcy sprawdzenia</param>
		private void PerformSingleControl(List<ControlProcessorBase> selectedControlProcessors,
			List<ControlResult> results, DataLotElementBase dataLotElement, int controlProcessorIndex)
		{
			ControlProcessorBase controlProcessor = selectedControlProcessors[controlProcessorIndex];
			// Step events are subscribed only while this processor runs, so a later Abort can stop
			// it mid-control.
			controlProcessor.ControlStepCompleted += controlProcessor_ControlStepCompleted;
			ControlResult controlResult = new ControlResult(controlProcessor, dataLotElement);
			OnControlPerforming(new ControlEventArgs(controlProcessorIndex, selectedControlProcessors.Count,
				controlResult));
			try
			{
				controlProcessor.PerformControl(dataLotElement, controlResult);
			}
			catch (Exception ex)
			{
				controlResult.Result = EControlResult.UnableToPerform;
				string message = string.Format(Resources.ExceptionOccurredFormat, ex.Message);
				// Partial evidence is cleared so the result only reports the exception.
				controlResult.ControlDataElements.Clear();
				controlResult.ControlDataElements.Add(new TextControlDataElement(message));
				if (log.IsErrorEnabled)
				{
					string errorMesage = string.Format("Error performing the control {0} (ID={1})",
						controlProcessor.Name, controlProcessor.Id);
					log.Error(errorMesage, ex);
				}
				// A thread abort is turned into an executor abort so that no further processors
				// start.
				isAborted |= ex is ThreadAbortException;
			}
			finally
			{
				controlProcessor.ControlStepCompleted -= controlProcessor_ControlStepCompleted;
			}
			// Every processor, even a failed one, adds exactly one result and raises Performing
			// and Completed.
			results.Add(controlResult);
			OnControlCompleted(new ControlEventArgs(controlProcessorIndex, selectedControlProcessors.Count,
				controlResult));
		}

		private void controlProcessor_ControlStepCompleted(object sender, ProgressEventArgs e)
		{
			OnControlStepCompleted(e);
			// Abort is passed on at the next step the processor reports; one that reports no steps
			// runs to the end.
			if (IsAborted)
				((ControlProcessorBase)sender).Abort();
		}

		/// <summary>
		/// Obsługuje awarię inicjalizacji wykonawcy sterowania
		/// </summary>
		/// <param name="selectedControlProcessors">Lista programów weryfikujących</param>
		/// <param name="results">Wyniki sprawdzenia</param>
		private void OnExecutorSetupFailed(List<ControlProcessorBase> selectedControlProcessors,
			List<ControlResult> results, DataLotElementBase dataLotElement, Exception ex)
		{
			//Loguj wyjątek, jeżeli włączono logowanie komunikatów diagnostycznych
			if (log.IsErrorEnabled)
			{
				string errorMesage = string.Format("Error during the setup of the executor '{0}' (ID={1})", Name, Id);
				log.Error(errorMesage, ex);
			}

			//Utwórz wyniki sprawdzenia
			for (int controlProcessorIndex = 0; controlProcessorIndex < selectedControlProcessors.Count;
				controlProcessorIndex++)
			{
				ControlProcessorBase controlProcessor = selectedControlProcessors[controlProcessorIndex];
				ControlResult controlResult = new ControlResult(controlProcessor, dataLotElement);
				OnControlPerforming(new ControlEventArgs(controlProcessorIndex, selectedControlProcessors.Count, controlResult));
				controlResult.Result = EControlResult.UnableToPerform;
				string message = string.Format(Resources.ExceptionOccurredDuringSetupFormat, ex.Message);
				controlResult.ControlDataElements.Add(new TextControlDataElement(message));
				results.Add(controlResult);
				OnControlCompleted(new ControlEventArgs(controlProcessorIndex, selectedControlProcessors.Count, controlResult));
			}

			//Zwolnij zasoby - wykonaj emergency release
			try
			{
				// LocalRelease is called directly; the failure is only logged so that the setup
				// error stays the one reported.
				LocalRelease();
			}
			catch (Exception exRelease)
			{
				if (log.IsWarnEnabled)
				{
					string errorMesage = string.Format("Error during the emergency release of the executor '{0}' (ID={1})",
						Name, Id);
					log.Warn(errorMesage, exRelease);
				}
			}
		}

		#endregion

		/// <summary>
		/// Nadrzędny szablon sterowania
		/// </summary>
		public ControlTemplateVariant Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		/// <summary>
		/// Przerwij wykonywane sprawdzanie
		/// </summary>
		public void Abort()
		{
			// Only sets the flag; the run stops at the next step event or between processors.
			IsAborted = true;
		}

		#region Zdarzenia

		/// <summary>
		/// Zdarzenie informujące postęp dla pojedynczego programu weryfikującego
		/// </summary>
		internal event EventHandler<ProgressEventArgs> ControlStepCompleted;

		/// <summary>
		/// Wyzwala zdarzenie informujące, że ukończono krok pojedynczego programu weryfikującego
		/// </summary>
		/// <param name="e">Argumenty zdarzenia</param>
		protected virtual void OnControlStepCompleted(ProgressEventArgs e)
		{
			var handler = ControlStepCompleted;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Zdarzenie informujące o wykonywaniu programu weryfikującego
		/// </summary>
		internal event EventHandler<ControlEventArgs> ControlPerforming;

		/// <summary>
		/// Wyzwala zdarzenie informujące o wykonywaniu programu weryfikującego
		/// </summary>
		/// <param name="e">Argumenty zdarzenia</param>
		protected virtual void OnControlPerforming(ControlEventArgs e)
		{
			var handler = ControlPerforming;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Zdarzenie informujące o ukończeniu programu weryfikującego
		/// </summary>
		internal event EventHandler<ControlEventArgs> ControlCompleted;

		/// <summary>
		/// Wyzwala zdarzenie informujące o ukończeniu programu weryfikującego
		/// </summary>
		/// <param name="e">Argumenty zdarzenia</param>
		protected virtual void OnControlCompleted(ControlEventArgs e)
		{
			var handler = ControlCompleted;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Zdarzenie informujące o rozpoczęciu kroku inicjalizacji
		/// </summary>
		internal event EventHandler<ProgressEventArgs> SetupStepPerforming;

		/// <summary>
		/// Wyzwala zdarzenie informujące o rozpoczęciu kroku inicjalizacji
		/// </summary>
		/// <param name="e">Argumenty zdarzenia</param>
		protected virtual void OnSetupStepPerforming(ProgressEventArgs e)
		{
			var handler = SetupStepPerforming;
			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Zdarzenie informujące o ukończeniu kroku inicjalizacji
		/// </summary>
		internal event EventHandler<ProgressEventArgs> SetupStepCompleted;

		/// <summary>
		/// Wyzwala zdarzenie informujące o ukończeniu kroku inicjalizacji
		/// </summary>
		/// <param name="e">Argumenty zdarzenia</param>
		protected virtual void OnSetupStepCompleted(ProgressEventArgs e)
		{
			var handler = SetupStepCompleted;
			if (handler != null)
				handler(this, e);
		}

		#endregion

		#region IIdentifiableContainer

		public object GetById(Type t, string id)
		{
			foreach (ControlProcessorBase item in controlProcessors)
			{
				// Searches processors only, matching the id and a type equal to or derived from t.
				if (item.Id == id && (item.GetType() == t || item.GetType().IsSubclassOf(t)))
					return item;
			}
			return null;
		}

		public T GetById<T>(string id)
		{
			// The cast throws when T is a value type and nothing is found.
			return (T) GetById(typeof (T), id);
		}

		#endregion

		/// <summary>
		/// Logowanie komunikatów diagnostycznych
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ExecutorBase));
	}

	/// <summary>
	/// Wykonawca sterowania z konektorami danych typu DataConnector&lt;TProcessor, TExecutor&gt;
	/// </summary>
	/// <typeparam name="TProcessor">Typ bazowy wykonawców sprawdzenia</typeparam>
	/// <typeparam name="TExecutor">Typ wykonawcy sterowania</typeparam>
	/// <typeparam name="TDataLotElement">Typ elementu danych, dla którego wykonywane jest sterowanie</typeparam>
	public abstract class ExecutorBase<TProcessor, TExecutor, TDataLotElement> : ExecutorBase
		where TProcessor : ControlProcessorBase
		where TExecutor : ExecutorBase
		where TDataLotElement : DataLotElementBase
	{
		protected ExecutorBase(string id, string dataLotElementDefinitionId)
			:
			base(id, dataLotElementDefinitionId)
		{
		}

		protected ExecutorBase(XmlElement executorDefinitionElement)
			:
			base(executorDefinitionElement)
		{
		}

		/// <summary>
		/// Konektory danych wykonawcy; każdy jest typu DataConnectorType, czyli
		/// DataConnector&lt;TProcessor, TExecutor&gt; lub pochodnego.
		/// </summary>
		public new ReadOnlyCollection<DataConnector<TProcessor, TExecutor>> DataConnectors
		{
			get
			{
				return base.DataConnectors.Cast<DataConnector<TProcessor, TExecutor>>().ToList().AsReadOnly();
			}
		}
	}

	/// <summary>
	/// Klasa abstrakcyjna dla konektorów danych
	/// </summary>
	public abstract class DataConnectorBase : XmlConfiguredClass, IChild<ExecutorBase>
	{
		private ExecutorBase parent;

		/// <summary>
		/// Inicjalizuje instancję klasy DataConnectorBase
		/// </summary>
		/// <param name="dataConnectorDefinitionElement">
		/// Element XML z konfiguracją konektora danych
		/// </param>
		public DataConnectorBase(XmlElement dataConnectorDefinitionElement)
			:
			base(dataConnectorDefinitionElement)
		{
		}

		/// <summary>
		/// Inicjalizuje instancję klasy DataConnectorBase
		/// </summary>
		public DataConnectorBase()
		{
		}

		/// <summary>
		/// Pobiera lub ustawia wykonawcę, z którym jest powiązany ten konektor danych
		/// </summary>
		public ExecutorBase Parent
		{
			get { return parent; }
			set { parent = value; }
		}
	}
	/// <summary>
	/// Konektor danych dla wykonawców typu TExecutor z wykonawcami sprawdzenia typu TProcessor
	/// </summary>
	public abstract class DataConnector<TProcessor, TExecutor> : DataConnectorBase
		where TProcessor : ControlProcessorBase
		where TExecutor : ExecutorBase
	{
		/// <summary>
		/// Names of the tables to read, comma separated, e.g. "EGB_DzialkaEwidencyjna,EGB_Budynek".
		/// </summary>
		[DefinitionXmlAttributeName("tableNames")]
		private string tableNames;

		public DataConnector(XmlElement dataConnectorDefinitionElement)
			:
			base(dataConnectorDefinitionElement)
		{
		}

		public DataConnector()
		{
		}

		/// <summary>
		/// Nazwy tabel dostarczanych przez konektor; pusta, gdy ich nie podano
		/// </summary>
		public IEnumerable<string> TableNames
		{
			get
			{
				if (string.IsNullOrEmpty(tableNames))
					return new string[0];
				return tableNames.Split(',').Select(tableName => tableName.Trim());
			}
		}

		/// <summary>
		/// Pobiera tabele danych dla elementu danych
		/// </summary>
		/// <param name="dataLotElement">Element danych, dla którego są dostarczane dane</param>
		/// <returns>Lista tabel</returns>
		public abstract List<DataTable> GetDataTables(DataLotElementBase dataLotElement);
	}
}
