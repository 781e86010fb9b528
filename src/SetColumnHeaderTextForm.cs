/*
 * Dialog for renaming one column of an XmlGridView and for setting that column's kind: plain, data
 * list (a set of unique parameter keys) or combo list (an ordered list of unique choices). Every
 * validation and every change the user commits goes through Btn_Click, which checks the XML name,
 * checks it against the other headers, and checks the list. It then hands the list and any change
 * of kind to the owning XmlDataWindow before moving to another column or closing. BeforeType and
 * ColumnType are shared state: they start equal for each column shown, and the column kind is
 * converted only when they differ. ShowList and ReadList move parameter rows between the
 * DataTables and the grids in both directions, with a separate path on the Mono runtime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace XmlEditer
{
    public class SetColumnHeaderTextForm : CustomForm
    {
        //===================================================
        //定数定義
        //===================================================
        private const int ColumnNormalTypeHeight = 275;
        private const int ColumnSpTypeMinHeight = 450;
        /// <summary>
        /// Numeric order matters only in that Normal is 0, the default value of the fields below
        /// before the constructor assigns them.
        /// </summary>
        private enum EnumColumnType
        {
            Normal = 0
            , DataList
            , ComboList
        }

        //===================================================
        //変数定義
        //===================================================
        /// <summary>カレントカラムインデックス</summary>
        private int ColumnIndex;
        /// <summary>変更前の種別</summary>
        private SetColumnHeaderTextForm.EnumColumnType BeforeType;
        /// <summary>カレントの種別</summary>
        private SetColumnHeaderTextForm.EnumColumnType ColumnType;

        /// <summary>DGVの型</summary>
        private XmlGridView XmlGrid;
        /// <summary>選択データ列</summary>
        private DataTable DtDataList;
        /// <summary>選択データ列</summary>
        private DataTable DtComboList;


        /// <summary>
        /// The grid, the column index and the owner must all be set before ChangeColumnType runs,
        /// because that method reads the owner's lists for the current header text.
        /// </summary>
        public SetColumnHeaderTextForm(XmlGridView grid, int columnIndex, XmlDataWindow owner)
        {
            //画面の下ごしらえ
            this.InitializeComponent();
            this.ChangeLanguage();

            //変数初期化
            this.XmlGrid = grid;
            this.ColumnIndex = columnIndex;
            this.TbxColumnText.Text = this.XmlGrid.Columns[this.ColumnIndex].HeaderText;
            // Owner is read back as XmlDataWindow in Btn_Click and ChangeColumnType, so a
            // different owner type would leave both with a null window.
            Owner = owner;

            //データリスト初期化
            this.DtDataList = new DataTable();
            this.DtDataList.Columns.Add("Parameter", typeof(string));
            // Binds, or on Mono copies, the still empty table once here; later refills through
            // ChangeColumnType call ShowList again.
            this.ShowList(this.DgvDataListParameter, this.DtDataList);

            //データリスト(コンボ表示)初期化
            this.DtComboList = new DataTable();
            this.DtComboList.Columns.Add("Parameter", typeof(string));
            this.ShowList(this.DgvComboList, this.DtComboList);

            //変更前種別取得
            if (this.XmlGrid.Columns[this.ColumnIndex] is XmlGridViewColumn) 
            {
                // If the column matches none of the three types, both fields keep their default of
                // Normal.
                this.BeforeType = this.ColumnType = EnumColumnType.Normal;
            }
            else if (this.XmlGrid.Columns[this.ColumnIndex] is XmlGridViewDataListColumn)
            {
                this.BeforeType = this.ColumnType = EnumColumnType.DataList;
            }
            else if (this.XmlGrid.Columns[this.ColumnIndex] is XmlGridViewComboColumn)
            {
                this.BeforeType = this.ColumnType = EnumColumnType.ComboList;
            }

            //種別毎の表示設定
            this.ChangeColumnType(this.BeforeType);
        }

        private void SetColumnHeaderTextForm_Load(object sender, EventArgs e)
        {
            //カラム名
            this.TbxColumnText.Focus();
        }

        /// <summary>
        /// Shared Click handler of BtnPrev, BtnClose and BtnNext, also reached by Enter in the name
        /// box. Every exit before the navigation section leaves the dialog on the same column with
        /// the user's input untouched.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            XmlDataWindow w = this.Owner as XmlDataWindow;
            // Commits cell edits still in progress into the DataTables first; otherwise a value
            // being typed when the button is pressed would be missing from the checks below.
            this.ReadList(this.DgvDataListParameter, this.DtDataList);
            this.ReadList(this.DgvComboList, this.DtComboList);

            //カラム名XMLタグチェック
            if (!this.CheckColumnName(this.TbxColumnText.Text))
            {
                MessageBox.Show(LanguageData.GetLanguage("Txt_DisabledXmlName")
                    , LanguageData.GetLanguage("Txt_Error")
                    , MessageBoxButtons.OK
                    , MessageBoxIcon.Error
                    , MessageBoxDefaultButton.Button1);
                return;
            }

            //カラム名重複チェック
            foreach (DataGridViewColumn column in this.XmlGrid.Columns)
            {
                // Columns without a header are skipped, so several blank headers never count as
                // duplicates of each other.
                if (string.IsNullOrEmpty(column.HeaderText))
                {
                    continue;
                }

                // The column being edited is excluded by index, so keeping its current name
                // unchanged passes.
                if (column.HeaderText == this.TbxColumnText.Text && column.Index != this.ColumnIndex)
                {
                    MessageBox.Show(LanguageData.GetLanguage("Txt_ColumnNameAgree")
                        , LanguageData.GetLanguage("Txt_Error")
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error
                        , MessageBoxDefaultButton.Button1);
                    return;
                }
            }

            //カラム名を設定
            this.XmlGrid.Columns[this.ColumnIndex].HeaderText = this.TbxColumnText.Text;


            //追加値チェック
            if(this.ColumnType == EnumColumnType.DataList)
            {
                // Keys are used only to detect duplicates; every value is the empty string. Rows
                // ["a","b","a"] stop at the third row with the duplicate message.
                Dictionary<string, string> list = new Dictionary<string, string>();

                foreach (DataRow dr in this.DtDataList.Rows)
                {
                    if (list.ContainsKey(dr["Parameter"].ToString()))
                    {
                        MessageBox.Show(LanguageData.GetLanguage("Txt_ParameterAgree")
                            , LanguageData.GetLanguage("Txt_Error")
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Hand);
                        return;
                    }
                    list.Add(dr["Parameter"].ToString(), string.Empty);
                }

                // An empty table is rejected, so a data list column always carries at least one
                // parameter.
                if(list.Count == 0)
                {
                    MessageBox.Show(LanguageData.GetLanguage("Txt_NotSetList")
                        , LanguageData.GetLanguage("Txt_Error")
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand);
                    return;
                }

                w.UpdateColumnDataList(this.XmlGrid.Columns[this.ColumnIndex].HeaderText, this.TbxColumnText.Text, list);
            }
            else if (this.ColumnType == EnumColumnType.ComboList)
            {
                // A List keeps the rows in grid order for the combo, with FindIndex giving a
                // linear duplicate check.
                List<string> list = new List<string>();

                foreach (DataRow dr in this.DtComboList.Rows)
                {
                    if (list.FindIndex(x => x == dr["Parameter"].ToString()) > -1)
                    {
                        MessageBox.Show(LanguageData.GetLanguage("Txt_ParameterAgree")
                            , LanguageData.GetLanguage("Txt_Error")
                            , MessageBoxButtons.OK
                            , MessageBoxIcon.Hand);
                        return;
                    }
                    list.Add(dr["Parameter"].ToString());
                }

                if (list.Count == 0)
                {
                    MessageBox.Show(LanguageData.GetLanguage("Txt_NotSetList")
                        , LanguageData.GetLanguage("Txt_Error")
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Hand);
                    return;
                }

                w.UpdateColumnComboList(this.XmlGrid.Columns[this.ColumnIndex].HeaderText, this.TbxColumnText.Text, list);
            }

            //データリスト設定前に列名のチェックを行うこと(この位置)
            if (this.BeforeType != this.ColumnType)
            {
                // An empty name is only an error when the kind changes; a plain rename to empty
                // already fails CheckColumnName above.
                if (string.IsNullOrEmpty(this.TbxColumnText.Text))
                {
                    MessageBox.Show(LanguageData.GetLanguage("Txt_NotSetColumnName")
                        , LanguageData.GetLanguage("Txt_Error")
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error
                        , MessageBoxDefaultButton.Button1);
                    return;
                }
                if (this.ColumnType == EnumColumnType.DataList)
                {
                    //列設定に置き換え
                    w.ChangeDataListColumn(this.ColumnIndex);
                }
                else if(this.ColumnType == EnumColumnType.ComboList)
                {
                    //列設定に置き換え
                    w.ChangeComboColumn(this.ColumnIndex);
                }
            }

            //押されたボタン毎の処理
            CustomButton control = (CustomButton)sender;
            // Close ends the dialog here, so the reload section below runs only for Prev and Next.
            if (control.Name == this.BtnClose.Name)
            {
                this.Close();
                return;
            }
            else if (control.Name == this.BtnNext.Name)
            {
                this.ColumnIndex++;
                // Clamped at the last column: with 5 columns, Next at index 4 gives 5, which
                // becomes 4 again, and the same column is reloaded.
                if (this.ColumnIndex >= this.XmlGrid.ColumnCount)
                {
                    this.ColumnIndex = XmlGrid.ColumnCount - 1;
                }
            }
            else if (control.Name == this.BtnPrev.Name)
            {
                this.ColumnIndex--;
                // Prev at index 0 gives -1, which is reset to 0.
                if (this.ColumnIndex <= 0)
                {
                    this.ColumnIndex = 0;
                }
            }

            //カラム名設定
            this.TbxColumnText.Text = this.XmlGrid.Columns[this.ColumnIndex].HeaderText;

            //列設定クリア
            this.DtDataList.Clear();
            // Both tables are emptied because ChangeColumnType appends rows to them; without this
            // the new column's list would be added after the old one's.
            this.DtComboList.Clear();

            //変更前種別取得
            if (this.XmlGrid.Columns[this.ColumnIndex] is XmlGridViewDataListColumn)
            {
                // The checks run in a different order from the constructor, and anything that is
                // not a list or combo column is treated as Normal here.
                this.BeforeType = this.ColumnType = EnumColumnType.DataList;
            }
            else if (this.XmlGrid.Columns[this.ColumnIndex] is XmlGridViewComboColumn)
            {
                this.BeforeType = this.ColumnType = EnumColumnType.ComboList;
            }
            else
            {
                this.BeforeType = this.ColumnType = EnumColumnType.Normal;
            }

            //種別毎の表示設定
            this.ChangeColumnType(this.BeforeType);
        }

        /// <summary>
        /// Only changes what is shown; the column itself is converted when Btn_Click runs and sees
        /// ColumnType differ from BeforeType.
        /// </summary>
        private void BtnListColumn_Click(object sender, EventArgs e)
        {
            //データリスト表示
            this.ColumnType = EnumColumnType.DataList;
            this.ChangeColumnType(this.ColumnType);
        }

        private void BtnComboColumn_Click(object sender, EventArgs e)
        {
            //コンボリスト表示
            this.ColumnType = EnumColumnType.ComboList;
            this.ChangeColumnType(this.ColumnType);
        }

        /// <summary>
        /// Enter is routed through PerformClick, so it gets the same validation as clicking Prev or
        /// Next.
        /// </summary>
        private void TbxColumnText_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys key = e.KeyCode;

            if (key == Keys.Enter)
            {
                //Shiftを押していたら前へ、押していなかったら次へ
                if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                {
                    this.BtnPrev.PerformClick();
                    return;
                }
                else
                {
                    this.BtnNext.PerformClick();
                    return;
                }
            }
        }

        /// <summary>
        /// Selects the row whose header was clicked, so the user can pick a whole row in the data
        /// list grid.
        /// </summary>
        private void DgvDataListParameter_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ((DataGridView)sender).Rows[e.RowIndex].Selected = true;
        }

        /// <summary>
        /// 表示種別を切替
        /// </summary>
        /// <param name="type">表示列種別</param>
        /// <returns>成否</returns>
        private bool ChangeColumnType(SetColumnHeaderTextForm.EnumColumnType type)
        {
            // Fetched for the list cases, which look up existing entries by the text currently in
            // the name box, not by column index.
            XmlDataWindow w = this.Owner as XmlDataWindow;

            switch (type)
            {
                case EnumColumnType.DataList:
                    this.BtnListColumn.Visible = false;
                    this.BtnComboColumn.Visible = false;
                    this.DgvDataListParameter.Visible = true;
                    this.DgvComboList.Visible = false;
                    // Both conversion buttons are hidden once a list kind is chosen; the grid sits
                    // at the same position as the buttons.
                    this.Size = new Size(this.Size.Width, SetColumnHeaderTextForm.ColumnSpTypeMinHeight);

                    //データリストへ書き込み
                    var dl = w.GetColumnDataList(this.TbxColumnText.Text);
                    // A null result means the owner has no data list under that name, and the
                    // table stays empty. Only the keys of the returned pairs are shown.
                    if (dl != null)
                    {
                        foreach (var line in dl)
                        {
                            DataRow dr = this.DtDataList.NewRow();
                            dr["Parameter"] = line.Key;
                            this.DtDataList.Rows.Add(dr);
                        }
                    }
                    this.ShowList(this.DgvDataListParameter, this.DtDataList);
                    break;

                case EnumColumnType.ComboList:
                    this.BtnListColumn.Visible = false;
                    this.BtnComboColumn.Visible = false;
                    this.DgvComboList.Visible = true;
                    this.DgvDataListParameter.Visible = false;
                    this.Size = new Size(this.Size.Width, SetColumnHeaderTextForm.ColumnSpTypeMinHeight);

                    //データリストへ書き込み
                    var cl = w.GetColumnComboList(this.TbxColumnText.Text);
                    // The combo entries are added in the order the owner returns them.
                    if (cl != null)
                    {
                        foreach (var line in cl)
                        {
                            DataRow dr = this.DtComboList.NewRow();
                            dr["Parameter"] = line;
                            this.DtComboList.Rows.Add(dr);
                        }
                    }
                    this.ShowList(this.DgvComboList, this.DtComboList);
                    break;

                default:
                    // Index 0 never offers conversion buttons, so the first column can only be
                    // renamed from this dialog.
                    if (this.ColumnIndex == 0)
                    {
                        this.BtnListColumn.Visible = false;
                        this.BtnComboColumn.Visible = false;
                    }
                    else
                    {
                        this.BtnListColumn.Visible = true;
                        this.BtnComboColumn.Visible = true;
                    }
                    
                    this.DgvDataListParameter.Visible = false;
                    this.DgvComboList.Visible = false;
                    this.Size = new Size(this.Size.Width, SetColumnHeaderTextForm.ColumnNormalTypeHeight);
                    break;
            }

            // Every branch ends here, so the result is always true.
            return true;
        }

        /// <summary>
        /// パラメーター一覧を表示する。Monoは結合したDataTableへの行追加を誤るため、結合せずに行を写す。
        /// </summary>
        private void ShowList(DataGridView grid, DataTable table)
        {
            // Outside Mono the grid is bound directly, and edits flow into the table through data
            // binding.
            if (Type.GetType("Mono.Runtime") == null)
            {
                grid.DataSource = table;
                return;
            }
            // The Mono path builds a single unbound column once, then replaces all grid rows with
            // the table's Parameter values.
            if (grid.ColumnCount == 0)
                grid.Columns.Add("Parameter", "Parameter");
            grid.Rows.Clear();
            foreach (DataRow dr in table.Rows)
                grid.Rows.Add(dr["Parameter"]);
        }

        /// <summary>
        /// 入力中のパラメーターを確定し、一覧の内容をDataTableへ反映する。
        /// </summary>
        private void ReadList(DataGridView grid, DataTable table)
        {
            // EndEdit commits the active cell to the grid first; on the bound path EndCurrentEdit
            // then pushes the pending row into the DataTable.
            grid.EndEdit();
            if (Type.GetType("Mono.Runtime") == null)
            {
                this.BindingContext[table].EndCurrentEdit();
                return;
            }
            // The Mono path rebuilds the table from the grid, skipping the blank new row line that
            // the grid shows for adding entries, so that line never becomes an empty parameter.
            table.Clear();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (!row.IsNewRow)
                    table.Rows.Add(row.Cells[0].Value);
            }
        }

        /// <summary>
        /// カラム名のXMLチェック
        /// </summary>
        /// <param name="data">チェック対象文字列</param>
        /// <returns>成否</returns>
        private bool CheckColumnName(string data)
        {
            // Starts true, and each failing rule sets it to false without stopping.
            bool result = true;

            try
            {
                XmlDocument xd = new XmlDocument();
                // CreateElement throws for names that are not valid element names, and the catch
                // turns that into false. An empty string also ends up false, either here or at
                // data[0].
                xd.CreateElement(data);

                //数字チェック
                if(data[0] >= '0' && data[0] <= '9')
                {
                    result = false;
                }
                //XMLチェック
                if(data.Length >= 3 && data.Substring(0,3).ToUpper() == "XML")
                {
                    result = false;
                }
                
            }
            catch 
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 言語設定
        /// </summary>
        public override void ChangeLanguage()
        {
            //定義データ取得
            this.Text = LanguageData.GetLanguage(this.TextKey);

            // Only the form's direct child controls are visited; each one that implements
            // ICustomControlLanguage loads its own text.
            foreach (Control con in this.Controls)
            {
                if (con is ICustomControlLanguage)
                {
                    ICustomControlLanguage ccl = con as ICustomControlLanguage;
                    ccl.SetLanguageData();
                }
            }
        }

        #region コントロール定義
        private IContainer components;
        private CustomButton BtnPrev;
        private CustomButton BtnClose;
        private CustomLabel customLabel1;
        private TextBox TbxColumnText;
        private CustomButton BtnNext;
        private CustomButton BtnListColumn;
        private CustomButton BtnComboColumn;
        private DataGridView DgvDataListParameter;
        private DataGridView DgvComboList;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;

        /// <summary>
        /// The three navigation buttons share Btn_Click and are told apart there by Name. The
        /// conversion buttons and both list grids sit at the same position, and ChangeColumnType
        /// shows only one set at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtnPrev = new CustomButton();
            this.BtnClose = new CustomButton();
            this.customLabel1 = new CustomLabel();
            this.TbxColumnText = new TextBox();
            this.BtnNext = new CustomButton();
            this.BtnListColumn = new CustomButton();
            this.BtnComboColumn = new CustomButton();
            this.DgvDataListParameter = new System.Windows.Forms.DataGridView();
            this.DgvComboList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DgvDataListParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvComboList)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnPrev
            // 
            this.BtnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnPrev.Format = null;
            this.BtnPrev.Location = new System.Drawing.Point(12, 200);
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Size = new System.Drawing.Size(75, 23);
            this.BtnPrev.TabIndex = 3;
            this.BtnPrev.Text = "customButton1";
            this.BtnPrev.TextKey = "Btn_PrevColumn";
            this.BtnPrev.UseVisualStyleBackColor = true;
            this.BtnPrev.Click += new System.EventHandler(this.Btn_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnClose.Format = null;
            this.BtnClose.Location = new System.Drawing.Point(105, 200);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(75, 23);
            this.BtnClose.TabIndex = 4;
            this.BtnClose.Text = "customButton2";
            this.BtnClose.TextKey = "Btn_Close";
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.Btn_Click);
            // 
            // customLabel1
            // 
            this.customLabel1.AutoSize = true;
            this.customLabel1.Format = null;
            this.customLabel1.Location = new System.Drawing.Point(10, 37);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(77, 12);
            this.customLabel1.TabIndex = 3;
            this.customLabel1.Text = "customLabel1";
            this.customLabel1.TextKey = "Lbl_ColumnName";
            // 
            // TbxColumnText
            // 
            this.TbxColumnText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TbxColumnText.Location = new System.Drawing.Point(12, 62);
            this.TbxColumnText.Name = "TbxColumnText";
            this.TbxColumnText.Size = new System.Drawing.Size(260, 19);
            this.TbxColumnText.TabIndex = 0;
            this.TbxColumnText.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TbxColumnText_PreviewKeyDown);
            // 
            // BtnNext
            // 
            this.BtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnNext.Format = null;
            this.BtnNext.Location = new System.Drawing.Point(197, 200);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(75, 23);
            this.BtnNext.TabIndex = 2;
            this.BtnNext.Text = "customButton3";
            this.BtnNext.TextKey = "Btn_NextColumn";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.Btn_Click);
            // 
            // BtnListColumn
            // 
            this.BtnListColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnListColumn.Format = null;
            this.BtnListColumn.Location = new System.Drawing.Point(12, 100);
            this.BtnListColumn.Name = "BtnListColumn";
            this.BtnListColumn.Size = new System.Drawing.Size(260, 23);
            this.BtnListColumn.TabIndex = 5;
            this.BtnListColumn.Text = "customButton1";
            this.BtnListColumn.TextKey = "Btn_ChangeColumnDataList";
            this.BtnListColumn.UseVisualStyleBackColor = true;
            this.BtnListColumn.Click += new System.EventHandler(this.BtnListColumn_Click);
            // 
            // BtnComboColumn
            // 
            this.BtnComboColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnComboColumn.Format = null;
            this.BtnComboColumn.Location = new System.Drawing.Point(12, 140);
            this.BtnComboColumn.Name = "BtnComboColumn";
            this.BtnComboColumn.Size = new System.Drawing.Size(260, 23);
            this.BtnComboColumn.TabIndex = 6;
            this.BtnComboColumn.Text = "customButton2";
            this.BtnComboColumn.TextKey = "Btn_ChangeColumnCombo";
            this.BtnComboColumn.UseVisualStyleBackColor = true;
            this.BtnComboColumn.Click += new System.EventHandler(this.BtnComboColumn_Click);
            // 
            // DgvDataListParameter
            // 
            this.DgvDataListParameter.AllowUserToResizeRows = false;
            this.DgvDataListParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvDataListParameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvDataListParameter.Location = new System.Drawing.Point(12, 100);
            this.DgvDataListParameter.Name = "DgvDataListParameter";
            this.DgvDataListParameter.RowTemplate.Height = 21;
            this.DgvDataListParameter.Size = new System.Drawing.Size(260, 94);
            this.DgvDataListParameter.TabIndex = 1;
            this.DgvDataListParameter.Visible = false;
            this.DgvDataListParameter.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvDataListParameter_RowHeaderMouseClick);
            // 
            // DgvComboList
            // 
            this.DgvComboList.AllowUserToResizeColumns = false;
            this.DgvComboList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvComboList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvComboList.Location = new System.Drawing.Point(12, 100);
            this.DgvComboList.Name = "DgvComboList";
            this.DgvComboList.RowTemplate.Height = 21;
            this.DgvComboList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvComboList.Size = new System.Drawing.Size(260, 94);
            this.DgvComboList.TabIndex = 1;
            this.DgvComboList.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Parameter";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Value";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "List";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // SetColumnHeaderTextForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 236);
            this.Controls.Add(this.BtnComboColumn);
            this.Controls.Add(this.BtnListColumn);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.TbxColumnText);
            this.Controls.Add(this.customLabel1);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.BtnPrev);
            this.Controls.Add(this.DgvComboList);
            this.Controls.Add(this.DgvDataListParameter);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetColumnHeaderTextForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SetColumnHeaderTextForm";
            this.TextKey = "Lbl_SetColumnText";
            this.Load += new System.EventHandler(this.SetColumnHeaderTextForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvDataListParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DgvComboList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
