/*
 * Small fixed dialog that shows the product name and version from the assembly file's version
 * resource under a localized title; OK closes it. SoftwareInfo derives from it and overwrites both
 * title and label after this constructor has run.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace XmlEditer
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class VersionWindow : Form
    {
        /// <summary>
        /// アセンブリの情報を表示
        /// </summary>
        public VersionWindow()
        {
            InitializeComponent();
            this.Text = LanguageData.GetLanguage("Lbl_Version");
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(typeof(VersionWindow).Assembly.Location);
            this.LblInfo.Text = string.Format("{0}\n\nVersion {1}", info.ProductName, info.ProductVersion);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
