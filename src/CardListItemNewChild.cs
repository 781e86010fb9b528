/*
 * One labelled text box inside a multi-field card. Each text change, whether typed or made by
 * setting ItemValue, is reported through ChangeItemData with the label text and the new value.
 * TbxValue exposes the box so the parent card can attach key handlers to it.
 */
using System;
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>多項目表示子供用コントロール</summary>
  public partial class CardListItemNewChild: UserControl {
    /// <summary>変更イベント</summary>
    public Delegate.ChangeItemDataDelegate ChangeItemData;

    /// <summary>カラム名</summary>
    /// <value>カラム名</value>
    public string ItemName {
      get { return LblItemName.Text; }
      set { LblItemName.Text = value; }
    }
    /// <summary>表示値</summary>
    /// <value>表示値</value>
    public string ItemValue {
      get { return TbxItemValue.Text; }
      set { TbxItemValue.Text = value; }
    }
    /// <summary>表示値TextBox</summary>
    /// <value>表示値TextBox</value>
    public TextBox TbxValue {
      get { return TbxItemValue; }
    }

    /// <summary>コンストラクタ</summary>
    public CardListItemNewChild() {
      InitializeComponent();
    }

    /// <summary>Text変更処理</summary>
    /// <param name="sender">送信元</param>
    /// <param name="e">イベント引数</param>
    private void TbxItemValue_TextChanged(object sender, EventArgs e) {
      // Nothing is sent until a handler is attached.
      if (ChangeItemData != null) {
        ChangeItemData(LblItemName.Text, TbxItemValue.Text);
      }
    }
  }
}
