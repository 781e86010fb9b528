/*
 * A menu item whose text is fetched from the language lookup by TextKey, optionally placed into
 * Format as {0}. ItemData is a free string slot that SetLanguageData does not touch.
 */
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>言語データ対応をしたToolStripMenuItem</summary>
  public class CustomToolStripMenuItem : ToolStripMenuItem, ICustomControlLanguage {
    /// <summary>辞書参照KEy</summary>
    /// <value>辞書参照KEy</value>
    public string TextKey { get; set; }
    /// <summary>書式</summary>
    /// <value>書式</value>
    public string Format { get; set; }
    /// <summary>データ格納用</summary>
    /// <value>データ格納用</value>
    public string ItemData { get; set; }

    /// <summary>辞書データ適用処理</summary>
    public void SetLanguageData() {
      // An empty or null Format shows the looked-up text unchanged.
      if (string.IsNullOrEmpty(Format)) {
        this.Text = LanguageData.GetLanguage(TextKey);
      } else {
        this.Text = string.Format(Format, LanguageData.GetLanguage(TextKey));
      }
    }
  }
}
