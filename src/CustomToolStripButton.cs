/*
 * A toolbar button whose text and tooltip are both taken from the language lookup, by TextKey and
 * ToolTipKey. It has no Format.
 */
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>言語データ対応をしたToolStripButton</summary>
  public class CustomToolStripButton : ToolStripButton, ICustomControlLanguage {
    /// <summary>辞書参照KEy</summary>
    /// <value>辞書参照KEy</value>
    public string TextKey { get; set; }
    /// <summary>ツールチップ辞書参照KEy</summary>
    /// <value>ツールチップ辞書参照KEy</value>
    public string ToolTipKey { get; set; }

    /// <summary>辞書データ適用処理</summary>
    public void SetLanguageData() {
      // Both values are replaced on every call, so calling this again after a language change
      // refreshes them.
      this.Text = LanguageData.GetLanguage(TextKey);
      this.ToolTipText = LanguageData.GetLanguage(ToolTipKey);
    }
  }
}
