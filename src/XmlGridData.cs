/*
 * Carries one grid change for XmlGridMemento. Mode says which kind of change it is, and each
 * constructor fills only the fields that kind needs. The list constructor is for cell updates; the
 * column constructors take an index and a DataGridViewColumn, with or without saved values; the
 * row constructor takes a start index, a row count, the rows and their values.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace XmlEditer
{
    public struct XmlGridData
    {
        public EnumXmlGridChangeMode Mode { get; private set; }
        public List<XmlGridCellData> Cells { get; private set; }
        public int ColumnIndex { get; private set; }
        public int RowIndex { get; private set; }
        public int Num { get; private set; }
        public string[,] Values { get; private set; }
        public DataGridViewColumn Column { get; private set; }
        public XmlGridViewRow[] Rows { get; private set; }

        /// <summary>
        /// セルの値、色を抑えておく
        /// </summary>
        public XmlGridData(List<XmlGridCellData> cells)
        {
            Mode = EnumXmlGridChangeMode.CellUpdate;
            // The list is kept by reference, so changing it later changes this snapshot.
            Cells = cells;
            // Unused indexes are set to -1 rather than 0, so they cannot be mistaken for the first
            // column or row.
            ColumnIndex = -1;
            RowIndex = -1;
            Num = -1;
            Column = null;
            Rows = null;
            Values = null;
        }

        /// <summary>
        /// Columnの挿入に対応
        /// </summary>
        public XmlGridData(EnumXmlGridChangeMode mode, int columnIndex, DataGridViewColumn column, string[,] values)
        {
            Mode = mode;
            ColumnIndex = columnIndex;
            Column = column;
            Cells = null;
            RowIndex = -1;
            Num = -1;
            Rows = null;
            Values = values;
        }

        /// <summary>
        /// Columnの削除に対応
        /// </summary>
        public XmlGridData(EnumXmlGridChangeMode mode, int columnIndex, DataGridViewColumn column)
        {
            Mode = mode;
            ColumnIndex = columnIndex;
            Column = column;
            Cells = null;
            RowIndex = -1;
            Num = -1;
            Rows = null;
            Values = null;
        }

        /// <summary>
        /// Rowの挿入に対応
        /// </summary>
        public XmlGridData(EnumXmlGridChangeMode mode, int rowIndex, int num, XmlGridViewRow[] rows, string[,] values)
        {
            Mode = mode;
            RowIndex = rowIndex;
            // Num is the number of rows affected, and Values is indexed by row offset, then
            // column.
            Num = num;
            Rows = rows;
            Values = values;
            Cells = null;
            ColumnIndex = -1;
            Column = null;
        }
    }
}
