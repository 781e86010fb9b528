using System;
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>カラムクラス</summary>
  public class XmlGridViewColumn : DataGridViewColumn {
    /// <summary>実カラム幅</summary>
    private int _RealWidth = 100;
    /// <summary>実カラム幅</summary>
    public int RealWidth {
      get { return _RealWidth; }
      set {
        // The requested width is kept apart from Width. Setting it also resizes the column, but
        // Width may later differ, e.g. after the user drags it.
        _RealWidth = value;
        Width = value;
      }
    }
    /// <summary>セルデータ</summary>
    /// <value>セルデータ</value>
    public override DataGridViewCell CellTemplate {
      get { return base.CellTemplate; }
      set {
        // Only XmlGridViewCell templates are accepted; any other cell type throws.
        if (!(value is XmlGridViewCell)) {
          throw new Exception();
        }
        base.CellTemplate = value;
      }
    }

    /// <summary>コンストラクタ</summary>
    public XmlGridViewColumn() : this(new XmlGridViewCell()) { }

    /// <summary>コンストラクタ</summary>
    /// <param name="cell">XmlGridViewCell</param>
    public XmlGridViewColumn(XmlGridViewCell cell) : base(cell) { }

    /// <summary>Clone</summary>
    /// <returns>コピーしたColumn</returns>
    public override object Clone() {
      var col = (XmlGridViewColumn)base.Clone();
      // A copy of the template is assigned through the checking setter. RealWidth is not copied
      // by the base clone, so it is set explicitly.
      col.CellTemplate = (DataGridViewCell)this.CellTemplate.Clone();
      col.RealWidth = this.RealWidth;
      return col;
    }
  }
}
