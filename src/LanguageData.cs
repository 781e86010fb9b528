/*
 * Looks up display text by key in a Japanese or English column loaded from an XML list next to the
 * program. InitData reads the chosen language from a settings file, defaulting to Jp, then
 * deserializes LanguageData.fxml. GetLanguage runs InitData on first use, takes the column for the
 * current mode, falls back to the key itself and turns | into line breaks. Setting LanguageMode
 * also saves the choice to the settings file.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XmlEditer
{
    /// <summary>
    /// 言語マスターデータクラス
    /// </summary>
    public static class LanguageData
    {
        /// <summary>言語マスターデータ構造体</summary>
        public struct LangData
        {
            [XmlElement("Key")]
            public string Key { get; set; }
            [XmlElement("Jp")]
            public string Jp { get; set; }
            [XmlElement("En")]
            public string En { get; set; }
        }

        [XmlRoot("LanguageData")]
        public class Language
        {
            [XmlArray("List"), XmlArrayItem("Data")]
            public List<LangData> Datas { get; set; }
        }

        /// <summary>言語設定列挙体</summary>
        public enum EnumLanguage
        {
            Jp,
            En,
        }

        /// <summary>対象言語</summary>
        private static EnumLanguage _LanguageMode;
        public static EnumLanguage LanguageMode
        {
            get
            {
                return _LanguageMode;
            }
            set
            {
                _LanguageMode = value;
                // IniFileData is assigned only in InitData, so this setter needs InitData to have
                // run first.
                IniFileData["Language", "mode"] = value.ToString();
            }
        }

        /// <summary>言語設定ファイル</summary>
        private static IniFile IniFileData;
        /// <summary>言語マスターデータ</summary>
        private static Language Data { get; set; }

        /// <summary>
        /// データ初期化
        /// </summary>
        public static void InitData()
        {
            IniFileData = new IniFile(System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BELSAFEN", "GPEDIT", "Settings.ini"));
            // Enum.Parse is case-sensitive and throws for any text other than Jp or En, such as
            // jp.
            _LanguageMode = (EnumLanguage)Enum.Parse(typeof(EnumLanguage), IniFileData.GetValue("Language", "mode", "Jp"));
            LoadXml();
        }

        /// <summary>
        /// Key値により言語取得
        /// </summary>
        /// <param name="key">言語キー</param>
        /// <returns>対象言語</returns>
        public static string GetLanguage(string key)
        {
            string value = string.Empty;

            try
            {
                // If LoadXml could not read the file, Data is still null here. The lookup below
                // then throws into the catch, and the next call runs InitData again.
                if (Data == null)
                {
                    InitData();
                }
                // LangData is a struct, so a missing key gives default(LangData) with null Jp and
                // En, not null.
                LanguageData.LangData data = Data.Datas.Find(x => x.Key == key);

                switch (_LanguageMode)
                {
                    case (EnumLanguage.Jp):
                        {
                            value = data.Jp;
                            break;
                        }
                    case (EnumLanguage.En):
                        {
                            value = data.En;
                            break;
                        }
                }
                // Missing or empty text falls back to the key, so an untranslated key is shown as
                // itself.
                if (string.IsNullOrEmpty(value))
                {
                    value = key;
                }

                // |を改行に置き換える
                value = value.Replace('|', '\n');
            }
            catch (Exception e)
            {
                // The error is logged and the method returns the value reached so far, normally
                // empty.
                Log.Write(Log.EnumLogType.Error, e.ToString());
                Log.Write(Log.EnumLogType.Error, "Key:" + key);
            }
            return value;
        }

        /// <summary>
        /// XMLファイルから言語データを読み込み
        /// </summary>
        private static void LoadXml()
        {
            try
            {
                // The file is looked for beside the entry assembly, not in the working directory.
                using (System.IO.StreamReader sr = new System.IO.StreamReader(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "LanguageData.fxml")))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Language));
                    Data = (Language)serializer.Deserialize(sr);
                }
            }
            catch (Exception e)
            {
                // On failure Data keeps its previous value.
                Console.WriteLine(e.ToString());
                Log.Write(Log.EnumLogType.Error, e.ToString());
            }
        }
    }
}
