/*
 * A tab page whose title is taken from the language lookup by TextKey, optionally wrapped by
 * Format.
 */
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>言語データ対応をしたTabPage</summary>
  public class CustomTabPage : TabPage, ICustomControlLanguage {
    /// <summary>辞書参照KEy</summary>
    /// <value>辞書参照KEy</value>
    public string TextKey { get; set; }
    /// <summary>書式</summary>
    /// <value>書式</value>
    public string Format { get; set; }

    /// <summary>辞書データ適用処理</summary>
    public void SetLanguageData() {
      // With Format "[{0}]" and a lookup result of "Data", the tab reads "[Data]". A null or empty
      // Format uses the lookup result alone.
      if (string.IsNullOrEmpty(Format)) {
        this.Text = LanguageData.GetLanguage(TextKey);
      } else {
        this.Text = string.Format(Format, LanguageData.GetLanguage(TextKey));
      }
    }
  }
}
