// Stand-in for mkchksum.exe, which is not here. It rebuilds the check sums of the update
// package: for each file of update.ini's [Common] Files/FileN list that exists in its own
// folder, it writes the file's name and the MD5 of its bytes into chksum.txt there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using IniFileAccess;

namespace mkchksum
{
    static class Program
    {
        static void Main()
        {
            string sMyFolder = AppDomain.CurrentDomain.BaseDirectory;
            IniFile myUpdateIni = new IniFile(sMyFolder + @"update.ini");
            // File names are matched without regard to case, as on Windows.
            Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string sPath in Directory.GetFiles(sMyFolder)) files[Path.GetFileName(sPath)] = sPath;
            int iFiles;
            int.TryParse(myUpdateIni.IniReadValue("Common", "Files"), out iFiles);
            List<string> lines = new List<string>();
            using (MD5 md5 = MD5.Create())
            {
                for (int i = 0; i < iFiles; i++)
                {
                    string sFile = myUpdateIni.IniReadValue("Common", "File" + (i + 1));
                    string sPath = sMyFolder + sFile;
                    if (!File.Exists(sPath) && !files.TryGetValue(sFile, out sPath)) continue;
                    byte[] hash = md5.ComputeHash(File.ReadAllBytes(sPath));
                    lines.Add(sFile + "=" + BitConverter.ToString(hash).Replace("-", ""));
                }
            }
            File.WriteAllLines(sMyFolder + @"chksum.txt", lines.ToArray());
        }
    }
}
