/*
 * A single-field card: a label shows the column name, a text box holds the value, and a "..."
 * button opens a list editor. Every change to the text is passed to ChangeItemData as the label
 * text and the new value, whether it was typed, set through ItemValue or written back by the
 * button. EditorWindow and Separator must be set before the button is clicked, because the click
 * uses both to build the editor's input.
 */
using System;
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>表示用単項目カードコントロール</summary>
  public partial class CardListItem: UserControl {
    /// <summary>変更イベント</summary>
    public Delegate.ChangeItemDataDelegate ChangeItemData;

    /// <summary>セパレータ</summary>
    /// <value>セパレータ</value>
    public char Separator { get; set; }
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

    /// <summary>呼び出し親</summary>
    /// <value>親Window</value>
    public XmlDataWindow EditorWindow { get; set; }

    /// <summary>表示値TextBox</summary>
    /// <value>TextBox</value>
    public TextBox TbxValue {
      get { return TbxItemValue; }
    }

    /// <summary>コンストラクタ（※Design時使用）</summary>
    public CardListItem() {
      InitializeComponent();
    }

    /// <summary>ItemText変更処理</summary>
    /// <param name="sender">送信元</param>
    /// <param name="e">イベント引数</param>
    private void TbxItemValue_TextChanged(object sender, EventArgs e) {
      // Nothing is reported until a handler is attached. Setting ItemValue from code also lands
      // here, because it changes the text box.
      if (ChangeItemData != null) {
        ChangeItemData(LblItemName.Text, TbxItemValue.Text);
      }
    }

    /// <summary>DataList選択児送信処理</summary>
    /// <param name="sender">送信元</param>
    /// <param name="e">イベント引数</param>
    private void BtnDataList_Click(object sender, EventArgs e) {
      // The editor receives the current text, the separator and a new list of the key names found
      // for this column. The string it returns replaces the text, and that change in turn raises
      // ChangeItemData.
      TbxItemValue.Text = DataListEdit.ShowListEditor(
        TbxItemValue.Text
        , this.Separator
        , new System.Collections.Generic.List<string>(EditorWindow.GetColumnDataList(ItemName).Keys)
        );
    }
  }
}
