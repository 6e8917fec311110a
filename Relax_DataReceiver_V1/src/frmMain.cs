/*
 * Main receiver window: it wires a ReflektometerDataexport instance (_rde) to the toolbar, menus
 * and status bar, and shows each result it reports in a read-only log. Port and device choices are
 * written straight into _rde.ReceiverSettings and saved to ReceiverSettings.ConfigPath on every
 * change. The constructor must create _rde before it builds the port list and fills the labels,
 * because both read those settings. Results arrive through evUxResultReady and are marshalled onto
 * the UI thread before the log and counter change. Open and Close lock and unlock the settings,
 * save and clear buttons, so settings change only while the port is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.IO;
using Microsoft.Win32;
using CybeTor;
using DataTypes;
using DataReceiver;
using CErrLog;

namespace Relax_DataReceiver_V1
{
    public partial class frmMain : Form
    {
        #region declaration


        ReflektometerDataexport _rde;

        /// <summary>
        /// Baud rate candidates cycled by lblBaud_Click. The start index of 4 means the first click
        /// wraps to index 0, giving 1200, whatever rate was loaded from the settings file.
        /// </summary>
        int[] _baudrates = { 1200, 2400, 4800, 9600, 19200 };
        int _baudrateIndex = 4;
        /// <summary>
        /// Data-bit and parity candidates cycled by their status labels. Their indexes start at 0,
        /// so the first click gives 7 bits or Even parity.
        /// </summary>
        int[] _databits = { 8, 7 };
        int _databitsIndex;
        Parity[] _Paritys = { Parity.None, Parity.Even, Parity.Mark, Parity.Odd, Parity.Space };
        int _ParityIndex;

        /// <summary>
        /// Set only by a middle click on tsbMN; while false, clicks on the baud, bits and parity
        /// labels do nothing.
        /// </summary>
        bool _settingsChangeable = false;


        #endregion

        #region Create Object



        #endregion
        #region Constructor
        public frmMain()
        {
            this.InitializeComponent();
            // The static error event is subscribed before anything else, so failures during the
            // rest of construction can already surface in the UI.
            CErrLog.cErrLog.evNewError += new CErrLog.cErrLog.delMyNewErr(cErrLog_evNewError);
            // Per-user data folder under ApplicationData, named after the product; _rde is given
            // this folder.
            string folderDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Application.ProductName;
            if (!Directory.Exists(folderDir))
            {
                Directory.CreateDirectory(folderDir);
            }

            // Must be assigned before _rde exists, because a result event that runs before this
            // would invoke a null delegate.
            this.mySetData = new delSetData(setProcCount);

            _rde = new ReflektometerDataexport(folderDir);
            _rde.evUxResultReady +=  new delUxResultReady(_rde_evUxResultReady);


	        initPortlist();
            ShowPortData();
            CheckStartButton();
        }

        /// <summary>
        /// Enables Open only when one port item and one device item are both checked and the port
        /// is not open, which is judged by Close being enabled. If either choice is missing, Open
        /// is disabled even while the port is open.
        /// </summary>
        private void CheckStartButton()
        {
            bool hasSelectCom = false;
            bool hasSelectDevice = false;

            foreach (ToolStripMenuItem tsmComPort in mnuComPort.DropDownItems)
            {
                if (tsmComPort.Checked)
                {
                    hasSelectCom = true;
                }
            }

            foreach (ToolStripMenuItem tsmDevices in mnuDevices.DropDownItems)
            {
                if (tsmDevices.Checked)
                {
                    hasSelectDevice = true;
                }
            }

            if (hasSelectCom && hasSelectDevice)
            {
                if (!btnClose.Enabled)
                {
                    btnOpen.Enabled = true;
                }
            }
            else
            {
                btnOpen.Enabled = false;
            }
        }

        /// <summary>
        /// Makes the red error label visible so the user can click it to open the log, then offers
        /// a restart; answering No leaves the program running in its current state.
        /// </summary>
        void cErrLog_evNewError(Exception ex)
        {
            this.tslErr.Visible = true;
		    if (MessageBox.Show(ex.Message, "Error: Restart programm", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
		    {
			    System.Windows.Forms.Application.Restart();
		    }
        }
        #endregion
        #region inits & evtHandling





        /// <summary>
        /// Builds one menu item per serial port name, sorted with PortCompare, and pre-checks the
        /// item whose name equals the saved port. Any existing items first lose their click handler
        /// before new items are appended.
        /// </summary>
        private void initPortlist()
        {

            foreach (ToolStripMenuItem mnuCom in this.mnuComPort.DropDownItems)
            {
                mnuCom.Click -= this.pn_Click;
            }

            String[] astrPorts = System.IO.Ports.SerialPort.GetPortNames();

            List<string> lstrPorts = astrPorts.ToList();

            PortCompare pc = new PortCompare();
            lstrPorts.Sort(pc);

            int z = 0;
            foreach (String s in lstrPorts)
            {
                z++;
                ToolStripMenuItem pn = new ToolStripMenuItem(s);
                pn.Name = pn + z.ToString();
                pn.Click += this.pn_Click;
                this.mnuComPort.DropDownItems.Add(pn);
                if (s == _rde.ReceiverSettings.ComPortName)
                {
                    pn.Checked = true;
                    this.btnOpen.Enabled = true;

                }
            }
        }

        /// <summary>
        /// Copies the saved port parameters into the status labels and checks exactly one device
        /// item, matching the saved DeviceType. A device type not covered by the switch leaves all
        /// items unchecked, which keeps Open disabled.
        /// </summary>
        private void ShowPortData()
        {
            this.lblPortname.Text = _rde.ReceiverSettings.ComPortName;
            this.lblParity.Text = _rde.ReceiverSettings.PortParity.ToString();
            this.lblBits.Text = _rde.ReceiverSettings.Databits.ToString();
            this.lblBaud.Text = _rde.ReceiverSettings.BaudRate.ToString();

            foreach (ToolStripMenuItem mnuD in this.mnuDevices.DropDownItems)
            {
                mnuD.Checked = false;
            }

            switch (_rde.ReceiverSettings.DeviceType)
            {
                case DeviceType.QuantoFix_Relax:

                    this.mnuQuantofix.Checked = true;
                    break;
                case DeviceType.URYXXON_Relax:

                    this.mnuUryxxon.Checked = true;
                    break;
                case DeviceType.URYXXON_500_Uni:

                    this.mnu500uni.Checked = true;
                    break;
            }
        }
        #endregion

        #region SetData
        /// <summary>
        /// The result argument is not used; setProcCount reads _rde.LastResult instead. When this
        /// runs off the UI thread, the call is marshalled with Invoke and this invocation returns.
        /// </summary>
        void _rde_evUxResultReady(UStripResult result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(this.mySetData);
                return;
            }
            this.mySetData();
        }

        private delegate void delSetData();
        delSetData mySetData;
        /// <summary>
        /// Appends a separator line and the latest result to the log, then shows the total as four
        /// digits, for example 7 results gives "0007". Moving the caret to the end and scrolling
        /// keeps the newest entry visible.
        /// </summary>
        private void setProcCount()
        {
            this.txtLog.Text = this.txtLog.Text + Environment.NewLine + "---------------------------------------------------------" + Environment.NewLine;
            this.txtLog.Text += _rde.LastResult.ToString();
            this.lblDataCount.Text = _rde.Results.Count.ToString("0000");
            this.txtLog.SelectionStart = this.txtLog.Text.Length;
            this.txtLog.Focus();
            this.txtLog.ScrollToCaret();
        }
        #endregion

        #region event handling
        /// <summary>
        /// Acts like a radio group: every port item is unchecked and only the clicked one is
        /// rechecked. The choice is saved at once, so it survives a restart even if the port is
        /// never opened.
        /// </summary>
        void pn_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem mnuCom in this.mnuComPort.DropDownItems)
            {
                mnuCom.Checked = false;
                if (mnuCom == sender)
                {
                    mnuCom.Checked = true;
                }
            }
            ToolStripMenuItem ct = (ToolStripMenuItem)sender;
            _rde.ReceiverSettings.ComPortName = ct.Text;
            this.lblPortname.Text = _rde.ReceiverSettings.ComPortName;
            this._rde.ReceiverSettings.SaveToFile(ReceiverSettings.ConfigPath);
            this.mnuComPort.BackColor = Control.DefaultBackColor;
            CheckStartButton();
        }

        /// <summary>
        /// The buttons change only after OpenComPort returns. If it throws, the message is shown
        /// and the toolbar stays as it was.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                this._rde.OpenComPort();
                this.btnOpen.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnClear.Enabled = false;
                this.btnClose.Enabled = true;
                this.tsbSettings.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }



        /// <summary>
        /// Save and Clear are re-enabled only when at least one result was collected while the port
        /// was open.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this._rde.ClosePort();
            this.btnOpen.Enabled = true;
            if (this._rde.Results.Count > 0)
            {
                this.btnSave.Enabled = true;
                this.btnClear.Enabled = true;
            }
            this.btnClose.Enabled = false;
            this.tsbSettings.Enabled = true;
        }

        /// <summary>
        /// The filter index picks either the spreadsheet XML or the raw text form. After saving,
        /// setProcCount refreshes the counter label; the log text it appends is then wiped.
        /// Cancelling the dialog changes nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = "*.xml";
            sfd.Filter = "SpreadSheetML (Excel)|*.xml|RawData|*.txt";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                this._rde.saveData(sfd.FileName);
                this.setProcCount();
                this.btnSave.Enabled = false;
                this.btnClear.Enabled = false;
                this.txtLog.Text = "";
            }

        }

        /// <summary>
        /// When results are still held, the user must confirm before closing; answering No cancels
        /// the close. The texts come from hidden labels, so they follow the form's resources.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this._rde.Results.Count > 0)
            {
                if (MessageBox.Show(lblWarningText.Text, lblWarningHead.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

        }
        /// <summary>
        /// Moves to the next rate and wraps after the last entry, for example 19200 goes to 1200.
        /// The new rate is shown and saved at once.
        /// </summary>
        private void lblBaud_Click(object sender, EventArgs e)
        {
            if (this._settingsChangeable)
            {
                this._baudrateIndex++;
                if (this._baudrateIndex > this._baudrates.GetUpperBound(0))
                {
                    this._baudrateIndex = 0;
                }
                this._rde.ReceiverSettings.BaudRate = this._baudrates[this._baudrateIndex];
                this.lblBaud.Text = _rde.ReceiverSettings.BaudRate.ToString();
                this._rde.ReceiverSettings.SaveToFile(ReceiverSettings.ConfigPath);
            }
        }

        private void lblBits_Click(object sender, EventArgs e)
        {
            if (this._settingsChangeable)
            {
                this._databitsIndex++;

                if (this._databitsIndex > this._databits.GetUpperBound(0))
                {
                    this._databitsIndex = 0;
                }
                this._rde.ReceiverSettings.Databits = this._databits[this._databitsIndex];
                this.lblBits.Text = _rde.ReceiverSettings.Databits.ToString();
                this._rde.ReceiverSettings.SaveToFile(ReceiverSettings.ConfigPath);
            }
        }

        private void lblParity_Click(object sender, EventArgs e)
        {
            if (this._settingsChangeable)
            {
                this._ParityIndex++;

                if (this._ParityIndex > this._Paritys.GetUpperBound(0))
                {
                    this._ParityIndex = 0;
                }
                this._rde.ReceiverSettings.PortParity = this._Paritys[this._ParityIndex];
                this.lblParity.Text = _rde.ReceiverSettings.PortParity.ToString();
                this._rde.ReceiverSettings.SaveToFile(ReceiverSettings.ConfigPath);
            }
        }

        private void tsbMN_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.vendor.example");
        }

        /// <summary>
        /// A middle click toggles whether the baud, bits and parity labels can be clicked to change
        /// values. The labels turn light yellow while editing is on and take the counter label's
        /// colour again when it is off.
        /// </summary>
        private void tsbMN_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Middle)
            {
                if (this._settingsChangeable)
                {
                    this._settingsChangeable = false;
                    this.lblParity.BackColor = this.lblDataCount.BackColor;
                    this.lblBaud.BackColor = this.lblDataCount.BackColor;
                    this.lblBits.BackColor = this.lblDataCount.BackColor;

                }
                else
                {
                    this._settingsChangeable = true;
                    this.lblParity.BackColor = Color.LightYellow;
                    this.lblBaud.BackColor = Color.LightYellow;
                    this.lblBits.BackColor = Color.LightYellow;
                }
            }
        }

        /// <summary>
        /// Opens the error log path from the cErrLog singleton with the shell's default handler.
        /// </summary>
        private void tslErr_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(CErrLog.cErrLog.GetInstance().ErrPath);
        }

        /// <summary>
        /// Unchecks every device item, checks the clicked one and maps its Tag to a device type
        /// with fixed port values: 8 data bits, no parity, and 19200 or 9600 baud. A tag that
        /// matches no case leaves the settings unchanged, but they are still saved and shown.
        /// </summary>
        private void SelectDevice_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem mnuD in this.mnuDevices.DropDownItems)
            {
                mnuD.Checked = false;
            }


            ToolStripMenuItem tsmi = sender as ToolStripMenuItem;
            if (tsmi != null)
            {
                tsmi.Checked = true;
                switch (tsmi.Tag.ToString())
                {
                    case "QRelax":
                        this._rde.ReceiverSettings.DeviceType = DeviceType.QuantoFix_Relax;
                        this._rde.ReceiverSettings.BaudRate = 19200;
                        this._rde.ReceiverSettings.Databits = 8;
                        this._rde.ReceiverSettings.PortParity = System.IO.Ports.Parity.None;
                        break;
                    case "URelax":
                        this._rde.ReceiverSettings.DeviceType = DeviceType.URYXXON_Relax;
                        this._rde.ReceiverSettings.BaudRate = 19200;
                        this._rde.ReceiverSettings.Databits = 8;
                        this._rde.ReceiverSettings.PortParity = System.IO.Ports.Parity.None;
                        break;
                    case "U500uni":
                        this._rde.ReceiverSettings.DeviceType = DeviceType.URYXXON_500_Uni;
                        this._rde.ReceiverSettings.BaudRate = 9600;
                        this._rde.ReceiverSettings.Databits = 8;
                        this._rde.ReceiverSettings.PortParity = System.IO.Ports.Parity.None;
                        break;
                }

                this._rde.ReceiverSettings.SaveToFile(ReceiverSettings.ConfigPath);
                this.ShowPortData();
                CheckStartButton();
            }

        }


        #endregion

        private void btnInfo_Click(object sender, EventArgs e)
        {
            frmAbout f = new frmAbout();
            f.ShowDialog();

        }

        /// <summary>
        /// After confirmation, all held results are dropped, so the counter shows "0000" and the
        /// log is emptied. Save and Clear stay disabled until Close finds new results.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this.lblClearText.Text, this.lblClearHead.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.btnClear.Enabled = false;
                this.btnSave.Enabled = false;
                this._rde.Results.Clear();
                this.setProcCount();
                this.txtLog.Text = "";
            }
        }

    }
}
