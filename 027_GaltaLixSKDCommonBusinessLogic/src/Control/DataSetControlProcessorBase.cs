/*
 * Base for control processors that read tables from the DataSet held by their parent
 * DataSetExecutor and turn selected rows into report tables. CreateTableControlDataElement builds
 * a new table and copies the given rows into it. Its columns are the source table's id column,
 * then the comma-separated ReportColumns, then any extra columns, in that order and without
 * repeats. CopyLimitedTable trims such a table to ReportRowCountLimit rows while keeping the full
 * count for the report. SetTableNotFoundResult is the shared way to report a missing table.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;

using log4net;

using GaltaLix.SKD.Common.Util;

namespace GaltaLix.SKD.Common.BusinessLogic.Control {
    public abstract class DataSetControlProcessorBase : ControlProcessorBase {
        [DefinitionXmlAttributeName("reportColumns")]
        private string reportColumns;

        [DefinitionXmlAttributeName("reportRowCountLimit")]
        private int? reportRowCountLimit;

        protected DataSetControlProcessorBase(string id) : base(id) {
        }

        protected DataSetControlProcessorBase(XmlElement controlProcessorDefinitionElement)
                : base(controlProcessorDefinitionElement) {
        }

        /// <summary>
        /// Casts Parent, so the processor must sit under a DataSetExecutor; any other parent makes
        /// the cast throw InvalidCastException.
        /// </summary>
        protected DataSet DataSet {
            get { return ((DataSetExecutor)Parent).DataSet; }
        }

        public string ReportColumns {
            get { return reportColumns; }
            set { reportColumns = value; }
        }

        public int? ReportRowCountLimit {
            get { return reportRowCountLimit; }
            set { reportRowCountLimit = value; }
        }

        /// <summary>
        /// Null here; subclasses override both to name the table they read and its id column, which
        /// then comes first in every report table.
        /// </summary>
        public virtual string SourceTableName {
            get { return null; }
        }

        public virtual string SourceTableIdColumnName {
            get { return null; }
        }

        /// <summary>
        /// Marks the result as not critical and replaces any data already collected with a single
        /// text line naming the missing table.
        /// </summary>
        protected static void SetTableNotFoundResult(string tableName, ControlResult controlResult) {
            controlResult.Result = EControlResult.UnableToPerform_NotCritical;
            string text = string.Format(Properties.Resources.DataTableNotFoundInDataSetFormat, tableName);
            controlResult.ControlDataElements.Clear();
            controlResult.ControlDataElements.Add(new TextControlDataElement(text));
        }

        protected TableControlDataElement CreateTableControlDataElement(
                IEnumerable<DataRow> rows, DataTable sourceTable) {
            return CreateTableControlDataElement(rows, sourceTable, null);
        }
        
        /// <summary>
        /// Returns null without building anything when ReportColumns is unset, so callers must
        /// check. Each row is copied by column name, so every name must exist both in sourceTable
        /// and in the rows' own table.
        /// </summary>
        protected TableControlDataElement CreateTableControlDataElement(
                IEnumerable<DataRow> rows, DataTable sourceTable, string appendReportColumns) {
            DataTable controlTable = new DataTable("ControlData");

            if (ReportColumns == null) {
                return null;
            }
            
            IEnumerable<string> columnNames = GetTableControlDataElementColumnNames(appendReportColumns);

            foreach (string columnName in columnNames) {
                controlTable.Columns.Add(GetTableControlDataElementColumn(columnName, sourceTable));
            }
           
            foreach (DataRow row in rows) {
                DataRow controlRow = controlTable.NewRow();
                foreach (string columnName in columnNames) {
                    controlRow[columnName] = row[columnName];
                }
                controlTable.Rows.Add(controlRow);
            }

            return new TableControlDataElement(controlTable);
        }

        /// <summary>
        /// Keeps the first occurrence of each name, compared case-sensitively. Example: id column
        /// ID, ReportColumns "Name,Date", append "Date,Sum" gives ID, Name, Date, Sum.
        /// </summary>
        private IEnumerable<string> GetTableControlDataElementColumnNames(string appendReportColumns) {
            List<string> outputColumnNames = new List<string>();
            Dictionary<string, object> outputColumnNamesDictionary = new Dictionary<string, object>();
            foreach (string columnName in GetTableControlDataElementAllColumnNames(appendReportColumns)) {
                if (!outputColumnNamesDictionary.ContainsKey(columnName)) {
                    outputColumnNames.Add(columnName);
                    outputColumnNamesDictionary.Add(columnName, null);
                }
            }
            return outputColumnNames;
        }
        
        private IEnumerable<string> GetTableControlDataElementAllColumnNames(string appendReportColumns) {
            if (SourceTableIdColumnName != null) {
                yield return SourceTableIdColumnName;
            }

            // Split does not trim, so "Name, Date" yields " Date", which must then match a source
            // column exactly.
            string[] baseReportColumnNames = ReportColumns.Split(',');
            foreach (string baseReportColumnName in baseReportColumnNames) {
                yield return baseReportColumnName;
            }

            if (appendReportColumns != null) {
                string[] appendReportColumnNames = appendReportColumns.Split(',');
                foreach (string appendReportColumnName in appendReportColumnNames) {
                    yield return appendReportColumnName;
                }
            }
        }
        
        /// <summary>
        /// Only the name and data type are taken from the source column; a name absent from
        /// sourceTable throws ArgumentException.
        /// </summary>
        private DataColumn GetTableControlDataElementColumn(string columnName, DataTable sourceTable) {
            DataColumn sourceColumn = sourceTable.Columns[columnName];
            if (sourceColumn == null) {
                throw new ArgumentException(string.Format(Properties.Resources.Ex_ColumnNotFound_Format, columnName));
            }
            return new DataColumn(columnName, sourceColumn.DataType);
        }

        /// <summary>
        /// Clone copies the schema only, then rows are added until the limit is passed: a null
        /// limit copies all rows, 0 copies none. With 250 source rows and a limit of 100, the
        /// result shows 100 rows and records a total of 250.
        /// </summary>
        protected TableControlDataElement CopyLimitedTable(TableControlDataElement sourceTable) {
            DataTable limitedTable = sourceTable.Value.Clone();

            int columnCount = 0;
            foreach (DataRow row in sourceTable.Value.Rows) {
                if (reportRowCountLimit != null) {
                    if (++columnCount > reportRowCountLimit.Value) {
                        break;
                    }
                }

                DataRow newRow = limitedTable.NewRow();
                newRow.ItemArray = row.ItemArray;
                limitedTable.Rows.Add(newRow);
            }

            return new TableControlDataElement(limitedTable, sourceTable.Value.Rows.Count);
        }
    }
}
