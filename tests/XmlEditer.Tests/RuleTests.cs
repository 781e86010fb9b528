/*
 * Checks the editor's rules with xUnit facts: how the settings file is read and written back, the
 * XML converter's round trip and its failure path, the lock file, the command history, and
 * window-level editing, saving, CSV import, column naming and search. Facts that touch the UI
 * build their state through NewWindow and run their steps inside Ui.Run. Dialog answers are queued
 * with Ui.Answer before the step that raises the dialog. Shown messages are read back from Ui.Seen
 * as "caption|text" strings, so some asserts come after Ui.Run returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static XmlEditer.Tests.Samples;

namespace XmlEditer.Tests
{
    /// <summary>The rules, branches and error paths that the jobs rest on.</summary>
    public class RuleTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each fact and disposes it afterwards, so windows left
        /// open by one fact are closed before the next one starts.
        /// </summary>
        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>A main window with one new data window, as the program starts.</summary>
        static XmlDataWindow NewWindow(out Main main)
        {
            // InitData runs first, so the flags set after it override whatever the settings file
            // holds for this window's start.
            Ui.Run(() => { SettingsData.InitData(); SettingsData.BootWindow = true; SettingsData.AutoSet = true; });
            main = Ui.StartMain();
            // Single throws unless the started main window holds exactly one data window.
            var window = Ui.DataWindows(main).Single();
            Ui.Activate(window);
            return window;
        }

        [Fact]
        public void Settings_ReadBackDefaultForMissingKeysAndOtherLinesKept()
        {
            // The settings file sits beside the test binaries, and InitData reads that same file.
            string ini = AppDomain.CurrentDomain.BaseDirectory + "Settings.ini";
            File.WriteAllText(ini, "[Other]\nx=1\n[Settings]\nBoot=False\nExtra=keep\n[Last]\ny=2\n");
            // Boot comes from the file, while the missing Zoom, AutoSet and IndicationFileLink
            // keys fall back to 100, true and FullPath.
            SettingsData.InitData();
            Assert.False(SettingsData.BootWindow);
            Assert.Equal(100, SettingsData.Zoom);
            Assert.True(SettingsData.AutoSet);
            Assert.Equal(Common.EnumIndicationFileLink.FullPath, SettingsData.IndicationFileLink);
            // The second InitData reads back the values just assigned, which shows that the
            // setters write through to the file.
            SettingsData.AutoSet = false;
            SettingsData.BootWindow = true;
            SettingsData.InitData();
            Assert.False(SettingsData.AutoSet);
            Assert.True(SettingsData.BootWindow);
            // The Boot line is rewritten in place, the unknown Extra key and the other sections
            // are kept, and the new AutoSet key is added at the end of its section. Zoom never
            // appears because only assigned keys are written.
            Assert.Equal("[Other]\nx=1\n[Settings]\nBoot=True\nExtra=keep\nAutoSet=False\n[Last]\ny=2\n", File.ReadAllText(ini));
        }

        [Fact]
        public void Converter_RoundTripKeepsEverythingAndBadFilesFail()
        {
            var columns = new[]
            {
                new Common.ColumnInfo("Name", "Name", 120, Common.EnumColumnType.Normal),
                new Common.ColumnInfo("Tags", "Tags", 80, Common.EnumColumnType.DataList),
                new Common.ColumnInfo("Kind", "Kind", 90, Common.EnumColumnType.ComboList),
            };
            // The cell array is indexed [column, row], so cells[1, 0] is the Tags value of row 0.
            // Row 1 is a comment row with only its first cell set.
            var rows = new[] { new Common.RowInfo(30), new Common.RowInfo(21), new Common.RowInfo(22) };
            var cells = new Common.CellData[3, 3];
            cells[0, 0] = new Common.CellData(Color.Red, Color.Blue, "n1", true, false);
            cells[1, 0] = new Common.CellData(Color.White, Color.Black, "a;b", false, false);
            cells[2, 0] = new Common.CellData(Color.White, Color.Black, "x", false, false);
            cells[0, 1] = new Common.CellData(Color.White, Color.Black, "note", false, true);
            cells[0, 2] = new Common.CellData(Color.Empty, Color.Empty, "n2", false, false);
            // The value starts with the separator and holds markup characters, and it must survive
            // both the list splitting and XML escaping.
            cells[1, 2] = new Common.CellData(Color.White, Color.Black, ";a&<b", false, false);
            cells[2, 2] = new Common.CellData(Color.White, Color.Black, "y", false, false);
            var dataList = new Dictionary<string, Dictionary<string, string>> { { "Tags", new Dictionary<string, string> { { "a", "" }, { "b", "" } } } };
            var comboList = new Dictionary<string, List<string>> { { "Kind", new List<string> { "x", "y" } } };
            string path = Path.Combine(NewDir(), "Round.fxml");
            // The separator passed in FileInfo is ';', and GetGridData returns it in
            // info.Separate.
            XmlConverter.ConvertGridData("Round", new Common.FileInfo(';'), columns, rows, cells, dataList, comboList).Save(path);
            // A comment row is saved as an XML comment, not as an element.
            Assert.Contains("<!--note-->", File.ReadAllText(path));

            Common.FileInfo info;
            Common.ColumnInfo[] c;
            Common.RowInfo[] r;
            Common.CellData[,] b;
            Dictionary<string, Dictionary<string, string>> dl;
            Dictionary<string, List<string>> cl;
            Assert.True(XmlConverter.GetGridData(path, out info, out c, out r, out b, out dl, out cl));
            Assert.Equal(';', info.Separate);
            // The DataList member holds each column's type and is used here as it stands.
            Assert.Equal(new[] { "Name:120:Normal", "Tags:80:DataList", "Kind:90:ComboList" }, c.Select(x => x.ColumnName + ":" + x.Width + ":" + x.DataList));
            Assert.Equal(new[] { 30, 21, 22 }, r.Select(x => x.Height));
            Assert.Equal(Color.Red.ToArgb(), b[0, 0].BackColor.ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), b[0, 0].FontColor.ToArgb());
            Assert.True(b[0, 0].WrapMode);
            Assert.Equal("a;b", b[1, 0].Value);
            Assert.True(b[0, 1].CommentRow);
            Assert.Equal("note", b[0, 1].Value);
            Assert.Equal(Color.White.ToArgb(), b[0, 2].BackColor.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), b[0, 2].FontColor.ToArgb());
            Assert.Equal(";a&<b", b[1, 2].Value);
            Assert.Equal(new[] { "a", "b" }, dl["Tags"].Keys);
            Assert.Equal(new[] { "x", "y" }, cl["Kind"]);

            // Once one explicit white BackColor attribute is stripped, the file no longer loads.
            // GetGridData then shows a format error, which the queued OK closes, and returns
            // false.
            File.WriteAllText(path, File.ReadAllText(path).Replace(" BackColor=\"255,255,255\"", ""));
            Ui.Answer(Ui.Reply(DialogResult.OK));
            Assert.False(Ui.Run(() => XmlConverter.GetGridData(path, out info, out c, out r, out b, out dl, out cl)));
            Assert.Contains("ファイル形式エラー|ファイルを開けませんでした。", Ui.Seen);

            // A bound grid's table: markup characters and an empty number come back as they were.
            var table = new DataTable();
            table.Columns.Add("Text");
            table.Columns.Add("Count", typeof(int));
            // DBNull in the int column must load back as DBNull, not as zero or an empty string.
            table.Rows.Add("a&<b", DBNull.Value);
            Ui.Run(() =>
            {
                // The view is placed on a shown form so that its binding has produced rows before
                // the conversion reads them.
                var form = new Form();
                var view = new DataGridView { DataSource = table };
                form.Controls.Add(view);
                form.Show();
                XmlConverter.ConvertDataGrid(view, "Table").Save(path);
                form.Close();
            });
            string element;
            DataTable loaded, colours;
            XmlConverter.GetXmlData(path, out element, out loaded, out colours);
            Assert.Equal(new object[] { "a&<b", DBNull.Value }, loaded.Rows[0].ItemArray);
        }

        [Fact]
        public void FileLock_HolderIsReadOrUnknownAndUnlockClearsBoth()
        {
            // The lock's side file is named after the sample file with a leading dot and a .lock
            // extension, and it sits in the same directory.
            string path = WriteFxml();
            string lockFile = Path.Combine(Path.GetDirectoryName(path), ".Sample.lock");
            string machine, user;
            Assert.False(FileExclusiveControl.CheckFileLock(path, out machine, out user));
            FileExclusiveControl.LockFile(path);
            Assert.True(FileExclusiveControl.CheckFileLock(path, out machine, out user));
            Assert.Equal(Environment.MachineName, machine);
            Assert.Equal(Environment.UserName, user);
            // Once the side file is deleted, the path still reports as locked, but the holder
            // falls back to "unknown". The lock state therefore does not rest on that file alone,
            // and the file only supplies the names.
            File.Delete(lockFile);
            Assert.True(FileExclusiveControl.CheckFileLock(path, out machine, out user));
            Assert.Equal("unknown", machine);
            Assert.Equal("unknown", user);
            // UnlockFile clears the lock and removes the side file together.
            FileExclusiveControl.LockFile(path);
            FileExclusiveControl.UnlockFile(path);
            Assert.False(FileExclusiveControl.CheckFileLock(path, out machine, out user));
            Assert.False(File.Exists(lockFile));
        }

        /// <summary>
        /// Each call is logged with its verb, so the tests can check the exact order in which the
        /// manager calls a command.
        /// </summary>
        class Step : ICommand
        {
            readonly List<string> Log;
            readonly string Name;
            public Step(List<string> log, string name) { Log = log; Name = name; }
            public void Invoke() { Log.Add("do " + Name); }
            public void Undo() { Log.Add("undo " + Name); }
            public void Redo() { Log.Add("redo " + Name); }
        }

        [Fact]
        public void Commands_KeepTwentyStepsAndANewCommandClearsRedo()
        {
            var log = new List<string>();
            // With a limit of 20, the 21st Invoke drops step 1, so only 20 of the 21 Undo calls
            // take effect and the last one does nothing.
            var manager = new CommandManager(20);
            for (int i = 1; i <= 21; i++)
                manager.Invoke(new Step(log, i.ToString()));
            for (int i = 0; i < 21; i++)
                manager.Undo();
            Assert.Equal("undo 2", log.Last());
            Assert.DoesNotContain("undo 1", log);
            // Redo re-applies step 2. The new command then empties the redo history, so the
            // following Redo adds nothing, and the log ends with "redo 2" and "do new".
            manager.Redo();
            manager.Invoke(new Step(log, "new"));
            manager.Redo();
            Assert.Equal(new[] { "redo 2", "do new" }, log.Skip(log.Count - 2));
        }

        [Fact]
        public void Commands_UndoAndRedoEachRowAndColumnChange()
        {
            Main main;
            var window = NewWindow(out main);
            var grid = Grid(window);
            Ui.Run(() =>
            {
                // Hidden, the grid skips the repaint that every changed cell asks for.
                window.Hide();
                grid[0, 0].Value = "a";
                grid[1, 0].Value = "b";
                grid[0, 1].Value = "c";
                // The state includes the row and column counts, so an insert or delete that leaves
                // the four values unchanged still shows up.
                Func<string> state = () => string.Join(",", grid[0, 0].Value, grid[1, 0].Value, grid[0, 1].Value, grid[1, 1].Value, grid.RowCount, grid.ColumnCount);
                string before = state();
                var changes = new Action[]
                {
                    () => { grid.ClearSelection(); grid.Rows[0].Selected = true; window.InsertRow(string.Empty); },
                    () => { grid.ClearSelection(); grid.Rows[0].Selected = true; window.DeleteRow(); },
                    () => { grid.CurrentCell = grid[0, 0]; window.InsertColumn(); },
                    () => { grid.CurrentCell = grid[0, 0]; window.DeleteColumn(); },
                };
                // Each change must alter the state, be fully reversed by Undo and reproduced by
                // Redo. The final Undo returns the grid to `before`, so every change starts from
                // the same grid.
                foreach (var change in changes)
                {
                    change();
                    string after = state();
                    Assert.NotEqual(before, after);
                    window.Undo();
                    Assert.Equal(before, state());
                    window.Redo();
                    Assert.Equal(after, state());
                    window.Undo();
                }
            });
        }

        [Fact]
        public void Window_SaveDataRulesAndHeaderNames()
        {
            Main main;
            var window = NewWindow(out main);
            var grid = Grid(window);
            Ui.Run(() =>
            {
                Common.FileInfo info;
                Common.ColumnInfo[] columns;
                Common.RowInfo[] rows;
                Common.CellData[,] cells;
                string error;
                Assert.Equal(XmlDataWindow.EnumGetSaveDataErrorType.ColumnNonSet, window.GetSaveData(true, out info, out columns, out rows, out cells, out error));
                Ui.Answer(Ui.Reply(DialogResult.OK));
                window.Save();

                grid.Columns[0].HeaderText = "Name";
                grid[0, 0].Value = "x";
                grid[0, 3].Value = "y";
                // Row 9 is filled only in column 1, which has no name. With rows 0 and 3 filled in
                // the named column, GetRowsInfo returns four entries.
                grid[1, 9].Value = "beyond the named columns";
                Assert.Equal(4, window.GetRowsInfo(1).Length);
                Assert.Equal(XmlDataWindow.EnumGetSaveDataErrorType.None, window.GetSaveData(true, out info, out columns, out rows, out cells, out error));
                // Only the named column is saved.
                Assert.Single(columns);

                // GetInitHeaderText is private and called by reflection. 26 maps to "BA" rather
                // than "AA", so after "Z" the letters run as digits where A stands for zero.
                Assert.Equal(new[] { "A", "Z", "BA", "BB" }, new[] { 0, 25, 26, 27 }.Select(i => (string)Ui.Call(window, "GetInitHeaderText", i)));
            });
            Assert.Contains("エラー|列名が設定されていません。", Ui.Seen);
        }

        [Fact]
        public void CsvImport_WithoutHeaderRowKeepsEveryLineAsData()
        {
            string csv = Path.Combine(NewDir(), "in.csv");
            // Each line holds a different number of fields, and the last line has one.
            File.WriteAllText(csv, "a,b\r\nc,d\r\ne\r\n", Encoding.GetEncoding("Shift_JIS"));
            Main main;
            NewWindow(out main);
            // The file dialog gets the CSV path, and the header-row question gets No, so the first
            // line stays as data and the headers keep their own names.
            Ui.Answer(Ui.PickFile(csv), Ui.Reply(DialogResult.No));
            Ui.Run(() => Click(main, "Import_Csv"));
            Ui.Run(() =>
            {
                var grid = Grid(Ui.DataWindows(main).Last());
                Assert.NotEqual("a", grid.Columns[0].HeaderText);
                Assert.Equal("a", grid[0, 0].Value);
                Assert.Equal("d", grid[1, 1].Value);
                Assert.Equal("e", grid[0, 2].Value);
            });
            // An empty file is refused with a message.
            File.WriteAllText(csv, "");
            // The third answer closes the format error that the empty file raises, and that error
            // is the last message shown.
            Ui.Answer(Ui.PickFile(csv), Ui.Reply(DialogResult.No), Ui.Reply(DialogResult.OK));
            Ui.Run(() => Click(main, "Import_Csv"));
            Assert.Equal("ファイル形式エラー|ファイルを開けませんでした。", Ui.Seen.Last());
        }

        [Fact]
        public void ColumnDialog_RefusesBadNamesDuplicatesAndBadLists()
        {
            Main main;
            var window = NewWindow(out main);
            var grid = Grid(window);
            Ui.Run(() =>
            {
                grid.Columns[0].HeaderText = "Name";
                // The form edits column 3. The header stays empty after each refused name, so a
                // refusal writes nothing to the grid.
                var form = new SetColumnHeaderTextForm(grid, 3, window);
                var name = Ui.Field<TextBox>(form, "TbxColumnText");
                var close = Ui.Field<Button>(form, "BtnClose");
                // The names are refused for starting with a digit, starting with "xml", holding a
                // space, being empty, and duplicating column 0. The first four give the XML-name
                // error and the last gives the duplicate error.
                foreach (string bad in new[] { "1st", "xmlData", "a b", "", "Name" })
                {
                    name.Text = bad;
                    Ui.Answer(Ui.Reply(DialogResult.OK));
                    Ui.Call(form, "Btn_Click", close, EventArgs.Empty);
                    Assert.Equal("", grid.Columns[3].HeaderText);
                }
                name.Text = "Parts";
                // Once the column is switched to a list column, closing with no parameters is
                // refused, and then two equal parameters are refused.
                Ui.Call(form, "BtnListColumn_Click", null, EventArgs.Empty);
                var list = Ui.Field<DataGridView>(form, "DgvDataListParameter");
                Ui.Answer(Ui.Reply(DialogResult.OK));
                Ui.Call(form, "Btn_Click", close, EventArgs.Empty);
                list.Rows.Add("p");
                list.Rows.Add("p");
                Ui.Answer(Ui.Reply(DialogResult.OK));
                Ui.Call(form, "Btn_Click", close, EventArgs.Empty);
                Assert.IsType<XmlGridViewColumn>(grid.Columns[3]);
            });
            var errors = Ui.Seen.Where(s => s.StartsWith("エラー|")).Select(s => s.Split('|')[1]).ToArray();
            Assert.Equal(4, errors.Count(e => e.StartsWith("XMLの名前として使えない列名です。")));
            Assert.Equal(new[] { "同じ列名が既にあります。", "パラメーターを1つ以上入力してください。", "同じパラメーターが重複しています。" }, errors.Skip(4));
        }

        [Fact]
        public void Search_WrapsAroundAndKeepsToTheSelection()
        {
            Main main;
            var window = NewWindow(out main);
            var grid = Grid(window);
            Ui.Run(() =>
            {
                grid[0, 0].Value = "hit";
                grid[5, 5].Value = "hit";
                // With one cell selected, the search covers the whole grid, so Next passes the hit
                // at [5, 5] and wraps to [0, 0].
                Select(grid, 5, 5, 5, 5);
                var search = new Search(grid, "hit");
                search.Show();
                Click(search, "BtnSearchNext");
                Assert.Equal(grid[0, 0], grid.CurrentCell);

                Select(grid, 1, 1, 3, 3);
                Ui.Answer(Ui.Reply(DialogResult.OK));
                Click(search, "BtnSearchAll");
                Assert.Empty(Ui.Field<ListView>(search, "LstSearch").Items);
                // The six-by-six selection holds both hits, and later moves keep all 36 cells
                // selected while the current cell steps between them.
                Select(grid, 0, 0, 5, 5);
                Click(search, "BtnSearchAll");
                Assert.Equal(2, Ui.Field<ListView>(search, "LstSearch").Items.Count);
                // Find next moves through the selection and wraps, keeping it selected.
                Click(search, "BtnSearchNext");
                Assert.Equal(grid[0, 0], grid.CurrentCell);
                Click(search, "BtnSearchNext");
                Assert.Equal(grid[5, 5], grid.CurrentCell);
                Assert.Equal(36, grid.SelectedCells.Count);
                search.Close();
            });
            Assert.Contains("|検索対象が見つかりません。", Ui.Seen);
        }
    }
}
