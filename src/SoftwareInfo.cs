using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace XmlEditer
{
    /// <summary>
    /// ソフトウェア情報画面
    /// </summary>
    public partial class SoftwareInfo : Form
    {
        /// <summary>
        /// アセンブリの情報を表示
        /// </summary>
        public SoftwareInfo()
        {
            InitializeComponent();
            this.Text = LanguageData.GetLanguage("Lbl_Soft");
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(typeof(SoftwareInfo).Assembly.Location);
            this.LblInfo.Text = string.Format("{0}\n\nVersion {1}\n{2}\n{3}", info.ProductName, info.ProductVersion, info.CompanyName, info.LegalCopyright);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
