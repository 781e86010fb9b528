using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>コンボ用セルクラス</summary>
  public class XmlGridViewComboCell: DataGridViewComboBoxCell {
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
      // The flags are copied because cells for new rows are cloned from the template, and the base
      // clone knows nothing of them.
      var cell = (XmlGridViewComboCell)base.Clone();
      cell.CommentRow = this.CommentRow;
      cell.FileLinkCell = this.FileLinkCell;
      cell.CopyCell = this.CopyCell;
      cell.CutCell = this.CutCell;
      return cell;
    }
  }

  /// <summary>コンボ用カラムクラス</summary>
  public class XmlGridViewComboColumn: DataGridViewComboBoxColumn {
    /// <summary>実カラム幅</summary>
    private int _RealWidth = 100;
    /// <summary>実カラム幅</summary>
    public int RealWidth {
      get { return _RealWidth; }
      set {
        // The requested width is stored and also applied to the displayed Width.
        _RealWidth = value;
        this.Width = value;
      }
    }
    /// <summary>セルデータ</summary>
    /// <value>セルデータ</value>
    public override DataGridViewCell CellTemplate {
      get { return base.CellTemplate; }
      set {
        // Only XmlGridViewComboCell templates are accepted; anything else throws. The first
        // template, which Mono's DataGridViewComboBoxColumn() sets before the constructor below
        // replaces it, is let through.
        if (!(value is XmlGridViewComboCell) && base.CellTemplate != null) {
          throw new Exception();
        }
        base.CellTemplate = value;
      }
    }

    /// <summary>コンストラクタ</summary>
    public XmlGridViewComboColumn() : this(null) { }

    /// <summary>コンストラクタ</summary>
    /// <param name="source">コンボ用リスト</param>
    public XmlGridViewComboColumn(List<string> source) {
      // The typed template is set first, so cells built for the list use the combo cell with its
      // flags.
      this.CellTemplate = new XmlGridViewComboCell();
      this.DataSource = source;
    }

    /// <summary>Clone</summary>
    /// <returns>クローンしたカラム</returns>
    public override object Clone() {
      var col = (XmlGridViewComboColumn)base.Clone();
      // RealWidth is not part of the base clone, so it is copied here along with a copy of the
      // template.
      col.CellTemplate = (DataGridViewCell)this.CellTemplate.Clone();
      col.RealWidth = this.RealWidth;
      return col;
    }
  }
}
