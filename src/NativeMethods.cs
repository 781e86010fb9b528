/*
 * Wraps three Win32 functions, one from user32 and two from kernel32, behind public static
 * methods. IniFile uses the profile-string pair to read and write INI values.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace XmlEditer
{
    public static class NativeMethods
    {
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// No CharSet is given, so strings are marshalled as ANSI and bind to the ANSI forms of
        /// these functions.
        /// </summary>
        [DllImport("kernel32.dll")]
        extern static int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedstring, int nSize, string lpFileName);

        [DllImport("kernel32.dll")]
        extern static int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpstring, string lpFileName);

        public static IntPtr CallSendMessage(HandleRef hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return SendMessage(hWnd, msg, wParam, lParam);
        }
        /// <summary>
        /// Returns the number of characters copied into the buffer, not counting the terminating
        /// null. nSize must not exceed the StringBuilder capacity.
        /// </summary>
        public static int CallGetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault, System.Text.StringBuilder lpReturnedstring, int nSize, string lpFileName)
        {
            return GetPrivateProfileString(lpApplicationName, lpKeyName, lpDefault, lpReturnedstring, nSize, lpFileName);
        }
        /// <summary>
        /// Returns zero when the write fails.
        /// </summary>
        public static int CallWritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpstring, string lpFileName)
        {
            return WritePrivateProfileString(lpApplicationName, lpKeyName, lpstring, lpFileName);
        }
    }
}
