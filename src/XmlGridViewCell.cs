/*
 * A grid text cell that carries four state flags, for comment rows, file links, and copy and cut
 * marks. It refuses to start editing on Ctrl or Alt keys, keeps the stored value when an unchanged
 * edit is committed under Mono, and routes its painting through XmlGridView.PaintCell.
 */
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>セルクラス</summary>
  public class XmlGridViewCell : DataGridViewTextBoxCell {
    /// <summary>行コメント状態</summary>
    /// <value>行コメント状態</value>
    public bool CommentRow { get; set; }
    /// <summary>ファイルリンク状態</summary>
    /// <value>ファイルリンク状態</value>
    public bool FileLinkCell { get; set; }
    /// <summary>コピー済み状態</summary>
    /// <value>コピー済み状態</value>
    public bool CopyCell { get; set; }
    /// <summary>カット状態</summary>
    /// <value>カット状態</value>
    public bool CutCell { get; set; }

    /// <summary>Clone</summary>
    /// <returns>クローンしたセル</returns>
    public override object Clone() {
      // The base clone builds a new cell of this runtime type but does not copy the added flags,
      // so each one is copied here. The grid clones the column's cell template for new rows, so
      // without these lines the flags would start out false there.
      var cell = (XmlGridViewCell)base.Clone();
      cell.CommentRow = this.CommentRow;
      cell.FileLinkCell = this.FileLinkCell;
      cell.CopyCell = this.CopyCell;
      cell.CutCell = this.CutCell;
      return cell;
    }

    /// <summary>Ctrl、Altを含むキーでは編集を開始しない（Monoはショートカットでも編集を開始する）</summary>
    /// <param name="e">キー</param>
    /// <returns>編集を開始するか</returns>
    public override bool KeyEntersEditMode(KeyEventArgs e) {
      // Keys such as Ctrl+C or Alt+F return false at once; all other keys fall through to the base
      // rule.
      return !e.Control && !e.Alt && base.KeyEntersEditMode(e);
    }

    /// <summary>Monoは変更のない編集も確定するため、表示値のままなら元の値を返す（ファイル名表示のリンクを保つ）</summary>
    public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter) {
      // Mono is detected by the presence of the Mono.Runtime type. If the text being committed
      // equals what the cell already displays, the stored Value is returned untouched instead of
      // the parsed text.
      if (System.Type.GetType("Mono.Runtime") != null && Equals(formattedValue, this.FormattedValue))
        return this.Value;
      return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
    }

    /// <summary>描画（Monoでは行の低いセルの文字をXmlGridView.PaintCellで描く）</summary>
    protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
      // The lambda lets PaintCell call the base painter with bounds and paint parts of its own
      // choosing.
      XmlGridView.PaintCell(graphics, cellBounds, cellStyle.Font, paintParts, (bounds, parts) => base.Paint(graphics, clipBounds, bounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, parts));
    }
  }
}
