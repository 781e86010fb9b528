/*
 * Reads and writes values in a Windows INI file through the profile-string API in NativeMethods.
 * The path is fixed at construction, and each read or write goes straight to the file with nothing
 * cached.
 */
using System.Text;

namespace XmlEditer
{
    /// <summary>
    /// インニファイルクラス
    /// </summary>
    public class IniFile
    {
        /// <summary>ファイルパス</summary>
        public string FilePath { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IniFile(string path)
        {
            FilePath = path;
            // Creates the parent folder up front so that later writes can create the file inside
            // it.
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
            }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public string this[string section, string key]
        {
            get
            {
                // The 256-character buffer caps what is read: longer values come back cut to 255
                // characters.
                System.Text.StringBuilder temp = new System.Text.StringBuilder(256);
                // A missing section or key yields the empty default.
                NativeMethods.CallGetPrivateProfileString(section, key, string.Empty, temp, temp.Capacity, this.FilePath);
                return temp.ToString();
            }
            set
            {
                NativeMethods.CallWritePrivateProfileString(section, key, value, this.FilePath);
            }
        }

        /// <summary>
        /// 値取得
        /// </summary>
        public string GetValue(string section, string key, string defaultValue)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(256);

            // This works like the indexer, except that the caller chooses the text returned for a
            // missing key.
            NativeMethods.CallGetPrivateProfileString(section, key, defaultValue, temp, temp.Capacity, this.FilePath);

            return temp.ToString();
        }


    }
}
