/*
 * One selectable row in a data list. Its label shows a fixed string given to the constructor, and
 * Selected switches the highlight colour.
 */
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>Data表示用コントロール</summary>
  public partial class DataListItem: UserControl {
    /// <summary>選択中フラグ</summary>
    private bool _Selected;
    /// <summary>選択中フラグ</summary>
    /// <value>選択中フラグ</value>
    public bool Selected {
      get { return _Selected;	}
      set {
        // Only the colour changes here: SkyBlue marks a selected row and Transparent an unselected
        // one. No event is raised.
        _Selected = value;
        // 表示色を変更
        if (value) {
          this.BackColor = System.Drawing.Color.SkyBlue;
        } else {
          this.BackColor = System.Drawing.Color.Transparent;
        }
      }
    }
    /// <summary>表示文字列</summary>
    /// <value>表示文字列</value>
    public string Value {
      // Read-only. The text is set once by the value constructor; the designer constructor leaves
      // it as "label1".
      get {
        return LblValue.Text;
      }
    }

    /// <summary>コンストラクタ（※Design時利用）</summary>
    public DataListItem() {
      InitializeComponent();
    }

    /// <summary>コンストラクタ</summary>
    /// <param name="value">表示値</param>
    public DataListItem(string value): this() {
      LblValue.Text = value;
    }
  }
}
