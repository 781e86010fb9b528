/*
 * A label whose text is taken from the language lookup by TextKey, optionally placed into a Format
 * pattern.
 */
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>言語データ対応をしたLabel</summary>
  public class CustomLabel : Label, ICustomControlLanguage {
    /// <summary>辞書参照KEy</summary>
    /// <value>辞書参照KEy</value>
    public string TextKey { get; set; }
    /// <summary>書式</summary>
    /// <value>書式</value>
    public string Format { get; set; }

    /// <summary>辞書データ適用処理</summary>
    public void SetLanguageData() {
      // An empty or null Format shows the looked-up text directly; otherwise it replaces {0} in
      // Format.
      if (string.IsNullOrEmpty(Format)) {
        this.Text = LanguageData.GetLanguage(TextKey);
      } else {
        this.Text = string.Format(Format, LanguageData.GetLanguage(TextKey));
      }
    }
  }
}
