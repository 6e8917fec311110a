namespace Relax_DataReceiver_V1
{
    partial class frmMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.mnuComPort = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUryxxon = new System.Windows.Forms.ToolStripMenuItem();
            this.mnu500uni = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuantofix = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbMN = new System.Windows.Forms.ToolStripButton();
            this.btnInfo = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDataCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslPort = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblPortname = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslBaud = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBaud = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslBit = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblBits = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslParity = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblParity = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslErr = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.lblWarningHead = new System.Windows.Forms.Label();
            this.lblWarningText = new System.Windows.Forms.Label();
            this.lblClearHead = new System.Windows.Forms.Label();
            this.lblClearText = new System.Windows.Forms.Label();
            this.tsMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpen,
            this.btnClose,
            this.toolStripSeparator1,
            this.btnSave,
            this.btnClear,
            this.toolStripSeparator2,
            this.tsbSettings,
            this.tsbMN,
            this.btnInfo});
            this.tsMain.Name = "tsMain";
            this.tsMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // tsbSettings
            // 
            resources.ApplyResources(this.tsbSettings, "tsbSettings");
            this.tsbSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuComPort,
            this.mnuDevices});
            this.tsbSettings.Name = "tsbSettings";
            // 
            // mnuComPort
            // 
            resources.ApplyResources(this.mnuComPort, "mnuComPort");
            this.mnuComPort.Name = "mnuComPort";
            // 
            // mnuDevices
            // 
            resources.ApplyResources(this.mnuDevices, "mnuDevices");
            this.mnuDevices.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUryxxon,
            this.mnu500uni,
            this.mnuQuantofix});
            this.mnuDevices.Name = "mnuDevices";
            // 
            // mnuUryxxon
            // 
            resources.ApplyResources(this.mnuUryxxon, "mnuUryxxon");
            this.mnuUryxxon.Name = "mnuUryxxon";
            this.mnuUryxxon.Tag = "URelax";
            this.mnuUryxxon.Click += new System.EventHandler(this.SelectDevice_Click);
            // 
            // mnu500uni
            // 
            resources.ApplyResources(this.mnu500uni, "mnu500uni");
            this.mnu500uni.Name = "mnu500uni";
            this.mnu500uni.Tag = "U500uni";
            this.mnu500uni.Click += new System.EventHandler(this.SelectDevice_Click);
            // 
            // mnuQuantofix
            // 
            resources.ApplyResources(this.mnuQuantofix, "mnuQuantofix");
            this.mnuQuantofix.Name = "mnuQuantofix";
            this.mnuQuantofix.Tag = "QRelax";
            this.mnuQuantofix.Click += new System.EventHandler(this.SelectDevice_Click);
            // 
            // tsbMN
            // 
            resources.ApplyResources(this.tsbMN, "tsbMN");
            this.tsbMN.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMN.Name = "tsbMN";
            this.tsbMN.Click += new System.EventHandler(this.tsbMN_Click);
            this.tsbMN.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsbMN_MouseUp);
            // 
            // btnInfo
            // 
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel3,
            this.lblDataCount,
            this.tslPort,
            this.lblPortname,
            this.tslBaud,
            this.lblBaud,
            this.tslBit,
            this.lblBits,
            this.tslParity,
            this.lblParity,
            this.tslErr});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabel3
            // 
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // lblDataCount
            // 
            resources.ApplyResources(this.lblDataCount, "lblDataCount");
            this.lblDataCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblDataCount.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.lblDataCount.Name = "lblDataCount";
            // 
            // tslPort
            // 
            resources.ApplyResources(this.tslPort, "tslPort");
            this.tslPort.Name = "tslPort";
            // 
            // lblPortname
            // 
            resources.ApplyResources(this.lblPortname, "lblPortname");
            this.lblPortname.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblPortname.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.lblPortname.Name = "lblPortname";
            // 
            // tslBaud
            // 
            resources.ApplyResources(this.tslBaud, "tslBaud");
            this.tslBaud.Name = "tslBaud";
            // 
            // lblBaud
            // 
            resources.ApplyResources(this.lblBaud, "lblBaud");
            this.lblBaud.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblBaud.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.lblBaud.Name = "lblBaud";
            this.lblBaud.Click += new System.EventHandler(this.lblBaud_Click);
            // 
            // tslBit
            // 
            resources.ApplyResources(this.tslBit, "tslBit");
            this.tslBit.Name = "tslBit";
            // 
            // lblBits
            // 
            resources.ApplyResources(this.lblBits, "lblBits");
            this.lblBits.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblBits.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.lblBits.Name = "lblBits";
            this.lblBits.Click += new System.EventHandler(this.lblBits_Click);
            // 
            // tslParity
            // 
            resources.ApplyResources(this.tslParity, "tslParity");
            this.tslParity.Name = "tslParity";
            // 
            // lblParity
            // 
            resources.ApplyResources(this.lblParity, "lblParity");
            this.lblParity.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.lblParity.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.lblParity.Name = "lblParity";
            this.lblParity.Click += new System.EventHandler(this.lblParity_Click);
            // 
            // tslErr
            // 
            resources.ApplyResources(this.tslErr, "tslErr");
            this.tslErr.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tslErr.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.tslErr.ForeColor = System.Drawing.Color.Red;
            this.tslErr.Name = "tslErr";
            this.tslErr.Click += new System.EventHandler(this.tslErr_Click);
            // 
            // txtLog
            // 
            resources.ApplyResources(this.txtLog, "txtLog");
            this.txtLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            // 
            // lblWarningHead
            // 
            resources.ApplyResources(this.lblWarningHead, "lblWarningHead");
            this.lblWarningHead.Name = "lblWarningHead";
            // 
            // lblWarningText
            // 
            resources.ApplyResources(this.lblWarningText, "lblWarningText");
            this.lblWarningText.Name = "lblWarningText";
            // 
            // lblClearHead
            // 
            resources.ApplyResources(this.lblClearHead, "lblClearHead");
            this.lblClearHead.Name = "lblClearHead";
            // 
            // lblClearText
            // 
            resources.ApplyResources(this.lblClearText, "lblClearText");
            this.lblClearText.Name = "lblClearText";
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblClearText);
            this.Controls.Add(this.lblClearHead);
            this.Controls.Add(this.lblWarningText);
            this.Controls.Add(this.lblWarningHead);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.tsMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton tsbSettings;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel lblDataCount;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.ToolStripStatusLabel tslBaud;
        private System.Windows.Forms.ToolStripStatusLabel lblPortname;
        private System.Windows.Forms.ToolStripStatusLabel tslPort;
        private System.Windows.Forms.ToolStripStatusLabel lblBaud;
        private System.Windows.Forms.ToolStripStatusLabel tslBit;
        private System.Windows.Forms.ToolStripStatusLabel lblBits;
        private System.Windows.Forms.ToolStripStatusLabel tslParity;
        private System.Windows.Forms.ToolStripStatusLabel lblParity;
        private System.Windows.Forms.ToolStripButton tsbMN;
        private System.Windows.Forms.ToolStripStatusLabel tslErr;
        private System.Windows.Forms.ToolStripMenuItem mnuComPort;
        private System.Windows.Forms.Label lblWarningHead;
        private System.Windows.Forms.Label lblWarningText;
        private System.Windows.Forms.ToolStripMenuItem mnuDevices;
        private System.Windows.Forms.ToolStripMenuItem mnuUryxxon;
        private System.Windows.Forms.ToolStripMenuItem mnuQuantofix;
        private System.Windows.Forms.ToolStripMenuItem mnu500uni;
        private System.Windows.Forms.ToolStripButton btnInfo;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.Label lblClearHead;
        private System.Windows.Forms.Label lblClearText;
    }
}
