/*
 * Extends DataGridView into a fixed sheet of custom columns and rows that draws its own row
 * numbers, full-width comment rows, outlines around selected blocks and dashed outlines around
 * copied or cut cells. Each row and column keeps an unzoomed RealHeight or RealWidth. Painting
 * writes that size times ZoomScale into the visible size, and a user resize writes the visible
 * size divided by ZoomScale back, with the resize handlers detached during each write. Copy and
 * cut marks are flags on the cells, tracked in two lists that this grid owns. Several overrides
 * handle Mono behaviour in selection events, text painting, key release and redraw suppression.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace XmlEditer
{
    public class XmlGridView : DataGridView
    {
        /// <summary>
        /// Lets the background task started by OnScroll marshal RefreshExecute onto the UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void RefreshDelegate();

        /// <summary>
        /// 拡大・縮小倍率
        /// </summary>
        public float ZoomScale { get; set; } = 1;

        /// <summary>
        /// 文字サイズ
        /// </summary>
        public int FontSize { get; set; } = 9;

        /// <summary>
        /// Number of XmlGridViewColumn instances InitGridView appends, one per loop pass.
        /// </summary>
        public const int ColumnMax = 200;

        /// <summary>
        /// Number of XmlGridViewRow instances InitGridView appends after the columns.
        /// </summary>
        public const int RowMax = 500;

        /// <summary>
        /// Cap, in unzoomed pixels, on a stored RealWidth; e.g. a 30000 px drag at ZoomScale 2
        /// gives 15000, which is stored as 13000.
        /// </summary>
        private const int MaxColumnWidth = 13000;

        // The SendMessage is used here to get the DataGridView
        // to stop painting as its being updated.  This is to eliminate the
        // flickering effect that occurs while the DataGridView is being
        // populated with large amounts of data.
        private const int WM_SETREDRAW = 0x000B;

        private const string ColumnName = "";

        /// <summary>
        /// When non-null, OnCurrentCellChanged selects these cells again after every change of the
        /// current cell.
        /// </summary>
        private DataGridViewCell[] BeforeSelectedCells = null;

        /// <summary>
        /// Cells marked by a copy; their CopyCell flag is set and cleared through this list, so a
        /// cell dropped from it keeps its flag.
        /// </summary>
        private List<DataGridViewCell> CopyCells;

        /// <summary>
        /// Cells marked by a cut; CutCellValueClear blanks them, and CutCellClear only unmarks
        /// them.
        /// </summary>
        private List<DataGridViewCell> CutCells;

        /// <summary>
        /// The grid starts with no rows or columns; InitView adds them.
        /// </summary>
        public XmlGridView() : base()
        {
            InitializeComponent();
            // Painting goes to an off-screen buffer first, which limits flicker from the extra
            // lines CellPaintingEvent draws over each cell.
            this.DoubleBuffered = true;

            CopyCells = new List<DataGridViewCell>();
            CutCells = new List<DataGridViewCell>();
            // The painting handler and both resize handlers must stay paired with the detach and
            // reattach steps inside them.
            CellPainting += new DataGridViewCellPaintingEventHandler(CellPaintingEvent);
            ColumnWidthChanged += ColumnWidthChangedEvent;
            RowHeightChanged += RowHeightChangedEvent;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void FormLoad(object sender, EventArgs e)
        {
            // DesignMode is true while a designer hosts the control; there the 200 columns and 500
            // rows are not built.
            if (!this.DesignMode)
            {
                InitGridView();
            }
        }
        
        /// <summary>
        /// Paints up to four layers, each marking the event handled so default painting is skipped:
        /// row numbers, comment bands, selection outlines and dashed copy/cut outlines. Before
        /// drawing a cell it also sets that row's and column's visible size from its real size
        /// times ZoomScale. Both resize handlers are detached meanwhile, so the zoomed size is not
        /// read back as a user resize.
        /// </summary>
        private void CellPaintingEvent(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //==>Row Header
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                // The default header is painted first, then the one-based row number is drawn over
                // it, right-aligned in a 2 px inset; row index 0 shows 1.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle newRect = e.CellBounds;
                newRect.Inflate(-2, -2);

                // ROW HEADER PAINTING.
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
                                    e.CellStyle.Font,
                                    newRect,
                                    e.CellStyle.ForeColor,
                                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
            //==>Cell
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                XmlGridView Me = (XmlGridView)sender;

                ((XmlGridView)sender).ColumnWidthChanged -= ColumnWidthChangedEvent;
                ((XmlGridView)sender).RowHeightChanged -= RowHeightChangedEvent;
                // Every row must be an XmlGridViewRow, or the cast throws; (int) truncates, so
                // RealHeight 22 at ZoomScale 1.25 gives 27.
                XmlGridViewRow row = ((XmlGridViewRow)Me.Rows[e.RowIndex]);
                row.Height = (int)(row.RealHeight * ZoomScale);
                // Each of the three custom column types keeps its own RealWidth; any other column
                // type keeps its width.
                if (Me.Columns[e.ColumnIndex] is XmlGridViewColumn)
                {
                    XmlGridViewColumn column = (XmlGridViewColumn)Me.Columns[e.ColumnIndex];
                    column.Width = (int)(column.RealWidth * ZoomScale);
                }
                else if (Me.Columns[e.ColumnIndex] is XmlGridViewDataListColumn)
                {
                    XmlGridViewDataListColumn column = (XmlGridViewDataListColumn)Me.Columns[e.ColumnIndex];
                    column.Width = (int)(column.RealWidth * ZoomScale);
                }
                else if (Me.Columns[e.ColumnIndex] is XmlGridViewComboColumn)
                {
                    XmlGridViewComboColumn column = (XmlGridViewComboColumn)Me.Columns[e.ColumnIndex];
                    column.Width = (int)(column.RealWidth * ZoomScale);
                }
                ((XmlGridView)sender).ColumnWidthChanged += ColumnWidthChangedEvent;
                ((XmlGridView)sender).RowHeightChanged += RowHeightChangedEvent;


                bool IsCommentCell = false;

                // A row is a comment row when its first cell is an XmlGridViewCell with CommentRow
                // set. Every cell in that row is drawn as part of one green band, and the band's
                // text comes from column 0.
                if (Me[0, e.RowIndex] is XmlGridViewCell && ((XmlGridViewCell)Me[0, e.RowIndex]).CommentRow)
                {
                    IsCommentCell = true;
                    bool isCommentFirst = true;

                    // Only the first displayed cell of the row draws the band's fill and text;
                    // e.g. when scrolling leaves column 3 leftmost, column 3 draws the text held
                    // in column 0.
                    for (int i = e.ColumnIndex - 1; i >= 0; i--)
                    {
                        if (Me.Columns[i].Displayed)
                        {
                            isCommentFirst = false;
                            break;
                        }
                    }
                    if (isCommentFirst)
                    {
                        Rectangle newRect = e.CellBounds;
                        // The band starts after the row headers and widens over each following
                        // displayed column, stopping at the first hidden one, so the text can span
                        // the visible row rather than one cell.
                        newRect.X = Me.RowHeadersWidth;

                        for (int i = e.ColumnIndex + 1; i < Me.ColumnCount; i++)
                        {
                            if (!Me.Columns[i].Displayed) break;
                            newRect.Width += Me.Columns[i].Width;
                        }

                        using (SolidBrush brush = new SolidBrush(Color.White))
                        {
                            e.Graphics.FillRectangle(brush, newRect);
                        }
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, 204, 255, 204)))
                        {
                            e.Graphics.FillRectangle(brush, newRect);
                        }

                        // 2 px left padding before the text.
                        newRect.X += 2;

                        string text = Me[0, e.RowIndex].Value == null ? string.Empty : Me[0, e.RowIndex].Value.ToString();

                        TextRenderer.DrawText(e.Graphics, text,
                                            e.CellStyle.Font,
                                            newRect,
                                            Color.Black,
                                            TextFormatFlags.VerticalCenter);
                    }
                    // Every comment cell gets green top and bottom rules, only the first displayed
                    // cell gets the thick left edge, and only the last column gets a right edge,
                    // so the band reads as one box.
                    using (Pen linep = new Pen(Color.Green, 2))
                    {
                        using (Pen rectp = new Pen(Color.Green, 5))
                        {
                            e.Graphics.DrawLine(linep, e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Top + 1);
                            e.Graphics.DrawLine(linep, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                            if (isCommentFirst)
                            {
                                e.Graphics.DrawLine(rectp, e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Left, e.CellBounds.Bottom - 1);
                            }
                            if (e.ColumnIndex == Me.ColumnCount - 1)
                            {
                                e.Graphics.DrawLine(linep, e.CellBounds.Right, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                            }
                        }
                    }
                    e.AdvancedBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.None;
                    e.Handled = true;
                }


                //==>Selected Cell
                if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
                {
                    // Comment cells keep their band. Other selected cells are repainted with their
                    // normal back color, so selection shows only as the outline and the grey tint
                    // below.
                    if (!IsCommentCell)
                    {
                        using (SolidBrush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                        {
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                        }

                        e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    }

                    // Each flag records whether the neighbour on that side is also selected. Edges
                    // are drawn only where it is not, so a selected block gets one outer border;
                    // in a 2×2 block the top-left cell draws only its top and left edges.
                    bool topSelectedCell = false;
                    bool bottomSelectedCell = false;
                    bool leftSelectedCell = false;
                    bool rightSelectedCell = false;

                    int e_ColumnIndex = e.ColumnIndex;
                    int e_RowIndex = e.RowIndex;
                    //------------------------------------------
                    //上下単セル選択の設定を行う
                    //------------------------------------------
                    foreach (DataGridViewCell cell in Me.SelectedCells)
                    {
                        //top
                        if (cell.ColumnIndex == e_ColumnIndex)
                        {
                            if (cell.RowIndex == e_RowIndex - 1)
                            {
                                topSelectedCell = true;
                            }
                            if (cell.RowIndex == e_RowIndex + 1)
                            {
                                bottomSelectedCell = true;
                            }
                        }
                        if (cell.RowIndex == e_RowIndex)
                        {
                            if (cell.ColumnIndex == e_ColumnIndex - 1)
                            {
                                leftSelectedCell = true;
                            }
                            if (cell.ColumnIndex == e_ColumnIndex + 1)
                            {
                                rightSelectedCell = true;
                            }
                        }
                    }
                    // 3 px blue lines placed 1 to 2 px inside the cell edges, so neighbouring
                    // cells' painting does not cover them.
                    using (Pen selectBorderPen = new Pen(Color.Blue, 3))
                    {
                        if (!topSelectedCell)
                        {
                            e.Graphics.DrawLine(selectBorderPen, e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Top + 1);
                        }
                        if (!bottomSelectedCell)
                        {
                            e.Graphics.DrawLine(selectBorderPen, e.CellBounds.Left, e.CellBounds.Bottom - 2, e.CellBounds.Right, e.CellBounds.Bottom - 2);
                        }
                        if (!leftSelectedCell)
                        {
                            e.Graphics.DrawLine(selectBorderPen, e.CellBounds.Left + 1, e.CellBounds.Top, e.CellBounds.Left + 1, e.CellBounds.Bottom);
                        }
                        if (!rightSelectedCell)
                        {
                            e.Graphics.DrawLine(selectBorderPen, e.CellBounds.Right - 2, e.CellBounds.Top, e.CellBounds.Right - 2, e.CellBounds.Bottom);
                        }
                    }

                    // A translucent grey tint covers every selected cell except the current one.
                    // It is inset 2 px on each outlined side so the blue line stays visible.
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(120, 191, 191, 191)))
                    {
                        if (e.ColumnIndex != Me.CurrentCell.ColumnIndex || e.RowIndex != Me.CurrentCell.RowIndex)
                        {
                            Rectangle targetRect = e.CellBounds;
                            if (!topSelectedCell) targetRect.Y += 2;
                            if (!bottomSelectedCell) targetRect.Height -= 2;
                            if (!leftSelectedCell) targetRect.X += 2;
                            if (!rightSelectedCell) targetRect.Width -= 2;
                            e.Graphics.FillRectangle(brush, targetRect);
                        }
                    }
                    e.Handled = true;
                }

                //==>copy or cut Cell
                if (Me.IsCopyOrCutCell(e.ColumnIndex, e.RowIndex))
                {
                    // If the selection pass already painted this cell, that result is kept;
                    // otherwise the cell is repainted plainly before its dashed outline is drawn.
                    if (!e.Handled)
                    {
                        using (SolidBrush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                        {
                            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);
                        }

                        e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    }

                    // Neighbour checks stay inside the grid. Left and right neighbours count only
                    // when they are XmlGridViewCell, so a marked data-list or combo cell beside
                    // this one still gets an edge between them.
                    bool topSelectedCell = false;
                    bool bottomSelectedCell = false;
                    bool leftSelectedCell = false;
                    bool rightSelectedCell = false;
                    if (e.RowIndex > 0)
                    {
                        topSelectedCell = Me.IsCopyOrCutCell(e.ColumnIndex, e.RowIndex - 1);
                    }
                    if (e.RowIndex < Me.RowCount - 1)
                    {
                        bottomSelectedCell = Me.IsCopyOrCutCell(e.ColumnIndex, e.RowIndex + 1);
                    }
                    if (e.ColumnIndex > 0 && Me[e.ColumnIndex - 1, e.RowIndex] is XmlGridViewCell)
                    {
                        leftSelectedCell = Me.IsCopyOrCutCell(e.ColumnIndex - 1, e.RowIndex);
                    }
                    if (e.ColumnIndex < Me.ColumnCount - 1 && Me[e.ColumnIndex + 1, e.RowIndex] is XmlGridViewCell)
                    {
                        rightSelectedCell = Me.IsCopyOrCutCell(e.ColumnIndex + 1, e.RowIndex);
                    }
                    // A dashed 2 px line tells copy and cut marks apart from the solid 3 px
                    // selection outline; a selected and marked cell gets both.
                    using (Pen selectBorderPen = new Pen(Color.Blue, 2))
                    {
                        selectBorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                        if (!topSelectedCell)
                        {
                            e.Graphics.DrawLine(selectBorderPen, e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Top + 1);
                        }
                        if (!bottomSelectedCell)
                        {
                            e.Graphics.DrawLine(selectBorderPen, e.CellBounds.Left, e.CellBounds.Bottom - 2, e.CellBounds.Right, e.CellBounds.Bottom - 2);
                        }
                        if (!leftSelectedCell)
                        {
                            e.Graphics.DrawLine(selectBorderPen, e.CellBounds.Left + 1, e.CellBounds.Top, e.CellBounds.Left + 1, e.CellBounds.Bottom);
                        }
                        if (!rightSelectedCell)
                        {
                            e.Graphics.DrawLine(selectBorderPen, e.CellBounds.Right - 2, e.CellBounds.Top, e.CellBounds.Right - 2, e.CellBounds.Bottom);
                        }
                    }
                    e.Handled = true;
                }
            }
        }


        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
        }

        protected override void OnRowHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnRowHeaderMouseClick(e);
            this.Rows[e.RowIndex].Selected = true;
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            this.Columns[e.ColumnIndex].Selected = true;
        }

        /// <summary>
        /// Mono's mouse-down clears the old selection cell by cell and raises SelectionChanged for
        /// each, so a click after a column selection scanned the whole grid hundreds of times.
        /// There the changes of one mouse-down are raised once, as .NET does.
        /// </summary>
        private bool MouseSelecting;
        /// <summary>
        /// Set when a SelectionChanged arrives during a Mono mouse-down; OnMouseDown then raises
        /// one SelectionChanged after the base handler returns.
        /// </summary>
        private bool SelectionChangedPending;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // MouseSelecting is true only on Mono, and only for the length of the base mouse-down;
            // on .NET it stays false, so each change is raised as it comes.
            this.MouseSelecting = Type.GetType("Mono.Runtime") != null;
            base.OnMouseDown(e);
            this.MouseSelecting = false;
            if (this.SelectionChangedPending)
            {
                this.SelectionChangedPending = false;
                // MouseSelecting is false by now, so this call raises the single deferred event.
                this.OnSelectionChanged(EventArgs.Empty);
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            // During a Mono mouse-down the call is only remembered. Otherwise the event is raised
            // and the whole grid is repainted, because the outlines in CellPaintingEvent depend on
            // each cell's neighbours, not only on the changed cells.
            this.SelectionChangedPending = this.MouseSelecting;
            if (this.MouseSelecting)
                return;
            base.OnSelectionChanged(e);
            this.Refresh();
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            // After a horizontal scroll, a background task waits 100 ms and then runs a full
            // Refresh on the UI thread. This repaints layouts that depend on which columns are
            // displayed, such as the start of a comment band.
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                Task.Run(() =>
                {
                    Thread.Sleep(100);
                    this.Invoke(new RefreshDelegate(this.RefreshExecute));
                    return;
                });
            }
        }

        /// <summary>
        /// Turns a width the user dragged into the unzoomed RealWidth, capped at MaxColumnWidth;
        /// e.g. 150 px at ZoomScale 1.5 stores 100. The handler detaches itself while writing, so a
        /// width change raised meanwhile is not handled again.
        /// </summary>
        private void ColumnWidthChangedEvent(object sender, DataGridViewColumnEventArgs e)
        {
            ((XmlGridView)sender).ColumnWidthChanged -= ColumnWidthChangedEvent;
            XmlGridView owner = (XmlGridView)sender;
            if (owner.Columns[e.Column.Index] is XmlGridViewColumn)
            {
                XmlGridViewColumn column = (XmlGridViewColumn)owner.Columns[e.Column.Index];
                column.RealWidth = (int)(e.Column.Width / ZoomScale);
                if (column.RealWidth >= MaxColumnWidth)
                {
                    column.RealWidth = MaxColumnWidth;
                }
            }
            else if (owner.Columns[e.Column.Index] is XmlGridViewDataListColumn)
            {
                XmlGridViewDataListColumn column = (XmlGridViewDataListColumn)owner.Columns[e.Column.Index];
                column.RealWidth = (int)(e.Column.Width / ZoomScale);
                if (column.RealWidth >= MaxColumnWidth)
                {
                    column.RealWidth = MaxColumnWidth;
                }
            }
            else if (owner.Columns[e.Column.Index] is XmlGridViewComboColumn)
            {
                XmlGridViewComboColumn column = (XmlGridViewComboColumn)owner.Columns[e.Column.Index];
                column.RealWidth = (int)(e.Column.Width / ZoomScale);
                if (column.RealWidth >= MaxColumnWidth)
                {
                    column.RealWidth = MaxColumnWidth;
                }
            }
            ((XmlGridView)sender).ColumnWidthChanged += ColumnWidthChangedEvent;
        }
        /// <summary>
        /// Does the same for rows, without a cap; e.g. 45 px at ZoomScale 1.5 stores 30, and 31 px
        /// stores 20 because (int) truncates 20.67.
        /// </summary>
        private void RowHeightChangedEvent(object sender, DataGridViewRowEventArgs e)
        {
            ((XmlGridView)sender).RowHeightChanged -= RowHeightChangedEvent;
            XmlGridViewRow row = (XmlGridViewRow)((XmlGridView)sender).Rows[e.Row.Index];
            row.RealHeight = (int)(e.Row.Height / ZoomScale);
            ((XmlGridView)sender).RowHeightChanged += RowHeightChangedEvent;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            // The cells are selected again between BeginControlUpdate and EndControlUpdate, so
            // each Selected change does not trigger its own repaint through OnSelectionChanged.
            if (BeforeSelectedCells != null)
            {
                this.BeginControlUpdate();
                foreach (DataGridViewCell cell in BeforeSelectedCells)
                {
                    cell.Selected = true;
                }
                this.EndControlUpdate();
            }
            // Writes the column:row of each selected cell to the console.
            foreach (DataGridViewCell cell in this.SelectedCells)
            {
                System.Console.WriteLine(string.Format("Select Cell({0}:{1})", cell.ColumnIndex, cell.RowIndex));
            }
        }
        /// <summary>
        /// Builds the sheet; each call appends a full set of columns and rows.
        /// </summary>
        public void InitView()
        {
            InitGridView();
        }

        private void InitGridView()
        {
            // Columns are added before rows because DataGridView refuses to add rows while it has
            // no columns.
            for (int i = 0; i < XmlGridView.ColumnMax; i++)
            {
                this.Columns.Add(new XmlGridViewColumn());
            }
            for (int i = 0; i < XmlGridView.RowMax; i++)
            {
                this.Rows.Add(new XmlGridViewRow());
            }
        }

        /// <summary>
        /// Copies SelectedCells into a list and sorts it by row, then column; e.g. cells (col,row)
        /// (1,0),(0,1),(0,0) come out (0,0),(1,0),(0,1).
        /// </summary>
        public DataGridViewCell[] SortColumnSelectedCells()
        {
            var cells = this.SelectedCells;
            List<DataGridViewCell> cellList = new List<DataGridViewCell>();
            foreach (DataGridViewCell cell in cells)
            {
                cellList.Add(cell);
            }
            cellList.Sort((a, b) => {
                int comp = a.RowIndex - b.RowIndex;
                if (comp == 0)
                {
                    comp = a.ColumnIndex - b.ColumnIndex;
                }
                return comp;
            });
            return cellList.ToArray();
        }
        /// <summary>
        /// Makes the cell the current cell and keeps the selection; the grid is repainted, as Mono
        /// does not redraw the moved current cell and row header.
        /// </summary>
        public void MoveCurrentCell(DataGridViewCell cell)
        {
            // With setAnchorCellAddress, validateCurrentCell and throughMouseClick all false, the
            // current cell moves without re-anchoring or clearing the selection.
            this.SetCurrentCellAddressCore(cell.ColumnIndex, cell.RowIndex, false, false, false);
            this.Invalidate();
        }
        /// <summary>
        /// Same copy as SortColumnSelectedCells, but sorted by column, then row.
        /// </summary>
        public DataGridViewCell[] SortRowSelectedCells()
        {
            var cells = this.SelectedCells;
            List<DataGridViewCell> cellList = new List<DataGridViewCell>();
            foreach (DataGridViewCell cell in cells)
            {
                cellList.Add(cell);
            }
            cellList.Sort((a, b) => {
                int comp = a.ColumnIndex - b.ColumnIndex;
                if (comp == 0)
                {
                    comp = a.RowIndex - b.RowIndex;
                }
                return comp;
            });
            return cellList.ToArray();
        }

        /// <summary>
        /// Handles Ctrl+arrow. From a filled cell it moves to the last filled cell of the run; from
        /// an empty cell it moves to the last empty cell before the next filled one; at a run's end
        /// it steps one cell, clamped to the edge. E.g. going Down a column "a","b","","","c": row
        /// 0 goes to 1, row 1 to 2, and row 2 to 3.
        /// </summary>
        private void JumpCurrentCell(Keys keyData)
        {
            var grid = this.CurrentCell;
            string val = grid.Value == null ? string.Empty : grid.Value.ToString();
            int move = 0;
            switch (keyData)
            {
                case Keys.Up:
                    move = grid.RowIndex - 1;
                    while (move >= 0)
                    {
                        string val2 = this[grid.ColumnIndex, move].Value == null ? string.Empty : this[grid.ColumnIndex, move].Value.ToString();
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (string.IsNullOrEmpty(val2))
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(val2))
                            {
                                break;
                            }
                        }
                        move--;
                    }
                    // Steps back off the cell that stopped the scan, or back inside the grid if
                    // the scan ran past the edge.
                    move++;
                    // The neighbour itself stopped the scan, so the move is a single step, kept at
                    // row 0 or above.
                    if (move == grid.RowIndex)
                    {
                        move--;
                        if (move < 0)
                        {
                            move = 0;
                        }
                    }
                    this.CurrentCell = this[grid.ColumnIndex, move];
                    break;
                case Keys.Down:
                    move = grid.RowIndex + 1;
                    while (move < this.RowCount)
                    {
                        string val2 = this[grid.ColumnIndex, move].Value == null ? string.Empty : this[grid.ColumnIndex, move].Value.ToString();
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (string.IsNullOrEmpty(val2))
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(val2))
                            {
                                break;
                            }
                        }
                        move++;
                    }
                    move--;
                    if (move == grid.RowIndex)
                    {
                        move++;
                        if (move >= this.RowCount)
                        {
                            move = this.RowCount - 1;
                        }
                    }
                    this.CurrentCell = this[grid.ColumnIndex, move];
                    break;
                case Keys.Right:
                    move = grid.ColumnIndex + 1;
                    while (move < this.ColumnCount)
                    {
                        string val2 = this[move, grid.RowIndex].Value == null ? string.Empty : this[move, grid.RowIndex].Value.ToString();
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (string.IsNullOrEmpty(val2))
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(val2))
                            {
                                break;
                            }
                        }
                        move++;
                    }
                    move--;
                    if (move == grid.ColumnIndex)
                    {
                        move++;
                        if (move >= this.ColumnCount)
                        {
                            move = this.ColumnCount - 1;
                        }
                    }
                    this.CurrentCell = this[move, grid.RowIndex];
                    break;
                case Keys.Left:
                    move = grid.ColumnIndex - 1;
                    while (move >= 0)
                    {
                        string val2 = this[move, grid.RowIndex].Value == null ? string.Empty : this[move, grid.RowIndex].Value.ToString();
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (string.IsNullOrEmpty(val2))
                            {
                                break;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(val2))
                            {
                                break;
                            }
                        }
                        move--;
                    }
                    move++;
                    if (move == grid.ColumnIndex)
                    {
                        move--;
                        if (move <= 0)
                        {
                            move = 0;
                        }
                    }
                    this.CurrentCell = this[move, grid.RowIndex];
                    break;
            }
        }
        /// <summary>
        /// Mono's text cells lay out whole lines only, in the cell less 4 px, and draw no text when
        /// that is lower than the font's height and 1 px, as rows at 75 % zoom and less are.
        /// There the text part is laid out a line high about the same middle and clipped to the
        /// cell, as .NET clips it.
        /// </summary>
        internal static void PaintCell(Graphics graphics, Rectangle cellBounds, Font font, DataGridViewPaintParts paintParts, Action<Rectangle, DataGridViewPaintParts> paint)
        {
            // Pixels by which the cell falls short of the font height plus 5; e.g. a 13 px font in
            // a 15 px row gives 3.
            int lack = font.Height + 5 - cellBounds.Height;
            // Default painting is used when the row is tall enough, when no text is being painted,
            // or when not running on Mono.
            if (lack <= 0 || (paintParts & DataGridViewPaintParts.ContentForeground) == 0 || Type.GetType("Mono.Runtime") == null)
            {
                paint(cellBounds, paintParts);
                return;
            }
            // Background and borders are painted at the real bounds. The text part is then painted
            // alone, in bounds grown by lack above and below (15 px becomes 21 in the example),
            // clipped to the cell less its last pixel.
            paint(cellBounds, paintParts & ~DataGridViewPaintParts.ContentForeground);
            // Saving the graphics state lets Restore undo the clip before other cells are painted.
            System.Drawing.Drawing2D.GraphicsState state = graphics.Save();
            graphics.IntersectClip(new Rectangle(cellBounds.X, cellBounds.Y, cellBounds.Width - 1, cellBounds.Height - 1));
            cellBounds.Inflate(0, lack);
            paint(cellBounds, DataGridViewPaintParts.ContentForeground);
            graphics.Restore(state);
        }

        /// <summary>
        /// Set between BeginControlUpdate and EndControlUpdate. Mono's grid does not take
        /// WM_SETREDRAW, so Refresh paints nothing then, as on Windows.
        /// </summary>
        private bool RedrawStopped;

        public override void Refresh()
        {
            // Every Refresh in this class, including those from OnSelectionChanged and OnScroll,
            // passes through this check.
            if (!this.RedrawStopped)
                base.Refresh();
        }

        /// <summary>
        /// Stops painting until EndControlUpdate: the flag blocks Refresh, and WM_SETREDRAW with 0
        /// stops window repainting. Calls must be paired, or the grid stays unpainted. Reading
        /// Handle creates the window if it does not exist yet, and a failed send is only logged.
        /// </summary>
        public void BeginControlUpdate()
        {
            this.RedrawStopped = true;
            try
            {
                NativeMethods.CallSendMessage(new HandleRef(this, this.Handle), XmlGridView.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                Log.Write(Log.EnumLogType.Error, (ex.ToString() + "\n" + ex.StackTrace));
            }
        }
        public void EndControlUpdate()
        {
            // The flag is cleared even if the send below fails, and Invalidate repaints what was
            // skipped while redraw was off.
            this.RedrawStopped = false;
            try
            {
                NativeMethods.CallSendMessage(new HandleRef(this, this.Handle), XmlGridView.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
                this.Invalidate();
            }
            catch (Exception ex)
            {
                Log.Write(Log.EnumLogType.Error, ex.ToString());
            }
        }
        public void CopyCellClear()
        {
            // Cells are unmarked before the list is emptied; after Clear, nothing could reach
            // their flags.
            ChangeCopyCellState(false);
            CopyCells.Clear();
        }
        public void CutCellClear()
        {
            ChangeCutCellState(false);
            CutCells.Clear();
        }
        /// <summary>
        /// Completes a cut: each cell's value is blanked, its CutCell flag cleared and its colours
        /// reset to white and black, then the list is emptied. The foreach casts each entry to
        /// XmlGridViewCell, so a data-list or combo cell in the list throws.
        /// </summary>
        public void CutCellValueClear()
        {
            foreach (XmlGridViewCell cell in CutCells)
            {
                cell.CutCell = false;
                cell.Value = string.Empty;
                cell.Style.BackColor = Color.White;
                cell.Style.ForeColor = Color.Black;
                cell.Style.SelectionBackColor = Color.White;
                cell.Style.SelectionForeColor = Color.Black;
            }
            CutCells.Clear();
        }
        /// <summary>
        /// Only appends, keeping duplicates; the cells show a dashed outline once
        /// ChangeCopyCellState(true) sets their flag.
        /// </summary>
        public void CopyCellAdd(DataGridViewCell[] cells)
        {
            CopyCells.AddRange(cells);
        }
        public void CutCellAdd(DataGridViewCell[] cells)
        {
            CutCells.AddRange(cells);
        }
        /// <summary>
        /// Sets CopyCell on each listed cell of the three custom types and skips other types;
        /// nothing is repainted here.
        /// </summary>
        public void ChangeCopyCellState(bool flag)
        {
            foreach (var cell in CopyCells)
            {
                if (cell is XmlGridViewCell)
                {
                    ((XmlGridViewCell)cell).CopyCell = flag;
                }
                if (cell is XmlGridViewDataListCell)
                {
                    ((XmlGridViewDataListCell)cell).CopyCell = flag;
                }
                if (cell is XmlGridViewComboCell)
                {
                    ((XmlGridViewComboCell)cell).CopyCell = flag;
                }
            }
        }
        /// <summary>
        /// Sets CutCell on listed cells, like ChangeCopyCellState does for copies.
        /// </summary>
        public void ChangeCutCellState(bool flag)
        {
            foreach (var cell in CutCells)
            {
                if (cell is XmlGridViewCell)
                {
                    ((XmlGridViewCell)cell).CutCell = flag;
                }
                if (cell is XmlGridViewDataListCell)
                {
                    ((XmlGridViewDataListCell)cell).CutCell = flag;
                }
                if (cell is XmlGridViewComboCell)
                {
                    ((XmlGridViewComboCell)cell).CutCell = flag;
                }
            }
        }
        /// <summary>
        /// Selects or deselects each cut cell of the three custom types; each Selected change can
        /// raise SelectionChanged and its repaint.
        /// </summary>
        public void ChangeCutCellSelected(bool flag)
        {
            foreach (var cell in CutCells)
            {
                if (cell is XmlGridViewCell)
                {
                    ((XmlGridViewCell)cell).Selected = flag;
                }
                if (cell is XmlGridViewDataListCell)
                {
                    ((XmlGridViewDataListCell)cell).Selected = flag;
                }
                if (cell is XmlGridViewComboCell)
                {
                    ((XmlGridViewComboCell)cell).Selected = flag;
                }
            }
        }
        /// <summary>
        /// True when the cell is one of the three custom types with its copy or cut flag set; any
        /// other cell type gives false. Both indices must be in range, or the indexer throws, which
        /// is why CellPaintingEvent checks bounds first.
        /// </summary>
        public bool IsCopyOrCutCell(int columnIndex,int rowIndex)
        {
            bool ret = false;
            if (this[columnIndex, rowIndex] is XmlGridViewCell)
            {
                XmlGridViewCell target = (XmlGridViewCell)this[columnIndex, rowIndex];
                ret = target.CopyCell || target.CutCell;
            }
            else if (this[columnIndex, rowIndex] is XmlGridViewDataListCell)
            {
                XmlGridViewDataListCell target = (XmlGridViewDataListCell)this[columnIndex, rowIndex];
                ret = target.CopyCell || target.CutCell;
            }
            else if (this[columnIndex, rowIndex] is XmlGridViewComboCell)
            {
                XmlGridViewComboCell target = (XmlGridViewComboCell)this[columnIndex, rowIndex];
                ret = target.CopyCell || target.CutCell;
            }
            return ret;
        }

        /// <summary>
        /// Target of RefreshDelegate, run on the UI thread.
        /// </summary>
        private void RefreshExecute()
        {
            this.Refresh();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+arrow is taken here, before the base grid's own navigation, and its Ctrl bit is
            // removed to give the plain arrow that JumpCurrentCell switches on. Returning true
            // marks the key handled. Equality is exact, so Ctrl+Shift+Down and other combinations
            // go to the base.
            bool ret = true;
            Keys newKeyData = keyData;
            //Ctrlキーが押されていたら
            if (keyData == (Keys.Control | Keys.Up) || keyData == (Keys.Control | Keys.Down) ||
                keyData == (Keys.Control | Keys.Left) || keyData == (Keys.Control | Keys.Right))
            {
                //Ctrlを削除
                newKeyData = keyData & ~Keys.Control;
                JumpCurrentCell(newKeyData);
            }
            else
            {
                ret = base.ProcessCmdKey(ref msg, keyData);
            }
            return ret;
        }

        /// <summary>
        /// Mono lets a key's release (WM_KEYUP) start editing the current cell as .NET does only on
        /// a press, so a shortcut's release would open the cell with its old text: here a release
        /// only raises KeyUp.
        /// </summary>
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // Only a key release outside edit mode is intercepted; presses, and releases while
            // editing, go through the normal path.
            if (m.Msg != 0x0101 || this.IsCurrentCellInEditMode)
                return base.ProcessKeyEventArgs(ref m);
            // WParam carries the key code, and the modifiers held now are added, so a KeyUp
            // handler sees e.g. Ctrl+C; returning Handled tells the caller whether a handler
            // consumed the key.
            KeyEventArgs e = new KeyEventArgs((Keys)m.WParam.ToInt32() | Control.ModifierKeys);
            this.OnKeyUp(e);
            return e.Handled;
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool ret = true;
            switch (e.KeyCode)
            {
                case Keys.Return:
                    ret = base.ProcessDataGridViewKey(e);
                    break;
                default:
                    ret = base.ProcessDataGridViewKey(e);
                    break;
            }
            return ret;
        }

        
        #region デザイナーで生成したもの
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
