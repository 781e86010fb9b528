/*
 * Holds the application settings in static fields and mirrors each change to Settings.ini in the
 * application base directory. InitData must run first: it creates the INI reader, parses each
 * stored value with a built-in default, and is the only place IniFileData is assigned, so every
 * setter depends on it.
 */
using System;

namespace XmlEditer
{
    /// <summary>
    /// 設定クラス
    /// </summary>
    public static class SettingsData
    {
        /// <summary>設定ファイル</summary>
        private static IniFile IniFileData;
        private static bool _BootWindow;
        private static int _Zoom;
        private static bool _AutoSet;
        private static Common.EnumIndicationFileLink _IndicationFileLink;

        /// <summary>  起動時にWindow表示 </summary>
        public static bool BootWindow
        {
            get
            {
                return _BootWindow;
            }
            set
            {
                _BootWindow = value;
                // bool.ToString gives True or False, which bool.Parse in InitData reads back
                // without regard to case.
                IniFileData["Settings", "Boot"] = value.ToString();
            }
        }
        /// <summary> 拡大率 </summary>
        public static int Zoom
        {
            get
            {
                return _Zoom;
            }
            set
            {
                _Zoom = value;
                IniFileData["Settings", "Zoom"] = value.ToString();
            }
        }
        /// <summary> 設定反映を行うか？ </summary>
        public static bool AutoSet
        {
            get
            {
                return _AutoSet;
            }
            set
            {
                _AutoSet = value;
                IniFileData["Settings", "AutoSet"] = value.ToString();
            }
        }
        /// <summary>ファイル表記の設定</summary>
        public static Common.EnumIndicationFileLink IndicationFileLink
        {
            get
            {
                return _IndicationFileLink;
            }
            set
            {
                _IndicationFileLink = value;
                IniFileData["Settings", "FileLink"] = value.ToString();
            }
        }

        /// <summary>
        /// データ初期化
        /// </summary>
        public static void InitData()
        {
            // BaseDirectory normally ends with a separator, so plain concatenation forms the file
            // path.
            IniFileData = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "Settings.ini");

            // The defaults are Boot true, Zoom 100, AutoSet true and FileLink FullPath. A stored
            // value that does not parse, such as yes or 1.5, throws here.
            _BootWindow = bool.Parse(IniFileData.GetValue("Settings", "Boot", "true"));
            _Zoom = int.Parse(IniFileData.GetValue("Settings", "Zoom", "100"));
            _AutoSet = bool.Parse(IniFileData.GetValue("Settings", "AutoSet", "true"));
            // The stored name comes from the enum's ToString in the setter, and Enum.Parse matches
            // it case-sensitively.
            _IndicationFileLink = (Common.EnumIndicationFileLink)Enum.Parse(typeof(Common.EnumIndicationFileLink), IniFileData.GetValue("Settings", "FileLink", "FullPath"));
        }
    }
}
