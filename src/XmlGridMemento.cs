/*
 * Applies an XmlGridData snapshot to an XmlGridView, so that MementoCommand can undo and redo grid
 * edits by calling SetMemento with its stored before and after data. SetMemento records the
 * snapshot, suspends redrawing, dispatches on Mode and then resumes. The column and row handlers
 * keep the grid's column and row counts unchanged: an insert shifts cells along and drops the last
 * column or trailing rows, and the matching handler removes the inserted ones and restores what
 * was dropped.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace XmlEditer
{
    public sealed class XmlGridMemento : Memento<XmlGridData, XmlGridView>
    {
        public XmlGridMemento(XmlGridData mementoData, XmlGridView target)
        {
            MementoData = mementoData;
            Target = target;
        }

        public override void SetMemento(XmlGridData mementoData)
        {
            // This is stored before the grid changes, so MementoCommand.Invoke reads it as the
            // state to return to.
            MementoData = mementoData;

            // 描画更新停止開始
            Target.BeginControlUpdate();

            switch (mementoData.Mode)
            {
                case EnumXmlGridChangeMode.CellUpdate:
                {
                    SetMementoCellUpdate(mementoData);
    
                    break;
                }
                case EnumXmlGridChangeMode.InsertColumnBefore:
                {
                    SetMementoInsertColumnBefore(mementoData);

                    break;
                }
                case EnumXmlGridChangeMode.InsertColumnAfter:
                {
                    SetMementoInsertColumnAfter(mementoData);

                    break;
                }
                case EnumXmlGridChangeMode.DeleteColumnBefore:
                {
                    SetMementoDeleteColumnBefore(mementoData);
                    break;
                }
                case EnumXmlGridChangeMode.DeleteColumnAfter:
                {
                    SetMementoDeleteColumnAfter(mementoData);

                    break;
                }
                case EnumXmlGridChangeMode.InsertRowBefore:
                {
                    SetMementoInsertRowBefore(mementoData);

                    break;
                }
                case EnumXmlGridChangeMode.InsertRowAfter:
                {
                    SetMementoInsertRowAfter(mementoData);
                    break;
                }
                case EnumXmlGridChangeMode.DeleteRowBefore:
                {
                    SetMementoDeleteRowBefore(mementoData);
                    break;
                }
                case EnumXmlGridChangeMode.DeleteRowAfter:
                {
                    SetMementoDeleteRowAfter(mementoData);

                    break;
                }
                // Other modes leave the grid unchanged, though MementoData has already been
                // replaced.
                default:
                {
                    break;
                }
            }

            // 描画更新停止終了
            Target.EndControlUpdate();
        }
        private void SetMementoCellUpdate(XmlGridData mementoData)
        {
            // 描画更新停止開始
            Target.BeginControlUpdate();
 
            foreach (XmlGridCellData cellData in mementoData.Cells)
            {
                // The three cell types are handled the same way; a cell of any other type is left
                // untouched.
                if (Target[cellData.X, cellData.Y] is XmlGridViewCell)
                {
                    XmlGridViewCell cell = (XmlGridViewCell)Target[cellData.X, cellData.Y];
                    cell.Value = cellData.Value;
                    cell.Style.BackColor = cellData.BackColor;
                    cell.Style.ForeColor = cellData.FontColor;
                    cell.Style.SelectionBackColor = cellData.SelectBackColor;
                    cell.Style.SelectionForeColor = cellData.SelectFontColor;
                }
                else if (Target[cellData.X, cellData.Y] is XmlGridViewDataListCell)
                {
                    XmlGridViewDataListCell cell = (XmlGridViewDataListCell)Target[cellData.X, cellData.Y];
                    cell.Value = cellData.Value;
                    cell.Style.BackColor = cellData.BackColor;
                    cell.Style.ForeColor = cellData.FontColor;
                    cell.Style.SelectionBackColor = cellData.SelectBackColor;
                    cell.Style.SelectionForeColor = cellData.SelectFontColor;
                }
                else if (Target[cellData.X, cellData.Y] is XmlGridViewComboCell)
                {
                    XmlGridViewComboCell cell = (XmlGridViewComboCell)Target[cellData.X, cellData.Y];
                    cell.Value = cellData.Value;
                    cell.Style.BackColor = cellData.BackColor;
                    cell.Style.ForeColor = cellData.FontColor;
                    cell.Style.SelectionBackColor = cellData.SelectBackColor;
                    cell.Style.SelectionForeColor = cellData.SelectFontColor;
                }
            }

            // 描画更新停止終了
            Target.EndControlUpdate();
        }

        private void SetMementoInsertColumnBefore(XmlGridData mementoData)
        {
            // Removes the inserted column at ColumnIndex, appends the saved Column at the end and
            // fills it from the first column of Values.
            Target.Columns.RemoveAt(mementoData.ColumnIndex);
            Target.Columns.Add(mementoData.Column);

            for (int r = 0; r < MementoData.Values.Length; r++)
            {
                Target[Target.ColumnCount-1, r].Value = mementoData.Values[r, 0];
            }
        }

        private void SetMementoInsertColumnAfter(XmlGridData mementoData)
        {
            // Inserting shifts later columns right, and removing the last one keeps the count:
            // with 5 columns and ColumnIndex 1, the new column becomes index 1 and the old index 4
            // is dropped.
            Target.Columns.Insert(mementoData.ColumnIndex, mementoData.Column);
            Target.Columns.RemoveAt(Target.ColumnCount - 1);
        }

        private void SetMementoDeleteColumnBefore(XmlGridData mementoData)
        {
            // Drops the trailing column, puts the saved Column back at ColumnIndex and refills it
            // from Values[r, 0]. Values needs at least RowCount rows.
            Target.Columns.RemoveAt(Target.ColumnCount - 1);
            Target.Columns.Insert(mementoData.ColumnIndex, mementoData.Column);

            for (int r = 0; r < Target.RowCount; r++)
            {
                Target[mementoData.ColumnIndex, r].Value = mementoData.Values[r, 0];
            }
        }

        private void SetMementoDeleteColumnAfter(XmlGridData mementoData)
        {
            // Removes the column at ColumnIndex and appends Column at the end, so the count is
            // unchanged.
            Target.Columns.RemoveAt(mementoData.ColumnIndex);
            Target.Columns.Add(mementoData.Column);
        }

        private void SetMementoInsertRowBefore(XmlGridData mementoData)
        {
            // Each RemoveAt at the same index takes the next row up, so Num calls remove rows
            // RowIndex through RowIndex + Num - 1.
            for (int r = 0; r < mementoData.Num; r++)
            {
                Target.Rows.RemoveAt(mementoData.RowIndex);
            }
            Target.Rows.AddRange(mementoData.Rows);

            for (int r = 0; r < mementoData.Num; r++)
            {
                for (int c = 0; c < Target.ColumnCount; c++)
                {
                    // Writes into the appended rows. With 10 rows, RowIndex 2 and Num 2, rows 2
                    // and 3 are removed, two rows are appended, and rows 8 and 9 receive Values
                    // rows 0 and 1.
                    Target[c, Target.RowCount - mementoData.Num + r].Value = mementoData.Values[r, c];
                }
            }
        }

        private void SetMementoInsertRowAfter(XmlGridData mementoData)
        {
            // Clones are inserted so that the rows held in mementoData stay out of the grid and
            // can be applied again on a later redo.
            XmlGridViewRow[] rows = new XmlGridViewRow[mementoData.Rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = (XmlGridViewRow)mementoData.Rows[i].Clone();
            }
            Target.Rows.InsertRange(mementoData.RowIndex, rows);
            // With no Values, the cloned rows are left as cloned.
            if (mementoData.Values != null)
            {
                for (int r = 0; r < mementoData.Num; r++)
                {
                    for (int c = 0; c < Target.ColumnCount; c++)
                    {
                        Target[c, mementoData.RowIndex + r].Value = mementoData.Values[r, c];
                    }
                }
            }
            // Trims Num rows from the end to keep the row count. With 10 rows, RowIndex 2 and Num
            // 2, the clones land at 2 and 3, the grid reaches 12 rows, and rows 11 and 10 are
            // removed.
            for (int r = 0; r < mementoData.Num; r++)
            {
                Target.Rows.RemoveAt(Target.RowCount - 1);
            }
        }

        private void SetMementoDeleteRowBefore(XmlGridData mementoData)
        {
            // This mirrors InsertRowAfter: it drops the Num trailing rows, reinserts clones of the
            // saved rows at RowIndex and refills them from Values.
            for (int r = 0; r < mementoData.Num; r++)
            {
                Target.Rows.RemoveAt(Target.RowCount - 1);
            }
            XmlGridViewRow[] rows = new XmlGridViewRow[mementoData.Rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = (XmlGridViewRow)mementoData.Rows[i].Clone();
            }
            Target.Rows.InsertRange(mementoData.RowIndex, rows);

            for (int r = 0; r < mementoData.Num; r++)
            {
                for (int c = 0; c < Target.ColumnCount; c++)
                {
                    Target[c, mementoData.RowIndex + r].Value = mementoData.Values[r, c];
                }
            }
        }

        private void SetMementoDeleteRowAfter(XmlGridData mementoData)
        {
            // Removes Num rows starting at RowIndex and appends clones of Rows at the end, so the
            // row count is unchanged.
            for (int r = 0; r < mementoData.Num; r++)
            {
                Target.Rows.RemoveAt(mementoData.RowIndex);
            }

            XmlGridViewRow[] rows = new XmlGridViewRow[mementoData.Rows.Length];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = (XmlGridViewRow)mementoData.Rows[i].Clone();
            }
            Target.Rows.AddRange(rows);
        }

    }
}
