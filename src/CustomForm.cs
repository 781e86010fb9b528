using System.Windows.Forms;

namespace XmlEditer {
  /// <summary>Form基本クラス</summary>
  public class CustomForm : Form, ICustomForm {
    /// <summary>TextKey</summary>
    /// <value>TextKey</value>
    public string TextKey { get; set; } = "";

    /// <summary>言語変更時の処理</summary>
    /// <remarks>継承先でoverride推奨</remarks>
    public virtual void ChangeLanguage() {
      // 継承先で実装
    }
  }
}
