/*
 * Drives Form1 by reflection: each test writes ini files into the program's folder, builds the
 * form, reads its private controls by field name and calls its click handlers directly. The tests
 * pin how the form fills its file and configuration grids from update.ini, upcftool.ini, the
 * client's config and confupd.ini, and what Apply writes back. All paths are built on Dir, which
 * the static constructor makes end in a separator.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace pcupcftool.Tests
{
    public class Form1Tests
    {
        // Form1 reads and writes its ini files in the one output folder, so tests run one at a
        // time (xunit.runner.json), without shadow copies, so that Mono finds psgetver there.
        static readonly string Dir;

        /// <summary>
        /// Runs once before any test; when BaseDirectory already ends in the separator, the early
        /// return leaves Dir and the domain as they are.
        /// </summary>
        static Form1Tests()
        {
            // Form1 builds its paths onto BaseDirectory and relies on its trailing separator,
            // which Mono leaves off the base of the domain that xunit makes for the tests.
            Dir = AppDomain.CurrentDomain.BaseDirectory;
            if (Dir.EndsWith(Path.DirectorySeparatorChar.ToString())) return;
            // Setting ApplicationBase on the domain's setup object, fetched by reflection, makes
            // the form's BaseDirectory end in the separator too, and the same assignment appends
            // it to Dir.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain)
                .GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = Dir += Path.DirectorySeparatorChar;
        }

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
            // Clearing the known files keeps one test's files from showing through in the next;
            // File.Delete does nothing for a missing file.
            foreach (string name in new[] { "update.ini", "upcftool.ini", "confupd.ini", "client.ini", "chksum.txt" })
                File.Delete(Dir + name);
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(Dir + files[i], files[i + 1]);
            // The tests read the controls straight after construction without showing the form, so
            // they expect it to fill its grids there.
            return new Form1();
        }

        static T Get<T>(Form1 form, string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(Form1 form, string handler)
        {
            typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Answers the next file dialog with the given name, typed into its focused file name
        /// box and accepted.
        /// </summary>
        static void AnswerFileDialog(string name)
        {
            // A Windows Forms timer ticks on the message loop, which keeps running while Click
            // waits in the modal dialog, so the answer must be armed before the click.
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                    if (!(dialog is Form1))
                    {
                        timer.Stop();
                        // Relies on the dialog's file name box having focus and on the dialog
                        // having an accept button.
                        dialog.ActiveControl.Text = name;
                        dialog.AcceptButton.PerformClick();
                        return;
                    }
            };
            timer.Start();
        }

        static string[] Column(DataGridView grid, int column)
        {
            // A cell without a value reads as "" and a bool as "True" or "False".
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
                // The test expects EnableUpdate 0 to leave the box clear and 2 to check it.
                Assert.Equal(enabled, Get<CheckBox>(form, "chkEnbUpdate").Checked);

                DataGridView files = Get<DataGridView>(form, "dataGridView2");
                // Rows follow File1..FileN, then a last row with no name whose third cell offers
                // "Add file".
                Assert.Equal(new[] { "client.dll", "update.ini", "" }, Column(files, 0));
                Assert.Equal("Add file", files.Rows[2].Cells[2].Value);

                DataGridView conf = Get<DataGridView>(form, "dataGridView1");
                // Port shows 8080 from confupd.ini's Param1, matched although it names net and
                // PORT, and the fourth column marks that row; Host and Lang keep client.ini's
                // values.
                Assert.Equal(new[] { "Net", "Net", "Ui" }, Column(conf, 0));
                Assert.Equal(new[] { "Host", "Port", "Lang" }, Column(conf, 1));
                Assert.Equal(new[] { "alpha", "8080", "en" }, Column(conf, 2));
                Assert.Equal(new[] { "", "True", "" }, Column(conf, 3));
                Assert.Equal("4", Get<TextBox>(form, "txtCurConfVer").Text);
                // ConfNum 4 is shown as the current configuration version and 5 as the new one.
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
                // update.ini's box reads back true after being set false, so the form is expected
                // to keep that file selected.
                Assert.Equal(true, files.Rows[1].Cells[1].Value);

                DataGridView conf = Get<DataGridView>(form, "dataGridView1");
                conf.Rows[0].Cells[2].Value = "beta";
                Assert.Equal(true, conf.Rows[0].Cells[3].Value);
                // Changing a value marks its row for Apply and, as confupd.ini was not listed,
                // adds ConfUpd.Ini to the files ahead of update.ini.
                Assert.Equal(new[] { "client.dll", "ConfUpd.Ini", "update.ini", "" }, Column(files, 0));
                Assert.Equal("Add File", files.Rows[3].Cells[2].Value);
                Assert.True(Get<Button>(form, "btnApply").Enabled);
            }
        }

        [Fact]
        public void BrowseConfReplacesTheConfigurationRows()
        {
            using (Form1 form = Start(
                "update.ini", "[Common]\nFiles=1\nFile1=update.ini\n",
                "upcftool.ini", "[General]\nClnConfFile=client.ini\n",
                "client.ini", ClientIni,
                "other.ini", "[Db]\nName=main\n"))
            {
                AnswerFileDialog("other.ini");
                Click(form, "btnBrowseConf_Click");

                Assert.Equal("other.ini", Get<TextBox>(form, "txtClnConfFile").Text);
                // The other file's one key replaces every row from client.ini.
                Assert.Equal(new[] { "Name" }, Column(Get<DataGridView>(form, "dataGridView1"), 1));
            }
        }

        [Fact]
        public void StartShowsTheClientModulesFileVersion()
        {
            using (Form1 form = Start(
                "update.ini", "[Common]\nNewVersion=1.0.0.0\nFiles=1\nFile1=update.ini\n",
                "upcftool.ini", "[General]\nClnName=pcupcftool.Tests.dll\n"))
            {
                // ClnName names the test assembly in the output folder, so the version shown is
                // read from that file.
                Assert.Equal("7.61.502.43", Get<TextBox>(form, "txtClnVer").Text);
            }
        }

        [Fact]
        public void ApplyRewritesConfUpdAndRunsMkChkSum()
        {
            using (Form1 form = Start(
                "update.ini", "[Common]\nFiles=3\nFile1=client.dll\nFile2=confupd.ini\nFile3=update.ini\n",
                "upcftool.ini", "[General]\nClnConfFile=client.ini\n",
                "client.ini", ClientIni,
                "confupd.ini", ConfUpdIni + "[Param3]\nSection=Old\nKey=Left\nValue=1\n"))
            {
                Get<DataGridView>(form, "dataGridView1").Rows[2].Cells[3].Value = true;
                Click(form, "btnApply_Click");

                // With Lang marked beside Port, Apply rebuilds confupd.ini from the two marked
                // rows, cased as in client.ini, drops the old Param3, raises ConfNum from 4 to 5
                // and appends a Param setting ConfNum to 5, giving Params=3.
                Assert.Equal(new[] {
                    "[General]", "ConfNum=5", "Params=3",
                    "[Param1]", "Section=Net", "Key=Port", "Value=8080",
                    "[Param2]", "Section=Ui", "Key=Lang", "Value=en",
                    "[Param3]", "Section=General", "Key=ConfNum", "Value=5" },
                    File.ReadAllLines(Dir + "confupd.ini"));
                // update.ini keeps its text, since confupd.ini is already in its list.
                Assert.Equal("[Common]\nFiles=3\nFile1=client.dll\nFile2=confupd.ini\nFile3=update.ini\n",
                    File.ReadAllText(Dir + "update.ini"));
                // client.dll is listed but not there; mkchksum is not waited for.
                for (int i = 0; i < 100 && !File.Exists(Dir + "chksum.txt"); i++)
                    System.Threading.Thread.Sleep(100);
                // The extra wait lets the checksum file, which may exist before it is fully
                // written, be finished before it is read.
                System.Threading.Thread.Sleep(200);
                string[] sums = File.ReadAllLines(Dir + "chksum.txt");
                // client.dll has no file, so only the two listed files present get a line, in list
                // order.
                Assert.Equal(2, sums.Length);
                Assert.StartsWith("confupd.ini=", sums[0]);
                Assert.StartsWith("update.ini=", sums[1]);
                Assert.False(Get<Button>(form, "btnApply").Enabled);
            }
        }
    }
}
