namespace pcupcftool
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.colSection = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSet = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkEnbUpdate = new System.Windows.Forms.CheckBox();
            this.txtCurClnVer = new System.Windows.Forms.TextBox();
            this.lblCurClnVer = new System.Windows.Forms.Label();
            this.btnBrowseConf = new System.Windows.Forms.Button();
            this.txtClnConfFile = new System.Windows.Forms.TextBox();
            this.lblConfigFile = new System.Windows.Forms.Label();
            this.txtClnVer = new System.Windows.Forms.TextBox();
            this.lblNewCln = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtClnName = new System.Windows.Forms.TextBox();
            this.lblMainCln = new System.Windows.Forms.Label();
            this.txtNewConfVer = new System.Windows.Forms.TextBox();
            this.txtCurConfVer = new System.Windows.Forms.TextBox();
            this.lblNewVer = new System.Windows.Forms.Label();
            this.lblOldVer = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.colFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInclude = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Browse = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ofn = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(661, 200);
            this.panel1.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSection,
            this.colKey,
            this.colValue,
            this.colSet});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(661, 200);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            // 
            // colSection
            // 
            this.colSection.FillWeight = 80.89434F;
            this.colSection.HeaderText = "Section";
            this.colSection.MaxInputLength = 30;
            this.colSection.Name = "colSection";
            this.colSection.ReadOnly = true;
            this.colSection.ToolTipText = "INI file section";
            // 
            // colKey
            // 
            this.colKey.FillWeight = 80.89434F;
            this.colKey.HeaderText = "Key";
            this.colKey.MaxInputLength = 50;
            this.colKey.Name = "colKey";
            this.colKey.ReadOnly = true;
            this.colKey.ToolTipText = "Key in Section";
            // 
            // colValue
            // 
            this.colValue.FillWeight = 180.7545F;
            this.colValue.HeaderText = "Value";
            this.colValue.Name = "colValue";
            // 
            // colSet
            // 
            this.colSet.FillWeight = 53.1083F;
            this.colSet.HeaderText = "Set";
            this.colSet.Name = "colSet";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chkEnbUpdate);
            this.groupBox1.Controls.Add(this.txtCurClnVer);
            this.groupBox1.Controls.Add(this.lblCurClnVer);
            this.groupBox1.Controls.Add(this.btnBrowseConf);
            this.groupBox1.Controls.Add(this.txtClnConfFile);
            this.groupBox1.Controls.Add(this.lblConfigFile);
            this.groupBox1.Controls.Add(this.txtClnVer);
            this.groupBox1.Controls.Add(this.lblNewCln);
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Controls.Add(this.txtClnName);
            this.groupBox1.Controls.Add(this.lblMainCln);
            this.groupBox1.Controls.Add(this.txtNewConfVer);
            this.groupBox1.Controls.Add(this.txtCurConfVer);
            this.groupBox1.Controls.Add(this.lblNewVer);
            this.groupBox1.Controls.Add(this.lblOldVer);
            this.groupBox1.Location = new System.Drawing.Point(13, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(675, 141);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current state";
            // 
            // chkEnbUpdate
            // 
            this.chkEnbUpdate.AutoSize = true;
            this.chkEnbUpdate.Location = new System.Drawing.Point(316, 80);
            this.chkEnbUpdate.Name = "chkEnbUpdate";
            this.chkEnbUpdate.Size = new System.Drawing.Size(131, 17);
            this.chkEnbUpdate.TabIndex = 14;
            this.chkEnbUpdate.Text = "Enable Client Updates";
            this.chkEnbUpdate.UseVisualStyleBackColor = true;
            this.chkEnbUpdate.CheckedChanged += new System.EventHandler(this.chkEnbUpdate_CheckedChanged);
            // 
            // txtCurClnVer
            // 
            this.txtCurClnVer.Location = new System.Drawing.Point(160, 77);
            this.txtCurClnVer.MaxLength = 250;
            this.txtCurClnVer.Name = "txtCurClnVer";
            this.txtCurClnVer.ReadOnly = true;
            this.txtCurClnVer.Size = new System.Drawing.Size(67, 20);
            this.txtCurClnVer.TabIndex = 13;
            // 
            // lblCurClnVer
            // 
            this.lblCurClnVer.AutoSize = true;
            this.lblCurClnVer.Location = new System.Drawing.Point(10, 80);
            this.lblCurClnVer.Name = "lblCurClnVer";
            this.lblCurClnVer.Size = new System.Drawing.Size(111, 13);
            this.lblCurClnVer.TabIndex = 12;
            this.lblCurClnVer.Text = "Current Client Version:";
            // 
            // btnBrowseConf
            // 
            this.btnBrowseConf.Location = new System.Drawing.Point(592, 45);
            this.btnBrowseConf.Name = "btnBrowseConf";
            this.btnBrowseConf.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseConf.TabIndex = 11;
            this.btnBrowseConf.Text = "Browse";
            this.btnBrowseConf.UseVisualStyleBackColor = true;
            this.btnBrowseConf.Click += new System.EventHandler(this.btnBrowseConf_Click);
            // 
            // txtClnConfFile
            // 
            this.txtClnConfFile.Location = new System.Drawing.Point(453, 47);
            this.txtClnConfFile.MaxLength = 250;
            this.txtClnConfFile.Name = "txtClnConfFile";
            this.txtClnConfFile.Size = new System.Drawing.Size(133, 20);
            this.txtClnConfFile.TabIndex = 10;
            // 
            // lblConfigFile
            // 
            this.lblConfigFile.AutoSize = true;
            this.lblConfigFile.Location = new System.Drawing.Point(313, 50);
            this.lblConfigFile.Name = "lblConfigFile";
            this.lblConfigFile.Size = new System.Drawing.Size(120, 13);
            this.lblConfigFile.TabIndex = 9;
            this.lblConfigFile.Text = "Client Configuration File:";
            // 
            // txtClnVer
            // 
            this.txtClnVer.Location = new System.Drawing.Point(160, 107);
            this.txtClnVer.Name = "txtClnVer";
            this.txtClnVer.ReadOnly = true;
            this.txtClnVer.Size = new System.Drawing.Size(67, 20);
            this.txtClnVer.TabIndex = 8;
            // 
            // lblNewCln
            // 
            this.lblNewCln.AutoSize = true;
            this.lblNewCln.Location = new System.Drawing.Point(10, 110);
            this.lblNewCln.Name = "lblNewCln";
            this.lblNewCln.Size = new System.Drawing.Size(99, 13);
            this.lblNewCln.TabIndex = 7;
            this.lblNewCln.Text = "New Client Version:";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(592, 15);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtClnName
            // 
            this.txtClnName.Location = new System.Drawing.Point(453, 17);
            this.txtClnName.MaxLength = 250;
            this.txtClnName.Name = "txtClnName";
            this.txtClnName.Size = new System.Drawing.Size(133, 20);
            this.txtClnName.TabIndex = 5;
            // 
            // lblMainCln
            // 
            this.lblMainCln.AutoSize = true;
            this.lblMainCln.Location = new System.Drawing.Point(313, 20);
            this.lblMainCln.Name = "lblMainCln";
            this.lblMainCln.Size = new System.Drawing.Size(100, 13);
            this.lblMainCln.TabIndex = 4;
            this.lblMainCln.Text = "Main Client Module:";
            // 
            // txtNewConfVer
            // 
            this.txtNewConfVer.Location = new System.Drawing.Point(160, 47);
            this.txtNewConfVer.Name = "txtNewConfVer";
            this.txtNewConfVer.ReadOnly = true;
            this.txtNewConfVer.Size = new System.Drawing.Size(67, 20);
            this.txtNewConfVer.TabIndex = 3;
            // 
            // txtCurConfVer
            // 
            this.txtCurConfVer.Location = new System.Drawing.Point(160, 17);
            this.txtCurConfVer.Name = "txtCurConfVer";
            this.txtCurConfVer.ReadOnly = true;
            this.txtCurConfVer.Size = new System.Drawing.Size(67, 20);
            this.txtCurConfVer.TabIndex = 2;
            // 
            // lblNewVer
            // 
            this.lblNewVer.AutoSize = true;
            this.lblNewVer.Location = new System.Drawing.Point(10, 50);
            this.lblNewVer.Name = "lblNewVer";
            this.lblNewVer.Size = new System.Drawing.Size(135, 13);
            this.lblNewVer.TabIndex = 1;
            this.lblNewVer.Text = "New Configuration Version:";
            // 
            // lblOldVer
            // 
            this.lblOldVer.AutoSize = true;
            this.lblOldVer.Location = new System.Drawing.Point(10, 20);
            this.lblOldVer.Name = "lblOldVer";
            this.lblOldVer.Size = new System.Drawing.Size(147, 13);
            this.lblOldVer.TabIndex = 0;
            this.lblOldVer.Text = "Current Configuration Version:";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(512, 400);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(614, 400);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(13, 160);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(675, 232);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(667, 206);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Configuration Update";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.panel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(667, 206);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "File Update";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(9, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(248, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "UPDATE.INI file must be last file in the list";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridView2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(661, 180);
            this.panel2.TabIndex = 0;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFileName,
            this.colInclude,
            this.Browse});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(0, 0);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(661, 180);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentClick);
            // 
            // colFileName
            // 
            this.colFileName.HeaderText = "FileName";
            this.colFileName.MaxInputLength = 250;
            this.colFileName.Name = "colFileName";
            this.colFileName.ReadOnly = true;
            this.colFileName.ToolTipText = "FIle Name to Update";
            // 
            // colInclude
            // 
            this.colInclude.HeaderText = "Include in List";
            this.colInclude.Name = "colInclude";
            this.colInclude.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colInclude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colInclude.ToolTipText = "Uncheck to remove from list";
            // 
            // Browse
            // 
            this.Browse.HeaderText = "Browse";
            this.Browse.MinimumWidth = 50;
            this.Browse.Name = "Browse";
            this.Browse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Browse.Text = "Browse for File";
            this.Browse.ToolTipText = "Browse for another file";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 435);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form1";
            this.Text = "Client Update Tool";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSection;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSet;
        private System.Windows.Forms.Label lblOldVer;
        private System.Windows.Forms.Label lblMainCln;
        private System.Windows.Forms.TextBox txtNewConfVer;
        private System.Windows.Forms.TextBox txtCurConfVer;
        private System.Windows.Forms.Label lblNewVer;
        private System.Windows.Forms.TextBox txtClnVer;
        private System.Windows.Forms.Label lblNewCln;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox txtClnName;
        private System.Windows.Forms.Button btnBrowseConf;
        private System.Windows.Forms.TextBox txtClnConfFile;
        private System.Windows.Forms.Label lblConfigFile;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtCurClnVer;
        private System.Windows.Forms.Label lblCurClnVer;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.CheckBox chkEnbUpdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFileName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colInclude;
        private System.Windows.Forms.DataGridViewButtonColumn Browse;
    }
}
