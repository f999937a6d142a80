namespace IniFileAccess
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Reads and writes an INI file as the Windows profile-string calls do: a missing file,
    /// section or key reads as "", names match without regard to case, and a write keeps
    /// every other line of the file as it was.
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>
        /// Writes Key=Value into Section, creating the file and the section when missing.
        /// A null Value removes the key; a null Key removes the whole section.
        /// </summary>
        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = ReadLines();
            int end;
            int start = FindSection(lines, Section, out end);
            if (start < 0)
            {
                if (Key == null || Value == null) return; // nothing to remove
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else if (Key == null) lines.RemoveRange(start, end - start);
            else
            {
                int k = FindKey(lines, start, end, Key);
                if (k >= 0 && Value == null) lines.RemoveAt(k);
                else if (k >= 0) lines[k] = Key + "=" + Value;
                else if (Value != null)
                {
                    // a new key goes after the section's last non-empty line
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0) end--;
                    lines.Insert(end, Key + "=" + Value);
                }
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        public string IniReadValue(string Section, string Key)
        {
            return ReadValue(Section, Key) ?? "";
        }

        /// <summary>
        /// Returns the trimmed value of Key in Section, or null where there is none.
        /// </summary>
        protected string ReadValue(string Section, string Key)
        {
            List<string> lines = ReadLines();
            int end;
            int k = FindKey(lines, FindSection(lines, Section, out end), end, Key);
            if (k < 0) return null;
            return lines[k].Substring(lines[k].IndexOf('=') + 1).Trim();
        }

        protected List<string> ReadLines()
        {
            if (!File.Exists(path)) return new List<string>();
            return new List<string>(File.ReadAllLines(path));
        }

        /// <summary>
        /// Returns the section name of a "[name]" line, or null for any other line.
        /// </summary>
        protected static string SectionOf(string line)
        {
            line = line.Trim();
            if (!line.StartsWith("[") || line.IndexOf(']') < 0) return null;
            return line.Substring(1, line.IndexOf(']') - 1).Trim();
        }

        /// <summary>
        /// Returns the key of a "key=value" line, or null for a comment or any other line.
        /// </summary>
        protected static string KeyOf(string line)
        {
            if (line.TrimStart().StartsWith(";") || line.IndexOf('=') < 0) return null;
            return line.Substring(0, line.IndexOf('=')).Trim();
        }

        /// <summary>
        /// Returns the index of the first header line of Section, or -1, and in end the index
        /// of the line after the section's last line.
        /// </summary>
        protected static int FindSection(List<string> lines, string Section, out int end)
        {
            int start = -1;
            for (end = 0; end < lines.Count; end++)
            {
                string name = SectionOf(lines[end]);
                if (name == null) continue;
                if (start >= 0) break;
                if (string.Equals(name, Section, StringComparison.OrdinalIgnoreCase)) start = end;
            }
            return start;
        }

        protected static int FindKey(List<string> lines, int start, int end, string Key)
        {
            for (int i = start + 1; start >= 0 && i < end; i++)
            {
                if (string.Equals(KeyOf(lines[i]), Key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }
}
