/*
 * Shows a label and a free-text box for one named item, and reports every edit of the text through
 * the optional ChangeItemData callback as the label text plus the current text.
 */
using System;
using System.Windows.Forms;

namespace XmlEditer
{
    public partial class CardItem : UserControl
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
                return TbxItemValue.Text;
            }
            set
            {
                // Assigning different text raises TextChanged, so setting ItemValue in code also
                // calls ChangeItemData.
                TbxItemValue.Text = value;
            }
        }
        public TextBox TbxValue
        {
            get
            {
                return TbxItemValue;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CardItem()
        {
            InitializeComponent();
        }

        private void TbxItemValue_TextChanged(object sender, EventArgs e)
        {
            // This runs on every keystroke and passes the whole current text, not just the change.
            if (ChangeItemData != null)
            {
                ChangeItemData(LblItemName.Text, TbxItemValue.Text);
            }
        }
    }
}
