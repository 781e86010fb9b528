/*
 * Lets DataListControl serve as a DataGridView cell's editing control by implementing
 * IDataGridViewEditingControl over its inner text box. The cell value is the text of TbxValue,
 * read and written as a string. Each text change marks the control changed and tells the grid that
 * the current cell is dirty, so the grid knows the value must be committed. The grid has to assign
 * EditingControlDataGridView before the first text change, because that handler calls into it.
 */
using System;
using System.Windows.Forms;

namespace XmlEditer
{
    public class XmlGridViewDataListControl : DataListControl, IDataGridViewEditingControl
    {
        /// <summary>
        /// Value
        /// </summary>
        public string Value
        {
            get
            {
                // The cell value and the inner text box text are the same; there is no other
                // store.
                return TbxValue.Text;
            }
            set
            {
                TbxValue.Text = value;
            }
        }

        /// <summary>
        /// EditingControlFormattedValue
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                // The context is ignored, so the formatted value is always the raw text.
                return this.GetEditingControlFormattedValue(DataGridViewDataErrorContexts.Formatting);
            }
            set
            {
                // The incoming value is cast to string, so a non-string value throws, while null
                // is accepted.
                this.Value = (string)value;
            }
        }

        /// <summary>
        /// EditingControlDataGridView
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                // Set by the grid when it hosts this control. TextChangedEvent uses it to report
                // dirty cells.
                return this._Grid;
            }
            set
            {
                this._Grid = value;
            }
        }

        /// <summary>
        /// EditingControlRowIndex
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return this._RowIndex;
            }
            set
            {
                this._RowIndex = value;
            }
        }

        /// <summary>
        /// EditingControlValueChanged
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                return this._Changed;
            }
            set
            {
                this._Changed = value;
            }
        }

        /// <summary>
        /// EditingPanelCursor
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }

        /// <summary>
        /// RepositionEditingControlOnValueChange
        /// </summary>
        public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // False means the grid does not move or resize the control when the value changes.
                return false;
            }
        }

        /// <summary>
        /// Value changed
        /// </summary>
        private bool _Changed = false;

        /// <summary>
        /// Row Index
        /// </summary>
        private int _RowIndex;
        
        /// <summary>
        /// DataGridView
        /// </summary>
        private DataGridView _Grid;

        /// <summary>
        /// XmlGridViewDataListControl
        /// </summary>
        public XmlGridViewDataListControl()
        {
            // Keeps Tab from landing on the host control rather than its text box.
            this.TabStop = false;
            this.TbxValue.TextChanged += new EventHandler(this.TextChangedEvent);
        }

        /// <summary>
        /// On text change
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void TextChangedEvent(object sender, EventArgs e)
        {
            // Raises this control's own TextChanged for a change made in the inner text box.
            base.OnTextChanged(e);
            this._Changed = true;
            // Without this call the grid would not treat the cell as edited, and the new text
            // would not be committed.
            this._Grid.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// GetEditingControlFormattedValue
        /// </summary>
        /// <param name="context">DataGridViewDataErrorContexts</param>
        /// <returns>value</returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return this.Value;
        }

        /// <summary>
        /// ApplyCellStyleToEditingControl
        /// </summary>
        /// <param name="dataGridViewCellStyle">DataGridViewCellStyle</param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Font and colours come from the cell style, and the colours go to both the host and
            // the text box so they match.
            this.Font = dataGridViewCellStyle.Font;
            this.ForeColor = dataGridViewCellStyle.ForeColor;
            this.TbxValue.ForeColor = dataGridViewCellStyle.ForeColor;
            this.BackColor = dataGridViewCellStyle.BackColor;
            this.TbxValue.BackColor = dataGridViewCellStyle.BackColor;
            // Any centre alignment maps to Center and any right alignment to Right; left
            // alignments and NotSet fall to Left.
            switch (dataGridViewCellStyle.Alignment)
            {
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    this.TbxValue.TextAlign = HorizontalAlignment.Center;
                    break;

                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    this.TbxValue.TextAlign = HorizontalAlignment.Right;
                    break;

                default:
                    this.TbxValue.TextAlign = HorizontalAlignment.Left;
                    break;
            }
        }

        /// <summary>
        /// EditingControlWantsInputKey
        /// </summary>
        /// <param name="keyData">Keys</param>
        /// <param name="dataGridViewWantsInputKey">dataGridViewWantsInputKey</param>
        /// <returns>value</returns>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // Masking drops the modifier bits, so Shift+Left counts as Left and selection stays
            // inside the text box.
            Keys keyData2 = keyData & Keys.KeyCode;
            if (keyData2 == Keys.End || keyData2 == Keys.Home || keyData2 == Keys.Left || keyData2 == Keys.Right)
            {
                return true;
            }
            // For other keys the control takes the key only when the grid does not want it.
            return !dataGridViewWantsInputKey;
        }

        /// <summary>
        /// PrepareEditingControlForEdit
        /// </summary>
        /// <param name="selectAll">selectAll</param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // With selectAll the whole text is selected; otherwise the caret goes after the last
            // character.
            if (selectAll)
            {
                this.TbxValue.SelectAll();
            }
            else
            {
                this.TbxValue.SelectionStart = this.TbxValue.TextLength;
            }
        }
    }
}
