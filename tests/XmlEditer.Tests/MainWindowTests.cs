/*
 * Drives the main window through its menus, shortcuts and handlers called by name, then checks
 * window titles, grid contents, saved files, lock files and the settings file. The constructor
 * fixes the settings for each test (boot window on, auto column names, full-path file links,
 * Japanese) and deletes files left in the temp folder, so backup and autosave checks start empty.
 * Tests that turn BootWindow off expect no blank NewFile window, so OnlyWindow finds just the file
 * they open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static XmlEditer.Tests.Samples;

namespace XmlEditer.Tests
{
    /// <summary>The jobs of the main window (J1 to J20).</summary>
    public class MainWindowTests : IDisposable
    {
        public MainWindowTests()
        {
            Ui.Run(() =>
            {
                SettingsData.InitData();
                SettingsData.BootWindow = true;
                SettingsData.AutoSet = true;
                SettingsData.IndicationFileLink = Common.EnumIndicationFileLink.FullPath;
                LanguageData.LanguageMode = LanguageData.EnumLanguage.Jp;
            });
            // Only files directly in the folder are deleted, and a missing folder is skipped.
            foreach (string file in Directory.Exists(TempFolder) ? Directory.GetFiles(TempFolder) : new string[0])
                File.Delete(file);
        }

        /// <summary>
        /// xUnit calls this after each test.
        /// </summary>
        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// Fails the test unless the main window has exactly one data window, and returns it.
        /// </summary>
        XmlDataWindow OnlyWindow(Main main)
        {
            return Assert.Single(Ui.DataWindows(main));
        }

        [Fact]
        public void J01_StartLabelsMenusChecksSettingsAndOpensNewFile1()
        {
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                Assert.True(main.Visible);
                Assert.Equal("ファイル(&F)", Ui.Field<ToolStripItem>(main, "FileFToolStripMenuItem").Text);
                Assert.Equal("開く(&O)...", Ui.Field<ToolStripItem>(main, "OpenOToolStripMenuItem").Text);
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "Settings_BootWindow").Checked);
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "Settings_AutoSet").Checked);
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "Language_Jp").Checked);
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "FileLink_FullPath").Checked);
                var window = OnlyWindow(main);
                Assert.Equal("NewFile-1", window.Text);
                Assert.Equal(200, Grid(window).ColumnCount);
            });
        }

        [Fact]
        public void J02_StartWithFilesOpensOnlyRootedFxml()
        {
            string path = WriteFxml();
            Ui.Answer(Ui.Reply(DialogResult.No));
            var main = Ui.StartMain("Sample.fxml", path, Path.ChangeExtension(path, ".txt"));
            Ui.Run(() => Assert.Equal("Sample.fxml", OnlyWindow(main).Text));
        }

        [Fact]
        public void J03_NewOpensEmptyNumberedWindow()
        {
            var main = Ui.StartMain();
            Ui.Run(() => Click(main, "NewNToolStripMenuItem"));
            Ui.Run(() =>
            {
                var window = Ui.DataWindows(main).Last();
                Assert.Equal("NewFile-2", window.Text);
                Assert.Equal(200, Grid(window).ColumnCount);
                Assert.Equal(500, Grid(window).RowCount);
                Assert.Null(Grid(window)[0, 0].Value);
            });
        }

        [Fact]
        public void J04_OpenWithLockShowsEverythingTheFileHolds()
        {
            SettingsData.BootWindow = false;
            string path = WriteFxml();
            var main = Ui.StartMain();
            Ui.Answer(Ui.PickFile(path), Ui.Reply(DialogResult.Yes));
            Ui.Run(() => Click(main, "OpenOToolStripMenuItem"));
            Ui.Run(() =>
            {
                var window = OnlyWindow(main);
                var grid = Grid(window);
                Assert.Equal("Sample.fxml", window.Text);
                Assert.Equal(new[] { "Name", "Tags", "Kind" }, grid.Columns.Cast<DataGridViewColumn>().Take(3).Select(c => c.HeaderText));
                Assert.IsType<XmlGridViewColumn>(grid.Columns[0]);
                Assert.IsType<XmlGridViewDataListColumn>(grid.Columns[1]);
                Assert.IsType<XmlGridViewComboColumn>(grid.Columns[2]);
                Assert.Equal(120, grid.Columns[0].Width);
                Assert.Equal(30, ((XmlGridViewRow)grid.Rows[0]).RealHeight);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), grid[0, 0].Style.BackColor.ToArgb());
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), grid[0, 0].Style.ForeColor.ToArgb());
                Assert.Equal(DataGridViewTriState.True, grid[0, 0].Style.WrapMode);
                Assert.Equal("a,b", grid[1, 0].Value);
                Assert.Equal("x", grid[2, 0].Value);
                Assert.True(((XmlGridViewCell)grid[0, 1]).CommentRow);
                Assert.Equal("note", grid[0, 1].Value);
                Assert.Equal(new[] { "a", "b" }, window.GetColumnDataKeyList("Tags"));
                Assert.Equal(new[] { "x", "y" }, window.GetColumnComboList("Kind"));
            });
            // The lock makes the file read-only and writes .Sample.lock beside it, holding the
            // machine name and user name separated by a comma.
            Assert.True((File.GetAttributes(path) & FileAttributes.ReadOnly) != 0);
            Assert.Equal(Environment.MachineName + "," + Environment.UserName, File.ReadAllText(Path.Combine(Path.GetDirectoryName(path), ".Sample.lock")));
        }

        [Fact]
        public void J04_FileLockedElsewhereOpensReadOnlyAfterShowingTheHolder()
        {
            SettingsData.BootWindow = false;
            string path = WriteFxml();
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(path), ".Sample.lock"), "OTHERPC,someone");
            File.SetAttributes(path, FileAttributes.ReadOnly);
            var main = Ui.StartMain();
            Ui.Answer(Ui.Reply(DialogResult.Yes));
            Ui.Run(() => Ui.Call(main, "LoadFile", path));
            Ui.Run(() => Assert.Equal("Sample.fxml [読み取り専用]", OnlyWindow(main).Text));
            Assert.Contains(Ui.Seen, s => s.Contains("OTHERPC") && s.Contains("someone"));
        }

        [Fact]
        public void J04_MalformedFileGivesFormatErrorAndNoWindow()
        {
            SettingsData.BootWindow = false;
            string path = WriteFxml("Bad.fxml", Fxml.Replace(@"List=""ComboList""", @"List=""Other"""));
            var main = Ui.StartMain();
            Ui.Answer(Ui.Reply(DialogResult.No), Ui.Reply(DialogResult.OK));
            Ui.Run(() => Ui.Call(main, "LoadFile", path));
            Ui.Run(() => Assert.Empty(Ui.DataWindows(main)));
            Assert.Contains("ファイル形式エラー|ファイルを開けませんでした。", Ui.Seen);
        }

        [Fact]
        public void J05_SaveNewFileAsksNameRefusesDigitAndSpaceAndKeepsLock()
        {
            string dir = NewDir();
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                Ui.Activate(OnlyWindow(main));
                var grid = Grid(OnlyWindow(main));
                grid.Columns[0].HeaderText = "Name";
                Type(grid, 0, 0, "v1");
            });
            Ui.Answer(Ui.PickFile(Path.Combine(dir, "1st.fxml")), Ui.Reply(DialogResult.OK),
                      Ui.PickFile(Path.Combine(dir, "a b.fxml")), Ui.Reply(DialogResult.OK),
                      Ui.PickFile(Path.Combine(dir, "Good.fxml")));
            Ui.Run(() => Click(main, "SaveSToolStripMenuItem"));
            Assert.Contains("ファイル名エラー|数字で始まるファイル名は使えません。", Ui.Seen);
            Assert.Contains("ファイル名エラー|空白を含むファイル名は使えません。", Ui.Seen);
            Assert.Equal(new[] { "Good.fxml" }, Directory.GetFiles(dir).Select(Path.GetFileName));
            Ui.Run(() => Assert.Equal("Good.fxml", OnlyWindow(main).Text));
            Assert.Contains(">v1</Name>", File.ReadAllText(Path.Combine(dir, "Good.fxml")));

            // A locked file is saved in place and stays locked.
            string path = WriteFxml();
            Ui.Answer(Ui.Reply(DialogResult.Yes));
            Ui.Run(() => Ui.Call(main, "LoadFile", path));
            // After the edit the title ends in " *". Ctrl+S writes in place and drops the mark,
            // and the file keeps its read-only lock attribute.
            Ui.Answer(Ui.Reply(DialogResult.Yes));
            Ui.Run(() =>
            {
                var window = Ui.DataWindows(main).Last();
                Type(Grid(window), 0, 0, "changed");
                Assert.EndsWith(" *", window.Text);
                Ui.Press(window, Keys.Control | Keys.S);
                Assert.Equal("Sample.fxml", window.Text);
            });
            Assert.Contains(">changed</Name>", File.ReadAllText(path));
            Assert.True((File.GetAttributes(path) & FileAttributes.ReadOnly) != 0);
        }

        [Fact]
        public void J06_SaveAsAlwaysAsksForAName()
        {
            SettingsData.BootWindow = false;
            string path = WriteFxml();
            string copy = Path.Combine(NewDir(), "Copy.fxml");
            Ui.Answer(Ui.Reply(DialogResult.No));
            var main = Ui.StartMain(path);
            // Row 3 holds one of the two data-list parameters: saving asks first.
            Ui.Answer(Ui.Reply(DialogResult.Yes), Ui.PickFile(copy));
            Ui.Run(() => { Ui.Activate(OnlyWindow(main)); Click(main, "SaveAsAToolStripMenuItem"); });
            Assert.Contains(Ui.Seen, s => s.StartsWith("エラー|データリストの件数が列のパラメーター数と合いません。\n列名:Tags\n行番号:3\n"));
            Assert.Contains(">n1</Name>", File.ReadAllText(copy));
            Ui.Run(() => Assert.Equal("Copy.fxml", OnlyWindow(main).Text));
        }

        [Fact]
        public void J07_ImportCsvWithHeaderRow()
        {
            SettingsData.BootWindow = false;
            // Written in Shift_JIS. The header row becomes the column headers, and the doubled
            // quotes inside the quoted field are undone, so a,"b" lands in (1,0).
            string csv = Path.Combine(NewDir(), "in.csv");
            // As File > Export > CSV writes them: quoted fields hold a comma and a quote.
            File.WriteAllText(csv, "名前,値\r\nあ,\"a,\"\"b\"\"\"\r\nい,2\r\n", Encoding.GetEncoding("Shift_JIS"));
            var main = Ui.StartMain();
            Ui.Answer(Ui.PickFile(csv), Ui.Reply(DialogResult.Yes));
            Ui.Run(() => Click(main, "Import_Csv"));
            Ui.Run(() =>
            {
                var grid = Grid(OnlyWindow(main));
                Assert.Equal("名前", grid.Columns[0].HeaderText);
                Assert.Equal("値", grid.Columns[1].HeaderText);
                Assert.Equal("a,\"b\"", grid[1, 0].Value);
                Assert.Equal("い", grid[0, 1].Value);
                Assert.Equal("2", grid[1, 1].Value);
            });
        }

        [Fact]
        public void J08_ExportCsvQuotesFieldsAndWritesHeader()
        {
            string csv = Path.Combine(NewDir(), "out.csv");
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                Ui.Activate(OnlyWindow(main));
                var grid = Grid(OnlyWindow(main));
                grid.Columns[0].HeaderText = "名前";
                grid.Columns[1].HeaderText = "Note";
                grid[0, 0].Value = "あ";
                grid[1, 0].Value = "a,\"b\"";
            });
            Ui.Answer(Ui.PickFile(csv), Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.OK));
            Ui.Run(() => Click(main, "Export_Csv"));
            Assert.Equal("名前,Note\r\nあ,\"a,\"\"b\"\"\"\r\n".Replace("\r\n", Environment.NewLine), File.ReadAllText(csv, Encoding.GetEncoding("Shift_JIS")));
            Assert.Contains("|エクスポートが完了しました。", Ui.Seen);
        }

        [Fact]
        public void J09_EndAsksForUnsavedWindowsUnlocksAndEmptiesTemp()
        {
            SettingsData.BootWindow = false;
            string path = WriteFxml();
            var main = Ui.StartMain();
            Ui.Answer(Ui.Reply(DialogResult.Yes));
            Ui.Run(() => Ui.Call(main, "LoadFile", path));
            // This stray file shows that End empties the temp folder.
            File.WriteAllText(Path.Combine(TempFolder, "left.tmp"), "x");
            Ui.Run(() => Type(Grid(OnlyWindow(main)), 0, 0, "changed"));

            // Yes to saving, then No at the data-list count question: nothing is saved and the
            // window stays.
            Ui.Answer(Ui.Reply(DialogResult.Yes), Ui.Reply(DialogResult.No));
            Ui.Run(() => Click(main, "File_End"));
            Ui.Run(() => Assert.True(OnlyWindow(main).Visible));

            // Cancel at the save question stops the exit, and the main window stays.
            Ui.Answer(Ui.Reply(DialogResult.Cancel));
            Ui.Run(() => Click(main, "File_End"));
            Ui.Run(() => Assert.True(main.Visible));
            Assert.Contains("確認|データが変更されています。保存しますか？", Ui.Seen);

            // No discards the edit and ends the program. The read-only attribute and the lock file
            // are removed, the temp folder is emptied, and the file still holds the original n1.
            Ui.Answer(Ui.Reply(DialogResult.No));
            Ui.Run(() => Click(main, "File_End"));
            Ui.Run(() => Assert.False(main.Visible));
            Assert.Equal(0, (int)(File.GetAttributes(path) & FileAttributes.ReadOnly));
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(path), ".Sample.lock")));
            Assert.Empty(Directory.GetFiles(TempFolder));
            Assert.Contains(">n1</Name>", File.ReadAllText(path));
        }

        [Fact]
        public void J10_UndoAndRedoACellEditAndADelete()
        {
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                var window = OnlyWindow(main);
                Ui.Activate(window);
                var grid = Grid(window);
                Type(grid, 0, 0, "one");
                Type(grid, 0, 0, "two");
                Click(main, "Edit_Undo");
                Assert.Equal("one", grid[0, 0].Value);
                Ui.Press(window, Keys.Control | Keys.Y);
                Assert.Equal("two", grid[0, 0].Value);
                Select(grid, 0, 0, 0, 0);
                Ui.Call(window, "XgvViewer_KeyDown", grid, new KeyEventArgs(Keys.Delete));
                Assert.Equal("", grid[0, 0].Value);
                Ui.Press(window, Keys.Control | Keys.Z);
                Assert.Equal("two", grid[0, 0].Value);

                // Ctrl+D on row 1 moves r2 up. Undo puts both rows back, and redo deletes again.
                grid[0, 1].Value = "r1";
                grid[0, 2].Value = "r2";
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Ui.Press(window, Keys.Control | Keys.D);
                Ui.Press(window, Keys.Control | Keys.Z);
                Assert.Equal(new object[] { "r1", "r2" }, new[] { grid[0, 1].Value, grid[0, 2].Value });
                Ui.Press(window, Keys.Control | Keys.Y);
                Assert.Equal("r2", grid[0, 1].Value);
            });
        }

        [Fact]
        public void J11_InsertAndDeleteRowsAndColumns()
        {
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                var window = OnlyWindow(main);
                Ui.Activate(window);
                var grid = Grid(window);
                grid[0, 0].Value = "r0";
                grid[0, 1].Value = "r1";
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Click(main, "Edit_InsertRow");
                Assert.Null(grid[0, 1].Value);
                Assert.Equal("r1", grid[0, 2].Value);
                Assert.Equal(500, grid.RowCount);
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                Ui.Press(window, Keys.Control | Keys.D);
                Assert.Equal("r1", grid[0, 1].Value);

                grid.CurrentCell = grid[0, 0];
                Ui.Press(window, Keys.Control | Keys.Shift | Keys.I);
                Assert.Null(grid[0, 0].Value);
                Assert.Equal("r0", grid[1, 0].Value);
                Assert.Equal(200, grid.ColumnCount);
                grid.CurrentCell = grid[0, 0];
                Click(window, "DeleteColumnToolStripMenuItem");
                Assert.Equal("r0", grid[0, 0].Value);
                grid[1, 1].Value = "m2";
                grid[2, 1].Value = "t2";
            });
            // Keys as a user presses them: the shortcut starts no edit that a click then writes back.
            var view = Ui.Run(() => Grid(OnlyWindow(main)));
            // Deleting column 1 from (1,1) shifts t2 from column 2 into that cell.
            ClickOn(view, () => view.GetCellDisplayRectangle(1, 1, false));
            Xdo("key ctrl+shift+d");
            ClickOn(view, () => view.GetCellDisplayRectangle(0, 4, false));
            Ui.Run(() => Assert.Equal("t2", view[1, 1].Value));
            // A click after the column menu leaves the clicked cell alone selected and shown.
            ClickOn(view, () => view.GetCellDisplayRectangle(2, -1, false), "click 3");
            Xdo("key Escape");
            ClickOn(view, () => view.GetCellDisplayRectangle(1, 1, false));
            Ui.Run(() =>
            {
                Assert.Single(view.SelectedCells);
                Assert.Equal("t2", Ui.Field<TextBox>(OnlyWindow(main), "TbxCellData").Text);
            });
        }

        [Fact]
        public void J12_SettingsToggleAreSavedAndAutoSetNamesColumns()
        {
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                Click(main, "Settings_BootWindow");
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "Settings_BootWindow").Checked);
                var grid = Grid(OnlyWindow(main));
                // With AutoSet on, leaving a typed cell in unnamed column 3 names it D, the letter
                // for index 3 counted from A. Once AutoSet is off, column 4 stays unnamed.
                Type(grid, 3, 0, "v");
                grid.CurrentCell = grid[0, 1];
                Assert.Equal("D", grid.Columns[3].HeaderText);
                Click(main, "Settings_AutoSet");
                Type(grid, 4, 0, "v");
                grid.CurrentCell = grid[0, 1];
                Assert.Equal("", grid.Columns[4].HeaderText);
            });
            // Starting again reads the settings back from the file, so AutoSet shows unchecked.
            Ui.CloseAll();
            var next = Ui.StartMain();
            Ui.Run(() =>
            {
                Assert.Empty(Ui.DataWindows(next));
                Assert.False(Ui.Field<ToolStripMenuItem>(next, "Settings_AutoSet").Checked);
            });
            Assert.Contains("Boot=False", File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "Settings.ini"));
        }

        [Fact]
        public void J13_FileLinkShowsFullPathOrFileName()
        {
            SettingsData.BootWindow = false;
            string file = WriteFxml("file.txt", "x");
            Ui.Answer(Ui.Reply(DialogResult.No));
            var main = Ui.StartMain(WriteFxml(text: Fxml.Replace(">n1<", ">" + file + "<")));
            Ui.Run(() =>
            {
                var grid = Grid(OnlyWindow(main));
                Assert.Equal(file, grid[0, 0].FormattedValue);
                Assert.Equal(Color.Blue, grid[0, 0].Style.ForeColor);
                Click(main, "FileLink_FileName");
                Assert.Equal("file.txt", grid[0, 0].FormattedValue);
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "FileLink_FullPath").Checked);
                // An edit left unchanged keeps the path behind the file name.
                grid.CurrentCell = grid[0, 0];
                grid.BeginEdit(true);
                grid.EndEdit();
                Assert.Equal(file, grid[0, 0].Value);
                Ui.Call(OnlyWindow(main), "XgvViewer_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
            });
            Assert.True(Opened(file));
            Assert.Contains("FileLink=FileName", File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "Settings.ini"));
        }

        [Fact]
        public void J14_FileUnlockerClearsTheLockOrSaysThereIsNone()
        {
            string path = WriteFxml();
            FileExclusiveControl.LockFile(path);
            var main = Ui.StartMain();
            Ui.Answer(Ui.PickFile(path));
            Ui.Run(() => Click(main, "customToolStripMenuItem1"));
            Assert.Equal(0, (int)(File.GetAttributes(path) & FileAttributes.ReadOnly));
            Ui.Answer(Ui.PickFile(path), Ui.Reply(DialogResult.OK));
            Ui.Run(() => Click(main, "customToolStripMenuItem1"));
            Assert.Contains("|このファイルはロックされていません。", Ui.Seen);
        }

        [Fact]
        public void J15_LanguageSwitchRelabelsEveryWindowAndIsSaved()
        {
            var main = Ui.StartMain();
            // A message box shown before (here the File Unlocker's) stays among Mono's owned forms.
            Ui.Answer(Ui.PickFile(WriteFxml()), Ui.Reply(DialogResult.OK));
            Ui.Run(() => Click(main, "customToolStripMenuItem1"));
            Ui.Run(() =>
            {
                var window = OnlyWindow(main);
                Ui.Press(window, Keys.Control | Keys.F);
                Click(main, "Language_En");
                Assert.Equal("File(&F)", Ui.Field<ToolStripItem>(main, "FileFToolStripMenuItem").Text);
                Assert.Equal("Insert column", Ui.Field<ToolStripItem>(main, "Edit_InsertColumn").Text);
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "Language_En").Checked);
                Assert.False(Ui.Field<ToolStripMenuItem>(main, "Language_Jp").Checked);
                Assert.Equal("Cell data:", Ui.Field<Control>(window, "label2").Text);
                Assert.Equal("Settings(&S)", Ui.Field<ToolStripItem>(window, "MenuItem_Settings").Text);
                Assert.Equal("Find and replace", Ui.Field<Form>(window, "SearchWindow").Text);
            });
            string ini = Path.Combine(Path.GetDirectoryName(TempFolder), "Settings.ini");
            Assert.Contains("mode=En", File.ReadAllText(ini));
            Ui.Run(() =>
            {
                Click(main, "Language_Jp");
                Assert.Equal("ファイル(&F)", Ui.Field<ToolStripItem>(main, "FileFToolStripMenuItem").Text);
            });
            Assert.Contains("mode=Jp", File.ReadAllText(ini));
        }

        [Fact]
        public void J16_VersionAndSoftwareDialogsShowTheAssembly()
        {
            var main = Ui.StartMain();
            var info = System.Diagnostics.FileVersionInfo.GetVersionInfo(typeof(Main).Assembly.Location);
            var texts = new List<string>();
            Action<Form> read = dialog => { texts.Add(dialog.Text + "|" + Ui.Field<Label>(dialog, "LblInfo").Text); dialog.Close(); };
            Ui.Answer(read, read);
            Ui.Run(() => Click(main, "Option_Version"));
            Ui.Run(() => Click(main, "Option_Soft"));
            Assert.Equal(2, texts.Count);
            Assert.StartsWith("バージョン情報|XmlEditer", texts[0]);
            Assert.Contains(info.ProductVersion, texts[0]);
            Assert.StartsWith("ソフトウェア情報|XmlEditer", texts[1]);
            Assert.Contains(info.CompanyName, texts[1]);
        }

        [Fact]
        public void J17_LinksGoToTheSystemOpener()
        {
            var main = Ui.StartMain();
            Ui.Run(() => Click(main, "Help_Help"));
            Assert.True(Opened("http://quad-arrow.example/gp-editor/gp-editorhelp"));
            Ui.Run(() => Click(main, "Donation_Amazon"));
            Assert.True(Opened("http://amzn.asia/3HF3LHO"));
            Ui.Answer(dialog =>
            {
                var label = Ui.Field<LinkLabel>(dialog, "LblEn");
                Ui.Call(dialog, "LinkClicked", label, new LinkLabelLinkClickedEventArgs(label.Links[0]));
                dialog.Close();
            });
            Ui.Run(() => Click(main, "Donation_PayPal"));
            Assert.True(Opened("http://donate.example/gp-editor"));
            Ui.Run(() => Assert.True(main.Visible));
        }

        [Fact]
        public void J18_DroppedFxmlFilesOpen()
        {
            SettingsData.BootWindow = false;
            string path = WriteFxml();
            var main = Ui.StartMain();
            Ui.Answer(Ui.Reply(DialogResult.No));
            Ui.Run(() =>
            {
                var data = new DataObject(DataFormats.FileDrop, new[] { path, "/tmp/other.txt" });
                Ui.Call(main, "Main_DragDrop", main, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            });
            Ui.Run(() => Assert.Equal("Sample.fxml", OnlyWindow(main).Text));
        }

        [Fact]
        public void J19_BackupsAreListedOpenedAndDeleted()
        {
            Directory.CreateDirectory(TempFolder);
            File.WriteAllText(Path.Combine(TempFolder, "_One.fxml"), Fxml);
            File.WriteAllText(Path.Combine(TempFolder, "_Two.fxml"), Fxml);
            File.SetLastWriteTime(Path.Combine(TempFolder, "_Two.fxml"), new DateTime(2026, 1, 2, 21, 5, 0));
            Ui.Answer(Ui.Reply(DialogResult.Yes));
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                var list = Assert.Single(main.OwnedForms.OfType<AutoSaveList>());
                var items = Ui.Field<ListView>(list, "LstvFile").Items;
                Assert.Equal(new[] { "_One", "_Two" }, items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Assert.EndsWith(" 21:05:00", items.Cast<ListViewItem>().First(i => i.Text == "_Two").SubItems[1].Text);
                // Opening _One loads it into a window titled _One.fxml and deletes that backup.
                // Closing the list leaves the temp folder empty.
                items.Cast<ListViewItem>().First(i => i.Text == "_One").Selected = true;
                Click(list, "BtnOpen");
                Assert.Equal("_One.fxml", OnlyWindow(main).Text);
                Assert.Equal("n1", Grid(OnlyWindow(main))[0, 0].Value);
                Assert.False(File.Exists(Path.Combine(TempFolder, "_One.fxml")));
                Click(list, "BtnClose");
            });
            Assert.Empty(Directory.GetFiles(TempFolder));
        }

        [Fact]
        public void J20_AutosaveWritesTheWindowIntoTemp()
        {
            var main = Ui.StartMain();
            Ui.Run(() =>
            {
                var window = OnlyWindow(main);
                Grid(window).Columns[0].HeaderText = "Name";
                Grid(window)[0, 0].Value = "kept";
                Ui.Call(window, "AutoSave");
            });
            Assert.Contains(">kept</Name>", File.ReadAllText(Path.Combine(TempFolder, "_NewFile-1.fxml")));
        }
    }
}
