/*
 * Shows one data row of the parent XmlDataWindow as a stack of field editors and rebuilds them
 * each time the window raises SetSelectedDataRow. Field edits are passed on through
 * ChangeItemData. PageUp and PageDown in a field, like the two toolbar buttons, raise PushEnterKey
 * with true for previous and false for next, while Enter moves focus onward. Ctrl+S and Ctrl+O go
 * to the parent window's Save and XmlLoad. The constructor subscribes to the parent's event and
 * FormClosing unsubscribes, so the window stops rebuilding a closed card.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XmlEditer
{
    /// <summary>
    /// DataCard
    /// </summary>
    public class DataCard : CustomForm
    {
        /// <summary>
        /// Change Item Data Delegate
        /// </summary>
        public ChangeDataDelegate ChangeItemData;

        /// <summary>
        /// ChangeDataDelegate
        /// </summary>
        /// <param name="name">name</param>
        /// <param name="data">data</param>
        public delegate void ChangeDataDelegate(string name, string data);

        /// <summary>
        /// Form Closing Delegate
        /// </summary>
        public Delegate.FormClosingDelegate FormClosingDelegate;
        
        /// <summary>
        /// Push Enter Key
        /// </summary>
        public PushEnterKeyDelegate PushEnterKey;

        /// <summary>
        /// PushEnterKeyDelegate
        /// </summary>
        /// <param name="shift">shift</param>
        public delegate void PushEnterKeyDelegate(bool shift);

        /// <summary>
        /// Parent Window
        /// </summary>
        public XmlDataWindow ParentWindow;

        /// <summary>
        /// ItemData Separator
        /// </summary>
        private char Separate;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the generated editors. Each editor is kept 25 pixels narrower than this panel.
        /// </summary>
        private FlowLayoutPanel FlpData;
        private ToolStrip toolStrip1;
        private CustomToolStripButton TsbPrev;
        private CustomToolStripButton TsbNext;

        /// <summary>
        /// DataCard
        /// </summary>
        /// <param name="window">XmlDataWindow</param>
        /// <param name="sepa">Separator</param>
        public DataCard(XmlDataWindow window, char sepa)
        {
            this.InitializeComponent();
            // ParentWindow is the event source and the target of the Ctrl+S and Ctrl+O shortcuts.
            // Field lists come from Owner instead, in GetRowData.
            this.ParentWindow = window;
            this.ParentWindow.SetSelectedDataRow += new XmlDataWindow.SelectedDataRowDelegate(this.GetRowData);
            // Passed on to each list-type field editor to split and join its values.
            this.Separate = sepa;
            this.ChangeLanguage();
        }

        /// <summary>
        /// 言語変更時の処理
        /// </summary>
        public override void ChangeLanguage()
        {
            // Only toolbar buttons are refreshed here; the field editors in FlpData are left as
            // they are.
            foreach (ToolStripItem item in this.toolStrip1.Items)
            {
                if (item is CustomToolStripButton)
                {
                    ((ICustomControlLanguage)item).SetLanguageData();
                }
            }
        }

        #region [Event]
        /// <summary>
        /// On FormClosing
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void DataCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Removal with a new delegate instance works because delegates compare by target and
            // method. Without it, the parent would keep calling GetRowData on the closed form.
            this.ParentWindow.SetSelectedDataRow -= new XmlDataWindow.SelectedDataRowDelegate(this.GetRowData);
            if (this.FormClosingDelegate != null)
            {
                this.FormClosingDelegate();
            }
        }

        /// <summary>
        /// DataCard_SizeChanged
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void DataCard_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in this.FlpData.Controls)
            {
                // Keeps editors sized to the panel after a resize, so a panel 470 wide gives
                // editors 445 wide.
                ctrl.Width = this.FlpData.Width - 25;
            }
        }

        #region [TextBox Event]

        private void TbxData_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Console.WriteLine(e.KeyCode);
            switch (e.KeyCode)
            {
                case Keys.Return:
                    // Enter is turned into a Tab keystroke, which moves focus to the next field in
                    // tab order.
                    SendKeys.Send("{TAB}");
                    return;

                // Prior is PageUp and asks for the previous row, like TsbPrev. Next below is
                // PageDown and asks for the next row, like TsbNext.
                case Keys.Prior:
                    {
                        if (this.PushEnterKey != null)
                        {
                            this.PushEnterKey(true);
                        }
                    }
                    return;

                case Keys.Next:
                    {
                        if (this.PushEnterKey != null)
                        {
                            this.PushEnterKey(false);
                        }
                    }
                    return;
            }
        }

        #endregion [TextBox Event]

        #region [ToolStripButton Event]

        private void TsbPrev_Click(object sender, EventArgs e)
        {
            if (this.PushEnterKey != null)
            {
                this.PushEnterKey(true);
            }
        }

        private void TsbNext_Click(object sender, EventArgs e)
        {
            if (this.PushEnterKey != null)
            {
                this.PushEnterKey(false);
            }
        }
        #endregion [ToolStripButton Event]


        /// <summary>
        /// ProcessCmdKey
        /// </summary>
        /// <param name="msg">SendKeys</param>
        /// <param name="keyData">Keys</param>
        /// <returns>value</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true marks these keys as handled, so the focused field never receives
            // them.
            if (keyData == (Keys.Control | Keys.S))
            {
                this.ParentWindow.Save();
                return true;
            }
            if (keyData == (Keys.Control | Keys.O))
            {
                this.ParentWindow.XmlLoad();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion [Event]

        /// <summary>
        /// Get Row Data
        /// </summary>
        /// <param name="rowIndex">row index</param>
        /// <param name="rows">RowData[]</param>
        private void GetRowData(int rowIndex, Common.RowData[] rows)
        {
            // Owner has to be an XmlDataWindow; the cast runs before the try block, so a different
            // owner throws to the caller.
            XmlDataWindow owner = (XmlDataWindow)this.Owner;
            // The old field controls are cleared and disposed. Mono hands keys typed before the new
            // field takes focus to the old ones, so there they are kept.
            Control[] oldItems = new Control[this.FlpData.Controls.Count];
            this.FlpData.Controls.CopyTo(oldItems, 0);
            this.FlpData.Controls.Clear();
            // Mono.Runtime only resolves under Mono, so old editors are disposed only on other
            // runtimes.
            if (Type.GetType("Mono.Runtime") == null)
                foreach (Control oldItem in oldItems)
                    oldItem.Dispose();
            // Any exception while building is logged and dropped, which can leave the panel partly
            // filled and the title unchanged.
            try
            {
                foreach (Common.RowData data in rows)
                {
                    if (data.DataList == Common.EnumColumnType.Normal)
                    {
                        CardItem item = new CardItem();
                        item.ChangeItemData += new Delegate.ChangeItemDataDelegate(this.Change);
                        item.Width = this.FlpData.Width - 25;
                        item.TbxValue.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TbxData_PreviewKeyDown);
                        this.FlpData.Controls.Add(item);
                        item.ItemName = data.DataName;
                        item.ItemValue = data.Value;
                    }
                    else if (data.DataList == Common.EnumColumnType.ComboList)
                    {
                        CardComboItem item2 = new CardComboItem();
                        item2.ChangeItemData += new Delegate.ChangeItemDataDelegate(this.Change);
                        item2.Width = this.FlpData.Width - 25;
                        item2.CbxValue.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TbxData_PreviewKeyDown);
                        ComboBox.ObjectCollection items = item2.CbxValue.Items;
                        // The combo's choices are the owner's list for this column name, added
                        // before the value is set.
                        object[] range = owner.GetColumnComboList(data.DataName).ToArray();
                        items.AddRange(range);
                        this.FlpData.Controls.Add(item2);
                        item2.ItemName = data.DataName;
                        item2.ItemValue = data.Value;
                    }
                    else
                    {
                        // Any column type besides Normal and ComboList is edited as a
                        // separator-delimited list.
                        CardListItemNew item = new CardListItemNew(data.DataName, owner.GetColumnDataKeyList(data.DataName), data.Value, this.Separate);
                        // List editors take their name, choices, value and separator in the
                        // constructor rather than through properties.
                        item.ChangeItemData += new Delegate.ChangeItemDataDelegate(this.Change);
                        item.Width = this.FlpData.Width - 25;
                        item.PreviewKeyDownEvent += new PreviewKeyDownEventHandler(this.TbxData_PreviewKeyDown);
                        this.FlpData.Controls.Add(item);
                    }
                }
                // Only the first CardItem text box gets focus. A row made only of combo and list
                // fields leaves focus where it was.
                for (int j = 0; j < this.FlpData.Controls.Count; j++)
                {
                    if (this.FlpData.Controls[j] is CardItem)
                    {
                        ((CardItem)this.FlpData.Controls[j]).TbxValue.Focus();
                        break;
                    }
                }
                // rowIndex is zero-based, so row 0 is shown as "Line No.1".
                this.Text = string.Format("Data Card : Line No.{0}", rowIndex + 1);
            }
            catch (Exception exception)
            {
                Log.Write(Log.EnumLogType.Error, exception.ToString());
            }
        }

        /// <summary>
        /// On Item Data Change
        /// </summary>
        /// <param name="name">Item Name</param>
        /// <param name="data">Item Data</param>
        private void Change(string name, string data)
        {
            // Forwards an editor's change to ChangeItemData; with no subscriber the change goes
            // nowhere.
            if (this.ChangeItemData != null)
            {
                this.ChangeItemData(name, data);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar icons and the form icon are loaded from the form's resources. The form stays
        /// out of the taskbar and opens centred on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataCard));
            this.FlpData = new FlowLayoutPanel();
            this.toolStrip1 = new ToolStrip();
            this.TsbPrev = new CustomToolStripButton();
            this.TsbNext = new CustomToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();

            this.FlpData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.FlpData.AutoScroll = true;
            this.FlpData.Location = new System.Drawing.Point(12, 28);
            this.FlpData.Name = "FlpData";
            this.FlpData.Size = new System.Drawing.Size(470, 711);
            this.FlpData.TabIndex = 0;

            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.TsbPrev, this.TsbNext });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(494, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";

            this.TsbPrev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TsbPrev.Image = ((System.Drawing.Image)(resources.GetObject("TsbPrev.Image")));
            this.TsbPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbPrev.Name = "TsbPrev";
            this.TsbPrev.Size = new System.Drawing.Size(23, 22);
            this.TsbPrev.Text = "customToolStripButton1";
            this.TsbPrev.TextKey = "Lbl_PrevBtnToolTip";
            this.TsbPrev.ToolTipKey = "Lbl_PrevBtnToolTip";
            this.TsbPrev.Click += new EventHandler(this.TsbPrev_Click);

            this.TsbNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.TsbNext.Image = ((System.Drawing.Image)(resources.GetObject("TsbNext.Image")));
            this.TsbNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TsbNext.Name = "TsbNext";
            this.TsbNext.Size = new System.Drawing.Size(23, 22);
            this.TsbNext.Text = "customToolStripButton2";
            this.TsbNext.TextKey = "Lbl_NextBtnToolTip";
            this.TsbNext.ToolTipKey = "Lbl_NextBtnToolTip";
            this.TsbNext.Click += new EventHandler(this.TsbNext_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 751);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.FlpData);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataCard";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DataCard";
            this.FormClosing += new FormClosingEventHandler(this.DataCard_FormClosing);
            this.SizeChanged += new EventHandler(this.DataCard_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
