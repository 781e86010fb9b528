/*
 * Marks a file as in use by setting its ReadOnly attribute and writing a hidden companion lock
 * file that holds the machine and user names. CheckFileLock treats any existing read-only file as
 * locked and reads the owner back from the lock file. UnlockFile clears the attribute and deletes
 * the lock file. LockFile and UnlockFile build the lock file name the same way as CheckFileLock,
 * so all three must stay in step.
 */
using System;
using System.Linq;
using System.IO;

namespace XmlEditer
{
    /// <summary>
    /// ファイルロック/解除クラス
    /// </summary>
    public class FileExclusiveControl
    {
        /// <summary>
        /// ファイルロック情報確認
        /// readonly属性
        /// </summary>
        /// <param name="path">対象ファイルパス</param>
        /// <returns>ロック情報</returns>
        public static bool CheckFileLock(string path, out string machine, out string user)
        {
            bool isLocked = false;
            // A path that does not exist is not locked.
            FileInfo info = new FileInfo(path);
            // Both out values are filled on every path. They start empty and fall back to unknown
            // below, so callers always get non-empty text, including when the file is not locked.
            machine = string.Empty;
            user = string.Empty;
            // 同ファイルがreadonly属性かチェック
            if (info.Exists && (info.Attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
            {
                isLocked = true;
                // .filename.lockファイルの確認
                string lockFileName = String.Format(".{0}.lock", Path.GetFileNameWithoutExtension(path));
                string lockPath = Path.Combine(Path.GetDirectoryName(path), lockFileName);
                // A read-only file with no lock file still counts as locked, with an unknown
                // owner.
                if (File.Exists(lockPath))
                {
                    using (StreamReader sr = new StreamReader(lockPath))
                    {
                        // Only the first line is read. LockFile writes it as machine,user, so
                        // index 0 is the machine and index 1 the user.
                        string[] strs = sr.ReadLine().Split(',');
                        machine = strs[0];
                        user = strs[1];
                    }
                }
            }
            if (string.IsNullOrEmpty(machine))
            {
                machine = "unknown";
            }
            if (string.IsNullOrEmpty(user))
            {
                user = "unknown";
            }

            return isLocked;
        }

        /// <summary>
        /// ファイルロック
        /// readonly属性
        /// .filename.lock ファイルを作成
        /// </summary>
        /// <param name="path">対象ファイルパス</param>
        public static void LockFile(string path)
        {
            {
                // readonlyに設定
                FileInfo info = new FileInfo(path);
                // Only the ReadOnly bit is added; other attributes are kept.
                info.Attributes |= System.IO.FileAttributes.ReadOnly;
            }
            {
                string lockFileName = String.Format(".{0}.lock", Path.GetFileNameWithoutExtension(path));
                string lockPath = Path.Combine(Path.GetDirectoryName(path), lockFileName);
                // A hidden lock file left from before cannot be overwritten, so it is removed first.
                File.Delete(lockPath);
                using (StreamWriter sw = new StreamWriter(lockPath))
                {
                    // No line break is written; CheckFileLock reads this single line back with
                    // ReadLine.
                    sw.Write(string.Join(",", new string[] { System.Environment.MachineName, Environment.UserName }));
                }
                FileInfo info = new FileInfo(lockPath);
                // The file is marked hidden only after the writer has closed it.
                info.Attributes |= System.IO.FileAttributes.Hidden;
            }
        }

        /// <summary>
        /// ファイルロック解除
        /// </summary>
        /// <param name="path">対象ファイルパス</param>
        public static void UnlockFile(string path)
        {
            // ファイルが存在している場合のみ
            if (File.Exists(path))
            {
                // readonlyを解除
                FileInfo info = new FileInfo(path);
                // Only the ReadOnly bit is cleared. If the target does not exist, its lock file is
                // left in place.
                info.Attributes &= ~FileAttributes.ReadOnly;
                // .filename.lockファイルを削除する
                string lockFileName = String.Format(".{0}.lock", Path.GetFileNameWithoutExtension(path));
                // File.Delete does nothing when the lock file is absent, so a file that is
                // read-only without a lock file still unlocks.
                File.Delete(Path.Combine(Path.GetDirectoryName(path), lockFileName));
            }
        }
    }
}
