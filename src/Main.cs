/*
 * Runs the main window: a menu bar whose windows for each opened .fxml or imported CSV file are
 * created here and owned by it. Files arrive from the command line, the open dialog, drag and
 * drop, CSV import, or an auto-save backup in the per-user temp folder. Each editor window raises
 * SetActiveForm when it becomes active and ClosingForm when it closes, and these keep
 * ActiveXmlWindow current, so the Save, Export and Edit menus act on the last activated window
 * only. Settings and language choices are written to SettingsData and LanguageData and then pushed
 * to every owned window. Closing the main window empties the temp folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;


namespace XmlEditer
{
    public partial class Main : CustomForm
    {
        #region 起動ファイル
        /// <summary>
        /// Rooted .fxml paths taken from the command line and opened in Main_Shown. It stays null
        /// when the parameterless constructor is used alone, which Main_Shown checks for.
        /// </summary>
        private string[] BootLoadFiles;
        #endregion

        /// <summary>
        /// The steps run in order: the temp folder must exist before Main_Shown lists backups
        /// there, and settings must be loaded before the menu checks are set from them.
        /// </summary>
        public Main()
        {
            InitializeComponent();

            try
            {
                //一時ファイルフォルダ作成
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BELSAFEN", "GPEDIT", "temp"));

                //Iniファイル初期化
                Log.Write(Log.EnumLogType.Debug, "Ini File Initialize");
                // Loads settings before anything reads BootWindow, AutoSet or IndicationFileLink
                // below.
                SettingsData.InitData();

                //Language　読み込み
                Log.Write(Log.EnumLogType.Debug, "Change Language");
                // Fills in menu captions from each item's TextKey, replacing the placeholder Text
                // values set by the designer.
                this.ChangeLanguage();

                //起動ウインドウ
                Settings_BootWindow.Checked = SettingsData.BootWindow;

                //カラム名自動入力
                Settings_AutoSet.Checked = SettingsData.AutoSet;

                //ズーム
                if (SettingsData.Zoom != 100) { }
                else { }

                //言語切替
                foreach (CustomToolStripMenuItem value in LanguageToolStripMenuItem.DropDownItems)
                {
                    // Checks the language item whose ItemData matches the current LanguageMode
                    // name, for example "Jp" or "En".
                    if (value.ItemData == LanguageData.LanguageMode.ToString())
                    {
                        value.Checked = true;
                    }
                }

                //ファイル欄
                foreach (CustomToolStripMenuItem value in Indication_FileLink.DropDownItems)
                {
                    // Checks the file-link item whose ItemData, "FullPath" or "FileName", matches
                    // the saved IndicationFileLink setting.
                    if (value.ItemData.ToString() == SettingsData.IndicationFileLink.ToString())
                    {
                        value.Checked = true;
                    }
                }
                Log.Write(Log.EnumLogType.Debug, "Base Constructor End");
            }
            catch (Exception ex)
            {
                // Any failure during setup is only logged, so the form still opens, possibly with
                // some settings and checks unapplied.
                Log.Write(Log.EnumLogType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Chained to the parameterless constructor, so every setup step above runs before the
        /// arguments are filtered.
        /// </summary>
        public Main(string[] files) : this()
        {
            Log.Write(Log.EnumLogType.Debug, "Main Constructor");

            foreach (var s in files)
            {
                Log.Write(Log.EnumLogType.Debug, string.Format("File Name:{0}", s));
            }

            // Uses the same filter as Main_DragDrop. For example, "C:\a\b.FXML" is kept, while
            // "b.fxml" (relative) and "C:\a\b.csv" are not.
            List<string> loadFiles = new List<string>();
            foreach (var s in files)
            {
                // Only absolute paths ending in ".fxml", in any case, are kept. Relative arguments
                // are silently dropped.
                if (Path.IsPathRooted(s))
                {
                    if (Path.GetExtension(s).ToLowerInvariant() == ".fxml")
                    {
                        loadFiles.Add(s);
                    }
                }
            }
            // An empty array is stored when nothing passes, which sends Main_Shown to its
            // BootWindow branch.
            BootLoadFiles = loadFiles.ToArray();
        }


        private void Main_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs once the window is visible, so that the backup prompt and any editor windows appear
        /// above it.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            string[] BackupFiles;
            // The question is asked only when the temp folder holds at least one .fxml file;
            // CheckAutoSaveFile runs first, so no prompt appears when there is nothing to recover.
            if (CheckAutoSaveFile(out BackupFiles) && MessageBox.Show(LanguageData.GetLanguage("Txt_BackupFile"), LanguageData.GetLanguage("Txt_Check"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                AutoSaveList autoSaveList = new AutoSaveList(BackupFiles);
                autoSaveList.Owner = this;
                autoSaveList.Show();
                // Accepting recovery skips command-line files and the boot window entirely.
                // Declined backups stay in the temp folder until Main_FormClosing deletes them.
                return;
            }

            if (BootLoadFiles != null && BootLoadFiles.Length > 0)
            {
                Log.Write(Log.EnumLogType.Debug, "Bool Load File");
                foreach (string file in BootLoadFiles)
                {
                    Log.Write(Log.EnumLogType.Debug, "Load File Name:" + file);
                    // Each file goes through LoadFile separately, so each may raise its own lock
                    // or read-only question.
                    this.LoadFile(file);
                }
            }
            else
            {
                //第１ブートウインドウ
                if (SettingsData.BootWindow)
                {
                    // PerformClick runs the same handler as the File > New menu, opening one empty
                    // editor window.
                    NewNToolStripMenuItem.PerformClick();
                }
            }
        }

        /// <summary>
        /// このアプリケーションが破棄される前に発生します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Mono closes an owner without closing its owned windows, so they are closed here
            // first: each asks about its unsaved data, and one that stays open keeps this open.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // OwnedForms holds the editor windows and the backup list, because each was given
                // this form as Owner when it was shown.
                foreach (Form form in this.OwnedForms)
                {
                    form.Close();
                    if (!form.IsDisposed)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            //テンポラリーファイル全削除
            DirectoryInfo folderInfo = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BELSAFEN", "GPEDIT", "temp"));
            // Deletes every file in the temp folder, including auto-save backups that were never
            // restored. A failure here is not caught.
            foreach (FileInfo fileInfo in folderInfo.GetFiles())
            {
                fileInfo.Delete();
            }
        }


        /// <summary>
        /// Every editor window is wired the same way in this class: both events subscribed, then
        /// Owner set, then Show.
        /// </summary>
        private void NewNToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Common.FileInfo fileInfo= new Common.FileInfo(',');
            XmlDataWindow xmlDataWindow = new XmlDataWindow(this ,fileInfo);
            // These two subscriptions are what keep ActiveXmlWindow pointing at a live window;
            // without them the Save and Edit menus would do nothing for this window.
            xmlDataWindow.SetActiveForm += SetActiveWindow;
            xmlDataWindow.ClosingForm += ClosingWindow;
            // Ownership makes the window reachable through OwnedForms for closing, repainting and
            // language changes.
            xmlDataWindow.Owner = this;
            xmlDataWindow.Show();
        }

        private void OpenOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XmlLoad();
        }

        /// <summary>
        /// Does nothing when no editor window has been activated yet, or when the active one has
        /// closed.
        /// </summary>
        private void SaveSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.Save();
            }
        }

        private void SaveAsAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.SaveAs();
            }
        }
                
        /// <summary>
        /// ファイルメニュー終了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void File_End_Click(object sender, EventArgs e)
        {
            // Close raises Main_FormClosing, so owned windows and the temp folder are handled
            // there.
            Close();
        }

        /// <summary>
        /// インポートメニュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Import_Csv_Click(object sender, EventArgs e)
        {
            // The boolean result of CsvLoad is ignored here; errors have already been shown to the
            // user inside it.
            this.CsvLoad();
        }

        private void Export_Csv_Click(object sender, EventArgs e)
        {
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.ExportCsv();
            }
        }

        /// <summary>
        /// 編集メニュー元に戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_Undo_Click(object sender, EventArgs e)
        {
            // Like the other Edit commands, this goes only to ActiveXmlWindow, the window that
            // last raised SetActiveForm, not necessarily the one under the mouse.
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.Undo();
            }
        }

        /// <summary>
        /// 編集メニューやりなす
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_Redo_Click(object sender, EventArgs e)
        {
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.Redo();
            }
        }

        /// <summary>
        /// 編集メニュー行挿入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_InsertRow_Click(object sender, EventArgs e)
        {
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.InsertRow(string.Empty);
            }


        }

        /// <summary>
        /// 編集メニュー行削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_DeleteRow_Click(object sender, EventArgs e)
        {
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.DeleteRow();
            }
        }

        /// <summary>
        /// 編集メニュー列挿入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_InsertColumn_Click(object sender, EventArgs e)
        {
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.InsertColumn();
            }
        }

        /// <summary>
        /// 編集メニュー列削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Edit_DeleteColumn_Click(object sender, EventArgs e)
        {
            if (ActiveXmlWindow != null)
            {
                ActiveXmlWindow.DeleteColumn();
            }
        }


        /// <summary>
        /// 設定メニュー起動ウインドウ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Settings_BootWindow_Click(object sender, EventArgs e)
        {
            // The chained assignment flips the stored setting and sets the check mark to the new
            // value; for example, true becomes false and the item is unchecked.
            Settings_BootWindow.Checked = SettingsData.BootWindow = !SettingsData.BootWindow;
        }


        /// <summary>
        /// 設定メニューカラム名オートセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Settings_AutoSet_Click(object sender, EventArgs e)
        {
            Settings_AutoSet.Checked = SettingsData.AutoSet = !SettingsData.AutoSet;
        }


        /// <summary>
        /// Shared by both language items. Each item's ItemData must equal an EnumLanguage member
        /// name, or Enum.Parse throws.
        /// </summary>
        private void Language_Click(object sender, EventArgs e)
        {
            CustomToolStripMenuItem item = (CustomToolStripMenuItem)sender;
            LanguageData.LanguageMode = (LanguageData.EnumLanguage)Enum.Parse(typeof(LanguageData.EnumLanguage), item.ItemData);
            item.Checked = true;
            //言語一覧
            foreach (CustomToolStripMenuItem value in LanguageToolStripMenuItem.DropDownItems)
            {
                // Compares ItemData strings, so exactly one language item stays checked.
                if (value.ItemData != item.ItemData)
                {
                    value.Checked = false;
                }
            }
            // Relabels this form's menus and every owned CustomForm in the newly selected
            // language.
            ChangeLanguage();
        }

        private void FileLink_Click(object sender, EventArgs e)
        {
            CustomToolStripMenuItem item = (CustomToolStripMenuItem)sender;
            // ItemData must be a Common.EnumIndicationFileLink member name, "FullPath" or
            // "FileName", or Enum.Parse throws.
            SettingsData.IndicationFileLink = (Common.EnumIndicationFileLink)Enum.Parse(typeof(Common.EnumIndicationFileLink), item.ItemData);
            item.Checked = true;
            foreach (CustomToolStripMenuItem value in Indication_FileLink.DropDownItems)
            {
                if (value.ItemData != item.ItemData)
                {
                    value.Checked = false;
                }
            }
            // Repaints the owned windows so they pick up the new display setting right away.
            ChildrenRefresh();
        }



        /// <summary>
        /// オプションメニューバージョン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Option_Version_Click(object sender, EventArgs e)
        {
            // Shown modally, with no owner passed.
            VersionWindow versionWin = new VersionWindow();
            versionWin.ShowDialog();
        }

        /// <summary>
        /// オプションメニューソフトウェア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Option_Soft_Click(object sender, EventArgs e)
        {
            SoftwareInfo softwareInfo = new SoftwareInfo();
            softwareInfo.ShowDialog();
        }

        private void Donation_Amazon_Click(object sender, EventArgs e)
        {
            OpenBrowser(@"http://amzn.asia/3HF3LHO");
        }

        private void Donation_PayPal_Click(object sender, EventArgs e)
        {
            PayPal paypal = new PayPal();
            paypal.ShowDialog();
        }


        /// <summary>
        /// ツールメニューファイルアンロッカー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tools_FileUnlocker_Click(object sender, EventArgs e)
        {
            // Removes the read-only attribute from a chosen .fxml file; it changes no other
            // attribute.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "GP-EDITファイル(*.fxml)|*.fxml";
            openFileDialog.Title = LanguageData.GetLanguage("Lbl_FileUnlocker");
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(openFileDialog.FileName))
                {
                    FileInfo fileInfo = new System.IO.FileInfo(openFileDialog.FileName);
                    // Tests only the ReadOnly bit. For example, ReadOnly|Archive matches, and
                    // after the line below it becomes Archive.
                    if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        fileInfo.Attributes &= ~FileAttributes.ReadOnly;
                    }
                    else
                    {
                        MessageBox.Show(LanguageData.GetLanguage("Txt_NoLock"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
        }

        private void Help_Help_Click(object sender, EventArgs e)
        {
            OpenBrowser(@"http://quad-arrow.example/gp-editor/gp-editorhelp");
        }


        /// <summary>
        /// Set by SetActiveWindow and cleared by ClosingWindow; it is null until some editor window
        /// has been activated.
        /// </summary>
        private XmlDataWindow ActiveXmlWindow;
        private string SaveFileName = string.Empty;
        private string SaveFilePath = string.Empty;

        public void XmlLoad()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Suggests the name of the last opened or activated file as the dialog's starting
            // name.
            openFileDialog.FileName = SaveFileName;
            openFileDialog.Filter = "GP-EDITファイル(*.fxml)|*.fxml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                //読込
                LoadFile(openFileDialog.FileName);
                // Recorded after LoadFile returns, whether or not a window opened.
                SaveFilePath = Path.GetDirectoryName(openFileDialog.FileName);
                SaveFileName = Path.GetFileName(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// 読み込む
        /// </summary>
        /// <param name="path"></param>
        private void LoadFile(string path)
        {
            // Does nothing for a path that does not exist. Otherwise it settles the lock first,
            // then parses, then opens a window, and only then takes the lock, so a parse failure
            // leaves the file unlocked.
            try
            {
                //ファイル存在チェック
                if (File.Exists(path))
                {
                    //読み取り専用切替
                    bool blReadOnly = false;

                    //ロック対象
                    bool blLock = false;

                    //ロック状態を確認
                    string strMachineName; 
                    string strUserName; 
                    // A true result means another session holds the lock, and the out values name
                    // the machine and user to show in the prompt.
                    if (FileExclusiveControl.CheckFileLock(path, out strMachineName, out strUserName))
                    {
                        // Yes opens the file read-only; No abandons the load without opening a
                        // window.
                        if (MessageBox.Show(string.Format("{0}\n{1} : {2}\n{3} : {4}\n{5}", LanguageData.GetLanguage("Txt_OtherOpen"), "Machine Name", strMachineName, "User Name", strUserName, LanguageData.GetLanguage("Txt_CheckReadOnly")), LanguageData.GetLanguage("Txt_Check"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.Yes)
                        {
                            blReadOnly = true;
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // When nobody holds the file, the user decides whether this session should
                        // lock it.
                        blLock = MessageBox.Show(string.Format("{0}\n\n{1}{2}", LanguageData.GetLanguage("Txt_FileLockCheck"), LanguageData.GetLanguage("Txt_FileName"), Path.GetFileName(path)), LanguageData.GetLanguage("Txt_Check"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                        
                    }

                    Common.FileInfo info;
                    Common.ColumnInfo[] column;
                    Common.RowInfo[] row;
                    Common.CellData[,] body;
                    Dictionary<string, Dictionary<string, string>> idName;
                    Dictionary<string, List<string>> editDataList;

                    // A false result returns quietly; any message is up to GetGridData.
                    if (!XmlConverter.GetGridData(path,out info,out column,out row,out body, out idName, out editDataList))
                    {
                        return;
                    }

                    //XmlWindow
                    XmlDataWindow xmlWindow = new XmlDataWindow(this, info, column, row, body, idName, editDataList);
                    xmlWindow.SetActiveForm += SetActiveWindow;
                    xmlWindow.ClosingForm += ClosingWindow;
                    xmlWindow.FileName = Path.GetFileName(path);
                    xmlWindow.FilePath = Path.GetDirectoryName(path);
                    // These flags are passed on so the window knows whether it holds the lock and
                    // whether it may save.
                    xmlWindow.FileLock = blLock;
                    xmlWindow.ReadOnly = blReadOnly;
                    xmlWindow.Owner = this;
                    xmlWindow.Show();

                    //ロック有効化
                    if (blLock)
                    {
                        // Taken after Show, so the lock is never held for a window that failed to
                        // open.
                        FileExclusiveControl.LockFile(path);
                    }
                }
            }
            catch(IOException ex)
            {
                string strMachineName;
                string strUserName;
                // An IO failure is checked against the lock again: if another session holds it,
                // its machine and user are shown; otherwise the full exception is shown and
                // logged.
                if (FileExclusiveControl.CheckFileLock(path, out strMachineName, out strUserName))
                {
                    MessageBox.Show(string.Format("{0}\n{1} : {2}\n{3} : {4}", LanguageData.GetLanguage("Txt_OtherOpen"), "Machine Name", strMachineName, "User Name", strUserName), LanguageData.GetLanguage("Txt_Check"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Log.Write(Log.EnumLogType.Error, ex.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown as a format error, and no window opens.
                Log.Write(Log.EnumLogType.Error, ex.ToString());
                MessageBox.Show(LanguageData.GetLanguage("Txt_OpenFileError"), LanguageData.GetLanguage("Txt_FileFormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// バックアップファイルリスト
        /// </summary>
        /// <param name="file"></param>
        public void LoadBackup(string file)
        {
            // The argument is a backup name without extension, resolved inside the temp folder.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BELSAFEN", "GPEDIT", "temp", file + ".fxml");


            Common.FileInfo info;
            Common.ColumnInfo[] column;
            Common.RowInfo[] row;
            Common.CellData[,] body;
            Dictionary<string, Dictionary<string, string>> idName;
            Dictionary<string, List<string>> editDataList;

            if (!XmlConverter.GetGridData(path, out info, out column, out row, out body, out idName, out editDataList))
            {
                return;
            }

            //XmlWindow
            XmlDataWindow xmlWindow = new XmlDataWindow(this, info, column, row, body, idName, editDataList);
            xmlWindow.SetActiveForm += SetActiveWindow;
            xmlWindow.ClosingForm += ClosingWindow;
            xmlWindow.FileName = Path.GetFileName(path);
            // An empty FilePath leaves the recovered window with no original folder attached.
            xmlWindow.FilePath = string.Empty;
            xmlWindow.FileLock = false;
            xmlWindow.ReadOnly = false;
            xmlWindow.Owner = this;
            xmlWindow.Show();
            // Deleted only after the window holds the parsed arrays. If GetGridData fails, the
            // method returns earlier and the backup file stays.
            File.Delete(path);
        }

        /// <summary>
        /// CSVファイル
        /// </summary>
        /// <returns></returns>
        private bool CsvLoad()
        {
            // Becomes false only when an exception is caught; cancelling the dialog still returns
            // true.
            bool result = true;
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "CSVファイル(*.csv)|*.csv";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(openFileDialog.FileName))
                    {
                        // Asked before reading, so the answer applies to the first line only.
                        DialogResult firstRowHeaderResult = MessageBox.Show((LanguageData.GetLanguage("Txt_CsvFirstRowHeader")), LanguageData.GetLanguage("Txt_Check"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);


                        using (var sr = new StreamReader(openFileDialog.FileName, System.Text.Encoding.GetEncoding("Shift_JIS")))
                        {
                            bool blColumnFlg = true;

                            Common.ColumnInfo[] column = null;
                            Common.CellData[,] body = null;

                            List<List<Common.CellData>> bodyList = new List<List<Common.CellData>>();
                            while (sr.Peek() >= 0)
                            {
                                // Each line is split as CSV, quoted fields included. The file is
                                // read as Shift_JIS whatever its real encoding.
                                string[] dataList = CsvSplit(sr.ReadLine());
                                // blColumnFlg is true only for the first line, so with Yes that
                                // line becomes the column names, each 100 wide; with No every
                                // line, the first included, becomes body data and column stays
                                // null.
                                if (blColumnFlg && firstRowHeaderResult == DialogResult.Yes)
                                {
                                    column = new Common.ColumnInfo[dataList.Length];
                                    for (int i = 0; i < dataList.Length; i++)
                                    {
                                        column[i] = new Common.ColumnInfo(dataList[i], dataList[i], 100, Common.EnumColumnType.Normal);
                                    }
                                }
                                else
                                {
                                    List<Common.CellData> bodyLine = new List<Common.CellData>();
                                    for (int i = 0; i < dataList.Length; i++)
                                    {
                                        bodyLine.Add(new Common.CellData(Color.White, Color.Black, dataList[i], false, false));
                                    }
                                    bodyList.Add(bodyLine);
                                }
                                // Cleared after every line, so a header can only come from the
                                // first line.
                                blColumnFlg = false;
                            }
                            // The array is indexed [column, row], so its first dimension is the
                            // cell count of the first body line. A file with no body lines makes
                            // bodyList[0] throw, and the outer catch shows a format error. Lines
                            // with fewer cells than the first get empty cells; extra cells on
                            // longer lines are dropped.
                            body = new Common.CellData[bodyList[0].Count, bodyList.Count];
                            for (int i = 0; i < bodyList.Count; i++)
                            {
                                for (int j = 0; j < bodyList[0].Count; j++)
                                {
                                    body[j, i] = j < bodyList[i].Count ? bodyList[i][j] : new Common.CellData(Color.White, Color.Black, string.Empty, false, false);
                                }
                            }

                            // Built with a comma, as for a new empty window. The window gets no
                            // file name or path, so it is not tied to the CSV file.
                            Common.FileInfo fileInfo = new Common.FileInfo(',');
                            XmlDataWindow xmlWindow = new XmlDataWindow(this, fileInfo,column, body);
                            xmlWindow.SetActiveForm += SetActiveWindow;
                            xmlWindow.ClosingForm += ClosingWindow;
                            xmlWindow.FileLock = false;
                            xmlWindow.ReadOnly = false;
                            xmlWindow.Owner = this;
                            xmlWindow.Show();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                result = false;
                Log.Write(Log.EnumLogType.Error, ex.ToString());
                MessageBox.Show(LanguageData.GetLanguage("Txt_OpenFileError"), LanguageData.GetLanguage("Txt_FileFormatError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// CSV分解
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private string[] CsvSplit(string line)
        {
            // Splits one line into fields. Example: a,"b,""c""", gives three fields: a, then
            // b,"c", then an empty field.
            List<string> lineList = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                // Inside quotes a comma is kept as text, and a doubled quote adds a single quote
                // character.
                if (quoted)
                {
                    //"" は " 一文字、それ以外の " で引用終了
                    if (c != '"')
                        field.Append(c);
                    else if (i + 1 < line.Length && line[i + 1] == '"')
                        field.Append(line[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    lineList.Add(field.ToString());
                    field.Clear();
                }
                else
                    field.Append(c);
            }
            // The last field is always added, so an empty line yields one empty field and a
            // trailing comma yields a final empty field.
            lineList.Add(field.ToString());
            return lineList.ToArray();
        }

        /// <summary>
        /// バックファイルのチェック
        /// </summary>
        /// <param name="files"></param>
        /// <returns></returns>
        private bool CheckAutoSaveFile(out string[] files)
        {
            // Lists .fxml files at the top level of the temp folder only. Directory.GetFiles
            // throws if the folder is missing, and the constructor creates it.
            bool result = false;

            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BELSAFEN", "GPEDIT", "temp");
            files = Directory.GetFiles(path, "*.fxml", SearchOption.TopDirectoryOnly);

            if (files != null && files.Length != 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// ブラウザ起動
        /// </summary>
        /// <param name="path"></param>
        internal static void OpenBrowser(string path)
        {
            // Mono hands no URL or document to the system's opener by itself.
            if (Type.GetType("Mono.Runtime") != null)
                System.Diagnostics.Process.Start("xdg-open", "\"" + path + "\"");
            else
                System.Diagnostics.Process.Start(path);
        }

        /// <summary>
        /// 子フォーム再描写
        /// </summary>
        private void ChildrenRefresh()
        {
            // Only owned windows are repainted; any other open window keeps its old display until
            // it repaints.
            foreach (Form form in this.OwnedForms)
            {
                form.Refresh();
            }
        }


        /// <summary>
        /// 言語変更時にオーバライドして言語変更指定できる
        /// </summary>
        public override void ChangeLanguage()
        {
            // Walks the control tree and relabels each control that implements
            // ICustomControlLanguage.
            foreach (Control con in Common.GetAllControls(this))
            {
                ICustomControlLanguage data = con as ICustomControlLanguage;
                if (data != null)
                {
                    data.SetLanguageData();
                }
            }

            // Menu items are not controls, so the menu strip's items are walked separately.
            foreach (ToolStripMenuItem item in Common.GetAllToolStripItems(menuStrip1))
            {
                ICustomControlLanguage data = item as ICustomControlLanguage;
                if (data != null)
                {
                    data.SetLanguageData();
                }
            }

            // Each owned CustomForm, editor windows included, relabels itself through its own
            // override.
            foreach (CustomForm form in System.Linq.Enumerable.OfType<CustomForm>(this.OwnedForms))
            {
                form.ChangeLanguage();
            }
        }


        private void SetActiveWindow(XmlDataWindow window,string filePath, string fileName)
        {
            // The window's path and name are kept so that the next open dialog starts with that
            // file name.
            ActiveXmlWindow = window;
            SaveFilePath = filePath;
            SaveFileName = fileName;
            Console.WriteLine(window.Text + ":Active");
        }

        private void ClosingWindow(XmlDataWindow window)
        {
            // Clears only when the closing window is the active one; closing any other window
            // leaves the reference unchanged.
            if (window == ActiveXmlWindow)
            {
                ActiveXmlWindow = null;
            }
        }


        private void Main_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Only file drops get the Copy effect; anything else gets None, so DragDrop is not
                // raised for it.
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Main_DragDrop(object sender, DragEventArgs e)
        {
            // Applies the same rooted .fxml filter as the command-line constructor and sends each
            // match through LoadFile.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            foreach (string file in files)
            {
                if (Path.IsPathRooted(file))
                {
                    if (Path.GetExtension(file).ToLowerInvariant() == ".fxml")
                    {
                        this.LoadFile(file);
                    }
                }
            }
        }
    }
}
