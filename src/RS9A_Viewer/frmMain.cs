/*
 * Drives a serial-port device from a Windows Forms window through static members of nRS232.cRS232.
 * Connecting opens the port and starts a reader thread, which copies incoming bytes into the
 * shared ring buffer. When enough UI timer ticks pass with no new byte, that thread calls
 * Receive_Command_Control. The 1 ms tmRs232Receive timer on the UI thread waits for ReceiveFlag to
 * be 1, then parses RecString into the status and value labels and the log. Buttons and the
 * auto-query timer send text commands and echo them to the log. The port name is read from cReg at
 * load and written back at close, but only while connected.
 */
using System;
using System.Windows.Forms;
using nReg;
using System.Threading;
using System.IO;
using System.IO.Ports;



namespace RS9A_Viewer
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Counts tmRs232Receive ticks since the last received byte. The UI thread increments it
        /// and the reader thread resets it to 0, so it measures line silence in timer ticks rather
        /// than milliseconds.
        /// </summary>
        int rs232QuietTicks = 0;
       
        /// <summary>
        /// Replaced at load by the registry value, which may be null.
        /// </summary>
        private string PortName = "COM1";
        /// <summary>
        /// A new thread is created for each successful connect, and it is aborted on disconnect or
        /// close.
        /// </summary>
        Thread thread_rs232;

        /// <summary>
        /// Gates the close-time cleanup and registry save, and blocks COM Port Scan while a port is
        /// open.
        /// </summary>
        private bool IsConnectOk = false;

        public frmMain()
        {
            InitializeComponent();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            
            PortName = cReg.Registry_Read();
            ComPort_Scan();

            
           
            // A saved name is shown even if the scan did not find it, because Text on a
            // non-dropdown-list combo accepts any string. With no saved name and no ports, the box
            // stays empty.
            if (PortName != null)
            { 
                cmbRS232.Text = PortName;
            }
            else if (cmbRS232.Items.Count > 0)
                cmbRS232.SelectedIndex = 0;  

            

        }

        /// <summary>
        /// A port that was chosen but never connected is not saved.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (IsConnectOk)
            {
                nRS232.cRS232.Set_RS232(false, PortName);

                if (thread_rs232 != null)
                {
                    // The reader loop has no exit condition and the thread is not marked
                    // background, so without Abort it would keep the process alive after the
                    // window closes.
                    thread_rs232.Abort();
                }

                cReg.Registry_Write(PortName);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void chkRS232_CheckedChanged(object sender, EventArgs e)
        {

            PortName = cmbRS232.Text;
            // The control group follows the checkbox at once and is corrected below once the open
            // result is known.
            groupControl.Enabled = chkRS232.Checked;

            if (chkRS232.Checked == true)
            {
                // The open counts as successful only when the returned string equals the requested
                // port name; any other return, including null, is treated as failure.
                if (nRS232.cRS232.Set_RS232(true, PortName) == PortName)
                {
                    labComStatus.Text = "RS232 Connected";
                    tmRs232Receive.Enabled = true;
                    // The port is opened before the reader starts, so the thread's IsOpen check
                    // passes from its first pass.
                    thread_rs232 = new Thread(RS232_Receive_Thread_Process);
                    thread_rs232.Start();
                    groupControl.Enabled = true;

                    IsConnectOk = true;

                    cmbRS232.Enabled = false;
                }
                else
                {
                    labComStatus.Text = "RS232 Error....";
                    tmRs232Receive.Enabled = false;
                    if (thread_rs232 != null)
                    {
                        if (thread_rs232.IsAlive == true)
                            thread_rs232.Abort();
                    }
                    groupControl.Enabled = false;
                    IsConnectOk = false;
                    cmbRS232.Enabled = true;
                }

            }
            else
            {
                nRS232.cRS232.Set_RS232(false, PortName);
                tmRs232Receive.Enabled = false;
                labComStatus.Text = "Not Connected..";
                if (thread_rs232 != null)
                {
                    if (thread_rs232.IsAlive == true)
                        thread_rs232.Abort();
                }
                groupControl.Enabled = false;
                IsConnectOk = false;

                cmbRS232.Enabled = true;
            }
        }

      
        private void tmRs232Receive_Tick(object sender, EventArgs e)
        {
            rs232QuietTicks++;

            // The flag is cleared before RecString is read, so each completed reply is handled
            // once.
            if (nRS232.cRS232.ReceiveFlag == 1)
            {
                nRS232.cRS232.ReceiveFlag = 0;

                string reString = nRS232.cRS232.RecString;

                string status,unit,rtime,value,plusMinus;

                status = unit = rtime = value = plusMinus = "";

                if(reString.Contains("STATUS "))
                {

                    // For example, "STATUS NORMAL:VALUE 1.2:UNIT 0:ROU 0.3:rTime 10" splits into
                    // five fields. It yields value 1.2, unit 0, plusMinus 0.3, rtime 10 and status
                    // NORMAL, so the label shows "1.2 +- 0.3 pCi/l".
                    string[] _Fields = String_Split(':', reString);

                    for(int nIdx=0;nIdx< _Fields.Length; nIdx++)
                    {
                        // A field with a name but no value is skipped, so its value stays empty.
                        if (String_Split(' ', _Fields[nIdx]).Length < 2) continue;
                        // Each field is matched by substring in this order and only the first
                        // match counts. Only the second space-separated token is taken, so "VALUE
                        // 1.2 x" gives "1.2".
                        if(_Fields[nIdx].Contains("VALUE ") == true) value = String_Split(' ', _Fields[nIdx])[1];
                        else if (_Fields[nIdx].Contains("UNIT ") == true) unit = String_Split(' ', _Fields[nIdx])[1];
                        else if (_Fields[nIdx].Contains("ROU ") == true) plusMinus = String_Split(' ', _Fields[nIdx])[1];
                        else if (_Fields[nIdx].Contains("rTime ") == true) rtime = String_Split(' ', _Fields[nIdx])[1];
                        else if (_Fields[nIdx].Contains("STATUS ") == true) status = String_Split(' ', _Fields[nIdx])[1];
                    }

                    // Any status other than exactly "NORMAL", including an empty one from a
                    // missing field, shows READY instead of a value.
                    if(status == "NORMAL")
                    {
                        // Only "0" selects pCi/l; any other unit text, including empty, selects
                        // Bq/m^3.
                        if(unit == "0")
                        {
                            labReadValue.Text = string.Format("{0} +- {1} pCi/l\n", value,plusMinus);
                            rbUnit0.Checked = true;
                        }
                        else
                        {
                            labReadValue.Text = string.Format("{0} +- {1} Bq/m^3", value, plusMinus);
                            rbUnit1.Checked = true;
                        }
                    }
                    else
                    {
                        labReadValue.Text = "READY";
                    }

                    labStatus.Text = string.Format("Status : {0}\nrTime:{1}min", status,rtime);
                    // The radio buttons follow the device's reported unit even when the status is
                    // not NORMAL, so the next UnitSet sends that unit unless the user changes it.
                    if (unit == "0") rbUnit0.Checked = true;
                    else rbUnit1.Checked = true;
                }

                else if(reString.Contains("UNIT ") == true)
                {
                }

                else if(reString.Contains("VERSION ") == true)
                {
                }
                else if(reString.Contains("SERIAL_No ") == true)
                {
                }
                else if (reString.Contains("ERROR COMMAND") == true)
                {
                }

                // Received lines are prefixed with a tab, while sent commands are logged without
                // one. Selecting the last item scrolls the list to it.
                listLog.Items.Add("\t" + reString);
                listLog.SelectedIndex = listLog.Items.Count - 1;
            }        

           
        }

        private void RS232_Receive_Thread_Process()
        {
            try
            {
                while (true)
                {
                    if (nRS232.cRS232.msc != null)
                    {


                        if (nRS232.cRS232.msc.IsOpen == true)
                        {
                            if (nRS232.cRS232.msc.BytesToRead != 0)
                            {
                                // BytesToRead is re-read on every iteration, so bytes that arrive
                                // during the copy are also taken in this pass.
                                for (int k = 0; k < nRS232.cRS232.msc.BytesToRead; k++)
                                {
                                    nRS232.cRS232.buf[nRS232.cRS232.Head++] = (byte)nRS232.cRS232.msc.ReadByte();
                                    // Head is wrapped after the increment, so the buffer is reused
                                    // as a ring of MaxBuffer bytes.
                                    nRS232.cRS232.Head %= nRS232.cRS232.MaxBuffer;
                                    rs232QuietTicks = 0;
                                }
                            }


                            if (nRS232.cRS232.Head >= 0)
                            {
                                // Receive_Command_Control is called on every pass of the busy loop
                                // for as long as more than 10 ticks have passed since the last
                                // byte.
                                if (rs232QuietTicks > 10)
                                {
                                    nRS232.cRS232.Receive_Command_Control();
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            frmAbout fa = new frmAbout();
            fa.Show(this);
        }
        private void tmTime_Tick(object sender, EventArgs e)
        {
            // Auto query reuses the Value? handler, so timed queries are sent and logged the same
            // way as manual ones.
            btnValueQuery_Click(null, null);
        }

        private void btnValueQuery_Click(object sender, EventArgs e)
        {
            string cmd = "VALUE?";

            nRS232.cRS232.RS232Command_String(cmd);
            listLog.Items.Add(cmd);
        }

        private void btnVersionQuery_Click(object sender, EventArgs e)
        {
            string cmd = "VERSION?";

            nRS232.cRS232.RS232Command_String(cmd);
            listLog.Items.Add(cmd);
        }

        private void btnSNQuery_Click(object sender, EventArgs e)
        {
            string cmd = "SERIALNO?";

            nRS232.cRS232.RS232Command_String(cmd);
            listLog.Items.Add(cmd);
        }

        private void btnUnitSet_Click(object sender, EventArgs e)
        {
            string setUnit = "";
            if (rbUnit0.Checked == true) setUnit = "UNIT 0";
            else setUnit = "UNIT 1";

            nRS232.cRS232.RS232Command_String(setUnit);
            listLog.Items.Add(setUnit);
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            string cmd = "RESET";

            nRS232.cRS232.RS232Command_String(cmd);
            listLog.Items.Add(cmd);
        }

        private void logClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listLog.Items.Clear();
        }

        private void chkAutoQuery_CheckedChanged(object sender, EventArgs e)
        {
            if(chkAutoQuery.Checked == true)
            {
                // Minutes are converted to milliseconds; for example, 5 gives 300000. The 1 to 60
                // range gives at most 3600000, which fits in an int. The first query is sent one
                // full period after enabling.
                tmTime.Interval = (int)numSendPeriod.Value * 1000 * 60;

                tmTime.Enabled = true;
                // The period is locked while the timer runs, because a changed value would not
                // reach the interval until auto query is toggled again.
                numSendPeriod.Enabled = false;
            }
            else
            {
                tmTime.Enabled = false;
                numSendPeriod.Enabled = true;
            }
        }

        private void cOMPortScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsConnectOk == false)
                ComPort_Scan();
        }


      

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
                saveDlg.Title = "Log File Save As...";
                if (saveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    LogFile_Save(saveDlg.FileName);
                }
            
        }
        public static string[] String_Split(char inchar, string line)
        {
            // Empty entries are dropped, so a field "VALUE " splits into one token and is skipped
            // by the length check in the parser.
            return line.Split(new char[] { inchar }, StringSplitOptions.RemoveEmptyEntries);

        }
        private void ComPort_Scan()
        {
            // Ports are listed in the order GetPortNames returns them, without sorting.
            string[] PortNames = SerialPort.GetPortNames();

            cmbRS232.Items.Clear();
            for (int i = 0; i < PortNames.Length; i++)
            {
                cmbRS232.Items.Add(PortNames[i]);

            }

        }

        private void LogFile_Save(string fName)
        {
            FileStream fs1;
            // FileMode.Create overwrites an existing file of the same name.
            fs1 = new FileStream(fName, FileMode.Create, FileAccess.Write);//쓰기모드로 파일 열기


            StreamWriter fsSW1;
            fsSW1 = new StreamWriter(fs1);

            try
            {
                for (int i = 0; i < listLog.Items.Count; i++)
                {
                    // Each log entry is written as its string form on its own line, keeping the
                    // tab prefix on received lines.
                    fsSW1.WriteLine(listLog.Items[i]);
                }
            }
            finally
            {
                // Closing the writer also closes the underlying FileStream, even after a failed
                // write.
                fsSW1.Close();
            }
        }
    }
}
