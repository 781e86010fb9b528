/*
 * Edits a data-list cell: a borderless text box fills the control beside a narrow "..." button. A
 * button click passes the ColumnIndex and RowIndex that the owner last set to ButtonClick, so the
 * owner must set both before the button is used.
 */
using System;
using System.Windows.Forms;

namespace XmlEditer
{
    /// <summary>
    /// データリストセルの編集コントロール(テキストボックスと一覧編集ボタン)
    /// </summary>
    public partial class DataListControl : UserControl
    {
        /// <summary>ボタン押下時の通知</summary>
        public Delegate.CellButtonClick ButtonClick;
        /// <summary>編集中セルの列</summary>
        public int ColumnIndex { get; set; }
        /// <summary>編集中セルの行</summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataListControl()
        {
            InitializeComponent();
        }

        private void BtnList_Click(object sender, EventArgs e)
        {
            // With no handler attached, the click does nothing.
            if (ButtonClick != null)
            {
                ButtonClick(ColumnIndex, RowIndex);
            }
        }
    }
}
