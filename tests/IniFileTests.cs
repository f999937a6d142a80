using System;
using System.IO;
using IniFileAccess;
using Xunit;

namespace pcupcftool.Tests
{
    /// <summary>
    /// Checks IniFile on fresh temp files: a missing file, section or key reads as "", names match
    /// without regard to case, and removals take out just a key's line or a whole section.
    /// </summary>
    public class IniFileTests
    {
        static string NewPath()
        {
            // A new GUID name per test keeps tests from sharing a file.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
        }

        [Fact]
        public void MissingFileSectionOrKeyReadsEmpty()
        {
            string path = NewPath();
            IniFile ini = new IniFile(path);
            Assert.Equal("", ini.IniReadValue("General", "ConfNum"));
            // The same object sees a file written after construction, since each read opens the
            // file again.
            File.WriteAllText(path, "[General]\nConfNum=3\n");
            Assert.Equal("", ini.IniReadValue("Other", "ConfNum"));
            Assert.Equal("", ini.IniReadValue("General", "Params"));
        }

        [Fact]
        public void WriteCreatesAndReplacesInPlaceWithoutRegardToCase()
        {
            string path = NewPath();
            IniFile ini = new IniFile(path);
            ini.IniWriteValue("General", "ConfNum", "1");
            ini.IniWriteValue("Param1", "Key", "a");
            ini.IniWriteValue("GENERAL", "confnum", "2");
            ini.IniWriteValue("general", "Params", "1");
            // Replacing a key writes the caller's spelling, confnum, while the header keeps
            // General, and Params lands after the section's last line, before [Param1].
            Assert.Equal(new[] { "[General]", "confnum=2", "Params=1", "[Param1]", "Key=a" },
                File.ReadAllLines(path));
            Assert.Equal("2", ini.IniReadValue("general", "CONFNUM"));
        }

        [Fact]
        public void NullValueRemovesKeyAndNullKeyRemovesSection()
        {
            string path = NewPath();
            File.WriteAllText(path, "[Common]\nFiles=2\nFile1=a.dll\nFile2=b.dll\n[Param2]\nKey=x\n[Param3]\nKey=y\n");
            IniFile ini = new IniFile(path);
            ini.IniWriteValue("Common", "File2", null);
            ini.IniWriteValue("Param2", null, null);
            Assert.Equal(new[] { "[Common]", "Files=2", "File1=a.dll", "[Param3]", "Key=y" },
                File.ReadAllLines(path));
        }
    }
}
