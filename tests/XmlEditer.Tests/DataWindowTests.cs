/*
 * Exercises one data window opened from the sample file. The constructor fixes the settings (no
 * boot window, auto column names, full-path file links, Japanese), starts Main with the written
 * sample and keeps its single data window and grid. Tests drive that window through menu items,
 * shortcuts, handlers called by name or real mouse and key input, then check grid values, styles,
 * dialog texts or the saved file. The assertions expect this sample data: n1, the comment row note
 * and n2 in column 0, rows 0 to 2; the data list a,b in column 1; and the combo value x in column
 * 2.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static XmlEditer.Tests.Samples;

namespace XmlEditer.Tests
{
    /// <summary>The jobs of a data window and the forms it opens (J21 to J32).</summary>
    public class DataWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these fields never carry one test's edits
        /// into another.
        /// </summary>
        readonly Main MainWindow;
        readonly XmlDataWindow Window;
        readonly XmlGridView GridView;

        public DataWindowTests()
        {
            // The settings are fixed before Main starts, so menu checks, automatic column naming
            // and link display start out the same in each test of this class.
            Ui.Run(() =>
            {
                SettingsData.InitData();
                SettingsData.BootWindow = false;
                SettingsData.AutoSet = true;
                SettingsData.IndicationFileLink = Common.EnumIndicationFileLink.FullPath;
                LanguageData.LanguageMode = LanguageData.EnumLanguage.Jp;
            });
            // The question raised when the sample opens is answered No; the main-window tests
            // answer Yes when they expect the file to be locked and read-only.
            Ui.Answer(Ui.Reply(DialogResult.No));
            MainWindow = Ui.StartMain(WriteFxml());
            // Single fails the setup unless exactly one data window opened.
            Window = Ui.DataWindows(MainWindow).Single();
            GridView = Grid(Window);
            Ui.Activate(Window);
        }

        /// <summary>
        /// xUnit calls this after each test, so the next test starts from a fresh Main.
        /// </summary>
        public void Dispose()
        {
            Ui.CloseAll();
        }

        /// <summary>
        /// Shortcut helper aimed at the data window; J31 presses keys on the grid itself instead.
        /// </summary>
        void Press(Keys keys)
        {
            Ui.Press(Window, keys);
        }

        [Fact]
        public void J21_TypingInTheCellDataBoxAndTabbingAcross()
        {
            Ui.Run(() =>
            {
                var box = Ui.Field<TextBox>(Window, "TbxCellData");
                GridView.CurrentCell = GridView[1, 0];
                GridView.CurrentCell = GridView[0, 2];
                Assert.Equal("n2", box.Text);
                Assert.Equal("Sample.fxml", Window.Text);
                box.Text = "typed";
                Assert.Equal("typed", GridView[0, 2].Value);
                Assert.Equal("Sample.fxml *", Window.Text);
                Ui.Call(Window, "Tbx_PreviewKeyDown", box, new PreviewKeyDownEventArgs(Keys.Tab));
                Assert.Equal(1, GridView.CurrentCell.ColumnIndex);
                Ui.Call(Window, "Tbx_PreviewKeyDown", box, new PreviewKeyDownEventArgs(Keys.Tab | Keys.Shift));
                Assert.Equal(0, GridView.CurrentCell.ColumnIndex);

                // Column 3 gets the same header as column 0. Leaving it with Tab raises the
                // duplicate-header warning, clears that header and keeps the current cell in
                // column 3.
                GridView.Columns[3].HeaderText = "Name";
                GridView.CurrentCell = GridView[3, 0];
                Ui.Answer(Ui.Reply(DialogResult.OK));
                Ui.Call(Window, "Tbx_PreviewKeyDown", box, new PreviewKeyDownEventArgs(Keys.Tab));
                Assert.Equal("", GridView.Columns[3].HeaderText);
                Assert.Equal(3, GridView.CurrentCell.ColumnIndex);
            });
            Assert.Contains("|同一ヘッダーがあります。", Ui.Seen);
        }

        [Fact]
        public void J22_CutCopyAndPasteCarryValuesAndColours()
        {
            Ui.Run(() =>
            {
                Select(GridView, 0, 0, 1, 0);
                Press(Keys.Control | Keys.C);
                Assert.Equal("255,0,0\f0,0,255\fn1\t255,255,255\f0,0,0\fa,b", Clipboard.GetText());
                // A one-cell target takes the whole copied block, so pasting at (4,5) fills (4,5)
                // and (5,5) and brings the red back colour along.
                Select(GridView, 4, 5, 4, 5);
                Press(Keys.Control | Keys.V);
                Assert.Equal("n1", GridView[4, 5].Value);
                Assert.Equal("a,b", GridView[5, 5].Value);
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), GridView[4, 5].Style.BackColor.ToArgb());
                // A two-cell target the same shape as the block is filled the same way.
                Select(GridView, 4, 6, 5, 6);
                Press(Keys.Control | Keys.V);
                Assert.Equal("a,b", GridView[5, 6].Value);

                // Cutting (0,2) and pasting into the 2x2 block (6,7)-(7,8) repeats the single
                // value n2 in all four cells and empties the source cell.
                Select(GridView, 0, 2, 0, 2);
                Press(Keys.Control | Keys.X);
                Select(GridView, 6, 7, 7, 8);
                Press(Keys.Control | Keys.V);
                Assert.True(new[] { GridView[6, 7], GridView[7, 7], GridView[6, 8], GridView[7, 8] }.All(c => (string)c.Value == "n2"));
                Assert.Equal("", GridView[0, 2].Value);

                // The copied cell stays marked until Escape, which also clears the clipboard text.
                Select(GridView, 0, 0, 0, 0);
                Press(Keys.Control | Keys.C);
                Assert.True(GridView.IsCopyOrCutCell(0, 0));
                Press(Keys.Escape);
                Assert.False(GridView.IsCopyOrCutCell(0, 0));
                Assert.Equal("", Clipboard.GetText());

                // Text copied from another program: CRLF rows and a trailing line break.
                Clipboard.SetText("p\tq\r\nr\ts\r\n");
                // With plain text, tabs split columns and CRLF splits rows, so p, q, r, s fill
                // (8,10)-(9,11). The trailing break adds no third row, so (8,12) stays null.
                Select(GridView, 8, 10, 8, 10);
                Press(Keys.Control | Keys.V);
                Assert.Equal(new object[] { "p", "q", "r", "s", null }, new[] { GridView[8, 10], GridView[9, 10], GridView[8, 11], GridView[9, 11], GridView[8, 12] }.Select(c => c.Value));
            });
        }

        [Fact]
        public void J23_RowHeaderMenuInsertsCopiedAndEmptyRowsDeletesAndComments()
        {
            Ui.Run(() =>
            {
                Select(GridView, 0, 0, 1, 0);
                GridView[0, 2].Selected = true;
                GridView[1, 2].Selected = true;
                Press(Keys.Control | Keys.C);
                GridView[0, 3].Value = "r3";
            });
            // A right-click on the row header opens the row menu.
            ClickOn(GridView, () => GridView.GetCellDisplayRectangle(-1, 3, false), "click 3");
            var menu = Ui.Field<ContextMenuStrip>(Window, "CmsRowRightClick");
            Assert.True(Ui.Run(() => menu.Visible));
            ClickOn(menu, () => Ui.Field<ToolStripItem>(Window, "InsertToolStripMenuItem").Bounds);
            Ui.Run(() =>
            {
                Assert.Equal(new object[] { "n1", "n2", "r3" }, new[] { GridView[0, 3].Value, GridView[0, 4].Value, GridView[0, 5].Value });
                Assert.Equal("a,b", GridView[1, 3].Value);
                Assert.Equal(500, GridView.RowCount);
                // A single undo takes back the whole two-row insertion, so r3 returns to row 3.
                Press(Keys.Control | Keys.Z);
                Assert.Equal("r3", GridView[0, 3].Value);

                // With row 0 selected, inserting an empty row moves n1 to row 1; deleting row 0
                // brings it back.
                GridView.ClearSelection();
                GridView.Rows[0].Selected = true;
                Click(Window, "InsertEmptyRowToolStripMenuItem");
                Assert.Null(GridView[0, 0].Value);
                Assert.Equal("n1", GridView[0, 1].Value);
                GridView.ClearSelection();
                GridView.Rows[0].Selected = true;
                Click(Window, "DeleteRowToolStripMenuItem");
                Assert.Equal("n1", GridView[0, 0].Value);

                // Ctrl+/ on row 2 marks it as a comment row, and the menu item turns that off. A
                // second Ctrl+/ marks it again before the save, so the file holds n2 as an XML
                // comment next to the sample's note comment.
                GridView.ClearSelection();
                GridView.Rows[2].Selected = true;
                Press(Keys.Control | Keys.OemQuestion);
                Assert.True(((XmlGridViewCell)GridView[0, 2]).CommentRow);
                Click(Window, "CommentRowToolStripMenuItem");
                Assert.False(((XmlGridViewCell)GridView[0, 2]).CommentRow);
                Press(Keys.Control | Keys.OemQuestion);
                Ui.Answer(Ui.Reply(DialogResult.Yes));
                Press(Keys.Control | Keys.S);
            });
            string saved = File.ReadAllText(Path.Combine(Window.FilePath, Window.FileName));
            Assert.Contains("<!--note-->", saved);
            Assert.Contains("<!--n2-->", saved);
        }

        [Fact]
        public void J24_BackAndFontColoursThroughTheColourDialogAndWrap()
        {
            Ui.Run(() =>
            {
                Select(GridView, 0, 2, 1, 2);
                Ui.Answer(Ui.PickColor(Color.Yellow));
                Click(Window, "ChangeCellColor");
                Assert.Equal(Color.Yellow, GridView[1, 2].Style.BackColor);
                Ui.Answer(Ui.PickColor(Color.Green));
                Click(Window, "FontColorChangeToolStripMenuItem");
                Assert.Equal(Color.Green, GridView[0, 2].Style.ForeColor);
                Press(Keys.Control | Keys.Z);
                Assert.NotEqual(Color.Green, GridView[0, 2].Style.ForeColor);
                Click(Window, "ChangeWrapMode");
                Assert.Equal(DataGridViewTriState.True, GridView[0, 2].Style.WrapMode);
            });
        }

        [Fact]
        public void J25_ColumnDialogMakesComboAndDataListColumnsFromTypedLists()
        {
            // Left to the mouse and keys, as a user works it; leaving a column without a valid
            // name is refused.
            Ui.Answer(Ui.User, Ui.Reply(DialogResult.OK));
            // Clicking the header of column 3 opens the column header dialog, which the next line
            // requires to be the only one open.
            ClickOn(GridView, () => GridView.GetCellDisplayRectangle(3, -1, false), "click --repeat 2 --delay 80 1");
            var dialog = Ui.Run(() => Assert.Single(Application.OpenForms.OfType<SetColumnHeaderTextForm>()));
            // Types a column name, presses the combo or data-list button, then enters each
            // comma-separated value into that button's list grid, ending each value with Return.
            Action<string, string, string> typeList = (name, button, list) =>
            {
                ClickOn(Ui.Field<Control>(dialog, "TbxColumnText"));
                Xdo("type " + name);
                ClickOn(Ui.Field<Control>(dialog, button));
                var grid = Ui.Field<DataGridView>(dialog, button == "BtnComboColumn" ? "DgvComboList" : "DgvDataListParameter");
                ClickOn(grid, () => grid.GetCellDisplayRectangle(0, 0, false));
                foreach (string value in list.Split(','))
                {
                    Xdo("type " + value);
                    Xdo("key Return");
                }
            };
            typeList("Fruit", "BtnComboColumn", "a,b,c");
            // Next accepts Fruit and empties the name box for the following column.
            ClickOn(Ui.Field<Control>(dialog, "BtnNext"));
            Assert.Equal("", Ui.Run(() => Ui.Field<TextBox>(dialog, "TbxColumnText").Text));
            // Close with the name box still empty is refused with the name error checked at the
            // end, so the dialog stays open for the Size column.
            ClickOn(Ui.Field<Control>(dialog, "BtnClose"));
            typeList("Size", "BtnListColumn", "w,h,d");
            ClickOn(Ui.Field<Control>(dialog, "BtnClose"));
            Ui.Run(() =>
            {
                // Fruit became combo column 3 and Size became data-list column 4, and each keeps
                // its typed list in order.
                Assert.False(dialog.Visible);
                Assert.IsType<XmlGridViewComboColumn>(GridView.Columns[3]);
                Assert.IsType<XmlGridViewDataListColumn>(GridView.Columns[4]);
                Assert.Equal(new[] { "a", "b", "c" }, Window.GetColumnComboList("Fruit"));
                Assert.Equal(new[] { "w", "h", "d" }, Window.GetColumnDataKeyList("Size"));
            });
            Assert.Contains(Ui.Seen, s => s.StartsWith("エラー|XMLの名前として使えない列名です。"));
        }

        [Fact]
        public void J26_DataCardShowsTheRowEditsItAndMovesWithLanguage()
        {
            Ui.Run(() =>
            {
                GridView.CurrentCell = GridView[0, 0];
                Click(Window, "DispDataCard");
                var card = Assert.Single(Window.OwnedForms.OfType<DataCard>());
                var fields = Ui.Field<FlowLayoutPanel>(card, "FlpData").Controls;
                Assert.IsType<CardItem>(fields[0]);
                var listBoxes = Ui.Field<Panel>(fields[1], "PnlChildren");
                Assert.Equal(2, listBoxes.Controls.Count);
                Assert.All(listBoxes.Controls.Cast<Control>(), child => Assert.True(child.Bottom <= listBoxes.ClientSize.Height));
                Assert.IsType<CardComboItem>(fields[2]);
                ((CardItem)fields[0]).ItemValue = "edited";
                Assert.Equal("edited", GridView[0, 0].Value);
                ((CardListItemNewChild)listBoxes.Controls[0]).ItemValue = "";
                Assert.Equal(",b", GridView[1, 0].Value);

                // Next moves the grid to row 1, and the title shows the 1-based line number 2.
                // PageUp in a field moves back to row 0.
                Click(card, "TsbNext");
                Assert.Equal(1, GridView.CurrentCell.RowIndex);
                Assert.Equal("Data Card : Line No.2", card.Text);
                var box = Ui.Field<FlowLayoutPanel>(card, "FlpData").Controls.OfType<CardItem>().First().TbxValue;
                Ui.Call(card, "TbxData_PreviewKeyDown", box, new PreviewKeyDownEventArgs(Keys.PageUp));
                Assert.Equal(0, GridView.CurrentCell.RowIndex);

                // Switching the language relabels the open card's tooltips without reopening it.
                Click(MainWindow, "Language_En");
                Assert.Equal("Previous row", Ui.Field<ToolStripItem>(card, "TsbPrev").ToolTipText);
                Assert.Equal("Next row", Ui.Field<ToolStripItem>(card, "TsbNext").ToolTipText);
                Click(MainWindow, "Language_Jp");
            });
        }

        [Fact]
        public void J27_ZoomFormSetsTheScaleAndSavedWidthsStayUnzoomed()
        {
            Ui.Answer(dialog => { Ui.Field<ListBox>(dialog, "LbxScale").SelectedIndex = 0; Click(dialog, "BtnCancel"); });
            Ui.Run(() => Click(Window, "BtnScale"));
            Ui.Run(() => Assert.Equal(1f, GridView.ZoomScale));
            // The dialog reopens at index 3 (100%). Picking index 5 gives scale 1.5, the button
            // text 150% and trackbar position 5.
            Ui.Answer(dialog =>
            {
                Assert.Equal(3, Ui.Field<ListBox>(dialog, "LbxScale").SelectedIndex);
                Ui.Field<ListBox>(dialog, "LbxScale").SelectedIndex = 5;
                Click(dialog, "BtnOk");
            });
            Ui.Run(() => Click(Window, "BtnScale"));
            Ui.Run(() =>
            {
                Assert.Equal(1.5f, GridView.ZoomScale);
                Assert.Equal("150%", Ui.Field<Button>(Window, "BtnScale").Text);
                Assert.Equal(5, Ui.Field<TrackBar>(Window, "TbrScale").Value);
                // Column 0's 120-pixel width is displayed as 120 × 1.5 = 180, while the column
                // data used for saving still holds 120.
                GridView.Refresh();
                Assert.Equal(180, GridView.Columns[0].Width);
                Assert.Equal(120, Window.GetColumnsData()[0].Width);
            });
        }

        [Fact]
        public void J28_NewSeparatorRejoinsDataListValuesAndIsSaved()
        {
            Ui.Answer(dialog => { Ui.Field<TextBox>(dialog, "TbxSepa").Text = ""; Click(dialog, "BtnOk"); });
            Ui.Run(() => Click(Window, "Settings_Separator"));
            Ui.Run(() => Assert.Equal("a,b", GridView[1, 0].Value));
            Ui.Answer(dialog => { Ui.Field<TextBox>(dialog, "TbxSepa").Text = ";"; Click(dialog, "BtnOk"); });
            Ui.Run(() =>
            {
                Click(Window, "Settings_Separator");
                Assert.Equal("a;b", GridView[1, 0].Value);
                Ui.Answer(Ui.Reply(DialogResult.Yes));
                Press(Keys.Control | Keys.S);
            });
            string saved = File.ReadAllText(Path.Combine(Window.FilePath, Window.FileName));
            Assert.Contains("Separate=\";\"", saved);
            Assert.Matches(@"<Data>a</Data>\s*<Data>b</Data>", saved);
        }

        [Fact]
        public void J29_SearchFindsNextAllAndReplaces()
        {
            Ui.Run(() =>
            {
                GridView[3, 4].Value = "n1n1";
                GridView.Columns[3].HeaderText = "More";
                Select(GridView, 0, 0, 0, 0);
                Press(Keys.Control | Keys.F);
                var search = Ui.Field<Search>(Window, "SearchWindow");
                Assert.Equal("n1", Ui.Field<TextBox>(search, "TbxSearchString").Text);
                Click(search, "BtnSearchNext");
                Assert.Equal(GridView[3, 4], GridView.CurrentCell);
                Click(search, "BtnSearchAll");
                Assert.Equal(new[] { "Name:1", "More:5" }, Ui.Field<ListView>(search, "LstSearch").Items.Cast<ListViewItem>().Select(i => i.Text));

                // On the replace tab, replacing once turns both n1 in n1n1 into XX, so one
                // replacement covers every match inside the cell. Replace all then rewrites (0,0)
                // to X. With no n1 left, search next reports that nothing was found.
                Ui.Field<TabControl>(search, "TabSearch").SelectedIndex = 1;
                Ui.Field<TextBox>(search, "TbxPermutationString").Text = "n1";
                Ui.Field<TextBox>(search, "TbxAfterString").Text = "X";
                Click(search, "BtnPermutationOne");
                Assert.Equal("XX", GridView[3, 4].Value);
                Click(search, "BtnPermutationAll");
                Assert.Equal("X", GridView[0, 0].Value);
                Ui.Answer(Ui.Reply(DialogResult.OK));
                Click(search, "BtnSearchNext");
            });
            Assert.Contains("|検索対象が見つかりません。", Ui.Seen);
        }

        [Fact]
        public void J30_FileLinkCellsTurnBlueOpenAndTakeDroppedFiles()
        {
            string file = WriteFxml("linked.txt", "x");
            Ui.Run(() =>
            {
                Type(GridView, 3, 0, file);
                Assert.True(((XmlGridViewCell)GridView[3, 0]).FileLinkCell);
                Assert.Equal(Color.Blue, GridView[3, 0].Style.ForeColor);
                Ui.Call(Window, "XgvViewer_CellDoubleClick", GridView, new DataGridViewCellEventArgs(3, 0));
                Type(GridView, 3, 1, "/no/such/file.txt");
                Ui.Answer(Ui.Reply(DialogResult.OK));
                Ui.Call(Window, "XgvViewer_CellDoubleClick", GridView, new DataGridViewCellEventArgs(3, 1));

                // A dropped file goes to the cell under the cursor, so the cursor is first moved
                // to the centre of (4,2).
                Rectangle cell = GridView.GetCellDisplayRectangle(4, 2, false);
                Cursor.Position = GridView.PointToScreen(new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
                var data = new DataObject(DataFormats.FileDrop, new[] { file });
                Ui.Call(Window, "XgvViewer_DragDrop", GridView, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(file, GridView[4, 2].Value);
            });
            Assert.True(Opened(file));
            Assert.Contains("警告|リンク先のファイルが存在しません。", Ui.Seen);
        }

        [Fact]
        public void J31_CtrlArrowJumpsToTheEndOfAFilledRun()
        {
            Ui.Run(() =>
            {
                GridView.CurrentCell = GridView[0, 0];
                Ui.Press(GridView, Keys.Control | Keys.Down);
                Assert.Equal(2, GridView.CurrentCell.RowIndex);
                Ui.Press(GridView, Keys.Control | Keys.Right);
                Assert.Equal(2, GridView.CurrentCell.ColumnIndex);
                Ui.Press(GridView, Keys.Control | Keys.Right);
                Assert.Equal(3, GridView.CurrentCell.ColumnIndex);
                Ui.Press(GridView, Keys.Control | Keys.Right);
                Assert.Equal(199, GridView.CurrentCell.ColumnIndex);
            });
        }

        [Fact]
        public void J32_ComboCellsOpenTheColumnsListKeepTheValueAndTakeAPick()
        {
            ClickOn(GridView, () => GridView.GetCellDisplayRectangle(2, 2, false));
            Ui.Run(() =>
            {
                var list = (ComboBox)GridView.EditingControl;
                Assert.True(list.DroppedDown);
                Assert.Equal(new[] { "x", "y" }, list.Items.Cast<string>());
                Assert.Equal("y", list.SelectedItem);
            });
            // Up then Return picks x, and clicking another cell commits it, so (2,2) now matches
            // (2,0).
            Xdo("key Up Return");
            ClickOn(GridView, () => GridView.GetCellDisplayRectangle(0, 4, false));
            Ui.Run(() => Assert.Equal(new object[] { "x", "x" }, new[] { GridView[2, 0].Value, GridView[2, 2].Value }));
        }
    }
}
