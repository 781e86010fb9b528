/*
 * A text cell that is edited through XmlGridViewDataListControl, plus a matching column type. When
 * editing starts, the grid hosts the control named by EditType, and InitializeEditingControl loads
 * it with the cell text, the cell's button handler and the cell's column and row indexes. A click
 * in the control can then be traced back to this cell. The handler given to the cell constructor
 * survives template cloning, and the column keeps a RealWidth that it copies into Width.
 */
using System;
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>DataList用セルクラス</summary>
  public class XmlGridViewDataListCell: DataGridViewTextBoxCell {
    /// <summary>ボタン押下用デリゲート</summary>
    private Delegate.CellButtonClick _ClickEvent;
    /// <summary>行コメント状態</summary>
    /// <value>行コメント状態</value>
    public bool CommentRow { get; set; }
    /// <summary>ファイルリンク状態</summary>
    /// <value>ファイルリンク状態</value>
    public bool FileLinkCell { get; set; }
    /// <summary>コピー済み状態</summary>
    /// <value>コピー済み状態</value>
    public bool CopyCell { get; set;}
    /// <summary>カット状態</summary>
    /// <value>カット状態</value>
    public bool CutCell { get; set; }

    /// <summary>書き換え用Type取得</summary>
    /// <value>書き換え用Type</value>
    public override Type EditType {
      // The grid creates or reuses an instance of this type as the editing control, so it has to
      // be a Control that implements IDataGridViewEditingControl.
      get { return typeof(XmlGridViewDataListControl); }
    }

    /// <summary>値Typr取得</summary>
    /// <value>値Type</value>
    public override Type ValueType {
      // Cell values are exposed as object rather than as a fixed type.
      get { return typeof(object); }
    }

    /// <summary>初期化用表示値</summary>
    /// <value>初期化用表示値</value>
    public override object DefaultNewRowValue {
      get { return base.DefaultNewRowValue; }
    }
    /// <summary>コンストラクタ</summary>
    public XmlGridViewDataListCell() { }
    /// <summary>コンストラクタ</summary>
    /// <param name="click">ボタン押下用デリゲート</param>
    public XmlGridViewDataListCell(Delegate.CellButtonClick click) {
      // Without this handler, _ClickEvent stays null and the editing control gets no button
      // action.
      this._ClickEvent = click;
    }

    /// <summary>Clone</summary>
    /// <returns>クローンしたセル</returns>
    public override object Clone() {
      var cell = (XmlGridViewDataListCell)base.Clone();
      cell.CommentRow = this.CommentRow;
      cell.FileLinkCell = this.FileLinkCell;
      cell.CopyCell = this.CopyCell;
      cell.CutCell = this.CutCell;
      // The same delegate reference is shared by every clone of a template. Without this line, new
      // rows would lose the button action.
      cell._ClickEvent = this._ClickEvent;
      return cell;
    }

    /// <summary>描画（Monoでは行の低いセルの文字をXmlGridView.PaintCellで描く）</summary>
    protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
      XmlGridView.PaintCell(graphics, cellBounds, cellStyle.Font, paintParts, (bounds, parts) => base.Paint(graphics, clipBounds, bounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, parts));
    }

    /// <summary>EditingControl初期化処理</summary>
    /// <param name="rowIndex">Rowのインデックス</param>
    /// <param name="initialFormattedValue">その他の値</param>
    /// <param name="dataGridViewCellStyle">セルスタイル</param>
    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle) {
      // The base setup runs first, so the grid's EditingControl already exists and is styled
      // before its values are overwritten below.
      base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
      // The as-cast gives null when a different editor is hosted; in that case nothing more is
      // set.
      var ctrl = this.DataGridView.EditingControl as XmlGridViewDataListControl;
      if (ctrl != null) {
        // A null or non-string initial value becomes an empty string in the control.
        string text = initialFormattedValue as string;
        ctrl.Value = text ?? string.Empty;
        // The shared control takes this cell's button handler, which may be null.
        ctrl.ButtonClick = _ClickEvent;
        // The indexes are set again on every call, because one editing control instance can be
        // reused for different cells.
        ctrl.ColumnIndex = ColumnIndex;
        ctrl.RowIndex = RowIndex;
      }
    }
  }

  /// <summary>DataList用カラムクラス</summary>
  public class XmlGridViewDataListColumn : DataGridViewColumn {
    /// <summary>実カラム幅</summary>
    private int _RealWidth = 100;
    /// <summary>実カラム幅</summary>
    public int RealWidth {
      get { return _RealWidth; }
      set {
        // Keeps the stored width and the displayed Width equal: assigning RealWidth = 150 also
        // sets Width to 150.
        _RealWidth = value;
        Width = value;
      }
    }
    /// <summary>セルデータ</summary>
    /// <value>セルデータ</value>
    public override DataGridViewCell CellTemplate {
      get { return base.CellTemplate; }
      set {
        // Any template that is not an XmlGridViewCell, null included, throws a plain Exception.
        if (!(value is XmlGridViewCell)) {
          throw new Exception();
        }
        base.CellTemplate = value;
      }
    }

    /// <summary>コンストラクタ</summary>
    public XmlGridViewDataListColumn() : this(new XmlGridViewCell()) { }

    /// <summary>コンストラクタ</summary>
    /// <param name="cell">XmlGridViewCell</param>
    public XmlGridViewDataListColumn(XmlGridViewCell cell) : base(cell) { }

    /// <summary>Clone</summary>
    /// <returns>クローンしたセル</returns>
    public override object Clone() {
      // The base clone does not copy RealWidth, and the template is replaced by a clone of its
      // own, which passes through the setter's type check.
      var col = (XmlGridViewDataListColumn)base.Clone();
      col.CellTemplate = (DataGridViewCell)this.CellTemplate.Clone();
      col.RealWidth = this.RealWidth;
      return col;
    }
  }
}
