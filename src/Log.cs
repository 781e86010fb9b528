/*
 * Appends error messages to a dated log file in a Log folder under the application base directory;
 * other log types are accepted and ignored. Each entry is a timestamp line followed by the
 * message.
 */
using System;
using System.IO;

namespace XmlEditer
{
    public class Log
    {
        private const string LogFolderName = "Log";
        private const string ErrorLogFileFmt = "ErrorLog_{0}.log";
        private const string DebugLogFileFmt = "Debug.log";

        public enum EnumLogType
        {
            Debug,
            Info,
            Error,
        }

        /// <summary>
        /// ログ出力
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        public static void Write(EnumLogType type, string value)
        {
            // Debug and Info calls return without writing anything.
            if (type == EnumLogType.Error)
            {
                LogWrite(ErrorLogFileFmt, value);
            }
        }

        private static void LogWrite(string fileFmt, string value)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogFolderName);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            // The {0} in the format takes the eight-digit day stamp, giving one error file per
            // calendar day.
            string path = Path.Combine(folder, string.Format(fileFmt, DateTime.Now.ToString("yyyyMMdd")));
            // The true argument appends, so entries from the same day collect in one file.
            using (StreamWriter writer = new StreamWriter(path, true))
            {
                writer.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                writer.WriteLine(value);
            }
        }
    }
}
