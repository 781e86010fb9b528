/*
 * A button whose caption is fetched from the language lookup by TextKey, optionally wrapped in a
 * Format pattern.
 */
using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>言語データ対応をしたButton</summary>
  public class CustomButton : Button, ICustomControlLanguage {
    /// <summary>辞書参照KEy</summary>
    /// <value>辞書参照KEy</value>
    public string TextKey { get; set; }
    /// <summary>書式</summary>
    /// <value>書式</value>
    public string Format { get; set; }

    /// <summary>辞書データ適用処理</summary>
    public void SetLanguageData() {
      // With Format "{0}:" and a lookup result of "Save", the text becomes "Save:". An empty or
      // null Format shows the lookup result unchanged.
      if (string.IsNullOrEmpty(Format)) {
        this.Text = LanguageData.GetLanguage(TextKey);
      } else {
        this.Text = string.Format(Format, LanguageData.GetLanguage(TextKey));
      }
    }
  }
}
