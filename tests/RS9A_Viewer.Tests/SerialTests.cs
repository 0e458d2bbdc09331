/*
 * Runs frmMain against a pair of linked pseudo-terminals, so the test can read what the viewer
 * sends and write what the device would answer. Ui.Connect types the viewer end's path into the
 * port box and checks the connect box. Replies reach the form only through cRS232's receive path
 * and the message loop, so every check on a reply waits with Ui.Pump instead of asserting at once.
 * Field reads private frmMain members by reflection, for the timer and the receive thread, which
 * have no control to find.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RS9A_Viewer.Tests
{
    /// <summary>The viewer on one end of a pty pair; the test answers as the device on the other.</summary>
    public class SerialTests
    {
        /// <summary>
        /// GetField returns null for a wrong or renamed field name, so such a mistake shows up as a
        /// NullReferenceException, not as a clear message.
        /// </summary>
        static T Field<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Contains compares the text exactly, so a reply line must include its leading tab.
        /// </summary>
        static bool LogShows(frmMain form, string line)
        {
            return Ui.Get<ListBox>(form, "listLog").Items.Contains(line);
        }

        [Fact]
        public void Connect_EnablesTheControlsAndUncheckingDisconnects()
        {
            using (var pty = new PtyPair())
            using (var form = Ui.Start(null))
            {
                var group = Ui.Get<GroupBox>(form, "groupControl");
                var cmb = Ui.Get<ComboBox>(form, "cmbRS232");
                // msc is cRS232's static SerialPort, so its open state is shared by every test;
                // this is one reason the assembly turns off parallel tests.
                Ui.Connect(form, pty.ViewerSide);
                Assert.Equal("RS232 Connected", Ui.ComStatus(form));
                Assert.True(group.Enabled);
                Assert.False(cmb.Enabled);
                Assert.True(nRS232.cRS232.msc.IsOpen);

                // Unchecking the box alone is expected to close the port and undo each enabled
                // state set by connecting.
                Ui.Get<CheckBox>(form, "chkRS232").Checked = false;
                Assert.Equal("Not Connected..", Ui.ComStatus(form));
                Assert.False(group.Enabled);
                Assert.True(cmb.Enabled);
                Assert.False(nRS232.cRS232.msc.IsOpen);
            }
        }

        [Fact]
        public void Connect_ToAPortThatCannotOpen_ShowsErrorAndKeepsControlsOff()
        {
            using (var form = Ui.Start(null))
            {
                // Set_RS232 returns null when Open throws. The form is expected to report that as
                // an error and leave the controls as they are when unconnected.
                Ui.Connect(form, "/nonexistent/tty");
                Assert.Equal("RS232 Error....", Ui.ComStatus(form));
                Assert.False(Ui.Get<GroupBox>(form, "groupControl").Enabled);
                Assert.True(Ui.Get<ComboBox>(form, "cmbRS232").Enabled);
            }
        }

        [Fact]
        public void EachButton_SendsItsCommandWithCrLfAndLogsIt()
        {
            using (var pty = new PtyPair())
            using (var form = Ui.Start(null))
            {
                Ui.Connect(form, pty.ViewerSide);
                var sends = new[]
                {
                    new { Button = "btnValueQuery", Command = "VALUE?" },
                    new { Button = "btnVersionQuery", Command = "VERSION?" },
                    new { Button = "btnSNQuery", Command = "SERIALNO?" },
                    new { Button = "btnUnitSet", Command = "UNIT 0" },
                    new { Button = "btnReset", Command = "RESET" },
                };
                // Device.ReadLine uses the "\r\n" NewLine set in PtyPair, so each read takes
                // exactly one command sent by RS232Command_String, with the ending stripped. A
                // command that never arrives fails after the 3000 ms read timeout.
                foreach (var send in sends)
                {
                    Ui.Get<Button>(form, send.Button).PerformClick();
                    Assert.Equal(send.Command, pty.Device.ReadLine());
                    Assert.True(LogShows(form, send.Command));
                }
                // The unit digit follows the checked radio button: once rbUnit1 is checked, the
                // same button must send "UNIT 1".
                Ui.Get<RadioButton>(form, "rbUnit1").Checked = true;
                Ui.Get<Button>(form, "btnUnitSet").PerformClick();
                Assert.Equal("UNIT 1", pty.Device.ReadLine());
            }
        }

        [Fact]
        public void StatusReply_IsLoggedAndShownWithItsUnit()
        {
            using (var pty = new PtyPair())
            using (var form = Ui.Start(null))
            {
                Ui.Connect(form, pty.ViewerSide);
                var value = Ui.Get<Label>(form, "labReadValue");
                var status = Ui.Get<Label>(form, "labStatus");

                // rbUnit1 is checked first so the reply's "UNIT 0" can be seen overriding the
                // user's choice and moving the check back to rbUnit0.
                Ui.Get<RadioButton>(form, "rbUnit1").Checked = true;
                // Fields are split by colons, and each holds a keyword, a space and a value. For
                // this reply the value label is expected to read VALUE, " +- ", ROU and the unit
                // name, giving "1.50 +- 0.15 pCi/l" for UNIT 0. The status label is expected to
                // read "Status : " and the STATUS value, then a newline, then "rTime:" with the
                // minutes.
                pty.Reply("STATUS NORMAL:VALUE 1.50:UNIT 0:ROU 0.15:rTime 3");
                Assert.True(Ui.Pump(() => LogShows(form, "\tSTATUS NORMAL:VALUE 1.50:UNIT 0:ROU 0.15:rTime 3"), 3000));
                Assert.Equal("1.50 +- 0.15 pCi/l", value.Text.TrimEnd('\n'));
                Assert.Equal("Status : NORMAL\nrTime:3min", status.Text);
                Assert.True(Ui.Get<RadioButton>(form, "rbUnit0").Checked);

                pty.Reply("STATUS NORMAL:VALUE 55.50:UNIT 1:ROU 5.55:rTime 4");
                // UNIT 1 switches the unit name to "Bq/m^3" and checks rbUnit1.
                Assert.True(Ui.Pump(() => value.Text == "55.50 +- 5.55 Bq/m^3", 3000));
                Assert.True(Ui.Get<RadioButton>(form, "rbUnit1").Checked);

                pty.Reply("STATUS READY:VALUE 1.50:UNIT 1:ROU 0.15:rTime 0");
                // A READY status replaces the whole value text with the word READY, while the
                // status label keeps the same layout.
                Assert.True(Ui.Pump(() => value.Text == "READY", 3000));
                Assert.Equal("Status : READY\nrTime:0min", status.Text);

                pty.Reply("STATUS NORMAL:VALUE :UNIT 1:ROU 0.15:rTime 5");  // a field with no value
                Assert.True(Ui.Pump(() => status.Text == "Status : NORMAL\nrTime:5min", 3000));
                // An empty VALUE field leaves nothing before " +- ", but the reply is still shown
                // and is not dropped.
                Assert.Equal(" +- 0.15 Bq/m^3", value.Text);
            }
        }

        [Fact]
        public void OtherReplies_AreLoggedOncePerReply()
        {
            using (var pty = new PtyPair())
            using (var form = Ui.Start(null))
            {
                Ui.Connect(form, pty.ViewerSide);
                var log = Ui.Get<ListBox>(form, "listLog");
                pty.Reply("VERSION 1.0");
                Assert.True(Ui.Pump(() => LogShows(form, "\tVERSION 1.0"), 3000));
                pty.Reply("ERROR COMMAND");
                Assert.True(Ui.Pump(() => LogShows(form, "\tERROR COMMAND"), 3000));
                // The extra 300 ms lets any repeated handling of the same bytes appear before the
                // exact contents are compared; only the two replies may be there.
                Ui.Pump(() => false, 300);
                Assert.Equal(new[] { "\tVERSION 1.0", "\tERROR COMMAND" }, log.Items.Cast<string>().ToArray());
            }
        }

        [Fact]
        public void AutoQuery_SendsValueEveryPeriodUntilUnchecked()
        {
            using (var pty = new PtyPair())
            using (var form = Ui.Start(null))
            {
                Ui.Connect(form, pty.ViewerSide);
                var period = Ui.Get<NumericUpDown>(form, "numSendPeriod");
                var auto = Ui.Get<CheckBox>(form, "chkAutoQuery");
                var tmTime = Field<Timer>(form, "tmTime");
                // The period is in minutes: 2 gives 2 × 60 × 1000 = 120000 ms, and the period box
                // is locked while auto query runs.
                period.Value = 2;
                auto.Checked = true;
                Assert.False(period.Enabled);
                Assert.True(tmTime.Enabled);
                Assert.Equal(2 * 60 * 1000, tmTime.Interval);

                // The interval is shortened only after it has been checked. The 50 ms read timeout
                // keeps each ReadLine try short, so the message loop keeps running between tries.
                tmTime.Interval = 100;  // no test waits two minutes
                pty.Device.ReadTimeout = 50;
                string sent = null;
                // Only TimeoutException is caught. If nothing arrives within 3000 ms, sent stays
                // null and the next assertion fails.
                Ui.Pump(() => { try { sent = pty.Device.ReadLine(); return true; } catch (System.TimeoutException) { return false; } }, 3000);
                Assert.Equal("VALUE?", sent);

                auto.Checked = false;
                Assert.True(period.Enabled);
                Assert.False(tmTime.Enabled);
            }
        }

        [Fact]
        public void PortScan_IsRefusedWhileConnected()
        {
            using (var pty = new PtyPair())
            using (var form = Ui.Start(null))
            {
                var cmb = Ui.Get<ComboBox>(form, "cmbRS232");
                var scan = Ui.Menu(form, "toolToolStripMenuItem", "cOMPortScanToolStripMenuItem");
                Ui.Connect(form, pty.ViewerSide);
                // The list is cleared after connecting, so an empty list proves the scan did
                // nothing while the port was open.
                cmb.Items.Clear();
                scan.PerformClick();
                Assert.Empty(cmb.Items);

                Ui.Get<CheckBox>(form, "chkRS232").Checked = false;
                scan.PerformClick();
                // Only the count is compared here; the order is checked in
                // PortScan_FillsThePortList.
                Assert.Equal(System.IO.Ports.SerialPort.GetPortNames().Length, cmb.Items.Count);
            }
        }

        [Fact]
        public void ClosingWhileConnected_ClosesThePortStopsTheThreadAndSavesThePort()
        {
            using (var pty = new PtyPair())
            {
                // A different port is saved first, so the later check proves that closing saved
                // the port in use, not the one loaded at start.
                var form = Ui.Start("/dev/ttyUSB7");
                Ui.Connect(form, pty.ViewerSide);
                // thread_rs232 must end by itself once the form closes, or Join times out after 2
                // s.
                var thread = Field<System.Threading.Thread>(form, "thread_rs232");
                Assert.True(thread.IsAlive);
                form.Close();
                Assert.False(nRS232.cRS232.msc.IsOpen);
                Assert.True(thread.Join(2000));

                // A new frmMain shown now is expected to load the port that the closing form
                // saved.
                using (var again = new frmMain())
                {
                    again.Show();
                    Assert.Equal(pty.ViewerSide, Ui.Get<ComboBox>(again, "cmbRS232").Text);
                }
            }
        }
    }
}
