/*
 * Shows a label and a drop-down list for one named item, and reports each change of selection
 * through the optional ChangeItemData callback as the label text plus the selected text. ItemValue
 * can only select an entry already in the list.
 */
using System;
using System.Windows.Forms;

namespace XmlEditer
{
    public partial class CardComboItem : UserControl
    {
        public Delegate.ChangeItemDataDelegate ChangeItemData;
        #region Property
        /// <summary>項目名</summary>
        public string ItemName
        {
            get
            {
                return LblItemName.Text;
            }
            set
            {
                LblItemName.Text = value;
            }
        }
        /// <summary>項目値</summary>
        public string ItemValue
        {
            get
            {
                return CmbItemValue.Text;
            }
            set
            {
                // IndexOf returns -1 for text not in Items, so an unknown value clears the
                // selection. Any change of index raises SelectedIndexChanged and so reaches
                // ChangeItemData.
                CmbItemValue.SelectedIndex = CmbItemValue.Items.IndexOf(value);
            }
        }
        public ComboBox CbxValue
        {
            get
            {
                return CmbItemValue;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CardComboItem()
        {
            InitializeComponent();
        }

        private void CmbItemValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no callback assigned, selection changes are only shown.
            if (ChangeItemData != null)
            {
                ChangeItemData(LblItemName.Text, CmbItemValue.Text);
            }
        }
    }
}
