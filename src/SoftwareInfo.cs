using System.Diagnostics;

namespace XmlEditer
{
    /// <summary>
    /// ソフトウェア情報画面(バージョン情報画面と同じ作りで、会社名と著作権も表示)
    /// </summary>
    public class SoftwareInfo : VersionWindow
    {
        /// <summary>
        /// アセンブリの情報を表示
        /// </summary>
        public SoftwareInfo()
        {
            // The base constructor has already set the version title and text; both are replaced
            // here.
            this.Text = LanguageData.GetLanguage("Lbl_Soft");
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(typeof(SoftwareInfo).Assembly.Location);
            this.LblInfo.Text = string.Format("{0}\n\nVersion {1}\n{2}\n{3}", info.ProductName, info.ProductVersion, info.CompanyName, info.LegalCopyright);
        }
    }
}
