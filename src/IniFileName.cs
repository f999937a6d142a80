/*
 * Lists section names and a section's keys by walking the lines IniFile reads, with its SectionOf,
 * KeyOf and FindSection helpers, and returns single values through ReadValue.
 */
namespace INI
{
    using System.Collections.Generic;
    using IniFileAccess;

    /// <summary>
    /// Lists the sections and entries of an INI file in file order, read by IniFile's parser.
    /// </summary>
    public class IniFileName : IniFile
    {
        public IniFileName(string INIPath) : base(INIPath)
        {
        }

        public string[] GetSectionNames()
        {
            List<string> names = new List<string>();
            foreach (string line in ReadLines())
            {
                string name = SectionOf(line);
                if (name != null) names.Add(name);
            }
            return names.ToArray();
        }

        public string[] GetEntryNames(string section)
        {
            List<string> lines = ReadLines();
            List<string> names = new List<string>();
            int end;
            int start = FindSection(lines, section, out end);
            // A missing section gives start -1, so the loop guard yields an empty array, and
            // KeyOf's null skips comments and lines without '='.
            for (int i = start + 1; start >= 0 && i < end; i++)
            {
                string key = KeyOf(lines[i]);
                if (key != null) names.Add(key);
            }
            return names.ToArray();
        }

        public object GetEntryValue(string section, string entry)
        {
            // Gives null rather than "" for a missing section or key, unlike IniReadValue.
            return ReadValue(section, entry);
        }
    }
}
