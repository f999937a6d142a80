/*
 * Wraps two native calls. The first reads every entry of one INI file section into an array of
 * "key=value" strings, returning false when the file or section is absent or too large. The second
 * asks psgetver.dll for a file's data and returns the text it writes into a 30-character buffer.
 */
namespace Common
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    public static class Common
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern uint GetPrivateProfileSection(string lpAppName, IntPtr lpReturnedString, uint nSize, string lpFileName);
        public static bool GetPrivateProfileSection(string appName, string fileName, out string[] section)
        {
            section = null;
            if (!File.Exists(fileName))
            {
                return false;
            }
            // The capacity is counted in characters, so the allocation doubles it to cover
            // two-byte characters.
            uint capacity = 0x7fff;
            IntPtr lpReturnedString = Marshal.AllocCoTaskMem((int) (capacity * 2));
            uint length = GetPrivateProfileSection(appName, lpReturnedString, capacity, fileName);
            // The API returns capacity minus two when the section was truncated, and zero when it
            // is missing or empty; both leave section null.
            if ((length == capacity - 2) || (length == 0))
            {
                Marshal.FreeCoTaskMem(lpReturnedString);
                return false;
            }
            // The data ends in a double null, and length excludes the last one; for
            // "a=1\0b=2\0\0", length is 8, and trimming one more gives "a=1\0b=2", which splits
            // into two entries with no empty tail.
            string str = Marshal.PtrToStringAuto(lpReturnedString, ((int) length) - 1);
            section = str.Split('\0');
            Marshal.FreeCoTaskMem(lpReturnedString);
            return true;
        }

        [DllImport("psgetver.dll")]
        private static extern int GetFileData(StringBuilder FileName, StringBuilder FileVer);
        public static void PsGetFileData(string sFile, out string sVer)
        {
            StringBuilder FileName = new StringBuilder(250);
            StringBuilder FileVer = new StringBuilder(30);
            FileName = FileName.Remove(0, FileName.Length);
            FileName.Append(sFile);
            FileVer = FileVer.Remove(0, FileVer.Length);
            // The native return value is ignored, so sVer is just whatever text the call left in
            // FileVer.
            GetFileData(FileName, FileVer);
            sVer = Convert.ToString(FileVer);
        }
    }
}
