/*
 * Checks the main window's startup state and its menu actions by showing frmMain through Ui with a
 * chosen saved port and finding controls by name. Each test opens its own form in a using block,
 * so the form is disposed even when an assertion fails. The save and about tests work with
 * dialogs, so they depend on the message loop running while those dialogs are open.
 */
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RS9A_Viewer.Tests
{
    public class FormTests
    {
        [Fact]
        public void Start_ShowsIconAndSavedPortElseFirstScannedPort()
        {
            // Ui.Start saves "/dev/ttyUSB7" beforehand, so the combo box is expected to show that
            // name even where no such port exists. Nothing is opened, so the control group stays
            // disabled.
            using (var form = Ui.Start("/dev/ttyUSB7"))
            {
                Assert.NotNull(form.Icon);
                Assert.Equal("/dev/ttyUSB7", Ui.Get<ComboBox>(form, "cmbRS232").Text);
                Assert.Equal("Not Connected...", Ui.ComStatus(form));
                Assert.False(Ui.Get<GroupBox>(form, "groupControl").Enabled);
            }
            // With null, Ui.Start deletes the saved key, so the selection falls back to the
            // scanned ports: index 0 and the first name when any port exists, or -1 and empty text
            // when there are none.
            using (var form = Ui.Start(null))
            {
                var cmb = Ui.Get<ComboBox>(form, "cmbRS232");
                string[] ports = SerialPort.GetPortNames();
                Assert.Equal(ports.Length > 0 ? 0 : -1, cmb.SelectedIndex);
                Assert.Equal(ports.FirstOrDefault() ?? "", cmb.Text);
            }
        }

        [Fact]
        public void PortScan_FillsThePortList()
        {
            using (var form = Ui.Start(null))
            {
                var cmb = Ui.Get<ComboBox>(form, "cmbRS232");
                // Clearing first means the assertion passes only if the scan item refills the list
                // itself, in the same order GetPortNames gives.
                cmb.Items.Clear();
                Ui.Menu(form, "toolToolStripMenuItem", "cOMPortScanToolStripMenuItem").PerformClick();
                Assert.Equal(SerialPort.GetPortNames(), cmb.Items.Cast<string>().ToArray());
            }
        }

        [Fact]
        public void LogClear_EmptiesTheLog()
        {
            using (var form = Ui.Start(null))
            {
                var log = Ui.Get<ListBox>(form, "listLog");
                // The tab on the second line matches the form the serial tests expect for logged
                // replies; here it is only content to be cleared.
                log.Items.Add("VALUE?");
                log.Items.Add("\tSTATUS READY");
                Ui.Menu(form, "toolToolStripMenuItem", "logClearToolStripMenuItem").PerformClick();
                Assert.Empty(log.Items);
            }
        }

        [Fact]
        public void SaveAs_WritesEachLogLineToTheChosenFile()
        {
            // A random name in the temp folder keeps a run from reading a file left behind by an
            // earlier run.
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".log");
            using (var form = Ui.Start(null))
            {
                var log = Ui.Get<ListBox>(form, "listLog");
                log.Items.Add("VERSION?");
                log.Items.Add("\tVERSION 1.0");
                // The save dialog is modal: a timer in its loop types the name and presses Save.
                var typeName = new Timer { Interval = 300 };
                // Any open form other than the main one is taken to be the dialog. The timer stops
                // before the dialog is touched, so a later tick cannot act on it again. Single
                // fails the tick if the dialog has no DropDown-style combo or no Save button, or
                // has several.
                typeName.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (dlg == null) return;
                    typeName.Stop();
                    dlg.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                    dlg.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                };
                typeName.Start();
                Ui.Menu(form, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
                typeName.Dispose();
            }
            // The file is read only after the form is disposed; its lines must equal the log items
            // in order, with the tab kept.
            Assert.Equal(new[] { "VERSION?", "\tVERSION 1.0" }, File.ReadAllLines(file));
            File.Delete(file);
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            // There is no using block here because the exit item is expected to dispose the form;
            // Pump keeps messages flowing so that can happen within 2 s.
            var form = Ui.Start(null);
            Ui.Menu(form, "fileToolStripMenuItem", "exitToolStripMenuItem").PerformClick();
            Assert.True(Ui.Pump(() => form.IsDisposed, 2000));
        }

        [Fact]
        public void About_HidesTheMainWindowUntilTheBoxIsClosed()
        {
            using (var form = Ui.Start(null))
            {
                // The about item is expected to hide the main window and show frmAbout. frmAbout's
                // closed handler shows its Owner again, so the last check passes only if the box
                // was given frmMain as its owner.
                Ui.Menu(form, "aboutToolStripMenuItem").PerformClick();
                var about = Application.OpenForms.OfType<frmAbout>().Single();
                Assert.False(form.Visible);
                Assert.NotNull(((PictureBox)about.Controls.Find("picLogo", true).Single()).Image);
                // Waiting until the box is actually visible makes the OK click close a window that
                // has really been shown.
                Assert.True(Ui.Pump(() => about.Visible, 2000));
                ((Button)about.Controls.Find("btnOK", true).Single()).PerformClick();
                // A main window that reappears proves the owner link. IsDisposed fits a box shown
                // with Show, because a form shown with ShowDialog is not disposed when it closes.
                Assert.True(Ui.Pump(() => form.Visible, 2000));
                Assert.True(about.IsDisposed);
            }
        }
    }
}
