/*
 * Edits the update package kept in the program's own folder: update.ini (the file list,
 * EnableUpdate and NewVersion), confupd.ini (ParamN overrides plus ConfNum) and upcftool.ini (the
 * client module and client config file names). The constructor loads these into the header text
 * boxes and two grids. Grid one lists every entry of the client config file, with the overrides
 * from confupd.ini ticked. Grid two lists the update.ini files and ends with an "Add" button row.
 * User edits set flags through ConfigChanged and ToolChanged, which are ignored while bInitPaint
 * is true. Apply rewrites the flagged files, starts mkchksum.exe, then refills both grids under
 * bInitPaint and clears every flag.
 */
using System;
using System.Windows.Forms;
using System.IO;
using IniFileAccess;
using Common;

namespace pcupcftool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opened on confupd.ini and recreated in InitSetConfig and btnApply_Click, so it never
        /// carries state between those calls.
        /// </summary>
        IniFile myConfUpdIni; 
        IniFile myUpdateIni;
        IniFile myGuiIni;
        string sMyFolder = null;
        /// <summary>
        /// Set by ToolChanged; tells Apply to save the module name, config file name and
        /// EnableUpdate.
        /// </summary>
        bool bIsToolChanged = false;
        /// <summary>
        /// Set by ConfigChanged; gates the whole confupd.ini, update.ini and mkchksum part of
        /// Apply.
        /// </summary>
        bool bIsCfgChanged = false;
        /// <summary>
        /// Chooses, within that part, whether confupd.ini is rewritten from grid one.
        /// </summary>
        bool bConfUpdateRequired = false;
        /// <summary>
        /// Chooses, within that part, whether the update.ini file list is rewritten from grid two.
        /// </summary>
        bool bFileUpdateRequired = false;
        /// <summary>
        /// While true, ConfigChanged, ToolChanged and both CellValueChanged handlers return at
        /// once, so filling controls from disk is never counted as a user edit.
        /// </summary>
        bool bInitPaint = false;
        string sNewVer = " ";
        /// <summary>
        /// Row index of the last Browse click in grid two; the click handler sets it and reads it
        /// back after the dialog closes.
        /// </summary>
        int iFileBrowseRow = 0;
        bool bClnUpdateEnabled = false;
        // OpenFileDialog object
        private OpenFileDialog ofn;
        
        public Form1()
        {
            try
            {
                // Raised before InitializeComponent so that setting chkEnbUpdate.Checked below
                // fires CheckedChanged without enabling Apply.
                bInitPaint = true;
                InitializeComponent();
                btnApply.Enabled = false;
                sMyFolder = AppDomain.CurrentDomain.BaseDirectory;
                myUpdateIni = new IniFile(sMyFolder + @"update.ini");
                myGuiIni = new IniFile(sMyFolder + @"upcftool.ini");
                //Read current states
                FileInfo ff = new FileInfo(sMyFolder + @"update.ini");
                if (!ff.Exists)
                {
                    System.Windows.Forms.MessageBox.Show("UPDATE.INI file required to work with the configuration tool. Unable to continue.");
                    // Ends the process at once; the rest of the form cannot work without
                    // update.ini.
                    Environment.Exit(1);
                }
                this.txtCurClnVer.Text = myUpdateIni.IniReadValue("Common", "NewVersion");
                string sEnbl = myUpdateIni.IniReadValue("Common", "EnableUpdate");
                // Only the exact text "0" disables updates; a missing or empty EnableUpdate counts
                // as enabled.
                if (sEnbl.Equals("0")) bClnUpdateEnabled = false;
                else bClnUpdateEnabled = true;
                this.chkEnbUpdate.Checked = bClnUpdateEnabled;
                this.txtClnName.Text = myGuiIni.IniReadValue("General", "ClnName");
                this.txtClnConfFile.Text = myGuiIni.IniReadValue("General", "ClnConfFile");
                if (txtClnName.Text.Length > 0)
                {
                    // The module name is joined to sMyFolder, so the module is looked up in the
                    // tool's folder; the trimmed output is compared with NewVersion from
                    // update.ini.
                    Common.Common.PsGetFileData(
                        sMyFolder + this.txtClnName.Text, out sNewVer);
                    this.txtClnVer.Text = sNewVer.Trim();
                    if (txtClnVer.Text != txtCurClnVer.Text) ToolChanged();
                }
                // Grid one is filled only when a client config file name has been saved; grid two
                // is always filled.
                if (txtClnConfFile.Text.Length > 0) Fill1stGridView();
                Fill2ndGridView();
                bInitPaint = false;
                if (txtClnName.Text.Length > 0)
                {
                    // Runs after bInitPaint is cleared so that it takes effect: a module version
                    // that differs from NewVersion marks the configuration as changed and enables
                    // Apply straight after loading.
                    if (txtClnVer.Text != txtCurClnVer.Text) ConfigChanged();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format("Exception {0} at {1}", ex.Message, ex.StackTrace));
            }
        }
        /// <summary>
        /// routine checks Param#, verifies it is not Config# 
        /// and sets the corresponding value and sets Set bool
        /// </summary>
        private void InitSetConfig()
        {
            // Must run after grid one is filled, because it only ticks rows that already exist.
            // ConfNum defaults to "1", and the new number is the current one plus one, e.g. "7"
            // gives "8". A ConfNum that is not a number throws, and the exception reaches
            // Fill1stGridView's catch.
            myConfUpdIni = new IniFile(sMyFolder + @"confupd.ini");
            txtCurConfVer.Text = myConfUpdIni.IniReadValue("General", "ConfNum");
            if (txtCurConfVer.Text.Length == 0) txtCurConfVer.Text = "1";
            txtNewConfVer.Text = Convert.ToString(Convert.ToInt32(txtCurConfVer.Text) + 1);
            int iParams;
            try
            {
                iParams = Convert.ToInt32(myConfUpdIni.IniReadValue("General", "Params"));
            }
            catch
            {
                // A missing or non-numeric Params value means no overrides are applied.
                iParams = 0;
            }
            // Params = 3 reads sections Param1, Param2 and Param3.
            for (int i = 0; i < iParams; i++)
            {
                string sParamX = "Param" + (i + 1);
                string sSection = myConfUpdIni.IniReadValue(sParamX, "Section");
                string sKey = myConfUpdIni.IniReadValue(sParamX, "Key");
                string sValue = myConfUpdIni.IniReadValue(sParamX, "Value");
                // ConfNum entries are not ticked because Apply always appends ConfNum as its own
                // last ParamN; ticking a matching row would write it twice.
                if (!sKey.Equals("ConfNum")) // skip it
                {
                    int iRows = dataGridView1.Rows.Count;
                    for (int j = 0; j < iRows; j++)
                    {
                        // Section and key are compared case-insensitively. A ParamN with no
                        // matching row in the client config file is not shown, and Apply rebuilds
                        // the ParamN list from the grid alone.
                        if (dataGridView1.Rows[j].Cells[0].Value.ToString().ToUpper().Equals(sSection.ToUpper()) &&
                            dataGridView1.Rows[j].Cells[1].Value.ToString().ToUpper().Equals(sKey.ToUpper()))
                        {
                            dataGridView1.Rows[j].Cells[2].Value = sValue;
                            dataGridView1.Rows[j].Cells[3].Value = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// routine fills GridView from the client configuration file
        /// </summary>
        private void Fill1stGridView()
        {
            try
            {
                int r;
                // Expects an empty grid; the callers clear it first or call it on a fresh form.
                // One row is added per section and entry. The Set column is left empty, which
                // Apply reads as false.
                INI.IniFileName ini0 = new INI.IniFileName(sMyFolder+txtClnConfFile.Text);
                string[] sectionNames = ini0.GetSectionNames();
                if (sectionNames != null)
                {
                    foreach (string section in sectionNames)
                    {
                        string[] entryNames = ini0.GetEntryNames(section);
                        if (entryNames != null)
                        {
                            foreach (string entry in entryNames)
                            {
                                r = dataGridView1.Rows.Add();
                                dataGridView1.Rows[r].Cells[0].Value = section;
                                dataGridView1.Rows[r].Cells[1].Value = entry;
                                dataGridView1.Rows[r].Cells[2].Value =
                                    ini0.GetEntryValue(section, entry);
                            }
                        }
                    }
                }
                InitSetConfig();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format("Exception {0} at {1}", ex.Message, ex.StackTrace));
            }
        }
        /// <summary>
        /// routine fills GridView from UPDATE.INI file
        /// </summary>
        private void Fill2ndGridView()
        {
            int r, iFiles, i;
            string sFiles, sFileX;
            string sSection = "Common";
            try
            {
                // The grid must be empty on entry, because the extra button row is addressed by
                // index iFiles and not by the index Rows.Add returns.
                INI.IniFileName ini0 = new INI.IniFileName(sMyFolder + @"update.ini");
                sFiles = Convert.ToString(ini0.GetEntryValue(sSection, "Files"));
                // If Files is not a number, the catch shows the message and no rows are added, not
                // even the Add row.
                iFiles = Convert.ToInt32(sFiles);
                for (i = 0; i < iFiles; i++)
                {
                    sFileX = "File" + (i + 1);
                    sFiles = Convert.ToString(ini0.GetEntryValue(sSection, sFileX));
                    // Every listed file starts as included, with a Browse button.
                    r = dataGridView2.Rows.Add();
                    dataGridView2.Rows[r].Cells[0].Value = sFiles;
                    dataGridView2.Rows[r].Cells[1].Value = true;
                    dataGridView2.Rows[r].Cells[2].Value = "Browse for File";
                }
                // With Files = 2, rows 0 and 1 hold File1 and File2, and row 2 becomes the "Add
                // file" button row.
                dataGridView2.Rows.Add(); // create button New file
                dataGridView2.Rows[iFiles].Cells[2].Value = "Add file";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format("Exception {0} at {1}", ex.Message, ex.StackTrace));
            }
        }
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                ofn = new OpenFileDialog();
                ofn.CheckFileExists = true;
                ofn.InitialDirectory = sMyFolder;
                ofn.Filter = "Application|*.exe";
                ofn.Multiselect = false;
                ofn.Title = "Select client main executable";
                if (ofn.ShowDialog() == DialogResult.OK)
                {
                    ToolChanged();
                    // Only the bare file name is kept; it is later joined to sMyFolder.
                    this.txtClnName.Text = ofn.SafeFileName;
                    if (txtClnName.Text.Length > 0)
                    {
                        Common.Common.PsGetFileData(
                            sMyFolder + this.txtClnName.Text, out sNewVer);
                        this.txtClnVer.Text = sNewVer.Trim();
                        if (txtClnVer.Text != txtCurClnVer.Text) ToolChanged();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format("Exception {0} at {1}", ex.Message, ex.StackTrace));
            }

        }
        private void ConfigChanged()
        {
            // Also called inside the fill routines and the constructor; the flag keeps those calls
            // from marking anything as changed.
            if (bInitPaint) return; // no need to do anything while initializing
            this.bIsCfgChanged = true;
            btnApply.Enabled = true;
        }
        private void ToolChanged()
        {
            if (bInitPaint) return; // no need to do anything while initializing
            this.bIsToolChanged = true;
            btnApply.Enabled = true;
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The prompt defaults to No, and the process ends through Environment.Exit rather than
            // by closing the form.
            if (bIsCfgChanged || bIsToolChanged)
            {// check if the user wants to exit anyway
                if (System.Windows.Forms.MessageBox.Show(
                      "Are you sure you want to exit program without saving?",
                      "Update Configuration Tool",
                      MessageBoxButtons.YesNo,
                      MessageBoxIcon.Question,
                      MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    Environment.Exit(0);
            }
            else Environment.Exit(0);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            if (bIsCfgChanged)
            {
                myConfUpdIni = new IniFile(sMyFolder + @"confupd.ini"); 
                myUpdateIni = new IniFile(sMyFolder + @"update.ini"); 
                if (bConfUpdateRequired)
                {// rewrite confupd.ini file
                    // ConfNum under General is written first; the same number is appended below as
                    // the last ParamN.
                    myConfUpdIni.IniWriteValue("General", "ConfNum", txtNewConfVer.Text);
                    int iCnt, iVal = 0;
                    iCnt = dataGridView1.Rows.Count;
                    for (int i = 0; i < iCnt; i++)
                    {
                        // A Set cell that was never ticked holds null, and Convert.ToBoolean gives
                        // false, so only ticked rows become ParamN entries, numbered from 1 with
                        // no gaps.
                        if (Convert.ToBoolean(dataGridView1.Rows[i].Cells[3].Value))
                        {// list that update assert in CONFUPD.INI
                            string sParamX = "Param" + (iVal + 1);
                            myConfUpdIni.IniWriteValue(sParamX, "Section",
                                dataGridView1.Rows[i].Cells[0].Value.ToString());
                            myConfUpdIni.IniWriteValue(sParamX, "Key",
                                dataGridView1.Rows[i].Cells[1].Value.ToString());
                            myConfUpdIni.IniWriteValue(sParamX, "Value",
                                dataGridView1.Rows[i].Cells[2].Value.ToString());
                            iVal++;
                        }
                    }
                    // add Config# part
                    string sParamY = "Param" + (iVal + 1);
                    myConfUpdIni.IniWriteValue(sParamY, "Section","General");
                    myConfUpdIni.IniWriteValue(sParamY, "Key","ConfNum");
                    myConfUpdIni.IniWriteValue(sParamY, "Value",txtNewConfVer.Text);
                    // overwrite params ptr
                    myConfUpdIni.IniWriteValue("General", "Params",
                        Convert.ToString(iVal + 1));
                    // clear up the rest
                    string sParamZ = "Param" + (iVal + 2);
                    // With three ticked rows: Param1 to Param3 hold the rows, Param4 holds
                    // ConfNum, Params = 4, and this call targets Param5 with null key and value.
                    myConfUpdIni.IniWriteValue(sParamZ, null, null);
                }
                if (bFileUpdateRequired)
                {// rewrite UPDATE.INI file
                    int iCnt, iVal = 0;
                    bool bCfgInclude = false;
                    string sFileY, sFileName;
                    iCnt = dataGridView2.Rows.Count;
                    string sSection = "Common"; // File entries are under 'Common' section
                    for (int i = 0; i < iCnt; i++)
                    {
                        // Only included rows are written, renumbered without gaps. The Add row has
                        // an unticked, empty checkbox and is skipped.
                        if (Convert.ToBoolean(dataGridView2.Rows[i].Cells[1].Value)) // check if we need to include this file
                        {
                            sFileY = "File" + (iVal + 1);
                            sFileName = dataGridView2.Rows[i].Cells[0].Value.ToString();
                            myUpdateIni.IniWriteValue(sSection, sFileY, sFileName);
                            if (sFileName.ToUpper().Contains("CONFUPD")) bCfgInclude = true;
                            iVal++;
                        }
                    }
                    // clear up the rest
                    sFileY = "File" + (iVal + 1);
                    // With four included files, File1 to File4 are written, File5 is passed null
                    // and Files = 4.
                    myUpdateIni.IniWriteValue(sSection, sFileY, null);
                    // overwrite files ptr
                    myUpdateIni.IniWriteValue(sSection, "Files", Convert.ToString(iVal));
                    // check if we include ConfUpd.ini, if not give a warning
                    if (!bCfgInclude)
                    {
                        // Answering No returns after update.ini has already been rewritten. It
                        // skips mkchksum, the tool settings and the reload, so the flags stay set
                        // and Apply stays enabled.
                        if (System.Windows.Forms.MessageBox.Show(
                          "File CONFUPD.INI is not in the list of files for client update. " +
                          "Are you sure you want to continue without configuration update?",
                          "Client Update Tool",
                          MessageBoxButtons.YesNo,
                          MessageBoxIcon.Question,
                          MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                    }
                }
                // let's run CHKSUM to rebuild check sums
                FileInfo fp0 = new FileInfo(sMyFolder + @"mkchksum.exe");
                if (!fp0.Exists) // can't proceed - mkchksum is missing
                {
                    System.Windows.Forms.MessageBox.Show(
                        "Unable to find MKCHKSUM.EXE file. Unable to continue.",
                        "Client Update Tool",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // This also returns before the tool settings and the reset, so the change
                    // flags remain set.
                    return;
                }
                string sApp = sMyFolder + @"mkchksum.exe";
                // Started without waiting for it to finish; the reload below runs at once.
                System.Diagnostics.Process.Start(sApp);
            }

            // Runs whether or not the configuration part ran. EnableUpdate is stored as "1" or
            // "0", matching the constructor's test.
            if (bIsToolChanged) // only Tool data has been changed in user interface
            {
                myGuiIni.IniWriteValue("General", "ClnName", txtClnName.Text); 
                myGuiIni.IniWriteValue("General", "ClnConfFile", txtClnConfFile.Text); 
                string sEnbl;
                if (bClnUpdateEnabled) sEnbl = "1";
                else sEnbl = "0";
                myUpdateIni.IniWriteValue("Common", "EnableUpdate", sEnbl);
            }
            // re-read values update changed state
            bInitPaint = true;
            dataGridView1.Rows.Clear();
            dataGridView2.Rows.Clear();
            if (txtClnConfFile.Text.Length > 0) Fill1stGridView();
            Fill2ndGridView();
            bInitPaint = false;
            // Refreshes the version shown as current, since update.ini may have changed.
            this.txtCurClnVer.Text = myUpdateIni.IniReadValue("Common", "NewVersion");
            bIsCfgChanged = false;
            bIsToolChanged = false;
            btnApply.Enabled = false;
            bConfUpdateRequired = false;
            bFileUpdateRequired = false;
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (bInitPaint) return;
            // Column 3 is the Set checkbox and column 2 the Value. Any change to either requests a
            // confupd.ini rewrite and makes sure CONFUPD.INI is in the file list.
            if (e.ColumnIndex == 3)
            {
                ConfigChanged();
                bConfUpdateRequired = true;
                CheckConfUpdIncluded();
            }
            else if (e.ColumnIndex == 2)
            {
                int i = e.RowIndex;
                // since the user has changed the value
                // we need to set the Set key to true
                // for entry to be written to configuration file
                dataGridView1.Rows[i].Cells[3].Value = true;
                ConfigChanged();
                bConfUpdateRequired = true;
                CheckConfUpdIncluded();
            }
        }
        private void chkEnbUpdate_CheckedChanged(object sender, EventArgs e)
        {
            // The field mirrors the checkbox so that Apply can write it without reading the
            // control.
            if (chkEnbUpdate.Checked) bClnUpdateEnabled = true;
            else bClnUpdateEnabled = false;
            ToolChanged();
        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int i, iEnd;
                if (e.ColumnIndex == 2)
                {
                    iFileBrowseRow = e.RowIndex;
                    // Rows naming UPDATE.INI, REPLTASK.EXE or CONFUPD.INI cannot be re-pointed to
                    // another file.
                    if (Convert.ToString(dataGridView2.Rows[iFileBrowseRow].Cells[0].Value).ToUpper().Contains("UPDATE.INI") ||
                        Convert.ToString(dataGridView2.Rows[iFileBrowseRow].Cells[0].Value).ToUpper().Contains("REPLTASK.EXE") ||
                        Convert.ToString(dataGridView2.Rows[iFileBrowseRow].Cells[0].Value).ToUpper().Contains("CONFUPD.INI")) return;
                    ofn = new OpenFileDialog();
                    ofn.CheckFileExists = true;
                    ofn.InitialDirectory = sMyFolder;
                    ofn.Filter = "All Files|*.*";
                    ofn.Multiselect = false;
                    ofn.Title = "Select file to update in client computer";
                    // Counted before the dialog; index i - 1 is the Add row.
                    i = dataGridView2.Rows.Count;
                    if (ofn.ShowDialog() == DialogResult.OK)
                    {
                        ConfigChanged();
                        bFileUpdateRequired = true;
                        // From [a.dll, UPDATE.INI, Add]: Add returns 3, row 2 takes a copy of
                        // UPDATE.INI, row 3 becomes Add and row 1 gets the new file. The result is
                        // [a.dll, new, UPDATE.INI, Add], so the last file stays last. It needs at
                        // least one file row above the Add row; otherwise index -1 throws and the
                        // catch shows it.
                        if (iFileBrowseRow == i - 1)
                        { // if it's 'Add' button, we need to shift button 1 step down
                            iEnd = dataGridView2.Rows.Add();
                            // The name is copied before the checkbox, so the column-1 handler sees
                            // a non-empty name and does not clear the inclusion.
                            dataGridView2.Rows[iEnd - 1].Cells[0].Value = dataGridView2.Rows[iEnd - 2].Cells[0].Value;
                            dataGridView2.Rows[iEnd - 1].Cells[1].Value = dataGridView2.Rows[iEnd - 2].Cells[1].Value;
                            dataGridView2.Rows[iEnd - 1].Cells[2].Value = dataGridView2.Rows[iEnd - 2].Cells[2].Value;
                            dataGridView2.Rows[iEnd].Cells[2].Value = "Add File";
                            dataGridView2.Rows[iEnd - 2].Cells[0].Value = ofn.SafeFileName;
                            dataGridView2.Rows[iEnd - 2].Cells[1].Value = true;
                            dataGridView2.Rows[iEnd - 2].Cells[2].Value = "Browse for File";
                        }
                        else
                        {
                            // Only the name changes; the row's inclusion is kept, and the column-0
                            // change is ignored by the value handler.
                            dataGridView2.Rows[iFileBrowseRow].Cells[0].Value = ofn.SafeFileName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format("Exception {0} at {1}", ex.Message, ex.StackTrace));
            }
        }
        private void CheckConfUpdIncluded()
        {// make sure CONFUPD.INI is in the list
            // Stops at the first file name containing CONFUPD.INI, in any case.
            int iFiles = dataGridView2.Rows.Count;
            for (int i = 0; i < iFiles; i++ )
            {
                string sFileName = 
                    Convert.ToString(dataGridView2.Rows[i].Cells[0].Value).ToUpper();
                if (sFileName.Contains("CONFUPD.INI")) return;
            }
            // ConfUpd.ini is not in the list
            // we need to shift button 1 step down
            ConfigChanged();
            bFileUpdateRequired = true;
            // Same shift as the Add button: the last file row moves down one row and ConfUpd.Ini
            // takes its place, so UPDATE.INI stays last ahead of the button row.
            int iEnd = dataGridView2.Rows.Add();
            dataGridView2.Rows[iEnd - 1].Cells[0].Value = dataGridView2.Rows[iEnd - 2].Cells[0].Value;
            dataGridView2.Rows[iEnd - 1].Cells[1].Value = dataGridView2.Rows[iEnd - 2].Cells[1].Value;
            dataGridView2.Rows[iEnd - 1].Cells[2].Value = "Browse for File";
            dataGridView2.Rows[iEnd].Cells[2].Value = "Add File";
            dataGridView2.Rows[iEnd - 2].Cells[0].Value = "ConfUpd.Ini";
            dataGridView2.Rows[iEnd - 2].Cells[1].Value = true;
            dataGridView2.Rows[iEnd - 2].Cells[2].Value = "Browse for File";
        }
        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (bInitPaint) return;
            if (e.ColumnIndex == 1) // inclusion changed
            {
                // The name is upper-cased so that the protected-name tests ignore case.
                string sFileName = Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[0].Value).ToUpper();
                if (sFileName.Contains("REPLTASK") ||
                    sFileName.Contains("UPDATE.INI") ||
                    sFileName.Contains("CONFUPD.INI")
                    ) // do not allow to remove critical files
                {
                    // Only a changed value is written back: Mono raises CellValueChanged even
                    // for an unchanged one, and each write calls this handler again.
                    if (!Convert.ToBoolean(dataGridView2.Rows[e.RowIndex].Cells[1].Value))
                        dataGridView2.Rows[e.RowIndex].Cells[1].Value = true;
                }
                else
                {
                    // A row with no file name, such as the Add row, cannot be included, and
                    // unticking it records no change.
                    if (Convert.ToString(dataGridView2.Rows[e.RowIndex].Cells[0].Value).Length == 0)
                    { //turn off inclusion
                        if (Convert.ToBoolean(dataGridView2.Rows[e.RowIndex].Cells[1].Value))
                            dataGridView2.Rows[e.RowIndex].Cells[1].Value = false;
                    }
                    else
                    {
                        // Any other include or exclude marks the update.ini list for rewriting.
                        ConfigChanged();
                        bFileUpdateRequired = true;
                    }
                }
            }
        }
        private void btnBrowseConf_Click(object sender, EventArgs e)
        {
            try
            {
                ofn = new OpenFileDialog();
                ofn.CheckFileExists = true;
                ofn.InitialDirectory = sMyFolder;
                ofn.Filter = "Configuration|*.ini";
                ofn.Multiselect = false;
                ofn.Title = "Select client configuration file";
                if (ofn.ShowDialog() == DialogResult.OK)
                {
                    // Called before bInitPaint is raised, so the change is recorded and Apply is
                    // enabled.
                    ToolChanged();
                    // Suppresses the value events while grid one is cleared and refilled for the
                    // newly chosen file, including InitSetConfig's ticks.
                    bInitPaint = true;
                    dataGridView1.Rows.Clear();
                    this.txtClnConfFile.Text = ofn.SafeFileName;
                    if (txtClnConfFile.Text.Length > 0)
                    {
                        Fill1stGridView();
                    }
                    bInitPaint = false;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    string.Format("Exception {0} at {1}", ex.Message, ex.StackTrace));
            }
        }
    }
}
