/*
 * Provides a find-and-replace dialog over an XmlGridView that the caller passes in. The two tabs
 * share one search string, which is copied across on each tab switch, and the replace buttons are
 * shown only on the second tab. Each button picks a whole-grid or a selected-range method from the
 * number of selected cells. The Next methods move the grid's current cell to the following match
 * and replace in it in replace mode. The All methods either list every match as header and row or
 * replace every match. Choosing a listed entry parses it back into a cell, and closing the form
 * calls FormClosingDelegate if it is set.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace XmlEditer
{
	public class Search : CustomForm
	{
		/// <summary>
		/// Optional callback run from Search_FormClosing; when it is null, closing notifies
		/// nothing.
		/// </summary>
		public Delegate.FormClosingDelegate FormClosingDelegate;

		/// <summary>
		/// Grid that every search and replace reads and writes; set once in the constructor.
		/// </summary>
		private XmlGridView GridView;

		private IContainer components = null;
		private TabControl TabSearch;
		private CustomTabPage TabPageSearch;
		private TextBox TbxSearchString;
		private CustomLabel label1;
		private CustomTabPage TabPagePermutation;
		private CustomLabel label3;
		private TextBox TbxAfterString;
		private TextBox TbxPermutationString;
		private CustomLabel label2;
		private CustomButton BtnClose;
		private CustomButton BtnSearchNext;
		private CustomButton BtnSearchAll;
		private ListView LstSearch;
		private CustomButton BtnPermutationOne;
		private CustomButton BtnPermutationAll;

		///<summary>
		///検索ウィンドウを表示
		///</summary>
		public Search(XmlGridView grid) : this(grid, string.Empty) { }
		///<summary>
		///検索文字列を定義してウィンドウを表示
		///</summary>
		public Search(XmlGridView grid, string def)
		{
			// Must run first, because the list view and text boxes used below are created there.
			InitializeComponent();

			//検索対象データグリッド
			this.GridView = grid;

			//リストビューの生成
			ColumnHeader cell = new ColumnHeader();
			ColumnHeader val = new ColumnHeader();
			cell.Text = LanguageData.GetLanguage("Lbl_CellText");
			cell.Width = 100;
			val.Text = LanguageData.GetLanguage("Lbl_ValueText");
			val.Width = 100;
			ColumnHeader[] column = new ColumnHeader[] { cell, val };
			// ChangeLanguage indexes Columns[0] and Columns[1], so both headers have to be added
			// before it runs.
			this.LstSearch.Columns.AddRange(column);
			
			//入力欄をデフォルトパラメータに
			this.TbxSearchString.Text = def;
			// Both boxes get the default so that either tab starts with it.
			this.TbxPermutationString.Text = def;

			this.ChangeLanguage();
		}

		private void Search_Load(object sender, System.EventArgs e)
		{
			// Resets to the search tab and hides the replace buttons, matching the state
			// TabSearch_Selected sets for tab 0.
			this.TabSearch.SelectedIndex = 0;
			this.BtnPermutationAll.Visible = false;
			this.BtnPermutationOne.Visible = false;
		}

		/// <summary>
		/// ウィンドウクローズ時に親画面を操作不能状態から復帰させる
		/// </summary>
		private void Search_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.FormClosingDelegate != null)
			{
				this.FormClosingDelegate();
			}
		}

		/// <summary>
		/// タブ切り替え時の処理
		/// </summary>
		private void TabSearch_Selected(object sender, TabControlEventArgs e)
		{
			// Index 0 is the search tab; on each switch the box on the tab being left is copied
			// into the box on the tab being shown.
			if (this.TabSearch.SelectedIndex == 0)
			{
				this.BtnPermutationAll.Visible = false;
				this.BtnPermutationOne.Visible = false;
				this.TbxSearchString.Text = this.TbxPermutationString.Text;
			}
			else
			{
				this.BtnPermutationAll.Visible = true;
				this.BtnPermutationOne.Visible = true;
				this.TbxPermutationString.Text = this.TbxSearchString.Text;
			}
		}

		/// <summary>
		/// Enterキーが押された場合メインボタンをクリックしたことにする
		/// </summary>
		private void Tbx_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter ('\r') runs the main action of the active tab: find next on the search tab,
			// replace one on the replace tab.
			if (e.KeyChar == '\r')
				if (this.TabSearch.SelectedIndex == 0)
					this.BtnSearchNext.PerformClick();
				else
					this.BtnPermutationOne.PerformClick();
		}

		/// <summary>
		/// 閉じる
		/// </summary>
		private void BtnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// 次を検索
		/// </summary>
		private void BtnSearchNext_Click(object sender, System.EventArgs e)
		{
			// Exactly one selected cell means a whole-grid scan from the current cell; zero or
			// several cells go to the range scan, whose loop runs zero times on an empty selection
			// and then shows the not-found message.
			if (GridView.SelectedCells.Count == 1)
			{
				if (this.TabSearch.SelectedIndex == 0)
					this.NextSearch_AllCell(EnumSearchMode.Search, this.TbxSearchString.Text);
				else
					this.NextSearch_AllCell(EnumSearchMode.Search, this.TbxPermutationString.Text);
			}
			else
			{
				if (TabSearch.SelectedIndex == 0)
					this.NextSearch_Range(EnumSearchMode.Search, GridView.SelectedCells, this.TbxSearchString.Text);
				else
					this.NextSearch_Range(EnumSearchMode.Search, GridView.SelectedCells, this.TbxPermutationString.Text);
			}
		}
		/// <summary>
		/// すべて検索
		/// </summary>
		private void BtnSearchAll_Click(object sender, System.EventArgs e)
		{
			// Unlike find next, zero or one selected cell both mean the whole grid here.
			if (GridView.SelectedCells.Count <= 1)
			{
				if (this.TabSearch.SelectedIndex == 0)
					this.AllSearch_AllCell(EnumSearchMode.Search, this.TbxSearchString.Text);
				else
					this.AllSearch_AllCell(EnumSearchMode.Search, this.TbxPermutationString.Text);
			}
			else
			{
				if (this.TabSearch.SelectedIndex == 0)
					this.AllSearch_Range(EnumSearchMode.Search, GridView.SelectedCells, this.TbxSearchString.Text);
				else
					this.AllSearch_Range(EnumSearchMode.Search, GridView.SelectedCells, this.TbxPermutationString.Text);
			}
		}

		/// <summary>
		/// 置換
		/// </summary>
		private void BtnPermutationOne_Click(object sender, System.EventArgs e)
		{
			// Always uses the replace tab's boxes, since this button is visible only on that tab.
			if (GridView.SelectedCells.Count == 1)
				this.NextSearch_AllCell(EnumSearchMode.Permutation, this.TbxPermutationString.Text, this.TbxAfterString.Text);
			else
				this.NextSearch_Range(EnumSearchMode.Permutation, GridView.SelectedCells, this.TbxPermutationString.Text, this.TbxAfterString.Text);
		}

		/// <summary>
		/// すべて置換
		/// </summary>
		private void BtnPermutationAll_Click(object sender, System.EventArgs e)
		{
			if (GridView.SelectedCells.Count <= 1)
				this.AllSearch_AllCell(EnumSearchMode.Permutation, this.TbxPermutationString.Text, this.TbxAfterString.Text);
			else
				this.AllSearch_Range(EnumSearchMode.Permutation, GridView.SelectedCells, this.TbxPermutationString.Text, this.TbxAfterString.Text);
		}

		private void LstSearch_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			if (this.LstSearch.Items.Count == 0)
				return;

			// Entries have the form "Header:row" with a 1-based row, as the All methods build
			// them; for example "Name:3" selects row index 2 of the column headed "Name".
			string[] str = this.LstSearch.Items[e.ItemIndex].SubItems[0].Text.Split(':');
			for (int i = 0; i < GridView.ColumnCount; i++)
			{
				// The first column whose header matches wins, so among duplicate headers the
				// leftmost one is chosen.
				if (GridView.Columns[i].HeaderText == str[0])
				{
					int r = int.Parse(str[1]) - 1;
					this.GridView.CurrentCell = GridView[i, r];
					break;
				}
			}
		}

		/// <summary>
		/// テーブル全体を対象に次を検索
		/// </summary>
		private void NextSearch_AllCell(EnumSearchMode mode, string check, string perm = "")
		{
			int fCol = GridView.CurrentCell.ColumnIndex;
			int fRow = GridView.CurrentCell.RowIndex;

			// Search starts one cell past the current cell so that repeated presses move on;
			// replace starts on the current cell so that a match already there is replaced instead
			// of skipped.
			int col = mode == EnumSearchMode.Search ? fCol + 1 : fCol;
			int row = fRow;
			bool searched = false;
			// Stepping past the last column wraps to the start of the next row, and past the last
			// row to row 0; with 3 columns, current cell (2,4) in search mode becomes (0,5).
			if (col >= GridView.ColumnCount)
			{
				col = 0;
				row++;
			}
			if (row >= GridView.RowCount)
			{
				row = 0;
			}

			// Loops until a match is found or the start cell is reached for the second time.
			while (true)
			{
				while (row < GridView.RowCount)
				{
					while (col < GridView.ColumnCount)
					{
						//検索開始したセルに戻ってきた場合は終了
						if (col == fCol && row == fRow)
						{
							// The first arrival at the start cell only sets the flag and the cell
							// is still tested; the next arrival shows the not-found message.
							if (searched)
							{
								MessageBox.Show(LanguageData.GetLanguage("Txt_SearchTargetNone"),
												string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
								return;
							}
							else
								searched = true;
						}
						// Null values count as empty text, and an empty search string matches any
						// cell.
						string str = (GridView[col, row].Value == null) ? string.Empty : GridView[col, row].Value.ToString();
						if (str.IndexOf(check) != -1)
						{
							GridView.CurrentCell = GridView[col, row];
							if (mode == EnumSearchMode.Permutation)
							{
								// Replace changes every occurrence in the cell: "abab" with "a" to
								// "x" becomes "xbxb".
								string after = str.Replace(check, perm);
								GridView.CurrentCell.Value = after;
							}
							return;
						}
						col++;
					}
					col = 0;
					row++;
				}
				row = 0;
			}
		}

		/// <summary>
		/// 範囲を絞って次を検索
		/// </summary>
		private void NextSearch_Range(EnumSearchMode mode, DataGridViewSelectedCellCollection cells, string check, string perm = "")
		{
			// Scans the selection in reading order from the current cell (search one past it, replace
			// on it) and wraps; a match becomes the current cell and the selection stays.
			DataGridViewCell[] sorted = GridView.SortColumnSelectedCells();
			// When the current cell is not in the selection, IndexOf gives -1, so both modes start
			// at 0. With 5 sorted cells and the current one at index 4, search starts at 5, and
			// the modulo below wraps that to 0.
			int start = System.Math.Max(0, System.Array.IndexOf(sorted, GridView.CurrentCell) + (mode == EnumSearchMode.Search ? 1 : 0));
			// Visits cells.Count positions once each, so the message below shows only after every
			// one of them has failed.
			for (int i = 0; i < cells.Count; i++)
			{
				DataGridViewCell target = sorted[(start + i) % sorted.Length];
				string cell = (target.Value == null) ? string.Empty : target.Value.ToString();
				if (cell.IndexOf(check) != -1)
				{
					GridView.MoveCurrentCell(target);
					if (mode == EnumSearchMode.Permutation)
					{
						string after = cell.Replace(check, perm);
						target.Value = after;
					}
					return;
				}
			}
			MessageBox.Show(LanguageData.GetLanguage("Txt_SearchTargetNone"),
							string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// テーブル全体を対象にすべて検索
		/// </summary>
		private void AllSearch_AllCell(EnumSearchMode mode, string check, string perm = "")
		{
			// Cleared in both modes, so after a replace-all the list stays empty.
			this.LstSearch.Items.Clear();

			// Row-major order, so listed matches run row by row, left to right.
			for (int r = 0; r < GridView.RowCount; r++)
			{
				for (int c = 0; c < GridView.ColumnCount; c++)
				{
					string str = (GridView[c, r].Value == null) ? string.Empty : GridView[c, r].Value.ToString();
					if (str.IndexOf(check) != -1)
					{
						if (mode == EnumSearchMode.Search)
						{
							// Builds the "Header:row" text that LstSearch_ItemSelectionChanged
							// parses; header "Id" with r = 0 gives "Id:1".
							string cellVal = string.Format("{0}:{1}", GridView.Columns[c].HeaderText, (r + 1).ToString());
							string[] item = { cellVal, str };
							this.LstSearch.Items.Add(new ListViewItem(item));
						}
						else
						{
							string after = str.Replace(check, perm);
							GridView[c, r].Value = after;
						}
					}
				}
			}
			// Only search mode reports; a replace-all that finds nothing shows no message.
			if (mode == EnumSearchMode.Search)
			{
				if(LstSearch.Items.Count == 0)
				{
					MessageBox.Show(LanguageData.GetLanguage("Txt_SearchTargetNone"),
									string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else if (Size.Height < 280)
					Size = new Size(this.Size.Width, 280);
			}
		}

		/// <summary>
		/// 範囲を絞ってすべて検索
		/// </summary>
		private void AllSearch_Range(EnumSearchMode mode, DataGridViewSelectedCellCollection cells, string check, string perm = "")
		{
			this.LstSearch.Items.Clear();

			// Walks the selection in the collection's own order, not the sorted order that
			// NextSearch_Range uses.
			for (int i = 0; i < cells.Count; i++)
			{
				string cell = (cells[i].Value == null) ? string.Empty : cells[i].Value.ToString();
				if (cell.IndexOf(check) != -1)
				{
					if (mode == EnumSearchMode.Search)
					{
						string cellVal = string.Format("{0}:{1}", GridView.Columns[cells[i].ColumnIndex].HeaderText, (cells[i].RowIndex + 1).ToString());
						string[] item = { cellVal, cell };
						this.LstSearch.Items.Add(new ListViewItem(item));
					}
					else
					{
						string after = cell.Replace(check, perm);
						cells[i].Value = after;
					}
				}
			}
			if (mode == EnumSearchMode.Search && this.LstSearch.Items.Count == 0)
			{
				MessageBox.Show(LanguageData.GetLanguage("Txt_SearchTargetNone"),
								string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else if (mode == EnumSearchMode.Search && this.Size.Height < 280)
				this.Size = new Size(this.Size.Width, 280);
		}

		public override void ChangeLanguage()
		{
			// Every control that implements ICustomControlLanguage refreshes its own text. The
			// form title and the list headers are then set directly, because ColumnHeader is not a
			// Control and the title is not reached by this loop.
			foreach (Control con in Common.GetAllControls(this))
			{
				ICustomControlLanguage icon = con as ICustomControlLanguage;
				if (icon != null) { icon.SetLanguageData(); }
			}
			this.Text = LanguageData.GetLanguage("Lbl_SearchForm");
			LstSearch.Columns[0].Text = LanguageData.GetLanguage("Lbl_CellText");
			LstSearch.Columns[1].Text = LanguageData.GetLanguage("Lbl_ValueText");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// 検索種別
		/// </summary>
		private enum EnumSearchMode
		{
			Search,
			/// <summary>
			/// Replace mode writes the replaced text back into the cell; search mode only moves the
			/// current cell or lists matches.
			/// </summary>
			Permutation
		}

		/// <summary>
		/// LstSearch is given height 0 here, so it stays hidden until a search that finds matches
		/// enlarges the form; TopMost keeps the dialog above other windows.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(Search));
			this.LstSearch = new ListView();
			this.BtnPermutationAll = new CustomButton();
			this.BtnPermutationOne = new CustomButton();
			this.BtnSearchAll = new CustomButton();
			this.BtnSearchNext = new CustomButton();
			this.BtnClose = new CustomButton();
			this.TabSearch = new TabControl();
			this.TabPageSearch = new CustomTabPage();
			this.TbxSearchString = new TextBox();
			this.label1 = new CustomLabel();
			this.TabPagePermutation = new CustomTabPage();
			this.label3 = new CustomLabel();
			this.TbxAfterString = new TextBox();
			this.TbxPermutationString = new TextBox();
			this.label2 = new CustomLabel();
			this.TabSearch.SuspendLayout();
			this.TabPageSearch.SuspendLayout();
			this.TabPagePermutation.SuspendLayout();
			this.SuspendLayout();
			this.LstSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.LstSearch.Cursor = Cursors.Default;
			this.LstSearch.FullRowSelect = true;
			this.LstSearch.GridLines = true;
			this.LstSearch.LabelWrap = false;
			this.LstSearch.Location = new Point(16, 133);
			this.LstSearch.MultiSelect = false;
			this.LstSearch.Name = "LstSearch";
			this.LstSearch.Size = new Size(503, 0);
			this.LstSearch.TabIndex = 4;
			this.LstSearch.UseCompatibleStateImageBehavior = false;
			this.LstSearch.View = View.Details;
			this.LstSearch.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(this.LstSearch_ItemSelectionChanged);
			this.BtnPermutationAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BtnPermutationAll.Format = "{0}(&A)";
			this.BtnPermutationAll.Location = new Point(16, 104);
			this.BtnPermutationAll.Name = "BtnPermutationAll";
			this.BtnPermutationAll.Size = new Size(100, 23);
			this.BtnPermutationAll.TabIndex = 5;
			this.BtnPermutationAll.Text = "すべて置換(&A)";
			this.BtnPermutationAll.TextKey = "Btn_PermutationAll";
			this.BtnPermutationAll.UseVisualStyleBackColor = true;
			this.BtnPermutationAll.Click += new System.EventHandler(this.BtnPermutationAll_Click);
			this.BtnPermutationOne.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BtnPermutationOne.Format = "{0}(&R)";
			this.BtnPermutationOne.Location = new Point(122, 104);
			this.BtnPermutationOne.Name = "BtnPermutationOne";
			this.BtnPermutationOne.Size = new Size(100, 23);
			this.BtnPermutationOne.TabIndex = 4;
			this.BtnPermutationOne.Text = "置換(&R)";
			this.BtnPermutationOne.TextKey = "Btn_Permutation";
			this.BtnPermutationOne.UseVisualStyleBackColor = true;
			this.BtnPermutationOne.Click += new System.EventHandler(this.BtnPermutationOne_Click);
			this.BtnSearchAll.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BtnSearchAll.Format = "{0}(&I)";
			this.BtnSearchAll.Location = new Point(228, 104);
			this.BtnSearchAll.Name = "BtnSearchAll";
			this.BtnSearchAll.Size = new Size(100, 23);
			this.BtnSearchAll.TabIndex = 3;
			this.BtnSearchAll.Text = "すべて検索(&I)";
			this.BtnSearchAll.TextKey = "Btn_SearchAll";
			this.BtnSearchAll.UseVisualStyleBackColor = true;
			this.BtnSearchAll.Click += new System.EventHandler(this.BtnSearchAll_Click);
			this.BtnSearchNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BtnSearchNext.Format = "{0}(&F)";
			this.BtnSearchNext.Location = new Point(334, 104);
			this.BtnSearchNext.Name = "BtnSearchNext";
			this.BtnSearchNext.Size = new Size(100, 23);
			this.BtnSearchNext.TabIndex = 2;
			this.BtnSearchNext.Text = "次を検索(&F)";
			this.BtnSearchNext.TextKey = "Btn_Search";
			this.BtnSearchNext.UseVisualStyleBackColor = true;
			this.BtnSearchNext.Click += new System.EventHandler(this.BtnSearchNext_Click);
			this.BtnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BtnClose.Format = null;
			this.BtnClose.Location = new Point(440, 104);
			this.BtnClose.Name = "BtnClose";
			this.BtnClose.Size = new Size(75, 23);
			this.BtnClose.TabIndex = 6;
			this.BtnClose.Text = "閉じる";
			this.BtnClose.TextKey = "Btn_Close";
			this.BtnClose.UseVisualStyleBackColor = true;
			this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
			this.TabSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TabSearch.Controls.Add(this.TabPageSearch);
			this.TabSearch.Controls.Add(this.TabPagePermutation);
			this.TabSearch.Location = new Point(12, 12);
			this.TabSearch.Name = "TabSearch";
			this.TabSearch.SelectedIndex = 0;
			this.TabSearch.Size = new Size(507, 86);
			this.TabSearch.TabIndex = 0;
			this.TabSearch.TabStop = false;
			this.TabSearch.Selected += new TabControlEventHandler(this.TabSearch_Selected);
			this.TabPageSearch.Controls.Add(this.TbxSearchString);
			this.TabPageSearch.Controls.Add(this.label1);
			this.TabPageSearch.Format = null;
			this.TabPageSearch.Location = new Point(4, 22);
			this.TabPageSearch.Name = "TabPageSearch";
			this.TabPageSearch.Padding = new Padding(3);
			this.TabPageSearch.Size = new Size(499, 60);
			this.TabPageSearch.TabIndex = 0;
			this.TabPageSearch.Text = "検索";
			this.TabPageSearch.TextKey = "Lbl_Search";
			this.TabPageSearch.UseVisualStyleBackColor = true;
			this.TbxSearchString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TbxSearchString.Location = new Point(113, 6);
			this.TbxSearchString.Name = "TbxSearchString";
			this.TbxSearchString.Size = new Size(380, 19);
			this.TbxSearchString.TabIndex = 0;
			this.TbxSearchString.KeyPress += new KeyPressEventHandler(this.Tbx_KeyPress);
			this.label1.AutoSize = true;
			this.label1.Format = null;
			this.label1.Location = new Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(101, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "検索する文字列：";
			this.label1.TextKey = "Lbl_SearchText";
			this.TabPagePermutation.Controls.Add(this.label3);
			this.TabPagePermutation.Controls.Add(this.TbxAfterString);
			this.TabPagePermutation.Controls.Add(this.TbxPermutationString);
			this.TabPagePermutation.Controls.Add(this.label2);
			this.TabPagePermutation.Format = null;
			this.TabPagePermutation.Location = new Point(4, 22);
			this.TabPagePermutation.Name = "TabPagePermutation";
			this.TabPagePermutation.Padding = new Padding(3);
			this.TabPagePermutation.Size = new Size(499, 60);
			this.TabPagePermutation.TabIndex = 1;
			this.TabPagePermutation.Text = "置換";
			this.TabPagePermutation.TextKey = "Lbl_Permutation";
			this.TabPagePermutation.UseVisualStyleBackColor = true;
			this.label3.AutoSize = true;
			this.label3.Format = null;
			this.label3.Location = new Point(6, 34);
			this.label3.Name = "label3";
			this.label3.Size = new Size(101, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "置換後の文字列：";
			this.label3.TextKey = "Lbl_AfterText";
			this.TbxAfterString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TbxAfterString.Location = new Point(113, 31);
			this.TbxAfterString.Name = "TbxAfterString";
			this.TbxAfterString.Size = new Size(380, 19);
			this.TbxAfterString.TabIndex = 1;
			this.TbxPermutationString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TbxPermutationString.Location = new Point(113, 6);
			this.TbxPermutationString.Name = "TbxPermutationString";
			this.TbxPermutationString.Size = new Size(380, 19);
			this.TbxPermutationString.TabIndex = 0;
			this.TbxPermutationString.KeyPress += new KeyPressEventHandler(this.Tbx_KeyPress);
			this.label2.AutoSize = true;
			this.label2.Format = null;
			this.label2.Location = new Point(6, 9);
			this.label2.Name = "label2";
			this.label2.Size = new Size(101, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "検索する文字列：";
			this.label2.TextKey = "Lbl_SearchText";
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoValidate = AutoValidate.EnableAllowFocusChange;
			this.ClientSize = new Size(527, 145);
			this.Controls.Add(this.BtnPermutationAll);
			this.Controls.Add(this.BtnPermutationOne);
			this.Controls.Add(this.LstSearch);
			this.Controls.Add(this.BtnSearchAll);
			this.Controls.Add(this.BtnSearchNext);
			this.Controls.Add(this.BtnClose);
			this.Controls.Add(this.TabSearch);
			this.Cursor = Cursors.Default;
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)128);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(543, 184);
			this.Name = "Search";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "検索と置換";
			this.TopMost = true;
			this.FormClosing += new FormClosingEventHandler(this.Search_FormClosing);
			this.Load += new System.EventHandler(this.Search_Load);
			this.TabSearch.ResumeLayout(false);
			this.TabPageSearch.ResumeLayout(false);
			this.TabPageSearch.PerformLayout();
			this.TabPagePermutation.ResumeLayout(false);
			this.TabPagePermutation.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
