/*
 * Hosts one editable table of a data file in an XmlGridView, together with a cell text box, zoom
 * controls, context menus and the data card and search windows it owns. The constructors lay
 * column, row and cell data onto the grid, and Load then hooks the change handlers, so cells
 * filled during construction do not mark the window as changed. Cell edits, pastes, colour changes
 * and row or column inserts and deletes are captured as before/after XmlGridMemento pairs and run
 * through OperationCommandManager, whose Undo and Redo the window forwards. Save, SaveAs, AutoSave
 * and ExportCsv all read the grid back through GetSaveData, which stops at the first blank column
 * header and at the last non-empty row. Column data lists and combo lists live in two dictionaries
 * keyed by header text, so header renames must go through the Update methods to keep them aligned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace XmlEditer
{
    /// <summary>
    /// XMLデータ画面周りのクラス
    /// </summary>
    public partial class XmlDataWindow :CustomForm
    {
        /// <summary>データ変更フォーム切り替え通知デリゲート</summary>
        public delegate void ChangeActiveFormDelegate(XmlDataWindow form, string path, string name);
        /// <summary>閉じる時通知デリゲート</summary>
        public delegate void ClosingFormDelegate(XmlDataWindow form);
        /// <summary>選択行変更通知デリゲート</summary>
        public delegate void SelectedDataRowDelegate(int rowIndex, Common.RowData[] rows);

        private const int MaxColumnWidth = 13000;
        /// <summary>データ変更フォーム切り替え通知イベント</summary>
        public ChangeActiveFormDelegate SetActiveForm = null;
        /// <summary>閉じる時通知イベント</summary>
        public ClosingFormDelegate ClosingForm = null;
        /// <summary>選択行変更通知イベント</summary>
        public SelectedDataRowDelegate SetSelectedDataRow = null;

        /// <summary>
        /// Set by FormClosing and read by the auto-save loop after each five-minute wait; once it
        /// is true the loop ends without writing another copy.
        /// </summary>
        private bool WindowClosed = false;

        #region Propertyメンバ

        /// <summary>ファイル名</summary>
        public string FileName { get; set; }
        /// <summary>ファイルのフルパス</summary>
        public string FilePath { get; set; }
        /// <summary>データの変更されたか</summary>
        public bool ChangeData { get; set; }
        /// <summary>ファイルロックをしているか</summary>
        public bool FileLock { get; set; }
        /// <summary>読み取り専用か</summary>
        public bool ReadOnly { get; set; }
        /// <summary>セパレート文字</summary>
        private char Separator = ',';

        #endregion


        #region Window関連

        /// <summary>カードウィンドウ</summary>
        private DataCard CardWindow = null;
        /// <summary>親ウィンドウ</summary>
        private Main ParentWindow = null;
        /// <summary>検索ウィンドウ</summary>
        private Search SearchWindow = null;

        #endregion

        #region Memento

        /// <summary>Undo用一時保存クラスリスト</summary>
        private XmlGridMemento Mementos = null;
        /// <summary>Undo/RedoManagerのインスタンス(20回分保存)</summary>
        private CommandManager OperationCommandManager = new CommandManager(20);

        #endregion

        #region Control関連

        /// <summary>セル編集時に立ち上がるコントロール</summary>
        private DataGridViewTextBoxEditingControl CellEditControl = null;

        /// <summary>開き直した時にデータカードを開く位置</summary>
        private Point DataCardPosition = new Point();
        /// <summary>開き直した時にデータカードを開くサイズ</summary>
        private Size DataCardSize = new Size(510, 790);

        #endregion

        #region データリスト関連

        /// <summary>キー名のリストの辞書</summary>
        private Dictionary<string, Dictionary<string, string>> DicColumnDataList = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Maps a column's header text to the items its combo column offers; ChangeComboColumn
        /// looks the header up here, so the entry must exist before a ComboList column is built.
        /// DicColumnDataList above is keyed the same way, and the keys of its inner dictionary are
        /// the entries a data list cell may hold.
        /// </summary>
        private Dictionary<string, List<string>> DicColumnComboList = new Dictionary<string, List<string>>();

        #endregion

        #region ReadonlyMemberVariable

        /// <summary>スケールパターン</summary>
        private readonly float[] ScaleList = new float[]{0.25f, 0.50f , 0.75f ,1f, 1.25f ,1.50f, 1.75f ,2f};
        /// <summary>フォントサイズ</summary>
        private readonly int[] FontSizeList = new int[] { 3, 5 , 7, 9 , 11 ,13, 15 ,18 };

        #endregion

        private string BeforeCellText = string.Empty;
        private string DragFilePath = string.Empty;

        /// <summary>
        /// Base constructor shared by the two data constructors: it builds the controls, prepares
        /// the grid, records the owning Main window, applies the current language to the controls
        /// and their menus, takes the separator from fileInfo and starts the auto-save loop, which
        /// then runs for the life of the form.
        /// </summary>
        public XmlDataWindow(Main main,Common. FileInfo fileInfo)
        {
            InitializeComponent();

            // InitView runs straight after InitializeComponent and before any column info or cell
            // data from the chained constructors is applied.
            this.XgvViewer.InitView();
            // Mono raises CellMouseClick and CellDoubleClick for body cells only, so header clicks
            // are handed to them here. It also makes the BindingContext on first use, which
            // rebinds the grid and ends the edit of the first combo cell: it is made here.
            if (Type.GetType("Mono.Runtime") != null)
            {
                this.BindingContext = new BindingContext();
                this.XgvViewer.MouseClick += XgvViewer_HeaderMouseClick;
                this.XgvViewer.MouseDoubleClick += XgvViewer_HeaderMouseClick;
            }

            //親フォーム設定
            this.ParentWindow = main;
            //言語情報変更
            ChangeLanguage();

            // This one character joins and splits the entries of data list cells; GetSaveData,
            // Settings_Separator_Click, UpdateColumnDataList and the data card all use the value
            // held here.
            this.Separator = fileInfo.Separate;

            //自動セーブスレッド開始
            this.AutoSaveThread();
        }
        /// <summary>
        /// Opens an existing file. The data list and combo list dictionaries are stored first
        /// because SetColumnInfo builds ComboList columns through ChangeComboColumn, which reads
        /// DicColumnComboList by header text. Columns are set next, then row heights, then cell
        /// values and styles, each step relying on the one before it.
        /// </summary>
        public XmlDataWindow(Main main, Common.FileInfo fileInfo,
                              Common.ColumnInfo[] columns, Common.RowInfo[] rows, Common.CellData[,] cells,
                              Dictionary<string, Dictionary<string, string>> dataList, Dictionary<string, List<string>> comboList)
            :this(main,fileInfo)
        {
            this.DicColumnDataList = dataList;
            this.DicColumnComboList = comboList;

            SetColumnInfo(columns);
            SetRowInfo(rows);
            SetCellData(cells);

        }

        /// <summary>
        /// Builds a window from columns and cells alone, so row heights stay at the grid's defaults
        /// and both list dictionaries stay empty.
        /// </summary>
        public XmlDataWindow(Main main, Common.FileInfo fileInfo,
            Common.ColumnInfo[] columns, Common.CellData[,] cells)
            : this(main, fileInfo)
        {

            SetColumnInfo(columns);
            SetCellData(cells);
        }

        /// <summary>
        /// Runs after the constructors have filled the grid. A window without a FileName is named
        /// from the owner's count of owned forms, so the third owned form is titled NewFile-3;
        /// Owner must be set before the form is shown.
        /// </summary>
        private void XmlDataWindow_Load(object sender, EventArgs e)
        {
            //名前がなかったら新規ファイル
            if (String.IsNullOrEmpty(this.FileName))
                this.Text = this.FileName = string.Format("NewFile-{0}", this.Owner.OwnedForms.Length);
            else
                this.Text = this.FileName;

            // A read-only window shows the localized read-only label after its name; Save later
            // treats such a window like a new file and asks for a path.
            if (this.ReadOnly)
                this.Text = this.Text + " " + LanguageData.GetLanguage("Lbl_ReadOnly");

            // These two handlers are attached here rather than in the designer, so the values
            // SetCellData wrote during construction neither echo into the text box nor add the
            // unsaved marker to the title.
            this.TbxCellData.TextChanged += TbxCellData_TextChanged;
            this.XgvViewer.CellValueChanged += XgvViewer_CellValueChanged;
        }

        /// <summary>
        /// Reports this window's path and name every time it becomes active; SetActiveForm is
        /// called without a null check, so it must be assigned before the form is first activated.
        /// </summary>
        private void XmlDataWindow_Activated(object sender, EventArgs e)
        {
            //アクティブになったことを他のフォームに通知
            this.SetActiveForm(this, FilePath, FileName);
        }

        /// <summary>
        /// With unsaved changes the user picks Yes to save, No to close without saving, or Cancel
        /// to stay open. Once closing goes ahead, a writable file's lock is released, the
        /// ClosingForm listener drops this window, owned windows such as the data card and search
        /// window are closed, and the auto-save loop is told to stop.
        /// </summary>
        private void XmlDataWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.ChangeData)
            {
                //保存確認
                DialogResult result = MessageBox.Show(LanguageData.GetLanguage("Lbl_ClosCheck"), LanguageData.GetLanguage("Lbl_Check"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Cancel){
                    e.Cancel = true;
                    return;
                }

                if (result == DialogResult.Yes){
                    Save();
                    // A cancelled or failed save leaves ChangeData set, and the window stays open.
                    if (this.ChangeData){
                        e.Cancel = true;
                        return;
                    }
                }
            }

            //ロックしていたらアンロック
            if(this.FileLock){
                if (!this.ReadOnly)
                    FileExclusiveControl.UnlockFile(Path.Combine(this.FilePath, this.FileName));
            }

            //現在のフォームを一覧から削除
            if (this.ClosingForm != null)
                this.ClosingForm(this);

            //子ウィンドウを閉じる
            foreach (var f in this.OwnedForms)
                f.Close();

            //自動保存用スレッドを終了させる
            this.WindowClosed = true;

        }

        /// <summary>
        /// Only the displayed text changes: when the settings ask for file names, a link cell
        /// holding C:\data\img.png is drawn as img.png, while its Value keeps the full path that
        /// double click and save use.
        /// </summary>
        private void XgvViewer_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            XmlGridView grid = (XmlGridView)sender;
            if (SettingsData.IndicationFileLink == Common.EnumIndicationFileLink.FileName)
                if ((grid[e.ColumnIndex, e.RowIndex] is XmlGridViewCell)) {
                    if (((XmlGridViewCell)XgvViewer[e.ColumnIndex, e.RowIndex]).FileLinkCell)
                    {
                        string value = e.Value.ToString();
                        e.Value = Path.GetFileName(value);
                        e.FormattingApplied = true;
                    }
                }


        }

        /// <summary>
        /// The text box mirrors the last cell in SelectedCells and is cleared and disabled when
        /// nothing is selected. That cell's row, with its column data from GetRowData, goes to
        /// SetSelectedDataRow; if this form was the active form before the call, it takes focus
        /// back afterwards.
        /// </summary>
        private void XgvViewer_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewSelectedCellCollection selectCell = XgvViewer.SelectedCells;
            if (selectCell == null || selectCell.Count == 0)
            {
                this.TbxCellData.Text = string.Empty;
                this.TbxCellData.Enabled = false;
                return;
            }
            this.TbxCellData.Enabled = true;
            this.TbxCellData.Text = selectCell[selectCell.Count - 1].Value == null ? string.Empty : selectCell[selectCell.Count - 1].Value.ToString();

            bool focus = false;
            if (SetSelectedDataRow != null)
            {
                if (Form.ActiveForm == this)
                    focus = true;
                SetSelectedDataRow(selectCell[selectCell.Count - 1].RowIndex, GetRowData(selectCell[selectCell.Count - 1].RowIndex));
            }
            if (focus)
                this.Focus();

        }
        /// <summary>
        /// Right clicks choose a menu by where they land: a body cell opens the cell menu, a row
        /// header (column index below 0) opens the row menu, and a column header (row index below
        /// 0) selects the whole column and opens the column menu. A left click on a body cell opens
        /// a combo cell's list unless the row is a comment row.
        /// </summary>
        private void XgvViewer_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            XmlGridView grid = (XmlGridView)sender;
            if (e.Button == MouseButtons.Right)
            {
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    // Every cell item is re-enabled each time the menu opens; only Paste is
                    // switched off again when the clipboard holds nothing but line breaks.
                    CutToolStripMenuItem.Enabled = true;
                    CopyToolStripMenuItem.Enabled = true;
                    PasteToolStripMenuItem.Enabled = true;
                    DeleteRowToolStripMenuItem.Enabled = true;
                    SearchToolStripMenuItem.Enabled = true;
                    BackColorChangeToolStripMenuItem.Enabled = true;
                    FontColorChangeToolStripMenuItem.Enabled = true;
                    //セル選択
                    if (XgvViewer.SelectedCells.Count == 1)
                        XgvViewer.CurrentCell = XgvViewer[e.ColumnIndex, e.RowIndex];
                    //クリップボードにテキストが無ければ貼り付け無効
                    if (string.IsNullOrEmpty(Clipboard.GetText().Replace("\r", "").Replace("\n", "")))
                        PasteToolStripMenuItem.Enabled = false;
                    //メニュー表示
                    CmsCellRightClick.Show(Cursor.Position);
                }

                else if (e.ColumnIndex < 0 && e.RowIndex >= 0)
                {
                    // Inserting copied rows is switched off when the clipboard holds nothing but
                    // line breaks, while the empty-row item stays available.
                    InsertToolStripMenuItem.Enabled = true;
                    InsertEmptyRowToolStripMenuItem.Enabled = true;
                    DeleteRowToolStripMenuItem.Enabled = true;
                    CommentRowToolStripMenuItem.Enabled = true;
                    if (string.IsNullOrEmpty(Clipboard.GetText().Replace("\r", "").Replace("\n", "")))
                        InsertToolStripMenuItem.Enabled= false;
                    CmsRowRightClick.Show(Cursor.Position);
                }

                else if(e.ColumnIndex >= 0 && e.RowIndex < 0)
                {
                    // The column is selected by making its row 0 cell current and adding rows 1
                    // onward, inside one BeginControlUpdate/EndControlUpdate pair; InsertColumn
                    // and DeleteColumn from this menu then act on CurrentCell's column.
                    XgvViewer.BeginControlUpdate();
                    XgvViewer.CurrentCell = XgvViewer[e.ColumnIndex, 0];
                    for (int i = 1;i < XgvViewer.RowCount;i++)
                        XgvViewer[e.ColumnIndex, i].Selected = true;
                    XgvViewer.EndControlUpdate();
                    CmsColumnRightClick.Show(Cursor.Position);
                }
            }
            if(e.Button == MouseButtons.Left)
                if(e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    // Column 0 carries the comment flag for its whole row, so a click anywhere in
                    // a comment row opens no combo list and does not take focus.
                    if ((grid[0, e.RowIndex] is XmlGridViewCell) && ((XmlGridViewCell)grid[0, e.RowIndex]).CommentRow)
                        return;
                    if (grid[e.ColumnIndex,e.RowIndex] is XmlGridViewComboCell)
                        // Mono's SendKeys types "{F4}" as a character: its list is opened directly.
                        if (Type.GetType("Mono.Runtime") == null)
                            SendKeys.Send("{F4}");
                        else if (grid.BeginEdit(false))
                            ((ComboBox)grid.EditingControl).DroppedDown = true;
                    this.Focus();
                }
        }

        /// <summary>
        /// Turns a raw mouse click into the cell event arguments the two cell handlers expect, and
        /// only for row or column headers; clicks on body cells are ignored here because the grid
        /// raises cell events for them itself.
        /// </summary>
        private void XgvViewer_HeaderMouseClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = XgvViewer.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.RowHeader && hit.Type != DataGridViewHitTestType.ColumnHeader)
                return;
            if (e.Clicks == 2)
                XgvViewer_CellDoubleClick(sender, new DataGridViewCellEventArgs(hit.ColumnIndex, hit.RowIndex));
            else
                XgvViewer_CellMouseClick(sender, new DataGridViewCellMouseEventArgs(hit.ColumnIndex, hit.RowIndex, e.X, e.Y, e));
        }

        /// <summary>
        /// A double click on a column header opens the header text dialog for that column. On a
        /// file link cell the stored path is opened through Main.OpenBrowser when the file exists;
        /// a missing file only shows a warning.
        /// </summary>
        private void XgvViewer_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            XmlGridView grid = (XmlGridView)sender;
            if(e.RowIndex < 0){
                SetColumnHeaderTextForm headerForm = new SetColumnHeaderTextForm(XgvViewer, e.ColumnIndex, this);
                headerForm.ShowDialog();
            }

            if(e.ColumnIndex >= 0 && e.RowIndex >= 0)
                if (grid[e.ColumnIndex, e.RowIndex] is XmlGridViewCell) {
                    XmlGridViewCell cell = (XmlGridViewCell)grid[e.ColumnIndex, e.RowIndex];
                    if (cell.FileLinkCell)
                    {
                        string path = cell.Value == null ? string.Empty : cell.Value.ToString();
                        if (File.Exists(path))
                        {
                            Main.OpenBrowser(path);
                            return;
                        }
                        MessageBox.Show(LanguageData.GetLanguage("Txt_NoneLinkFile"),LanguageData.GetLanguage("Txt_Warning"),MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }

        }
        private void XgvViewer_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Delete empties every selected cell while Back empties only the current one; both are
        /// wrapped between CreateBeforeMementos and CreateUpdateMementos, so one undo step restores
        /// the whole change.
        /// </summary>
        private void XgvViewer_KeyDown(object sender, KeyEventArgs e)
        {
            XmlGridView grid = (XmlGridView)sender;
            DataGridViewSelectedCellCollection selectCell = grid.SelectedCells;
            //選択中のセルを削除
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    this.CreateBeforeMementos();
                    grid.BeginControlUpdate();
                    foreach (DataGridViewCell cell in selectCell)
                        cell.Value = string.Empty;
                    grid.EndControlUpdate();
                    this.CreateUpdateMementos();
                    break;
                case Keys.Back:
                    this.CreateBeforeMementos();
                    grid.BeginControlUpdate();
                    grid.CurrentCell.Value = string.Empty;
                    grid.EndControlUpdate();
                    this.CreateUpdateMementos();
                    break;
            }

        }

        /// <summary>
        /// The first change appends " *" to the title and sets ChangeData, which FormClosing and
        /// Save check; later changes skip that, so the marker is added only once. Every change also
        /// re-checks whether the changed cell now holds a file path.
        /// </summary>
        private void XgvViewer_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            XmlGridView grid = (XmlGridView)sender;
            //このウィンドウのデータが変更されたことを通知
            if (!this.ChangeData)
            {
                this.Text = this.Text + " *";
                this.ChangeData = true;
            }
            SetFileLinkCell(grid, e);
            grid.Refresh();

        }

        /// <summary>
        /// ファイルリンクセルか判定して設定する。
        /// </summary>
        private void SetFileLinkCell(XmlGridView grid, DataGridViewCellEventArgs e)
        {
            //ファイルリンクセルか
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Line breaks are removed before the test. A value counts as a link when it has no
                // character from Path.GetInvalidPathChars and Path.IsPathRooted is true:
                // C:\docs\a.txt qualifies, docs\a.txt does not. Link cells are drawn blue,
                // selected or not.
                if ((grid[e.ColumnIndex, e.RowIndex] is XmlGridViewCell))
                {
                    XmlGridViewCell cell = (XmlGridViewCell)grid[e.ColumnIndex, e.RowIndex];
                    string value = grid[e.ColumnIndex, e.RowIndex].Value == null ? string.Empty : grid[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("\r","").Replace("\n","");
                    //Windowsで使用できる文字か && 絶対パスとして扱えるか (値が正しいパスとして扱えるか)
                    if (value.IndexOfAny(Path.GetInvalidPathChars()) < 0 && Path.IsPathRooted(value))
                    {
                        cell.Style.ForeColor = Color.Blue;
                        cell.Style.SelectionForeColor = Color.Blue;
                        cell.FileLinkCell = true;
                    }
                    else
                        cell.FileLinkCell = false;
                }
            }
        }

        /// <summary>
        /// With AutoSet on, leaving a cell gives its column a letter header when the column has
        /// none and the cell is not empty; SetHeaderText makes the decision.
        /// </summary>
        private void XgvViewer_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (SettingsData.AutoSet)
            {
                string value = XgvViewer[e.ColumnIndex, e.RowIndex].Value == null ? string.Empty : XgvViewer[e.ColumnIndex, e.RowIndex].Value.ToString();
                SetHeaderText(e.ColumnIndex, value);
            }
        }

        /// <summary>
        /// Makes the same AutoSet header check as CellLeave, using the value being committed from
        /// the editor rather than the cell's stored Value.
        /// </summary>
        private void XgvViewer_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            XmlGridView grid = (XmlGridView)sender;
            if (SettingsData.AutoSet)
            {
                string value = e.Value == null ? string.Empty : e.Value.ToString();
                SetHeaderText(e.ColumnIndex, value);
            }
        }

        private void XgvViewer_DragEnter(object sender, DragEventArgs e)
        {
            // ドラッグされているデータがFileDrop形式か調べる
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                //ドラッグされたデータはFileDrop形式
                //ファイルのドラッグしたときのカーソルを変更する
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                //ドラッグされたデータはFileDrop形式ではなかった
                //何も受け付けないことを表示する
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Writes the first dropped file's path into the cell under the cursor, makes that cell
        /// current and, with AutoSet, names an unnamed column. Setting the value raises
        /// CellValueChanged, which marks the window changed and turns the cell into a link cell.
        /// </summary>
        private void XgvViewer_DragDrop(object sender, DragEventArgs e)
        {
            Point p = this.XgvViewer.PointToClient(Cursor.Position);
            DataGridView.HitTestInfo hti = XgvViewer.HitTest(p.X, p.Y);
            string[] path = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            XgvViewer[hti.ColumnIndex, hti.RowIndex].Value = path[0];
            XgvViewer.CurrentCell = XgvViewer[hti.ColumnIndex, hti.RowIndex];
            if (SettingsData.AutoSet)
            {
                string value = XgvViewer[hti.ColumnIndex, hti.RowIndex].Value == null ? string.Empty : XgvViewer[hti.ColumnIndex, hti.RowIndex].Value.ToString();
                SetHeaderText(hti.ColumnIndex, value);
            }

        }
        /// <summary>
        /// セルのデータ入力ボックスの値が変更されたとき
        /// </summary>
        private void TbxCellData_TextChanged(object sender, EventArgs e)
        {
            // Copies the text box into the last selected cell, the same cell
            // XgvViewer_SelectionChanged loaded it from. A null cell with an empty box is left
            // null, so merely selecting an empty cell does not raise CellValueChanged.
            DataGridViewSelectedCellCollection selectCell = XgvViewer.SelectedCells;
            if (selectCell == null || selectCell.Count == 0)
                return;
            if (selectCell[selectCell.Count - 1].Value == null && String.IsNullOrEmpty(TbxCellData.Text))
                return;
            // Mono marks an equal value as changed, so only a different text is written back.
            if (Equals(selectCell[selectCell.Count - 1].Value, this.TbxCellData.Text))
                return;
            //現在選択しているセルにテキストボックス内容を反映します。
            selectCell[selectCell.Count - 1].Value = this.TbxCellData.Text;
        }
        /// <summary>
        /// Keeps the current cell's text editor so CopyCellData and SearchDisp can use its Copy,
        /// Cut and SelectedText during an edit, and gives that editor the cell context menu.
        /// </summary>
        private void XgvViewer_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if(e.Control is DataGridViewTextBoxEditingControl){
                this.CellEditControl = (DataGridViewTextBoxEditingControl)e.Control;
                this.CellEditControl.ContextMenuStrip = this.CmsCellRightClick;
            }
            // Mono's combo selects the first item of its list when editing starts.
            else if (e.Control is ComboBox && Type.GetType("Mono.Runtime") != null)
                ((ComboBox)e.Control).SelectedItem = XgvViewer.CurrentCell.Value;
        }
        private void ChangeCellColor_Click(object sender, EventArgs e)
        {
            ChangeBackGroundColor();
        }

        private void ChangeFontColor_Click(object sender, EventArgs e)
        {
            ChangeFontStringColor();
        }     
        /// <summary>
        /// The toolbar button and the row menu item are both wired to this handler in the designer.
        /// </summary>
        private void CommentRow_Click(object sender, EventArgs e)
        {
            ChangeCommentRow();
        }
        private void CutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CopyCellData(EnumCellCopyMode.Cut);
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CopyCellData(EnumCellCopyMode.Copy);
        }
        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PasteCellData();
        }

        /// <summary>
        /// Inserts rows filled from the clipboard text; InsertRow sizes the insert from the
        /// clipboard's line count.
        /// </summary>
        private void InsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InsertRow(Clipboard.GetText());
        }

        private void InsertEmptyRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.InsertRow(string.Empty);
        }

        private void DeleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteRow();
        }

        private void InsertColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InsertColumn();
        }

        private void DeleteColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteColumn();
        }

        private void SearchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SearchDisp();
        }

        private void BackColorChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeBackGroundColor();
        }

        private void FontColorChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeFontStringColor();

        }
        private void CommentRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeCommentRow();
        }
        /// <summary>
        /// Inserts a new data list column just right of the column of the last cell returned by
        /// SortColumnSelectedCells, i.e. at that column index plus one.
        /// </summary>
        private void InsertDataListColumn_Click(object sender, EventArgs e)
        {
            DataGridViewCell[] cells = this.XgvViewer.SortColumnSelectedCells();
            int newColumnIndex = cells[cells.Length - 1].ColumnIndex + 1;

            this.XgvViewer.Columns.Insert(newColumnIndex, new XmlGridViewDataListColumn());
        }
        /// <summary>
        /// Tab is claimed as an input key so the text box handles it. A header that another column
        /// already uses is refused by showing a message and clearing the current column's header;
        /// otherwise the current cell moves one column right, or left with Shift, in the same row.
        /// Enter hands focus back to the grid.
        /// </summary>
        private void Tbx_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    e.IsInputKey = true;
                    DataGridViewSelectedCellCollection selectCell = XgvViewer.SelectedCells;
                    if (selectCell == null)
                        return;

                    string header = XgvViewer.Columns[selectCell[selectCell.Count - 1].ColumnIndex].HeaderText;
                    if (!string.IsNullOrEmpty(header))
                        for (int i = 0; i < XgvViewer.ColumnCount; i++)
                            if (i != selectCell[selectCell.Count - 1].ColumnIndex && XgvViewer.Columns[i].HeaderText == header)
                            {
                                MessageBox.Show("同一ヘッダーがあります。");
                                XgvViewer.Columns[selectCell[selectCell.Count - 1].ColumnIndex].HeaderText = string.Empty;
                                return;
                            }
                    // The target column is clamped to 0 through XmlGridView.ColumnMax, so
                    // Shift+Tab in column 0 stays in column 0.
                    int nextCell = e.Shift ? selectCell[selectCell.Count - 1].ColumnIndex - 1 : selectCell[selectCell.Count - 1].ColumnIndex + 1;
                    if (nextCell < 0)
                        nextCell = 0;
                    if (nextCell > XmlGridView.ColumnMax)
                        nextCell = XmlGridView.ColumnMax;
                    XgvViewer.CurrentCell = XgvViewer[nextCell, selectCell[selectCell.Count - 1].RowIndex];
                    break;
                case Keys.Enter:
                    XgvViewer.Focus();
                    break;
            }
        }
        private void DispDataCard_Click(object sender, EventArgs e)
        {
            // Toggles the data card. Closing it stores its position and size so the next card
            // opens where this one was, detaches the three handlers and disposes it;
            // ClosingCardWindow does the same bookkeeping when the user closes the card directly.
            if(CardWindow != null)       
            {
                this.DataCardPosition = this.CardWindow.Location;
                this.DataCardSize = this.CardWindow.Size;
                this.CardWindow.ChangeItemData -= this.ChangeItemData;
                this.CardWindow.FormClosingDelegate -= this.ClosingCardWindow;
                this.CardWindow.PushEnterKey -= this.PushEnterKey;
                this.CardWindow.Dispose();
                this.CardWindow.Close();
                this.CardWindow = null;
            }
            else
            {
                // A new card is placed at the stored position with the stored size, 510 by 790
                // before any card has been shown, opened as an owned window, and sent the last
                // selected cell's row before its handlers are attached; that step needs at least
                // one selected cell.
                this.CardWindow = new DataCard(this,this.Separator);
                this.CardWindow.StartPosition = FormStartPosition.Manual;
                this.CardWindow.Location = this.DataCardPosition;
                this.CardWindow.Size = this.DataCardSize;
                this.CardWindow.Show(this);

                DataGridViewSelectedCellCollection selectCell = XgvViewer.SelectedCells;
                if (SetSelectedDataRow != null)
                    SetSelectedDataRow(selectCell[selectCell.Count - 1].RowIndex, GetRowData(selectCell[selectCell.Count - 1].RowIndex));
                this.CardWindow.ChangeItemData += this.ChangeItemData;
                this.CardWindow.FormClosingDelegate += this.ClosingCardWindow;
                this.CardWindow.PushEnterKey += this.PushEnterKey;

            }
        }

        /// <summary>
        /// Flips wrap on each selected cell on its own, so a mixed selection stays mixed;
        /// GetSaveData stores wrap only for cells of XmlGridViewColumn columns.
        /// </summary>
        private void ChangeWrapMode_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedCellCollection selectCell = this.XgvViewer.SelectedCells;
            if (selectCell.Count == 0)
                return;

            for (int i = 0; i < selectCell.Count; i++)
                if (selectCell[i].Style.WrapMode == DataGridViewTriState.True)
                    selectCell[i].Style.WrapMode = DataGridViewTriState.False;
                else
                    selectCell[i].Style.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// Trackbar positions 0 to 7 index both ScaleList and FontSizeList; position 5, for
        /// example, means 150% with 13-point text.
        /// </summary>
        private void TbrScale_Scroll(object sender, EventArgs e)
        {
            ZoomGrid(TbrScale.Value);
        }

        /// <summary>
        /// The zoom dialog starts at the current trackbar position and reports the chosen position
        /// back through ZoomDecision.
        /// </summary>
        private void BtnScale_Click(object sender, EventArgs e)
        {
            ZoomForm zoomForm = new ZoomForm(this.TbrScale.Value);
            zoomForm.ZoomDecision += this.ZoomDecision;
            zoomForm.ShowDialog();
        }

        /// <summary>
        /// Changing the separator rewrites every non-empty cell of every data list column: with ','
        /// replaced by ';', a,b,c becomes a;b;c. Choosing the current separator changes nothing.
        /// The new value is stored only after the rewrite because the old one is still needed to
        /// split.
        /// </summary>
        private void Settings_Separator_Click(object sender, EventArgs e)
        {
            char ch = SeparateSettingForm.ShowSetSeparate(this.Separator);
            if (ch == this.Separator)
                return;

            foreach(DataGridViewColumn column in XgvViewer.Columns)
                if(column is XmlGridViewDataListColumn)
                    foreach(DataGridViewRow row in XgvViewer.Rows)
                    {
                        string value = XgvViewer[column.Index, row.Index].Value == null ? string.Empty : XgvViewer[column.Index, row.Index].Value.ToString();
                        if(!String.IsNullOrEmpty(value))
                        {
                            string[] keys = value.Split(this.Separator);
                            XgvViewer[column.Index, row.Index].Value = string.Join(ch.ToString(),keys);
                        }
                    }
                
            this.Separator = ch;

        }

        #region Functions

        /// <summary>
        /// 保存データを取得する
        /// </summary>
        public EnumGetSaveDataErrorType GetSaveData(bool listCheck,out Common.FileInfo fileInfo , out Common.ColumnInfo[] columns, out Common.RowInfo[] rows, out Common.CellData[,] cells,out string errorData)
        {
            // Collects everything a save needs: columns from GetColumnsData, rows from
            // GetRowsInfo, and cells indexed [column, row]. It returns ColumnNonSet when the first
            // column has no header, DataListError with errorData set to header and 1-based row
            // number for the first data list cell whose entry count does not match its keys, and
            // None otherwise; listCheck false skips that count check.
            errorData = string.Empty;
            columns = GetColumnsData();
            if (columns == null || columns.Length == 0)
            {
                fileInfo = new Common.FileInfo();
                columns = null;
                rows = null;
                cells = null;
                return EnumGetSaveDataErrorType.ColumnNonSet;
            }
            // fileInfo carries the window's separator, so the file records which character splits
            // its data list cells.
            fileInfo = new Common.FileInfo(this.Separator);
            //有効行数を取得
            rows = GetRowsInfo(columns.Length);
            //セルデータを格納する2次元配列長さを算出
            cells = new Common.CellData[columns.Length, rows.Length];

            // Only the first columns.Length columns and rows.Length rows are read, so columns
            // after the first blank header and trailing empty rows never reach the file.
            for (int i = 0; i < rows.Length; i++)
            {
                for (int j = 0; j < columns.Length; j++)
                {
                    // The column type decides which cell class is cast and stored; data list and
                    // combo cells are always stored without wrap.
                    if (XgvViewer.Columns[j] is XmlGridViewDataListColumn)
                    {
                        var viewCell = (XmlGridViewCell)XgvViewer[j, i];

                        string cellValue = viewCell.Value == null ? string.Empty : viewCell.Value.ToString();
                        //データリスト列の場合、セルデータの数とヘッダーのデータリストの数があっているか確認する
                        if (listCheck && !IsCommentRow(i) && cellValue.Length != 0)
                        {
                            List<string> keyNames = GetColumnDataKeyList(XgvViewer.Columns[j].HeaderText);
                            // A filled data list cell must hold exactly as many separator-delimited
                            // entries as the column's data list has keys; an empty cell is not
                            // checked.
                            if (keyNames == null || keyNames.Count != cellValue.Split(this.Separator).Length)
                            {
                                // Example: keys x, y and z with a cell holding 1,2 in row index 4
                                // of the column Size give 2 entries against 3 keys and errorData
                                // Size,5.
                                errorData = string.Format("{0},{1}", XgvViewer.Columns[j].HeaderText, i + 1);
                                return EnumGetSaveDataErrorType.DataListError;
                            }
                        }
                        cells[j, i] = new Common.CellData
                            (viewCell.Style.BackColor, viewCell.Style.ForeColor, cellValue ,false,viewCell.CommentRow);
                    }
                    else if (XgvViewer.Columns[j] is XmlGridViewComboColumn)
                    {
                        var viewCell = (XmlGridViewComboCell)XgvViewer[j, i];
                        cells[j, i] = new Common.CellData
                            (viewCell.Style.BackColor, viewCell.Style.ForeColor, viewCell.Value == null ? string.Empty : viewCell.Value.ToString() ,false,viewCell.CommentRow);
                    }
                    else if (XgvViewer.Columns[j] is XmlGridViewColumn)
                    {
                        var viewCell = (XmlGridViewCell)XgvViewer[j, i];
                        //改行するか
                        bool wrap = false;
                        if (viewCell.Style.WrapMode == DataGridViewTriState.True)
                            wrap = true;

                        cells[j, i] = new Common.CellData
                            (viewCell.Style.BackColor, viewCell.Style.ForeColor, viewCell.Value == null ? string.Empty : viewCell.Value.ToString(), wrap,viewCell.CommentRow);
                    }

                }
            }

            return EnumGetSaveDataErrorType.None;

        }
        /// <summary>
        /// 新規ファイルの情報を取得する。
        /// </summary>
        public Common.ColumnInfo[] GetColumnsData()
        {
            // Stops at the first column whose header cell value is empty, so a blank header hides
            // every column after it. Widths are stored at 100% zoom: a 150-pixel column viewed at
            // 150% (trackbar 5) is saved as 100.
            List<Common.ColumnInfo> columns = new List<Common.ColumnInfo>();
            foreach (DataGridViewColumn column in XgvViewer.Columns)
            {
                string header = column.HeaderCell.Value == null ? string.Empty : column.HeaderCell.Value.ToString();
                if (String.IsNullOrEmpty(header))
                    break;

                Common.EnumColumnType data = Common.EnumColumnType.Normal;
                if(column is XmlGridViewDataListColumn)
                    data = Common.EnumColumnType.DataList;
                else if(column is XmlGridViewComboColumn)
                    data = Common.EnumColumnType.ComboList;

                Common.ColumnInfo info = new Common.ColumnInfo( column.HeaderText, header, (int)(column.Width / this.ScaleList[TbrScale.Value]),data);


                columns.Add(info);
            }

            return columns.ToArray();
        }
        /// <summary>
        /// Builds name, value and column type for one row; the count comes from GetColumnsData, so
        /// the row has one entry for each leading column that has a header.
        /// </summary>
        public Common.RowData[] GetRowData(int index)
        {
            Common.ColumnInfo[] cinfo = GetColumnsData();
            Common.RowData[] data = new Common.RowData[cinfo.Length];
            for (int i = 0; i < cinfo.Length; i++)
            {
                string name = cinfo[i].ColumnName;
                string value = XgvViewer[i, index].Value == null ? string.Empty : XgvViewer[i, index].Value.ToString();
                Common.EnumColumnType type = Common.EnumColumnType.Normal;
                if (XgvViewer.Columns[i] is XmlGridViewDataListColumn)
                    type = Common.EnumColumnType.DataList;
                else if (XgvViewer.Columns[i] is XmlGridViewComboColumn)
                    type = Common.EnumColumnType.ComboList;

                data[i] = new Common.RowData(name, value, type);
            }
            return data;
        }
        /// <summary>
        /// 有効な行のデータを取得する。
        /// </summary>
        /// <param name="columnMax">ID列、設定値、変数を除く行数</param>
        public Common.RowInfo[] GetRowsInfo(int columnMax)
        {
            // Scans rows from the bottom, skipping rows whose first columnMax cells are all empty
            // until one holds data; from there every row up to row 0 is kept, empty or not. With
            // 10 rows and data only in rows 0 and 4, rows 4 down to 0 are kept and Reverse returns
            // their 5 heights in top-to-bottom order.
            List<Common.RowInfo> rows = new List<Common.RowInfo>();
            bool isNoneCellValue = true;

            //末尾から行を読み込んで、1つでもデータが入っている行があったら終了
            for (int rowIndex = this.XgvViewer.RowCount - 1; rowIndex >= 0; rowIndex--)
            {
                //まだ行データが無かったらチェック..
                if (isNoneCellValue)
                {
                    bool noneInfo = false;
                    //指定行がなかったら行データ削除
                    for (int columnIndex = 0; columnIndex < columnMax; columnIndex++)
                    {
                        if (!String.IsNullOrEmpty(XgvViewer[columnIndex, rowIndex].Value == null ? string.Empty : XgvViewer[columnIndex, rowIndex].Value.ToString()))
                        {
                            noneInfo = true;
                            isNoneCellValue = false;
                            break;
                        }
                    }
                    if (!noneInfo)
                        continue;
                }
                //行データを取得
                XmlGridViewRow selectRow = (XmlGridViewRow)XgvViewer.Rows[rowIndex];
                // RealHeight is the height that is saved and that SetRowInfo puts back when the
                // file is opened.
                var info = new Common.RowInfo(selectRow.RealHeight);
                rows.Add(info);
            }
            rows.Reverse();


            return rows.ToArray();
        }
        /// <summary>
        /// 選択セルのデータを取得する。
        /// </summary>
        /// <returns>選択セルのデータ配列</returns>
        private XmlGridViewCellData[] GetSelectedCellsData()
        {
            // Snapshots each selected cell's position, text and four colours in SelectedCells
            // order; a null Value becomes an empty string.
            XmlGridViewCellData[] cells = new XmlGridViewCellData[XgvViewer.SelectedCells.Count];
            DataGridViewSelectedCellCollection selectCell = XgvViewer.SelectedCells;

            for (int i = 0; i < cells.Length; i++)
                cells[i] = new XmlGridViewCellData(selectCell[i].ColumnIndex, selectCell[i].RowIndex,
                    selectCell[i].Value == null ? string.Empty : selectCell[i].Value.ToString(), selectCell[i].Style.BackColor,
                    selectCell[i].Style.ForeColor, selectCell[i].Style.SelectionBackColor, selectCell[i].Style.SelectionForeColor);

            return cells;

        }
        /// <summary>
        /// 選択セルのリストを取得する。
        /// </summary>
        /// <returns>選択セルのリスト</returns>
        private List<DataGridViewCell> GetSelectedCellList()
        {
            List<DataGridViewCell> cells = new List<DataGridViewCell>();
            foreach (DataGridViewCell cell in XgvViewer.SelectedCells)
                cells.Add(cell);
            return cells;
        }
        /// <summary>
        /// 新規列のデータを反映する。
        /// </summary>
        /// <param name="columns">新規ファイル列設定データ</param>
        private void SetColumnInfo(Common.ColumnInfo[] columns)
        {
            // Applies saved column names, types and widths by position. The header is written
            // before the type change because ChangeDataListColumn and ChangeComboColumn replace
            // the column object and carry the header across; the width is set last so it lands on
            // the replacement. Any exception, such as more saved columns than the grid has, stops
            // the loop and shows the file format error.
            try
            {
                if (columns != null)
                {
                    for (int i = 0; i < columns.Length; i++)
                    {
                        XgvViewer.Columns[i].HeaderCell.Value = columns[i].ColumnName;

                        if (columns[i].DataList == Common.EnumColumnType.DataList)
                            ChangeDataListColumn(i);
                        else if (columns[i].DataList == Common.EnumColumnType.ComboList)
                            ChangeComboColumn(i);

                        XgvViewer.Columns[i].Width = columns[i].Width;
                    }

                }
            }
            catch
            {
                MessageBox.Show(LanguageData.GetLanguage("Txt_OpenFileError"), LanguageData.GetLanguage("Txt_FileFormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// 行データを反映する。
        /// </summary>
        private void SetRowInfo(Common.RowInfo[] rows)
        {
            // Restores saved heights by row index; rows past rows.Length keep their template
            // height.
            for (int i = 0; i < rows.Length; i++)
                ((XmlGridViewRow)XgvViewer.Rows[i]).RealHeight = rows[i].Height;
        }
        /// <summary>
        /// セルデータを反映する。
        /// </summary>
        private void SetCellData(Common.CellData[,] cells)
        {
            // cells is [column, row], so GetLength(0) is the column count and Length divided by it
            // the row count: a 5 by 12 array gives width 5 and height 12.
            int width = cells.GetLength(0);
            int height = cells.Length / width;

            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    // Data list and combo cells are matched before the general XmlGridViewCell
                    // branch, so they always get wrap off and no file link check. Selection
                    // colours are set equal to the normal ones so a selected cell keeps its saved
                    // look.
                    if (XgvViewer[x, y] is XmlGridViewDataListCell)
                    {
                        var viewCell = (XmlGridViewDataListCell)XgvViewer[x, y];
                        viewCell.Style.BackColor = cells[x, y].BackColor;
                        viewCell.Style.ForeColor = cells[x, y].FontColor;
                        viewCell.Style.SelectionBackColor = cells[x, y].BackColor;
                        viewCell.Style.SelectionForeColor = cells[x, y].FontColor;
                        viewCell.Style.WrapMode = DataGridViewTriState.False;
                        viewCell.Value = cells[x, y].Value;
                        viewCell.CommentRow = cells[x, y].CommentRow;
                    }
                    else if (XgvViewer[x, y] is XmlGridViewComboCell)
                    {
                        var viewCell = (XmlGridViewComboCell)XgvViewer[x, y];
                        viewCell.Style.BackColor = cells[x, y].BackColor;
                        viewCell.Style.ForeColor = cells[x, y].FontColor;
                        viewCell.Style.SelectionBackColor = cells[x, y].BackColor;
                        viewCell.Style.SelectionForeColor = cells[x, y].FontColor;
                        viewCell.Style.WrapMode = DataGridViewTriState.False;
                        viewCell.Value = cells[x, y].Value;
                        viewCell.CommentRow = cells[x,y].CommentRow;
                    }
                    else if (XgvViewer[x,y] is XmlGridViewCell)
                    {
                        var viewCell = (XmlGridViewCell)XgvViewer[x, y];
                        viewCell.Style.BackColor = cells[x, y].BackColor;
                        viewCell.Style.ForeColor = cells[x, y].FontColor;
                        viewCell.Style.SelectionBackColor = cells[x, y].BackColor;
                        viewCell.Style.SelectionForeColor = cells[x, y].FontColor;
                        viewCell.Style.WrapMode = cells[x, y].WrapMode ? DataGridViewTriState.True : DataGridViewTriState.False;
                        viewCell.Value = cells[x, y].Value;
                        viewCell.CommentRow = cells[x, y].CommentRow;
                        // Link detection runs for each loaded value here because CellValueChanged,
                        // which normally does it, is not hooked until Load.
                        SetFileLinkCell(XgvViewer, new DataGridViewCellEventArgs(x, y));
                        //コメント行だった場合、残りの列はチェックしない
                        if (cells[x, y].CommentRow)
                            break;
                    }
                }

        }

        /// <summary>
        /// 現在のグリッドデータを指定パスへ保存する。
        /// </summary>
        public void Save()
        {
            // Saving runs in three stages: collect the data through GetSaveData, pick a path when
            // the window has none or is read-only, then convert to XML and write. Any exception is
            // logged and reported to the user.
            try
            {
                string errorData;
                Common.FileInfo fileInfo;
                Common.ColumnInfo[] columns;
                Common.RowInfo[] rows;
                Common.CellData[,] cells;
                //データリスト列のデータ件数が合っているか確認を取る場合はTrue
                bool check = true;
                bool catchError = false;
                // The first pass runs GetSaveData with the data list check; on a DataListError the
                // user may save anyway, which reruns it with check false so the mismatch is
                // ignored. A missing first header ends the save with an error message.
                do
                {
                    EnumGetSaveDataErrorType result = GetSaveData(check, out fileInfo, out columns, out rows, out cells, out errorData);
                    if(result == EnumGetSaveDataErrorType.ColumnNonSet)
                    {
                        MessageBox.Show(LanguageData.GetLanguage("Txt_NoneColumnName"), LanguageData.GetLanguage("Txt_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if(result == EnumGetSaveDataErrorType.DataListError)
                    {
                        string[] errorNames = errorData.Split(',');
                        if(MessageBox.Show(string.Format("{0}\n{1}:{2}\n{3}:{4}\n{5}",LanguageData.GetLanguage("Txt_DataListCountError")
                            ,LanguageData.GetLanguage("Txt_ColumnName"), errorNames[0]
                            , LanguageData.GetLanguage("Txt_RowNumber"), errorNames[1], LanguageData.GetLanguage("Txt_QuestionSave"))
                                , LanguageData.GetLanguage("Txt_Error"), MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                            return;
                        check = false;
                        continue;
                    }
                    // catchError is set only when GetSaveData returned None, ending the loop with
                    // the out values from that call.
                    catchError = true;

                } while (!catchError);
                //新規ファイル : ファイルリードオンリー
                if (String.IsNullOrEmpty(this.FilePath) || ReadOnly)
                {
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.Filter = @"GP-EDITファイル(*.fxml)|*.fxml";

                    // The dialog repeats until the chosen name neither starts with a digit nor
                    // contains a space: 1items.fxml and my items.fxml are refused, items.fxml is
                    // accepted. Cancel returns with the path and ChangeData unchanged.
                    do
                    {
                        saveFileDialog.FileName = this.FileName;
                        if (saveFileDialog.ShowDialog() != DialogResult.OK)
                            return;

                        //ファイル名が数字で始まっていないか....
                        if (Path.GetFileName(saveFileDialog.FileName)[0] >= '0' && Path.GetFileName(saveFileDialog.FileName)[0] <= '9')
                            MessageBox.Show(LanguageData.GetLanguage("Txt_FileNameErrorInfoNumber"), LanguageData.GetLanguage("Txt_FileNameError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //ファイル名に空白が無いか....
                        else if (Path.GetFileName(saveFileDialog.FileName).IndexOf(' ') != -1)
                            MessageBox.Show(LanguageData.GetLanguage("Txt_FileNameErrorInfoSpacer"), LanguageData.GetLanguage("Txt_FileNameError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        else
                            break;
                    } while (true);
                    // From here the window points at the chosen file and is no longer read-only,
                    // so later saves write straight to it.
                    this.FilePath = Path.GetDirectoryName(saveFileDialog.FileName);
                    this.FileName = Path.GetFileName(saveFileDialog.FileName);
                    ReadOnly = false;
                }

                //XMLデータに変換
                var xml = XmlConverter.ConvertGridData(Path.GetFileNameWithoutExtension(FileName), fileInfo, columns, rows, cells, DicColumnDataList,DicColumnComboList);

                // A held lock is released before the file is written and taken again on the same
                // path right after.
                if(this.FileLock)//ファイルロック解除()
                    FileExclusiveControl.UnlockFile(Path.Combine(this.FilePath, this.FileName));
                //ファイル保存
                xml.Save(Path.Combine(this.FilePath, this.FileName));

                xml.RemoveAll();
                // The title loses its unsaved marker and ChangeData is cleared only once the write
                // has succeeded.
                this.Text = this.FileName;
                this.ChangeData = false;

                if (this.FileLock)
                    FileExclusiveControl.LockFile(Path.Combine(this.FilePath, this.FileName));
            }
            catch (Exception ex)
            {
                Log.Write(Log.EnumLogType.Error, ex.ToString());
                MessageBox.Show(LanguageData.GetLanguage("Txt_SaveFailed"), LanguageData.GetLanguage("Txt_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 名前を付けて保存する。
        /// </summary>
        public void SaveAs()
        {
            // The lock is released under the old name before it is cleared.
            if (this.FileLock && !string.IsNullOrEmpty(this.FilePath))
                FileExclusiveControl.UnlockFile(Path.Combine(this.FilePath, this.FileName));
            // Clearing both fields sends Save into its save dialog with an empty suggested name.
            this.FilePath = string.Empty;
            this.FileName = string.Empty;
            this.Save();
        }
        /// <summary>
        /// AppData\Local\BELSAFEN\GPEDIT\tempに保存する
        /// </summary>
        private void AutoSave()
        {
            // Writes a copy of the grid, with no data list check and no prompts, to a temp folder
            // under the local application data folder, named after the window: Items.fxml is
            // written as _Items.fxml. Any GetSaveData error skips the copy and exceptions are only
            // logged; the real file, its lock and ChangeData are untouched.
            try
            {
                string errorData;
                Common.FileInfo fileInfo;
                Common.ColumnInfo[] columns;
                Common.RowInfo[] rows;
                Common.CellData[,] cells;

                //セルの情報を取得する
                EnumGetSaveDataErrorType result = GetSaveData(false, out fileInfo, out columns, out rows, out cells, out errorData);
                if (result != EnumGetSaveDataErrorType.None)
                    return;

                //保存パスが存在しなかったら、作成する
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                            "BELSAFEN","GPEDIT", "temp");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                string fileName = string.Format("_{0}.fxml", Path.GetFileNameWithoutExtension(this.FileName));
                XmlConverter.ConvertGridData(Path.GetFileNameWithoutExtension(this.FileName), fileInfo, columns, rows, cells, DicColumnDataList,DicColumnComboList).Save(Path.Combine(path,fileName));
            }
            catch (Exception ex)
            {
                Log.Write(Log.EnumLogType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// 親フォームにXmlLoadを指示する。
        /// </summary>
        public void XmlLoad()
        {
            // Ctrl+O in this window asks the main window to load a file.
            this.ParentWindow.XmlLoad();
        }
        /// <summary>
        /// Exports the saved columns and rows as CSV. Unlike Save, a data list count mismatch stops
        /// the export instead of offering to continue. The user picks a file first and is then
        /// asked whether the first line should hold the column names; fields are quoted only where
        /// NeedEncloseDoubleQuotes requires it.
        /// </summary>
        public void ExportCsv()
        {
            try{
                string errorData;
                Common.FileInfo fileInfo;
                Common.ColumnInfo[] columns;
                Common.RowInfo[] rows;
                Common.CellData[,] cells;

                //セルの情報を取得する
                EnumGetSaveDataErrorType result = GetSaveData(true,out fileInfo, out columns, out rows, out cells, out errorData);
                if (result == EnumGetSaveDataErrorType.ColumnNonSet){
                    MessageBox.Show(LanguageData.GetLanguage("Txt_NoneColumnName"), LanguageData.GetLanguage("Txt_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (result == EnumGetSaveDataErrorType.DataListError)
                {
                    string[] errorNames = errorData.Split(',');
                    MessageBox.Show(string.Format("{0}\n{1}:{2}\n{3}:{4}",LanguageData.GetLanguage("Txt_DataListCountError")
                        ,LanguageData.GetLanguage("Txt_ColumnName"), errorNames[0]
                        , LanguageData.GetLanguage("Txt_RowNumber"), errorNames[1]), LanguageData.GetLanguage("Txt_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = @"CSVファイル(*.csv)|*.csv";


                saveFileDialog.FileName = Path.GetFileNameWithoutExtension(this.FileName);

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //スプレッドシートに取り込めるようカンマ区切りでCSVに変換
                    StringBuilder sb = new StringBuilder();

                    if(MessageBox.Show(LanguageData.GetLanguage("Txt_CheckOutputColumnHeader"), LanguageData.GetLanguage("Lbl_Check"),MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        //列固有名を登録する
                        string line = string.Empty;
                        foreach (Common.ColumnInfo column in columns)
                        {
                            if (string.IsNullOrEmpty(line))
                                line = EncloseDoubleQuotesIfNeed(column.ColumnName);
                            else
                                line = String.Join(",", line, EncloseDoubleQuotesIfNeed(column.ColumnName));
                        }

                        sb.AppendLine(line);
                    }

                    // Only cell values are written; colours, wrap and comment-row flags are left
                    // out, so comment rows are exported like any other row.
                    for(int order = 0; order < rows.Length; order++)
                    {
                        string line = String.Empty;
                        for (int cellCount = 0; cellCount < columns.Length;cellCount++)
                        {
                            if (cellCount == 0)
                                line = EncloseDoubleQuotesIfNeed(cells[cellCount, order].Value);
                            else
                                line = String.Join(",", line, EncloseDoubleQuotesIfNeed(cells[cellCount, order].Value));
                        }
                        sb.AppendLine(line);
                    }
                    // Shift_JIS is used whatever the system code page is, and the target file is
                    // overwritten rather than appended to.
                    using (StreamWriter sWriter = new StreamWriter(saveFileDialog.FileName, false, Encoding.GetEncoding("Shift_JIS")))
                    {
                        sWriter.Write(sb.ToString());
                    }

                    MessageBox.Show(LanguageData.GetLanguage("Txt_ExportComplete"), string.Empty, MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Log.Write(Log.EnumLogType.Error, ex.ToString());
                MessageBox.Show(LanguageData.GetLanguage("Txt_SaveFailed"), LanguageData.GetLanguage("Txt_Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Examples: ab stays ab; a,b becomes "a,b"; say "hi" becomes "say ""hi""".
        /// </summary>
        private string EncloseDoubleQuotesIfNeed(string field)
        {
            if (NeedEncloseDoubleQuotes(field))
            {
                field = EncloseDoubleQuotes(field);
            }
            return field;
        }
        private string EncloseDoubleQuotes(string field)
        {
            if (field.IndexOf('"') > -1)
            {
                //フィールド内の「"」は「""」のようにエスケープする
                field = field.Replace("\"", "\"\"");
            }
            return "\"" + field + "\"";
        }
        /// <summary>
        /// Quoting is needed for a quote, comma, CR or LF anywhere in the field, or a space or tab
        /// at either end, so that those blanks survive when the CSV is read back.
        /// </summary>
        private bool NeedEncloseDoubleQuotes(string field)
        {
            return field.IndexOf('"') > -1
            || field.IndexOf(',') > -1
            //CR・LFが含まれている
            || field.IndexOf('\r') > -1
            || field.IndexOf('\n') > -1
            //前後にスペース文字が含まれている
            || field.StartsWith(" ")
            || field.StartsWith("\t")
            || field.EndsWith(" ")
            || field.EndsWith("\t");
        }

        /// <summary>
        /// Forwarded to OperationCommandManager, which holds the memento commands built by the edit
        /// methods below.
        /// </summary>
        public void Undo()
        {
            this.OperationCommandManager.Undo();
        }
        public void Redo()
        {
            this.OperationCommandManager.Redo();
        }

        /// <summary>
        /// 行を挿入する。
        /// </summary>
        /// <param name="clip">挿入する行のクリップボード文字列</param>
        public void InsertRow(string clip)
        {
            // CRLF and a trailing line break from another program give no extra row.
            string[] clipList = SplitClipboardRows(clip);
            // startRowIndex becomes the first selected row and rowCount the number of selected
            // rows; they stay -1 and 0 when no row is selected.
            int startRowIndex = -1;
            int rowCount = 0;
            for (int rowIndex = 0; rowIndex < XgvViewer.RowCount; rowIndex++)
                if (XgvViewer.Rows[rowIndex].Selected)
                {
                    rowCount++;
                    if (startRowIndex == -1)
                        startRowIndex = rowIndex;
                }

            //クリップボードがある場合、選択したセルの行数を従う
            if(!string.IsNullOrEmpty(clip))
            {
                // With clipboard text, one selected row grows to the clipboard's line count, while
                // several selected rows are rounded down to whole copies of the clipboard: 5 rows
                // selected with 2 lines copied give 4 rows, and 1 row selected with 3 lines gives
                // 3.
                if (rowCount == 1)
                    rowCount = clipList.Length;
                else
                    rowCount = (rowCount / clipList.Length) * clipList.Length;
            }
            //選択したセル初期値保存
            string[,] selectedData = new string[rowCount, XgvViewer.ColumnCount];
            // The before state holds the text and cloned rows of the grid's last rowCount rows,
            // starting at index RowCount minus rowCount.
            for (int i = 0; i < rowCount; i++)
                for (int j = 0; j < XgvViewer.ColumnCount; j++)
                    selectedData[i, j] = XgvViewer[j, XgvViewer.RowCount - rowCount + i].Value == null ? string.Empty : XgvViewer[j, XgvViewer.RowCount - rowCount + i].Value.ToString();


            //選択した行だけ行情報を取得
            List<XmlGridViewRow> rows = new List<XmlGridViewRow>();
            for (int i = 0; i < rowCount; i++)
            {
                XmlGridViewRow addRow = (XmlGridViewRow)XgvViewer.Rows[((XgvViewer.RowCount - rowCount) + i)].Clone();
                rows.Add(addRow);
            }

            XmlGridMemento mementoBefore = new XmlGridMemento(
                new XmlGridData(EnumXmlGridChangeMode.InsertRowBefore,startRowIndex,rowCount,rows.ToArray(), selectedData)
                , XgvViewer);

            //追加する行情報を取得
            List<XmlGridViewRow> afterRows = new List<XmlGridViewRow>();
            // The after state pairs rowCount new rows with startRowIndex.
            for (int i = 0; i < rowCount; i++)
                afterRows.Add(new XmlGridViewRow());

            //追加セルのデータを作成
            string[,] afterCellData = null;
            if(!string.IsNullOrEmpty(clip))
            {
                afterCellData = new string[rowCount, XgvViewer.ColumnCount];
                int rowIndex = 0;
                for (int iRow = 0; iRow < rowCount; iRow++, rowIndex++)
                {
                    if (rowIndex >= clipList.Length)
                        rowIndex = 0;
                    string[] lineData = clipList[rowIndex].Split('\t');
                    for (int iColumn = 0; iColumn < lineData.Length; iColumn++)
                    {
                        //クリップボードのセルデータの値をセットする
                        string[] Tags = lineData[iColumn].Split(new char[] { '\x0C' });
                        if (Tags.Length == 3)
                            afterCellData[iRow, iColumn] = Tags[2];
                        else
                            afterCellData[iRow, iColumn] = Tags[0];
                    }
                }

            }

            XmlGridMemento mementoAfter = new XmlGridMemento(
                new XmlGridData(EnumXmlGridChangeMode.InsertRowAfter, startRowIndex, rowCount, afterRows.ToArray(), afterCellData)
                , XgvViewer);


            // The before/after pair becomes one undoable step through
            // OperationCommandManager.Invoke.
            MementoCommand<XmlGridData, XmlGridView> command = new MementoCommand<XmlGridData, XmlGridView>(mementoBefore, mementoAfter);
            this.OperationCommandManager.Invoke(command);


        }

        /// <summary>
        ///行を削除する
        /// </summary>
        public void DeleteRow()
        {
            // The selection is taken as one contiguous block starting at the first selected row:
            // rows 3 to 5 selected give startRowIndex 3 and rowCount 3, and the values and clones
            // are read from rows 3, 4 and 5.
            int startRowIndex = -1;
            int rowCount = 0;
            //選択した行のインデックスを取得
            for (int rowIndex = 0; rowIndex < XgvViewer.RowCount; rowIndex++)
                if (XgvViewer.Rows[rowIndex].Selected)
                {
                    rowCount++;
                    if (startRowIndex == -1)
                        startRowIndex = rowIndex;
                }

            //選択セルの保存
            string[,] selectedData = new string[rowCount, XgvViewer.ColumnCount];
            for (int i = 0; i < rowCount; i++)
                for (int j = 0; j < XgvViewer.ColumnCount; j++)
                    selectedData[i, j] = XgvViewer[j, startRowIndex + i].Value == null ? string.Empty : XgvViewer[j, startRowIndex + i].Value.ToString();

            //選択した行の行情報を取得
            List<XmlGridViewRow> rows = new List<XmlGridViewRow>();
            for (int i = 0; i < rowCount; i++)
            {
                XmlGridViewRow addRow = (XmlGridViewRow)XgvViewer.Rows[startRowIndex + i].Clone();
                rows.Add(addRow);
            }
            //行情報セット
            XmlGridMemento mementoBefore = new XmlGridMemento(
                            new XmlGridData(EnumXmlGridChangeMode.DeleteRowBefore, startRowIndex, rowCount,rows.ToArray(),selectedData)
                            , XgvViewer);


            //行が消えた後の状態
            List<XmlGridViewRow> afterRows = new List<XmlGridViewRow>();
            // The after state is rowCount new rows with no cell data, paired with startRowIndex.
            for (int i = 0; i < rowCount; i++)
                afterRows.Add( new XmlGridViewRow());

            XmlGridMemento mementoAfter = new XmlGridMemento(
                            new XmlGridData(EnumXmlGridChangeMode.DeleteRowAfter, startRowIndex, rowCount, afterRows.ToArray(),null)
                            , XgvViewer);

            MementoCommand<XmlGridData, XmlGridView> command = new MementoCommand<XmlGridData, XmlGridView>(mementoBefore, mementoAfter);
            this.OperationCommandManager.Invoke(command);
        }

        /// <summary>
        /// 列を挿入する。
        /// </summary>
        public void InsertColumn()
        {
            // Works on the current cell's column, so a current cell is required. The before state
            // saves the grid's last column, index ColumnCount minus 1, cloned as its own type with
            // every row's value; the after state is a plain new XmlGridViewColumn at the current
            // column's index.
            int copyColumnIndex = XgvViewer.CurrentCell.ColumnIndex;
            int newColumnIndex = XgvViewer.ColumnCount - 1;

            //追加前
            XmlGridData beforeData;
            // 列の挿入開始
            string[,] values = new string[this.XgvViewer.RowCount,1];
            for (int rowIndex = 0; rowIndex < XgvViewer.RowCount; rowIndex++)
                values[rowIndex, 0] = XgvViewer[newColumnIndex, rowIndex].Value == null ? string.Empty : XgvViewer[newColumnIndex, rowIndex].Value.ToString();

            if (XgvViewer.Columns[newColumnIndex] is XmlGridViewDataListColumn)
            {
                var copyColumn = (XmlGridViewDataListColumn)XgvViewer.Columns[newColumnIndex].Clone();
                beforeData = new XmlGridData(EnumXmlGridChangeMode.InsertColumnBefore, copyColumnIndex, copyColumn, values);
            }
            else if (XgvViewer.Columns[newColumnIndex] is XmlGridViewComboColumn)
            {
                var copyColumn = (XmlGridViewComboColumn)XgvViewer.Columns[newColumnIndex].Clone();
                beforeData = new XmlGridData(EnumXmlGridChangeMode.InsertColumnBefore, copyColumnIndex, copyColumn, values);
            }
            else
            {
                var copyColumn = (XmlGridViewColumn)XgvViewer.Columns[newColumnIndex].Clone();
                beforeData = new XmlGridData(EnumXmlGridChangeMode.InsertColumnBefore, copyColumnIndex, copyColumn, values);
            }
            var mementoBefore = new XmlGridMemento(beforeData, XgvViewer);

            //追加後
            var setNewColumn = new XmlGridViewColumn();
            var mementoAfter = new XmlGridMemento(new XmlGridData(EnumXmlGridChangeMode.InsertColumnAfter, copyColumnIndex, setNewColumn), XgvViewer);

            var command = new MementoCommand<XmlGridData, XmlGridView>(mementoBefore, mementoAfter);

            //コマンド実行
            this.OperationCommandManager.Invoke(command);

        }

        /// <summary>
        /// 列を削除する。
        /// </summary>
        public void DeleteColumn()
        {
            // The before state keeps the current column, cloned as its own type, with every row's
            // value; the after state is a plain new XmlGridViewColumn at the same index.
            int deleteColumnIndex = XgvViewer.CurrentCell.ColumnIndex;
            //削除する列データを取得
            string[,] values = new string[this.XgvViewer.RowCount,1];
            for (int rowIndex = 0; rowIndex < XgvViewer.RowCount; rowIndex++)
                values[rowIndex,0] = XgvViewer[deleteColumnIndex, rowIndex].Value == null ? string.Empty : XgvViewer[deleteColumnIndex, rowIndex].Value.ToString();

            XmlGridData beforeData;
            if (XgvViewer.Columns[deleteColumnIndex] is XmlGridViewDataListColumn)
            {
                var deleteColumn = (XmlGridViewDataListColumn)XgvViewer.Columns[deleteColumnIndex].Clone();
                beforeData = new XmlGridData(EnumXmlGridChangeMode.DeleteColumnBefore, deleteColumnIndex, deleteColumn,values);
            }
            else if(XgvViewer.Columns[deleteColumnIndex] is XmlGridViewComboColumn)
            {
                var deleteColumn = (XmlGridViewComboColumn)XgvViewer.Columns[deleteColumnIndex].Clone();
                beforeData = new XmlGridData(EnumXmlGridChangeMode.DeleteColumnBefore, deleteColumnIndex, deleteColumn, values);
            }
            else
            {
                var deleteColumn = (XmlGridViewColumn)XgvViewer.Columns[deleteColumnIndex].Clone();
                beforeData = new XmlGridData(EnumXmlGridChangeMode.DeleteColumnBefore, deleteColumnIndex, deleteColumn, values);
            }
            var mementoBefore = new XmlGridMemento(beforeData, XgvViewer);

            var deleteAfterColumn = new XmlGridViewColumn();
            var mementoAfter = new XmlGridMemento(new XmlGridData(EnumXmlGridChangeMode.DeleteColumnAfter, deleteColumnIndex, deleteAfterColumn), XgvViewer);
            var command = new MementoCommand<XmlGridData, XmlGridView>(mementoBefore, mementoAfter);
            this.OperationCommandManager.Invoke(command);

        }

        /// <summary>
        /// 選択セルの背景色を変更する
        /// </summary>
        private void ChangeBackGroundColor()
        {
            // Nothing happens without a selection or when the dialog is cancelled. Background and
            // selection background get the same colour so a selected cell shows the choice too,
            // and the whole change is one undo step.
            DataGridViewSelectedCellCollection selectCell = this.XgvViewer.SelectedCells;
            if (selectCell.Count == 0)
                return;

            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                //選択色データをマルチセル変更のメメントとする
                CreateBeforeMementos();
                for (int i = 0; i < selectCell.Count; i++){
                    selectCell[i].Style.BackColor = colorDialog.Color;
                    selectCell[i].Style.SelectionBackColor = colorDialog.Color;
                }

                //選択色データをマルチセル変更のメメントとする & Commandを発行
                CreateUpdateMementos();
            }
        }
        /// <summary>
        /// 選択文字列の色を変更する
        /// </summary>
        private void ChangeFontStringColor()
        {

            // Same flow as ChangeBackGroundColor, applied to the text colour and the selected text
            // colour.
            DataGridViewSelectedCellCollection selectCell = this.XgvViewer.SelectedCells;
            if (selectCell.Count == 0)
                return;
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                //選択色データをマルチセル変更のメメントとする
                CreateBeforeMementos();
                for (int i = 0; i < selectCell.Count; i++)
                {
                    selectCell[i].Style.ForeColor = colorDialog.Color;
                    selectCell[i].Style.SelectionForeColor = colorDialog.Color;
                }

                //選択色データをマルチセル変更のメメントとする & Commandを発行
                CreateUpdateMementos();
            }
        }
        /// <summary>
        /// 現在の列をコメント列に変更する。
        /// </summary>
        private void ChangeCommentRow()
        {
            // Flips the comment flag kept on column 0's cell of each selected row, so an already
            // marked row becomes normal again; Refresh redraws the grid with the new state.
            for(int i =0;i < XgvViewer.RowCount;i++)
                if (XgvViewer.Rows[i].Selected)
                {
                    XmlGridViewCell firstColumn = (XmlGridViewCell)XgvViewer[0, i];
                    firstColumn.CommentRow = !firstColumn.CommentRow;
                }
            XgvViewer.Refresh();
        }
        /// <summary>
        /// クリップボードの貼り付けようデータを取得する
        /// </summary>
        private string GetClipboardSetString(DataGridViewCell[] cells)
        {
            // Serialises cells to text: each cell is background R,G,B, a form feed, text R,G,B,
            // another form feed, then the value; cells are joined by tabs and rows by line feeds.
            // A colour whose Name is "0" is written as white or black. A row break is written only
            // when RowIndex changes, so each row's cells must come together in the array.
            string writeText = string.Empty;
            int rowIndex = cells[0].RowIndex;

            foreach (DataGridViewCell cell in cells)
            {
                if (cell.RowIndex != rowIndex)
                {
                    // Ending a row drops the tab after its last cell before the line feed; the
                    // final Remove does the same for the last cell.
                    writeText = writeText.Remove(writeText.Length - 1);
                    writeText += "\n";
                    rowIndex = cell.RowIndex;
                }
                writeText += cell.Style.BackColor.Name == "0" ? String.Join(",", Color.White.R, Color.White.G, Color.White.B) : String.Join(",", cell.Style.BackColor.R, cell.Style.BackColor.G, cell.Style.BackColor.B);
                writeText += "\x0C";
                writeText += cell.Style.ForeColor.Name == "0" ? String.Join(",", Color.Black.R, Color.Black.G, Color.Black.B) : String.Join(",", cell.Style.ForeColor.R, cell.Style.ForeColor.G, cell.Style.ForeColor.B);
                writeText += "\x0C";
                writeText += cell.Value == null ? string.Empty : cell.Value.ToString();
                writeText += "\t";
            }
            writeText = writeText.Remove(writeText.Length - 1);
            return writeText;
        }
        /// <summary>
        /// クリップボード文字列を行に分ける。CRLFはLFとして扱い、末尾の改行は行にしない。
        /// </summary>
        private static string[] SplitClipboardRows(string text)
        {
            // Example: a CRLF b CRLF becomes the two lines a and b; an empty string gives one
            // empty line.
            text = text.Replace("\r\n", "\n");
            return (text.EndsWith("\n") ? text.Remove(text.Length - 1) : text).Split('\n');
        }
        private enum EnumCellCopyMode { Copy = 0, Cut}
        /// <summary>
        /// セルのデータをコピーする。
        /// </summary>
        private void CopyCellData(EnumCellCopyMode mode)
        {
            // Earlier copy and cut marks are cleared first. Outside edit mode the sorted selection
            // goes to the clipboard in GetClipboardSetString's format and is marked as copied or
            // cut; during an edit the editor's own Copy or Cut acts on its selected text.
            this.XgvViewer.BeginControlUpdate();
            this.XgvViewer.CopyCellClear();
            this.XgvViewer.CutCellClear();

            //セル編集中ではない
            if (!this.XgvViewer.IsCurrentCellInEditMode)
            {
                DataGridViewCell[] copyCells = this.XgvViewer.SortColumnSelectedCells();
                Clipboard.SetText(GetClipboardSetString(copyCells));
                if (mode == EnumCellCopyMode.Copy)
                {
                    this.XgvViewer.CopyCellAdd(copyCells);
                    this.XgvViewer.ChangeCopyCellState(true);
                }
                else//Cut
                {
                    this.XgvViewer.CutCellAdd(copyCells);
                    this.XgvViewer.ChangeCutCellState(true);
                }
            }
            else if (this.CellEditControl != null)//セル編集中
            {
                if (mode == EnumCellCopyMode.Copy)
                    this.CellEditControl.Copy();
                else
                {
                    //Undo処理のために使用
                    this.XgvViewer.EndControlUpdate();
                    // Cutting from the editor changes the cell, so it sits between the memento
                    // pair; EndControlUpdate is called before and BeginControlUpdate after,
                    // keeping the method's outer Begin/End pair intact.
                    this.CreateBeforeMementos();
                    this.CellEditControl.Cut();
                    Console.WriteLine(this.CellEditControl.Text);
                    this.CreateUpdateMementos();
                    this.XgvViewer.BeginControlUpdate();
                }
            }

            this.XgvViewer.EndControlUpdate();
        }
        /// <summary>
        /// セルのデータを貼り付ける。
        /// </summary>
        private void PasteCellData()
        {
            // A single selected cell receives the whole clipboard block starting there; a larger
            // selection goes to PasteCellData_Range.
            this.XgvViewer.BeginControlUpdate();

            if (this.XgvViewer.SelectedCells.Count == 1)
                this.PasteCellData_OneCell();
            else
                this.PasteCellData_Range();

            this.XgvViewer.CutCellValueClear();

            this.XgvViewer.EndControlUpdate();

        }
        /// <summary>
        /// クリップボードをセルに貼り付ける。(選択もOneCellの状態の時)
        /// </summary>
        private void PasteCellData_OneCell()
        {
            // The block size is the line count by the first line's field count: two lines of two
            // tab-separated fields pasted at column 2, row 5 fill columns 2 and 3 of rows 5 and 6.
            // That block is selected around both snapshots so undo covers exactly the changed
            // cells.
            int startX = this.XgvViewer.CurrentCell.ColumnIndex;
            int startY = this.XgvViewer.CurrentCell.RowIndex;
            string[] masterRow = SplitClipboardRows(Clipboard.GetText());
            string[] masterColumn = masterRow[0].Split('\t');

            this.XgvViewer.ClearSelection();

            //選択状態にする-------------------------------
            for (int row = 0; row < masterRow.Length; row++)
                for (int column = 0; column < masterColumn.Length; column++)
                    this.XgvViewer[startX + column, startY + row].Selected = true;

            this.XgvViewer.ChangeCutCellSelected(true);

            this.CreateBeforeMementos();

            //変更中セルの選択を解除する
            this.XgvViewer.ChangeCutCellSelected(false);

            //貼り付けー----------------------------
            for (int row = 0; row < masterRow.Length; row++)
            {
                masterColumn = masterRow[row].Split('\t');
                for (int column = 0; column < masterColumn.Length; column++)
                {
                    string[] cellTags = masterColumn[column].Split(new char[] { '\x0C' });
                    //貼り付け先のセル
                    //Tagを変換した中で最後はセルの内容
                    var viewCell = this.XgvViewer[startX + column, startY + row];

                    // Fields of three form-feed parts, as GetClipboardSetString writes, restore
                    // background and text colour from their R,G,B parts before the value; any
                    // other field, such as text copied from another program, sets the value only.
                    if (cellTags.Length == 3)
                    {
                        //背景色
                        string[] RGB = cellTags[0].Split(',');
                        viewCell.Style.BackColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));
                        viewCell.Style.SelectionBackColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));

                        //フォント色
                        RGB = cellTags[1].Split(',');
                        viewCell.Style.ForeColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));
                        viewCell.Style.SelectionForeColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));

                        viewCell.Value = cellTags[2];
                    }
                    else
                        viewCell.Value = cellTags[0];
                }
            }

            this.XgvViewer.ChangeCutCellSelected(true);
            this.CreateUpdateMementos();

            //変更中セルの選択を解除する
            this.XgvViewer.ChangeCutCellSelected(false);
        }

        /// <summary>
        /// クリップボードをセルに貼り付ける。(範囲を選択している時)
        /// </summary>
        private void PasteCellData_Range()
        {
            // The target is the rectangle from the first to the last cell of
            // SortColumnSelectedCells. A multi-cell clipboard must match it exactly: a selection
            // from (1,1) to (3,2) accepts 2 lines of 3 fields, and anything else shows a size
            // mismatch message and changes nothing.
            DataGridViewCell[] cells = this.XgvViewer.SortColumnSelectedCells();
            int startX = cells[0].ColumnIndex;
            int startY = cells[0].RowIndex;
            int endX = cells[cells.Length - 1].ColumnIndex;
            int endY = cells[cells.Length - 1].RowIndex;
            string[] masterRow = SplitClipboardRows(Clipboard.GetText());
            string[] masterColumn = masterRow[0].Split('\t');


            //クリップボードのデータ、貼り付けする範囲の行数
            if (!(masterRow.Length == 1 && masterColumn.Length == 1))
            {
                if (masterRow.Length - 1 != (endY - startY) || (masterColumn.Length - 1) != (endX - startX))
                {
                    MessageBox.Show("貼り付け先とのサイズが合いません");
                    return;
                }


                this.XgvViewer.ClearSelection();
                //選択状態にする-------------------------------
                for (int row = 0; row < masterRow.Length; row++)
                    for (int column = 0; column < masterColumn.Length; column++)
                        this.XgvViewer[startX + column, startY + row].Selected = true;

                this.XgvViewer.ChangeCutCellSelected(true);
                this.CreateBeforeMementos();
                this.XgvViewer.ChangeCutCellSelected(false);

                //貼り付けー----------------------------
                for (int row = 0; row < masterRow.Length; row++)
                {
                    masterColumn = masterRow[row].Split('\t');
                    for (int column = 0; column < masterColumn.Length; column++)
                    {
                        string[] cellTags = masterColumn[column].Split(new char[] { '\x0C' });
                        //貼り付け先のセル
                        //Tagを変換した中で最後はセルの内容
                        var viewCell = this.XgvViewer[startX + column, startY + row];

                        if (cellTags.Length == 3)
                        {
                            //背景色
                            string[] RGB = cellTags[0].Split(',');
                            viewCell.Style.BackColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));
                            viewCell.Style.SelectionBackColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));

                            //フォント色
                            RGB = cellTags[1].Split(',');
                            viewCell.Style.ForeColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));
                            viewCell.Style.SelectionForeColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));

                            viewCell.Value = cellTags[2];
                        }
                        else
                            viewCell.Value = cellTags[0];
                    }
                }
                this.XgvViewer.ChangeCutCellSelected(true);
                this.CreateUpdateMementos();
                this.XgvViewer.ChangeCutCellSelected(false);
            }
            else//セル1つのコピーで複数セル選択中だったらそれぞれに貼り付ける
            {
                //選択状態を解除
                this.XgvViewer.ClearSelection();
                //選択状態にする
                for (int row = 0; row < endY - startY + 1; row++)
                    for (int column = 0; column < endX - startX + 1; column++)
                        this.XgvViewer[startX + column, startY + row].Selected = true;

                // The rectangle is reselected whole before the snapshots, so undo covers every
                // filled cell even when the original selection had gaps.
                this.XgvViewer.ChangeCutCellSelected(true);

                this.CreateBeforeMementos();

                //変更中セルの選択を解除する
                this.XgvViewer.ChangeCutCellSelected(false);

                //貼り付けー----------------------------
                string[] cellTags = masterColumn[0].Split(new char[] { '\x0C' });
                for (int row = 0; row < endY - startY + 1; row++)
                    for (int column = 0; column < endX - startX + 1; column++)
                    {
                        //貼り付け先のセル
                        //Tagを変換した中で最後はセルの内容
                        var viewCell = this.XgvViewer[startX + column, startY + row];

                        if (cellTags.Length == 3)
                        {
                            //背景色
                            string[] RGB = cellTags[0].Split(',');
                            viewCell.Style.BackColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));
                            viewCell.Style.SelectionBackColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));

                            //フォント色
                            RGB = cellTags[1].Split(',');
                            viewCell.Style.ForeColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));
                            viewCell.Style.SelectionForeColor = Color.FromArgb(Int32.Parse(RGB[0]), Int32.Parse(RGB[1]), Int32.Parse(RGB[2]));

                            viewCell.Value = cellTags[2];
                        }
                        else
                            viewCell.Value = cellTags[0];
                    }
                this.XgvViewer.ChangeCutCellSelected(true);
                this.CreateUpdateMementos();

                //変更中セルの選択を解除する
                this.XgvViewer.ChangeCutCellSelected(false);
            }
        }

        /// <summary>
        /// 検索ボックスを開く。
        /// </summary>
        private void SearchDisp()
        {
            // Only one search window exists at a time; ClosingSearchWindow clears the reference so
            // the next call makes a new one. Its starting text is the current cell's value, or the
            // editor's selected text during an edit.
            if (this.SearchWindow == null)
            {
                if (!XgvViewer.IsCurrentCellInEditMode)
                {
                    string iniSearchStr = XgvViewer.CurrentCell.Value == null ? string.Empty : XgvViewer.CurrentCell.Value.ToString();
                    this.SearchWindow = new Search(this.XgvViewer, iniSearchStr);
                }
                else if (this.CellEditControl != null)
                {
                    this.SearchWindow = new Search(this.XgvViewer, this.CellEditControl.SelectedText);
                }
                this.SearchWindow.Show();
                this.SearchWindow.FormClosingDelegate += this.ClosingSearchWindow;
                // Owning the search window lets FormClosing close it and ChangeLanguage reach it.
                this.SearchWindow.Owner = this;
            }
        }
        /// <summary>
        /// Gridのズームを行う。
        /// </summary>
        /// <param name="index">ズームの識別番号</param>
        private void ZoomGrid(int index)
        {
            // index picks both scale and font size: index 0 gives 25% with 3-point text and index
            // 7 gives 200% with 18-point text. Normal and alternating rows get the same font
            // object.
            int w = (int)(this.ScaleList[index] * 100);
            this.BtnScale.Text = w.ToString() + "%";
            this.XgvViewer.ZoomScale = this.ScaleList[index];
            this.XgvViewer.Refresh();

            Font CustFont = new Font("ＭＳ ゴシック", FontSizeList[index], FontStyle.Regular, GraphicsUnit.Point);
            this.XgvViewer.DefaultCellStyle.Font = CustFont;
            this.XgvViewer.AlternatingRowsDefaultCellStyle.Font = CustFont;

        }
        /// <summary>
        /// 選択セルのメメントを作成する。
        /// </summary>
        private void CreateBeforeMemento()
        {
            //変更前のセル情報取得 : 
            List<XmlGridCellData> beforeCells = new List<XmlGridCellData>();
            // Edit-time snapshot of the current cell only, taken at CellBeginEdit and kept in
            // Mementos until CreateUpdateMemento pairs it with the cell's state after the edit.
            string value = XgvViewer.CurrentCell.Value == null ? string.Empty : XgvViewer.CurrentCell.Value.ToString();
            XmlGridCellData data = new XmlGridCellData(XgvViewer.CurrentCell.ColumnIndex, XgvViewer.CurrentCell.RowIndex, value,
                                            XgvViewer.CurrentCell.Style.BackColor, XgvViewer.CurrentCell.Style.ForeColor,
                                            XgvViewer.CurrentCell.Style.SelectionBackColor, XgvViewer.CurrentCell.Style.SelectionForeColor);
            beforeCells.Add(data);

            //変更前情報で初期化
            XmlGridData beforeMementoData = new XmlGridData(beforeCells);
            Mementos = new XmlGridMemento(beforeMementoData, XgvViewer);
        }
        /// <summary>
        /// 選択セルのメメントを作成する。
        /// </summary>
        private void CreateBeforeMementos()
        {
            //変更前のセル情報取得
            List<XmlGridCellData> beforeCells = new List<XmlGridCellData>();
            // Snapshots every selected cell, in SortColumnSelectedCells order, into Mementos; it
            // must be followed after the change by CreateUpdateMementos over the same selection,
            // which turns the pair into one command.
            foreach (DataGridViewCell cell in this.XgvViewer.SortColumnSelectedCells())
            {
                string value = cell.Value == null ? string.Empty : cell.Value.ToString();
                XmlGridCellData data = new XmlGridCellData(cell.ColumnIndex, cell.RowIndex, value,
                                                cell.Style.BackColor, cell.Style.ForeColor,
                                                cell.Style.SelectionBackColor, cell.Style.SelectionForeColor);
                beforeCells.Add(data);
            }

            //変更前のセル情報初期化
            XmlGridData beforeMementoData = new XmlGridData(beforeCells);
            Mementos = new XmlGridMemento(beforeMementoData, XgvViewer);
        }
        /// <summary>
        /// CutCopyEditのコマンドクラスを作成する。
        /// </summary>
        private void CreateUpdateMemento()
        {
            //データ情報を取得
            List<XmlGridCellData> cells = new List<XmlGridCellData>();
            // Pairs the stored before snapshot with the current cell's state after the edit and
            // hands both to OperationCommandManager.Invoke. The after snapshot then becomes
            // Mementos, so an update without a new before call starts from this state.
            string value = XgvViewer.CurrentCell.Value == null ? string.Empty : XgvViewer.CurrentCell.Value.ToString();
            XmlGridCellData data = new XmlGridCellData(XgvViewer.CurrentCell.ColumnIndex, XgvViewer.CurrentCell.RowIndex, value,
                                            XgvViewer.CurrentCell.Style.BackColor, XgvViewer.CurrentCell.Style.ForeColor,
                                            XgvViewer.CurrentCell.Style.SelectionBackColor, XgvViewer.CurrentCell.Style.SelectionForeColor);
            cells.Add(data);



            XmlGridData updateDataCells = new XmlGridData(cells);
            XmlGridMemento mementoAfter = new XmlGridMemento(updateDataCells, XgvViewer);

            //実行メメントの生成し、格納
            MementoCommand<XmlGridData, XmlGridView> command = new MementoCommand<XmlGridData, XmlGridView>(Mementos, mementoAfter);
            this.OperationCommandManager.Invoke(command);

            //Undo時の必要なメメント切り替え
            Mementos = mementoAfter;
        }
        /// <summary>
        /// セルの情報を更新して、コマンドクラスを作成する。
        /// </summary>
        private void CreateUpdateMementos()
        {
            //データ情報を取得
            List<XmlGridCellData> cells = new List<XmlGridCellData>();
            // Same as CreateUpdateMemento for the whole sorted selection; the snapshot left by
            // CreateBeforeMementos must describe the same cells.
            foreach (DataGridViewCell cell in this.XgvViewer.SortColumnSelectedCells())
            {
                string value = cell.Value == null ? string.Empty : cell.Value.ToString();
                XmlGridCellData data = new XmlGridCellData(cell.ColumnIndex, cell.RowIndex, value,
                                                cell.Style.BackColor, cell.Style.ForeColor,
                                                cell.Style.SelectionBackColor, cell.Style.SelectionForeColor);
                cells.Add(data);
            }

            XmlGridData updateDataCells = new XmlGridData(cells);
            XmlGridMemento mementoAfter = new XmlGridMemento(updateDataCells, XgvViewer);

            //実行メメントの生成し、格納
            MementoCommand<XmlGridData, XmlGridView> command = new MementoCommand<XmlGridData, XmlGridView>(Mementos, mementoAfter);
            this.OperationCommandManager.Invoke(command);

            //Undo時の必要なメメント切り替え
            Mementos = mementoAfter;
        }

        /// <summary>
        /// 削除予定行のメメントを作成する。
        /// </summary>
        private void CreateBeforeDeleteRowMemento(int index, int num)
        {
        }

        #endregion

        #region DataList

        /// <summary>
        /// Replaces the column at index with a new data list column and carries its header text
        /// across, discarding the old column and its cell values; SetColumnInfo calls it before
        /// SetCellData fills the cells.
        /// </summary>
        public void ChangeDataListColumn(int index)
        {
            string header = this.XgvViewer.Columns[index].HeaderText;
            this.XgvViewer.Columns.RemoveAt(index);
            this.XgvViewer.Columns.Insert(index, new XmlGridViewDataListColumn());
            this.XgvViewer.Columns[index].HeaderText = header;
        }
        /// <summary>
        /// Same as ChangeDataListColumn for a combo column, whose items come from
        /// DicColumnComboList under the header text; a header with no entry makes the dictionary
        /// indexer throw KeyNotFoundException.
        /// </summary>
        public void ChangeComboColumn(int index)
        {
            string header = this.XgvViewer.Columns[index].HeaderText;
            this.XgvViewer.Columns.RemoveAt(index);
            this.XgvViewer.Columns.Insert(index, new XmlGridViewComboColumn(this.DicColumnComboList[header]));
            this.XgvViewer.Columns[index].HeaderText = header;
        }
        /// <summary>
        /// データリストを変更する
        /// </summary>
        /// <param name="before">変更前列名</param>
        /// <param name="after">変更後列名</param>
        /// <param name="dicAfter">変更後のデータリスト</param>
        public void UpdateColumnDataList(string before, string after, Dictionary<string, string> dicAfter)
        {
            //変更後のキーが変更前にあった場合、そのキーをすべての値から削除する
            if (DicColumnDataList.ContainsKey(before))
            {
                // Keys held before but missing from dicAfter are stripped from every cell of the
                // column headed before: removing key y turns a cell y,x into x, and a cell holding
                // only y becomes an empty string.
                XgvViewer.BeginControlUpdate();

                int columnIndex = -1;
                foreach (DataGridViewColumn column in this.XgvViewer.Columns)
                    if (column.HeaderText == before)
                    {
                        columnIndex = column.Index;
                        break;
                    }
                foreach (var pair in DicColumnDataList[before])
                    if (!dicAfter.ContainsKey(pair.Key))
                        for (int row = 0; row < this.XgvViewer.RowCount; row++)
                        {
                            string value = this.XgvViewer[columnIndex, row].Value == null ? string.Empty : this.XgvViewer[columnIndex, row].Value.ToString();
                            if (!string.IsNullOrEmpty(value))
                            {
                                List<string> items = new List<string>(value.Split(this.Separator));
                                items.RemoveAll(x => x == pair.Key);
                                this.XgvViewer[columnIndex, row].Value = string.Join(Separator.ToString(), items.ToArray());
                            }
                        }

                XgvViewer.EndControlUpdate();
            }
            //列名変更、それに伴う辞書変更
            if (before != after)
            {
                // A rename moves the entry from before to after; Add throws if after is already a
                // key.
                DicColumnDataList.Remove(before);
                DicColumnDataList.Add(after, null);
            }
            //Valueを新しいものに更新
            DicColumnDataList[after] = dicAfter;
        }

        public void UpdateColumnComboList(string before, string after, List<string> lstAfter)
        {
            //列名変更、それに伴う辞書変更
            if (before != after)
            {
                // Renames follow the same rule as UpdateColumnDataList: the entry moves from
                // before to after, and Add throws if after is already a key.
                DicColumnComboList.Remove(before);
                DicColumnComboList.Add(after, null);
            }
            //Valueを新しいものに更新
            DicColumnComboList[after] = lstAfter;
            //コンボ列のListが更新されなかったので
            foreach (DataGridViewColumn column in XgvViewer.Columns)
                if (column is XmlGridViewComboColumn && column.HeaderText == after)
                    {
                        // Only the first combo column headed after gets lstAfter as its
                        // DataSource.
                        XmlGridViewComboColumn combo = (XmlGridViewComboColumn)column;
                        combo.DataSource = lstAfter;
                        break;
                    }
        }
        /// <summary>
        /// 列名からデータリストを返す
        /// </summary>
        /// <param name="name">列名</param>
        /// <returns></returns>
        public Dictionary<string, string> GetColumnDataList(string name)
        {
            // Returns the stored dictionary itself, so a caller's changes show up in this window's
            // data list; an unknown column gives null.
            if (!DicColumnDataList.ContainsKey(name))
                return null;

            return DicColumnDataList[name];
        }

        /// <summary>
        /// 列名からキーリストを返す
        /// </summary>
        /// <param name="name">列名</param>
        /// <returns></returns>
        public List<string> GetColumnDataKeyList(string name)
        {
            // Returns a new list of the column's keys; GetSaveData compares its count with a
            // cell's entry count, and a null result fails that check.
            if (!DicColumnDataList.ContainsKey(name))
                return null;

            return new List<string>(DicColumnDataList[name].Keys);
        }
        public List<string> GetColumnComboList(string name)
        {
            // Returns the stored list itself, or null for an unknown column.
            if (!DicColumnComboList.ContainsKey(name))
                return null;

            return DicColumnComboList[name];
        }
        #endregion

        #region CommentRow

        private bool IsCommentRow(int index)
        {
            // A row's comment state is the flag on its column 0 cell, which must be an
            // XmlGridViewCell for the cast to succeed.
            return ((XmlGridViewCell)XgvViewer[0, index]).CommentRow;
        }

        #endregion

        #region InitHeaderText
        private string GetInitHeaderText(int index)
        {
            // Builds a one- or two-letter header from a column index: times holds index % 26 and
            // picks the last letter, while rest holds index / 26 and, when not zero, picks a
            // leading letter counted from A. Index 2 gives C, 26 gives BA and 27 gives BB.
            var c1 = 'A'; // 倍数の算出で使用
            var c2 = 'A'; // 余り算出で使用
            var times = index % 26; // 倍数
            var rest = index / 26; // 余り

            var restStr = ""; // 倍数の文字列
            if (rest != 0)
                restStr = ((char)(c1 + rest)).ToString();
            else
                restStr = string.Empty;

            var restTimes = ((char)(c2 + times)).ToString(); // 余りの文字列

            var result = restStr + restTimes;


            return result;
        }
        #endregion

        private void SetHeaderText(int index, string value)
        {
            // Never replaces an existing header: it only fills an empty one, and only for a
            // non-empty value, so typing into unnamed column 2 names it C.
            if (!String.IsNullOrEmpty(this.XgvViewer.Columns[index].HeaderText))
                return;
            if (String.IsNullOrEmpty(value))
                return;

            this.XgvViewer.Columns[index].HeaderText = GetInitHeaderText(index);
        }
        /// <summary>
        /// 自動保存スレッドを起動する
        /// </summary>
        private async void AutoSaveThread()
        {
            //5分毎に自動保存
            do
            {
                // Each five-minute wait runs on a pool thread, and the code after await resumes on
                // the synchronization context captured when the loop started. WindowClosed is
                // checked only after a wait, so the loop ends at the first check after the form
                // closes.
                await System.Threading.Tasks.Task.Run(() => System.Threading.Thread.Sleep(1000 * 60 * 5));
                if (this.WindowClosed)
                    break;
                this.AutoSave();
            } while (true);
        }

        #region WindowsMessage
        /// <summary>
        /// ショートカットキーのコマンドハンドラ
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(keyData == (Keys.S | Keys.Control))
            {
                Save();
            }
            else if (keyData == (Keys.O | Keys.Control))
            {
                XmlLoad();
            }
            else if (keyData == (Keys.Z | Keys.Control))
            {
                Undo();
            }
            else if (keyData == (Keys.Y | Keys.Control))
            {
                Redo();
            }
            else if (keyData == (Keys.F | Keys.Control))
            {
                SearchDisp();
            }
            else if (keyData == (Keys.X | Keys.Control))
            {
                // While the cell text box has focus, cut, copy and paste go to the base handler so
                // they act on the text box's own text; paste also does so while the current cell
                // is being edited.
                if (this.TbxCellData.Focused)
                    return base.ProcessCmdKey(ref msg, keyData);
                CopyCellData(EnumCellCopyMode.Cut);
            }
            else if (keyData == (Keys.C | Keys.Control))
            {
                if (this.TbxCellData.Focused)
                    return base.ProcessCmdKey(ref msg, keyData);
                CopyCellData(EnumCellCopyMode.Copy);
            }
            else if (keyData == (Keys.V | Keys.Control))
            {
                if (this.TbxCellData.Focused)
                    return base.ProcessCmdKey(ref msg, keyData);
                if (XgvViewer.CurrentCell.IsInEditMode)
                    return base.ProcessCmdKey(ref msg, keyData);
                PasteCellData();
            }
            else if (keyData == (Keys.OemQuestion | Keys.Control)){
                this.ChangeCommentRow();
            }
            else if (keyData == (Keys.I | Keys.Shift | Keys.Control)){
                this.InsertColumn();
            }
            else if (keyData == (Keys.D | Keys.Shift | Keys.Control)){
                this.DeleteColumn();
            }
            else if (keyData == (Keys.I | Keys.Control)){
                this.InsertRow(string.Empty);
            }
            else if (keyData == (Keys.D | Keys.Control)){
                this.DeleteRow();
            }
            else if (keyData == Keys.Escape)
            {
                // Escape empties the system clipboard as well as the grid's copy and cut marks, so
                // a later paste has nothing to insert.
                Clipboard.Clear();
                this.XgvViewer.CopyCellClear();
                this.XgvViewer.CutCellClear();
                this.XgvViewer.Refresh();
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);

            return true;
        }
        #endregion
        #region CustomWindow

        /// <summary>
        /// 言語情報の変更
        /// </summary>
        public override void ChangeLanguage()
        {
            //ウィンドウ上のコントロールにも適用
            foreach(var c in Common.GetAllControls(this))
                if(c is ICustomControlLanguage)
                {
                    // Controls and menu items that implement ICustomControlLanguage are told to
                    // apply the current language through SetLanguageData; the designer gives each
                    // a TextKey such as Lbl_Cut. Owned forms are reached through OwnedForms and
                    // must derive from CustomForm, or the cast throws.
                    var customC = (ICustomControlLanguage)c;
                    customC.SetLanguageData();
                }
            foreach (var mi in Common.GetAllToolStripItems(this.menuStrip1))
                if(mi is ICustomControlLanguage)
                {
                    var custom = (ICustomControlLanguage)mi;
                    custom.SetLanguageData();
                }
            foreach (var mi in Common.GetAllToolStripItems(this.CmsCellRightClick))
                if (mi is ICustomControlLanguage)
                {
                    var custom = (ICustomControlLanguage)mi;
                    custom.SetLanguageData();
                }

            //自分の子フォームにも指示を降ろす。
            foreach(Form form in this.OwnedForms)
                ((CustomForm)form).ChangeLanguage();
        }
        #endregion

        #region DataCard

        /// <summary>
        /// データカードの変更通知
        /// </summary>
        private void ChangeItemData(string name, string data)
        {
            // Writes a value edited in the data card into the column whose header equals name, in
            // the row of the last selected cell; when no header matches, column stays 0. The write
            // raises CellValueChanged like any other edit.
            DataGridViewSelectedCellCollection selectCell = XgvViewer.SelectedCells;
            if (selectCell == null)
                return;
            int row = selectCell[selectCell.Count - 1].RowIndex;
            int column = 0;
            for (int i = 0; i < XgvViewer.Columns.Count; i++)
                if (XgvViewer.Columns[i].HeaderText == name)
                {
                    column = i;
                    break;
                }

            XgvViewer[column, row].Value = data;

        }
        /// <summary>
        /// カードウィンドウが閉じたとき
        /// </summary>
        private void ClosingCardWindow()
        {
            // Called by the card as it closes, so the next DispDataCard_Click opens a new card at
            // the same place and size instead of trying to close this one.
            if (this.CardWindow != null)
            {
                this.DataCardPosition = this.CardWindow.Location;
                this.DataCardSize = this.CardWindow.Size;
                this.CardWindow = null;
            }

        }

        /// <summary>
        /// データカードからEnterキーを押された時
        /// </summary>
        /// <param name="shift">shiftキーを押しているか</param>
        private void PushEnterKey(bool shift)
        {
            // Moves the current cell one row down, or up with Shift, in the same column, staying
            // put at the first and last rows: Shift+Enter on row 0 stays on row 0.
            DataGridViewCell selectCell = XgvViewer.CurrentCell;
            int row = 0;
            if (shift)
                row = (selectCell.RowIndex - 1 == -1) ? 0 :selectCell.RowIndex - 1;
            else
                row = (selectCell.RowIndex + 1 == XgvViewer.RowCount) ? selectCell.RowIndex : selectCell.RowIndex + 1;

            XgvViewer.CurrentCell = XgvViewer[selectCell.ColumnIndex, row];
        }

        #endregion

        #region ZoomForm
        private void ZoomDecision(int select)
        {
            // Keeps the trackbar in step with the dialog's choice before zooming, because
            // GetColumnsData divides widths by the scale at TbrScale.Value.
            this.TbrScale.Value = select;
            this.ZoomGrid(select);
        }
        #endregion

        #region Search

        private void ClosingSearchWindow()
        {
            if (this.SearchWindow != null)
                this.SearchWindow = null;
        }

        #endregion

        #region DataList

        private void DataListCellButtonClick(int columnIndex, int rowIndex)
        {
            // Opens the list editor on the cell's current text with the separator and the column's
            // keys from DicColumnDataList, then stores whatever it returns as the new value; the
            // column header must have an entry in that dictionary.
            XmlGridViewDataListCell cell = (XmlGridViewDataListCell)XgvViewer[columnIndex, rowIndex];

            string before = cell.Value == null ? string.Empty : cell.Value.ToString();
            cell.Value = DataListEdit.ShowListEditor(before, this.Separator, new List<string>(DicColumnDataList[XgvViewer.Columns[columnIndex].HeaderText].Keys));
        }

        #endregion

        #region BackUp

        private void XgvViewer_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // A cell edit's begin and end form one undo step: the current cell is snapshotted here
            // and paired with its edited state in XgvViewer_CellEndEdit.
            this.CreateBeforeMemento();
        }

        private void XgvViewer_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CreateUpdateMemento();
        }

        #endregion
    }

}
