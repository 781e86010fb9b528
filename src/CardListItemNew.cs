/*
 * A multi-field card that splits one separated value across a stack of child cards, one per
 * parameter name, and joins their values back together when any of them changes. The constructor
 * builds the children inside PnlChildren, fills them from the split value and sizes itself to fit
 * them. Each child's change handler routes to TextChange, which sends the column name and the
 * rejoined string through ChangeItemData. PreviewKeyDownEvent attaches handlers directly to the
 * children's text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>表示用多項目カードコントロール</summary>
  public partial class CardListItemNew: UserControl {
    /// <summary>
    /// Child label format: column name, 1-based position, parameter name. For example, name "Pos"
    /// with second key "y" gives "Pos-2 y".
    /// </summary>
    private const string ItemNameFmt = "{0}-{1} {2}";

    /// <summary>変更イベント</summary>
    public Delegate.ChangeItemDataDelegate ChangeItemData;

    /// <summary>KeyDown追加用デリゲート</summary>
    /// <remarks>SideSendコントロールのみの対応</remarks>
    public event PreviewKeyDownEventHandler PreviewKeyDownEvent {
      // A handler reaches only the children already in the panel when += runs, so it must be added
      // after the full constructor has finished. Remove walks the same children.
      add {
        foreach (Control ctl in this.PnlChildren.Controls) {
          var obj = ctl as CardListItemNewChild;
          if (obj != null) {
            obj.TbxValue.PreviewKeyDown += value;
          }
        }
      }
      remove {
        foreach (Control ctl in this.PnlChildren.Controls) {
          var obj = ctl as CardListItemNewChild;
          if (obj != null) {
            obj.TbxValue.PreviewKeyDown -= value;
          }
        }
      }
    }

    /// <summary>セパレータ</summary>
    private char Separator;
    /// <summary>カラム名</summary>
    private string ItemName;
    /// <summary>表示要素リスト</summary>
    private List<CardListItemNewChild> LstItem;
    /// <summary>表示値</summary>
    /// <value>表示値</value>
    private string ItemText {
      get {
        List<string> lst = new List<string>();
        foreach (Control ctrl in this.PnlChildren.Controls) {
          var child = ctrl as CardListItemNewChild;
          if (child != null) {
            lst.Add(child.ItemValue);
          }
        }
        // Empty child values keep their place, so "a", "", "c" with ',' give "a,,c".
        return string.Join(Separator.ToString(), lst.ToArray());
      }
    }

    /// <summary>コンストラクタ（※Design使用）</summary>
    public CardListItemNew() {
      InitializeComponent();
    }

    /// <summary>コンストラクタ</summary>
    /// <param name="name">項目名</param>
    /// <param name="lstPara">ParameterList</param>
    /// <param name="value">表示値</param>
    /// <param name="separator">セパレータ</param>
    public CardListItemNew(string name, List<string> lstPara, string value, char separator) : this() {
      // Values are matched to parameters by position after splitting on the separator.
      var lstValue = value.Split(separator);
      this.Separator = separator;
      ItemName = name;
      LstItem = new List<CardListItemNewChild>();
      foreach (string key in lstPara) {
        var ctrl = new CardListItemNewChild();
        ctrl.ItemName = string.Format(ItemNameFmt, name, LstItem.Count + 1, key);
        // Children stack downward by the child height plus its bottom margin.
        ctrl.Location = new System.Drawing.Point(0, (ctrl.Height + ctrl.Margin.Bottom) * LstItem.Count);
        // This is subscribed before the values are filled in below, so each fill fires TextChange.
        // ChangeItemData is still null inside the constructor, so nothing is reported to callers
        // at that point.
        ctrl.ChangeItemData += new Delegate.ChangeItemDataDelegate(TextChange);
        this.PnlChildren.Controls.Add(ctrl);
        LstItem.Add(ctrl);
      }
      // Extra values are dropped and missing ones leave children empty. With two parameters and
      // "1,2,3", the children get "1" and "2", and ItemText then reads "1,2".
      for (int i=0; i<lstValue.Length && i<LstItem.Count; i++) {
        LstItem[i].ItemValue = lstValue[i];
      }
      // The height is one stacking step above per child.
      this.Size = new System.Drawing.Size(this.Size.Width, LstItem.Count == 0 ? 0 : (LstItem[0].Height + LstItem[0].Margin.Bottom) * LstItem.Count);
    }

    /// <summary>子供のサイズ変更</summary>
    /// <param name="sender">送信元</param>
    /// <param name="e">イベント引数</param>
    private void CardListItemNew_SizeChanged(object sender, EventArgs e) {
      // Stretches each child to the panel width and keeps its height. This also runs when the
      // constructor assigns Size.
      foreach (Control ctrl in this.PnlChildren.Controls) {
        ctrl.Size = new System.Drawing.Size(PnlChildren.Size.Width, ctrl.Size.Height);
      }
    }

    /// <summary>Text変更イベント</summary>
    /// <param name="name">項目名</param>
    /// <param name="value">表示値</param>
    private void TextChange(string name, string value) {
      // The child's own name and value are ignored. The whole card reports under its column name,
      // with every child value joined again.
      if (ChangeItemData != null) {
        ChangeItemData(ItemName, ItemText);
      }
    }
  }
}
