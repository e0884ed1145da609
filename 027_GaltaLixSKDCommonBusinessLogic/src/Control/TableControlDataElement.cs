/*
 * Holds a DataTable produced by a control and renders it as a Table element for the XML report. It
 * also keeps the total row count from before any trimming, so the report can show both how many
 * rows are displayed and how many exist. An optional sort is applied only when rendering. The
 * column named by IdColumnName travels with the data but is left out of the rendered headings and
 * cells.
 */
using System;
using System.Xml;
using System.Data;
using System.Globalization;

using GaltaLix.SKD.Common;
using GaltaLix.SKD.Common.BusinessLogic.Data;

namespace GaltaLix.SKD.Common.BusinessLogic.Control {
    public class TableControlDataElement : ControlDataElement {
        public const string IdColumnName = "__ID_";

        private DataTable value;
        private int totalRowCount;
        private string sortExpression;

        /// <summary>
        /// Leaves the table null, so Value must be set before rendering.
        /// </summary>
        internal TableControlDataElement() {
        }

        public TableControlDataElement(DataTable value, int totalRowCount) {
            if (value == null) {
                throw new ArgumentNullException("value");
            }
            if (value.TableName == null) {
                throw new ArgumentException(Properties.Resources.Ex_DataTableMustHaveName);
            }
            if (totalRowCount < 0) {
                throw new ArgumentException(Properties.Resources.RowCountCannotBeNegative, "totalRowCount");
            }

            this.value = value;
            this.totalRowCount = totalRowCount;
        }

        /// <summary>
        /// The total defaults to the table's current row count, meaning nothing was trimmed.
        /// </summary>
        public TableControlDataElement(DataTable value) : this(value, value.Rows.Count) {
        }

        public DataTable Value {
            get { return value; }
            set {
                if (value == null) {
                    throw new ArgumentException(Properties.Resources.Ex_PropertyCannotBeNull);
                }
                this.value = value;
            }
        }

        public int TotalRowCount {
            get { return totalRowCount; }
            set {
                if (value < 0) {
                    throw new ArgumentNullException(Properties.Resources.RowCountCannotBeNegative);
                }
                totalRowCount = value;
            }
        }

        public string SortExpression {
            get { return sortExpression; }
            set { sortExpression = value; }
        }

        /// <summary>
        /// Output is a Table element carrying both counts, one Th row of Td headings, then one Tr
        /// per row in view order with one Td per visible column.
        /// </summary>
        protected override XmlNode CreateReportNode(XmlDocument reportDocument) {
            XmlElement controlDataNode = reportDocument.CreateElement("Table");
            controlDataNode.SetAttribute("displayedRowCount", this.value.Rows.Count.ToString());
            controlDataNode.SetAttribute("totalRowCount", this.totalRowCount.ToString());

            XmlElement headingTrNode = reportDocument.CreateElement("Th");
            controlDataNode.AppendChild(headingTrNode);

            foreach (DataColumn currentColumn in value.Columns) {
                if (currentColumn.ColumnName == IdColumnName) {
                    continue;
                }
                XmlElement headingTdNode = reportDocument.CreateElement("Td");
                headingTrNode.AppendChild(headingTdNode);
                headingTdNode.AppendChild(reportDocument.CreateTextNode(currentColumn.ColumnName));
            }

            // Sorting goes through a DataView, so the stored table keeps its row order; the sort
            // uses DataView syntax such as "Name DESC" and may name the hidden id column.
            DataView dataView = new DataView(value);
            if (sortExpression != null) {
                dataView.Sort = sortExpression;
            }

            foreach (DataRowView currentRowView in dataView) {
                DataRow currentRow = currentRowView.Row;

                XmlElement curentRowNode = reportDocument.CreateElement("Tr");
                controlDataNode.AppendChild(curentRowNode);

                foreach (DataColumn currentColumn in value.Columns) {
                    if (currentColumn.ColumnName == IdColumnName) {
                        continue;
                    }

                    XmlElement curentCellNode = reportDocument.CreateElement("Td");
                    curentRowNode.AppendChild(curentCellNode);

                    // Null cells print "(null)". A FormatString extended property on the column
                    // formats IFormattable values in the current culture, so a decimal 1234.5 with
                    // "N2" prints as 1,234.50 under en-US; any other value uses ToString.
                    string formatString = currentColumn.ExtendedProperties["FormatString"] as string;
                    object value = currentRow[currentColumn];
                    string stringValue;
                    if (value is DBNull) {
                        stringValue = "(null)";
                    } else if (formatString != null && value is IFormattable) {
                        stringValue = ((IFormattable)value).ToString(formatString, CultureInfo.CurrentCulture);
                    } else {
                        stringValue = value.ToString();
                    }

                    curentCellNode.AppendChild(reportDocument.CreateTextNode(stringValue));
                }
            }

            return controlDataNode;
        }
    }
}
