using System.Windows.Forms;


namespace RS9A_Viewer
{
    public partial class frmMain : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// 
        private System.ComponentModel.IContainer components;
        private MenuStrip mnuMain;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private CheckBox chkRS232;
        private System.Windows.Forms.Timer tmQuery;
        private System.Windows.Forms.Timer tmRs232Receive;
        private StatusStrip sts;
        private ToolStripStatusLabel labComStatus;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private GroupBox groupBox3;
        private Label label3;
        private ComboBox cmbRS232;
        private GroupBox groupControl;
        private Label labStatus;
        private Label label4;
        private NumericUpDown numSendPeriod;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Timer tmTime;
        private ListBox listLog;
        private Button btnValueQuery;
        private Button btnVersionQuery;
        private Button btnSNQuery;
        private Button btnUnitSet;
        private RadioButton rbUnit0;
        private RadioButton rbUnit1;
        private Button btnReset;
        private ToolStripMenuItem toolToolStripMenuItem;
        private ToolStripMenuItem logClearToolStripMenuItem;
        private CheckBox chkAutoQuery;
        private Label labReadValue;
        private ToolStripMenuItem cOMPortScanToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private SaveFileDialog saveDlg;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cOMPortScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chkRS232 = new System.Windows.Forms.CheckBox();
            this.tmQuery = new System.Windows.Forms.Timer(this.components);
            this.tmRs232Receive = new System.Windows.Forms.Timer(this.components);
            this.sts = new System.Windows.Forms.StatusStrip();
            this.labComStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbRS232 = new System.Windows.Forms.ComboBox();
            this.groupControl = new System.Windows.Forms.GroupBox();
            this.chkAutoQuery = new System.Windows.Forms.CheckBox();
            this.labReadValue = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.labStatus = new System.Windows.Forms.Label();
            this.rbUnit1 = new System.Windows.Forms.RadioButton();
            this.listLog = new System.Windows.Forms.ListBox();
            this.rbUnit0 = new System.Windows.Forms.RadioButton();
            this.btnValueQuery = new System.Windows.Forms.Button();
            this.btnUnitSet = new System.Windows.Forms.Button();
            this.numSendPeriod = new System.Windows.Forms.NumericUpDown();
            this.btnSNQuery = new System.Windows.Forms.Button();
            this.btnVersionQuery = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tmTime = new System.Windows.Forms.Timer(this.components);
            this.saveDlg = new System.Windows.Forms.SaveFileDialog();
            this.mnuMain.SuspendLayout();
            this.sts.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSendPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(536, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.saveAsToolStripMenuItem.Text = "Save As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(113, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolToolStripMenuItem
            // 
            this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cOMPortScanToolStripMenuItem,
            this.logClearToolStripMenuItem});
            this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
            this.toolToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolToolStripMenuItem.Text = "Tools";
            // 
            // cOMPortScanToolStripMenuItem
            // 
            this.cOMPortScanToolStripMenuItem.Name = "cOMPortScanToolStripMenuItem";
            this.cOMPortScanToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.cOMPortScanToolStripMenuItem.Text = "COM Port Scan";
            this.cOMPortScanToolStripMenuItem.Click += new System.EventHandler(this.cOMPortScanToolStripMenuItem_Click);
            // 
            // logClearToolStripMenuItem
            // 
            this.logClearToolStripMenuItem.Name = "logClearToolStripMenuItem";
            this.logClearToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.logClearToolStripMenuItem.Text = "Log Clear";
            this.logClearToolStripMenuItem.Click += new System.EventHandler(this.logClearToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.aboutToolStripMenuItem.Text = "&about";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // chkRS232
            // 
            this.chkRS232.AutoSize = true;
            this.chkRS232.Location = new System.Drawing.Point(439, 22);
            this.chkRS232.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRS232.Name = "chkRS232";
            this.chkRS232.Size = new System.Drawing.Size(73, 19);
            this.chkRS232.TabIndex = 4;
            this.chkRS232.Text = "Connect";
            this.chkRS232.UseVisualStyleBackColor = true;
            this.chkRS232.CheckedChanged += new System.EventHandler(this.chkRS232_CheckedChanged);
            // 
            // tmRs232Receive
            // 
            this.tmRs232Receive.Enabled = true;
            this.tmRs232Receive.Interval = 1;
            this.tmRs232Receive.Tick += new System.EventHandler(this.tmRs232Receive_Tick);
            // 
            // sts
            // 
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labComStatus,
            this.toolStripStatusLabel2});
            this.sts.Location = new System.Drawing.Point(0, 591);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(536, 22);
            this.sts.TabIndex = 38;
            this.sts.Text = "statusStrip1";
            // 
            // labComStatus
            // 
            this.labComStatus.Name = "labComStatus";
            this.labComStatus.Size = new System.Drawing.Size(98, 17);
            this.labComStatus.Text = "Not Connected...";
            this.labComStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(423, 17);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "2019@Copyright Northwind Instruments";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cmbRS232);
            this.groupBox3.Controls.Add(this.chkRS232);
            this.groupBox3.Location = new System.Drawing.Point(9, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(522, 51);
            this.groupBox3.TabIndex = 69;
            this.groupBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "RS232 Port";
            // 
            // cmbRS232
            // 
            this.cmbRS232.FormattingEnabled = true;
            this.cmbRS232.Location = new System.Drawing.Point(83, 20);
            this.cmbRS232.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbRS232.Name = "cmbRS232";
            this.cmbRS232.Size = new System.Drawing.Size(119, 23);
            this.cmbRS232.TabIndex = 3;
            // 
            // groupControl
            // 
            this.groupControl.Controls.Add(this.chkAutoQuery);
            this.groupControl.Controls.Add(this.labReadValue);
            this.groupControl.Controls.Add(this.btnReset);
            this.groupControl.Controls.Add(this.labStatus);
            this.groupControl.Controls.Add(this.rbUnit1);
            this.groupControl.Controls.Add(this.listLog);
            this.groupControl.Controls.Add(this.rbUnit0);
            this.groupControl.Controls.Add(this.btnValueQuery);
            this.groupControl.Controls.Add(this.btnUnitSet);
            this.groupControl.Controls.Add(this.numSendPeriod);
            this.groupControl.Controls.Add(this.btnSNQuery);
            this.groupControl.Controls.Add(this.btnVersionQuery);
            this.groupControl.Controls.Add(this.label4);
            this.groupControl.Enabled = false;
            this.groupControl.Location = new System.Drawing.Point(9, 84);
            this.groupControl.Name = "groupControl";
            this.groupControl.Size = new System.Drawing.Size(522, 504);
            this.groupControl.TabIndex = 70;
            this.groupControl.TabStop = false;
            // 
            // chkAutoQuery
            // 
            this.chkAutoQuery.AutoSize = true;
            this.chkAutoQuery.Location = new System.Drawing.Point(398, 421);
            this.chkAutoQuery.Name = "chkAutoQuery";
            this.chkAutoQuery.Size = new System.Drawing.Size(89, 19);
            this.chkAutoQuery.TabIndex = 121;
            this.chkAutoQuery.Text = "Auto Query";
            this.chkAutoQuery.UseVisualStyleBackColor = true;
            this.chkAutoQuery.CheckedChanged += new System.EventHandler(this.chkAutoQuery_CheckedChanged);
            // 
            // labReadValue
            // 
            this.labReadValue.BackColor = System.Drawing.Color.Black;
            this.labReadValue.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labReadValue.ForeColor = System.Drawing.Color.Lime;
            this.labReadValue.Location = new System.Drawing.Point(262, 17);
            this.labReadValue.Name = "labReadValue";
            this.labReadValue.Size = new System.Drawing.Size(250, 73);
            this.labReadValue.TabIndex = 96;
            this.labReadValue.Text = "pCi/L";
            this.labReadValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(399, 306);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(113, 40);
            this.btnReset.TabIndex = 120;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // labStatus
            // 
            this.labStatus.BackColor = System.Drawing.Color.Black;
            this.labStatus.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labStatus.ForeColor = System.Drawing.Color.Lime;
            this.labStatus.Location = new System.Drawing.Point(6, 17);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(250, 73);
            this.labStatus.TabIndex = 99;
            this.labStatus.Text = "STATUS";
            this.labStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbUnit1
            // 
            this.rbUnit1.AutoSize = true;
            this.rbUnit1.Location = new System.Drawing.Point(445, 235);
            this.rbUnit1.Name = "rbUnit1";
            this.rbUnit1.Size = new System.Drawing.Size(68, 19);
            this.rbUnit1.TabIndex = 119;
            this.rbUnit1.Text = "Bq/m^3";
            this.rbUnit1.UseVisualStyleBackColor = true;
            // 
            // listLog
            // 
            this.listLog.FormattingEnabled = true;
            this.listLog.ItemHeight = 15;
            this.listLog.Location = new System.Drawing.Point(6, 96);
            this.listLog.Name = "listLog";
            this.listLog.Size = new System.Drawing.Size(386, 394);
            this.listLog.TabIndex = 71;
            // 
            // rbUnit0
            // 
            this.rbUnit0.AutoSize = true;
            this.rbUnit0.Checked = true;
            this.rbUnit0.Location = new System.Drawing.Point(400, 235);
            this.rbUnit0.Name = "rbUnit0";
            this.rbUnit0.Size = new System.Drawing.Size(49, 19);
            this.rbUnit0.TabIndex = 118;
            this.rbUnit0.TabStop = true;
            this.rbUnit0.Text = "pCi/l";
            this.rbUnit0.UseVisualStyleBackColor = true;
            // 
            // btnValueQuery
            // 
            this.btnValueQuery.Location = new System.Drawing.Point(399, 96);
            this.btnValueQuery.Name = "btnValueQuery";
            this.btnValueQuery.Size = new System.Drawing.Size(113, 40);
            this.btnValueQuery.TabIndex = 114;
            this.btnValueQuery.Text = "Value?";
            this.btnValueQuery.UseVisualStyleBackColor = true;
            this.btnValueQuery.Click += new System.EventHandler(this.btnValueQuery_Click);
            // 
            // btnUnitSet
            // 
            this.btnUnitSet.Location = new System.Drawing.Point(399, 260);
            this.btnUnitSet.Name = "btnUnitSet";
            this.btnUnitSet.Size = new System.Drawing.Size(113, 40);
            this.btnUnitSet.TabIndex = 117;
            this.btnUnitSet.Text = "UnitSet";
            this.btnUnitSet.UseVisualStyleBackColor = true;
            this.btnUnitSet.Click += new System.EventHandler(this.btnUnitSet_Click);
            // 
            // numSendPeriod
            // 
            this.numSendPeriod.Location = new System.Drawing.Point(443, 469);
            this.numSendPeriod.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numSendPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSendPeriod.Name = "numSendPeriod";
            this.numSendPeriod.Size = new System.Drawing.Size(69, 21);
            this.numSendPeriod.TabIndex = 106;
            this.numSendPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSNQuery
            // 
            this.btnSNQuery.Location = new System.Drawing.Point(399, 188);
            this.btnSNQuery.Name = "btnSNQuery";
            this.btnSNQuery.Size = new System.Drawing.Size(113, 40);
            this.btnSNQuery.TabIndex = 116;
            this.btnSNQuery.Text = "SerialNo?";
            this.btnSNQuery.UseVisualStyleBackColor = true;
            this.btnSNQuery.Click += new System.EventHandler(this.btnSNQuery_Click);
            // 
            // btnVersionQuery
            // 
            this.btnVersionQuery.Location = new System.Drawing.Point(399, 142);
            this.btnVersionQuery.Name = "btnVersionQuery";
            this.btnVersionQuery.Size = new System.Drawing.Size(113, 40);
            this.btnVersionQuery.TabIndex = 115;
            this.btnVersionQuery.Text = "Version?";
            this.btnVersionQuery.UseVisualStyleBackColor = true;
            this.btnVersionQuery.Click += new System.EventHandler(this.btnVersionQuery_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(398, 443);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 15);
            this.label4.TabIndex = 107;
            this.label4.Text = "Period(min)";
            // 
            // tmTime
            // 
            this.tmTime.Interval = 1000;
            this.tmTime.Tick += new System.EventHandler(this.tmTime_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 613);
            this.Controls.Add(this.groupControl);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.sts);
            this.Controls.Add(this.mnuMain);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.Text = "RS9A Viewer Demo(2019.07.08)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupControl.ResumeLayout(false);
            this.groupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSendPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
