using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Form1 reads and writes its ini files in the one output folder, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pcupcftool.Tests
{
    public class Form1Tests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        const string ClientIni = "[Net]\nHost=alpha\nPort=80\n[Ui]\nLang=en\n";
        const string ConfUpdIni =
            "[General]\nConfNum=4\nParams=2\n" +
            "[Param1]\nSection=net\nKey=PORT\nValue=8080\n" +
            "[Param2]\nSection=General\nKey=ConfNum\nValue=4\n";

        /// <summary>
        /// Writes the given ini files (name, text pairs) beside the program, removes the others
        /// and starts Form1 as Program does.
        /// </summary>
        static Form1 Start(params string[] files)
        {
            foreach (string name in new[] { "update.ini", "upcftool.ini", "confupd.ini", "client.ini", "chksum.txt" })
                File.Delete(Dir + name);
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(Dir + files[i], files[i + 1]);
            return new Form1();
        }

        static T Get<T>(Form1 form, string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static string[] Column(DataGridView grid, int column)
        {
            string[] values = new string[grid.Rows.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = Convert.ToString(grid.Rows[i].Cells[column].Value);
            return values;
        }

        [Theory]
        [InlineData("0", false)]
        [InlineData("2", true)]
        public void StartShowsVersionsAndBothGrids(string enableUpdate, bool enabled)
        {
            using (Form1 form = Start(
                "update.ini", "[Common]\nNewVersion=3.1.0.7\nEnableUpdate=" + enableUpdate +
                              "\nFiles=2\nFile1=client.dll\nFile2=update.ini\n",
                "upcftool.ini", "[General]\nClnConfFile=client.ini\n",
                "client.ini", ClientIni,
                "confupd.ini", ConfUpdIni))
            {
                Assert.Equal("3.1.0.7", Get<TextBox>(form, "txtCurClnVer").Text);
                Assert.Equal(enabled, Get<CheckBox>(form, "chkEnbUpdate").Checked);

                DataGridView files = Get<DataGridView>(form, "dataGridView2");
                Assert.Equal(new[] { "client.dll", "update.ini", "" }, Column(files, 0));
                Assert.Equal("Add file", files.Rows[2].Cells[2].Value);

                DataGridView conf = Get<DataGridView>(form, "dataGridView1");
                Assert.Equal(new[] { "Net", "Net", "Ui" }, Column(conf, 0));
                Assert.Equal(new[] { "Host", "Port", "Lang" }, Column(conf, 1));
                Assert.Equal(new[] { "alpha", "8080", "en" }, Column(conf, 2));
                Assert.Equal(new[] { "", "True", "" }, Column(conf, 3));
                Assert.Equal("4", Get<TextBox>(form, "txtCurConfVer").Text);
                Assert.Equal("5", Get<TextBox>(form, "txtNewConfVer").Text);
                Assert.False(Get<Button>(form, "btnApply").Enabled);
            }
        }
    
        [Fact]
        public void GridEditsKeepProtectedFilesAndAddConfUpd()
        {
            using (Form1 form = Start(
                "update.ini", "[Common]\nFiles=2\nFile1=client.dll\nFile2=update.ini\n",
                "upcftool.ini", "[General]\nClnConfFile=client.ini\n",
                "client.ini", ClientIni))
            {
                DataGridView files = Get<DataGridView>(form, "dataGridView2");
                files.Rows[1].Cells[1].Value = false;
                Assert.Equal(true, files.Rows[1].Cells[1].Value);

                DataGridView conf = Get<DataGridView>(form, "dataGridView1");
                conf.Rows[0].Cells[2].Value = "beta";
                Assert.Equal(true, conf.Rows[0].Cells[3].Value);
                Assert.Equal(new[] { "client.dll", "ConfUpd.Ini", "update.ini", "" }, Column(files, 0));
                Assert.Equal("Add File", files.Rows[3].Cells[2].Value);
                Assert.True(Get<Button>(form, "btnApply").Enabled);
            }
        }
    }
}
