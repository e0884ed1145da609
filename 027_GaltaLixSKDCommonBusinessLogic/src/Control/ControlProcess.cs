/*
 * Runs the executors of a control template variant over a data lot tree and collects their control
 * results. PerformControls walks the lot depth-first. At each element it runs those of the
 * variant's executors for that element's definition whose ids are in ExecutorIds, then recurses
 * into the child elements. SelectControlProcessors, called before a run, can narrow which control
 * processors an executor performs. While an executor runs, its progress events are re-raised from
 * this object. Abort sets a flag that is checked after each such event and between executors, and
 * the flag stops the walk.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using log4net;
using GaltaLix.SKD.Common.BusinessLogic.Data;
using GaltaLix.SKD.Common.BusinessLogic.Properties;

namespace GaltaLix.SKD.Common.BusinessLogic.Control
{
    public class ControlProcess
    {
        #region Fields

        /// <summary>
        /// Maps an executor id to the control processor ids chosen for it; an executor with no
        /// entry runs all its processors. A stored null collection still counts as an entry and
        /// goes to the executor's two-argument PerformControls.
        /// </summary>
        private readonly Dictionary<string, ICollection<string>> _controlProcessorIds = new Dictionary<string, ICollection<string>>();

        private StringCollection executorIds;
        private ControlTemplateVariant variant;
        private DataLot dataLot;
        /// <summary>
        /// Set by Abort and cleared at the start of each public PerformControls run; read after
        /// every forwarded executor event and after each executor and child element in the walk.
        /// </summary>
        private bool isAborted = false;

        #endregion

        #region .ctor

        /// <summary>
        /// The lot's definition must match the variant's data lot definition, compared with !=. The
        /// executor id collection is stored as given rather than copied, so later changes to it by
        /// the caller affect which executors run.
        /// </summary>
        public ControlProcess(ControlTemplateVariant variant, DataLot dataLot, StringCollection executorIds)
        {
            if (variant == null)
                throw new ArgumentNullException("variant");
            if (executorIds == null)
                throw new ArgumentNullException("executorIds");
            if(dataLot == null)
                throw new ArgumentNullException("dataLot");

            if(dataLot.Definition != variant.DataLotDefinition)
                throw new ArgumentException(Resources.Ex_DataLotNotDefinedInVariant);

            this.variant = variant;
            this.executorIds = executorIds;
            this.dataLot = dataLot;
        }

        /// <summary>
        /// Starts with an empty executor id list, so a run returns an empty result list until ids
        /// are added through ExecutorIds.
        /// </summary>
        public ControlProcess(ControlTemplateVariant variant, DataLot dataLot)
        {
            if (variant == null)
                throw new ArgumentNullException("variant");
            if (dataLot == null)
                throw new ArgumentNullException("dataLot");

            if (dataLot.Definition != variant.DataLotDefinition)
                throw new ArgumentException(Resources.Ex_DataLotNotDefinedInVariant);

            this.variant = variant;
            this.executorIds = new StringCollection();
            this.dataLot = dataLot;
        }

        #endregion

        #region Properties

        public ControlTemplateVariant Variant
        {
            get
            {
                return variant;
            }
        }

        public DataLot DataLot
        {
            get
            {
                return dataLot;
            }
        }

        public StringCollection ExecutorIds
        {
            get
            {
                return executorIds;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Replaces any earlier selection for this executor; the collection is stored as given and
        /// read only when that executor runs.
        /// </summary>
        public void SelectControlProcessors(string executorId, ICollection<string> controlProcessorIds)
        {
            if (executorId == null)
            {
                throw new ArgumentNullException("executorId");
            }

            _controlProcessorIds[executorId] = controlProcessorIds;
        }

        /// <summary>
        /// Removing the entry, rather than storing every id, is what makes the executor fall back
        /// to running all its processors; removing an id that has no entry does nothing.
        /// </summary>
        public void SelectAllControlProcessors(string executorId)
        {
            if (executorId == null)
            {
                throw new ArgumentNullException("executorId");
            }

            _controlProcessorIds.Remove(executorId);
        }

        /// <summary>
        /// Null means no selection exists, so the executor will run all of its processors.
        /// </summary>
        public ICollection<string> GetSelectedControlProcessors(string executorId)
        {
            if (executorId == null)
            {
                throw new ArgumentNullException("executorId");
            }

            ICollection<string> controlProcessorIds;
            if (_controlProcessorIds.TryGetValue(executorId, out controlProcessorIds))
            {
                return controlProcessorIds;
            }

            return null;
        }

        /// <summary>
        /// Clears any earlier abort and counts the executors that will run, so that progress
        /// arguments can carry a position such as index 2 of 5. It then walks the lot from its
        /// root. After an abort, the results gathered so far are returned rather than discarded.
        /// </summary>
        public virtual List<ControlResult> PerformControls()
        {
            isAborted = false;

            // Uses the same walk and the same id filter as the run itself, so the indices handed
            // out go from 0 to count minus 1 when nothing aborts.
            int executorCount = GetExecutorCount();
            int executorIndex = 0;
            List<ControlResult> results = new List<ControlResult>();

            PerformControls(results, dataLot, ref executorIndex, executorCount);

            return results;
        }

        /// <summary>
        /// The executor index is passed by ref so numbering continues across the whole recursive
        /// walk, and an element's own executors run before any of its children. Example: a root
        /// with selected executors A and B and one child with selected executor C gives A=0, B=1,
        /// C=2, with a count of 3.
        /// </summary>
        private void PerformControls(List<ControlResult> results, DataLotElementBase dataLotElement, ref int executorIndex, int executorCount)
        {
            List<ExecutorBase> executors = variant.GetExecutorsByDataLotElementDefinition(dataLotElement.Definition);
            foreach(ExecutorBase executor in executors)
            {
                // Unselected executors are skipped without taking an index, which keeps the
                // numbering in step with GetExecutorCount.
                if(executorIds.Contains(executor.Id))
                {
                    PerformControls(results, dataLotElement, executor, executorIndex++, executorCount);
                }
                // Checked after every executor, selected or not, so an abort raised during one
                // executor stops the walk before the next executor or child.
                if(isAborted)
                    return;
            }
            foreach(DataLotElement child in dataLotElement.DataLotElements)
            {
                PerformControls(results, child, ref executorIndex, executorCount);
                if(isAborted)
                    return;
            }
        }

        /// <summary>
        /// Subscribes to the executor's events only for the duration of this one run. The finally
        /// block unsubscribes even if the executor throws, so a later run through the same executor
        /// does not forward each event twice.
        /// </summary>
        private void PerformControls(List<ControlResult> results, DataLotElementBase dataLotElement, ExecutorBase executor, int executorIndex, int executorCount)
        {
            executor.SetupStepPerforming+= executor_SetupStepPerforming;
            executor.SetupStepCompleted+= executor_SetupStepCompleted;
            executor.ControlPerforming+= executor_ControlPerforming;
            executor.ControlCompleted+= executor_ControlCompleted;
            executor.ControlStepCompleted+= executor_ControlStepCompleted;
            try
            {
                // The same arguments object is passed to both the performing and the completed
                // event for this executor.
                ExecutorEventArgs args = new ExecutorEventArgs(executorIndex, executorCount, executor);
                OnExecutorPerforming(args);

                List<ControlResult> result;
                ICollection<string> controlProcessorIds;
                // A selection entry sends the chosen processor ids to the executor; without an
                // entry the one-argument overload is used.
                if (_controlProcessorIds.TryGetValue(executor.Id, out controlProcessorIds))
                {
                    result = executor.PerformControls(dataLotElement, controlProcessorIds);
                }
                else
                {
                    result = executor.PerformControls(dataLotElement);
                }

                // If the executor throws, nothing from it is added, ExecutorCompleted is not
                // raised and the exception leaves the whole walk.
                results.AddRange(result);

                OnExecutorCompleted(args);
            }
            finally
            {
                executor.SetupStepPerforming-= executor_SetupStepPerforming;
                executor.SetupStepCompleted-= executor_SetupStepCompleted;
                executor.ControlPerforming-= executor_ControlPerforming;
                executor.ControlCompleted-= executor_ControlCompleted;
                executor.ControlStepCompleted-= executor_ControlStepCompleted;
            }
        }

        /// <summary>
        /// Each forwarding handler raises this object's matching event first. A subscriber can
        /// therefore call Abort from inside it, and the sending executor is told to abort before it
        /// continues.
        /// </summary>
        void executor_SetupStepPerforming(object sender, ProgressEventArgs e)
        {
            OnExecutorSetupStepPerforming(e);
            if(isAborted)
            {
                ((ExecutorBase)sender).Abort();
            }
        }

        void executor_SetupStepCompleted(object sender, ProgressEventArgs e)
        {
            OnExecutorSetupStepCompleted(e);
            if(isAborted)
            {
                ((ExecutorBase)sender).Abort();
            }
        }

        void executor_ControlPerforming(object sender, ControlEventArgs e)
        {
            OnControlPerforming(e);
            if (isAborted)
            {
                ((ExecutorBase)sender).Abort();
            }
        }

        void executor_ControlCompleted(object sender, ControlEventArgs e)
        {
            OnControlCompleted(e);
            if(isAborted)
            {
                ((ExecutorBase)sender).Abort();
            }
        }

        void executor_ControlStepCompleted(object sender, ProgressEventArgs e)
        {
            OnControlStepCompleted(e);
            if(isAborted)
            {
                ((ExecutorBase)sender).Abort();
            }
        }

        /// <summary>
        /// Counts with the same walk and filter as PerformControls without running anything; both
        /// constructors reject nulls, so the zero branch is not reached for a constructed instance.
        /// </summary>
        private int GetExecutorCount()
        {
            if (dataLot != null && variant != null)
            {
                int count = 0;
                GetExecutorCount(ref count, dataLot);
                return count;
            }
            return 0;
        }

        /// <summary>
        /// Adds one for each executor of this element's definition whose id is selected, then
        /// recurses into every child.
        /// </summary>
        private void GetExecutorCount(ref int count, DataLotElementBase dataLotElement)
        {
            List<ExecutorBase> executors = variant.GetExecutorsByDataLotElementDefinition(dataLotElement.Definition);
            foreach(ExecutorBase executor in executors)
            {
                if (executorIds.Contains(executor.Id))
                    count++;
            }
            foreach(DataLotElement child in dataLotElement.DataLotElements)
            {
                GetExecutorCount(ref count, child);
            }
        }

        /// <summary>
        /// Only sets the flag. The running executor is told to abort on its next forwarded event,
        /// and the walk stops once the current executor returns.
        /// </summary>
        public void Abort()
        {
            isAborted = true;
        }

        public event EventHandler<ProgressEventArgs> ControlStepCompleted;

        protected virtual void OnControlStepCompleted(ProgressEventArgs e)
        {
            // Copies the delegate to a local before the null check, so a handler removed between
            // the check and the call cannot cause a null reference; the other On methods follow
            // the same pattern.
            EventHandler<ProgressEventArgs> handler = ControlStepCompleted;
            if (handler != null) handler(this, e);
        }

        public event EventHandler<ControlEventArgs> ControlPerforming;

        protected virtual void OnControlPerforming(ControlEventArgs e)
        {
            EventHandler<ControlEventArgs> handler = ControlPerforming;
            if (handler != null) handler(this, e);
        }

        public event EventHandler<ControlEventArgs> ControlCompleted;

        protected virtual void OnControlCompleted(ControlEventArgs e)
        {
            EventHandler<ControlEventArgs> handler = ControlCompleted;
            if (handler != null) handler(this, e);
        }

        public event EventHandler<ExecutorEventArgs> ExecutorPerforming;

        protected virtual void OnExecutorPerforming(ExecutorEventArgs e)
        {
            EventHandler<ExecutorEventArgs> handler = ExecutorPerforming;
            if (handler != null) handler(this, e);
        }

        public event EventHandler<ExecutorEventArgs> ExecutorCompleted;

        protected virtual void OnExecutorCompleted(ExecutorEventArgs e)
        {
            EventHandler<ExecutorEventArgs> handler = ExecutorCompleted;
            if (handler != null) handler(this, e);
        }

        public event EventHandler<ProgressEventArgs> ExecutorSetupStepPerforming;

        protected virtual void OnExecutorSetupStepPerforming(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = ExecutorSetupStepPerforming;
            if (handler != null) handler(this, e);
        }

        public event EventHandler<ProgressEventArgs> ExecutorSetupStepCompleted;

        protected virtual void OnExecutorSetupStepCompleted(ProgressEventArgs e)
        {
            EventHandler<ProgressEventArgs> handler = ExecutorSetupStepCompleted;
            if (handler != null) handler(this, e);
        }

        #endregion
    }
}
