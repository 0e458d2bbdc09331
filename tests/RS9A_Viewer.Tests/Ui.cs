/*
 * Ui drives frmMain by control names, runs the message loop until a condition holds, and connects
 * by setting the port box and then the connect box. PtyPair uses socat to link two
 * pseudo-terminals, so a test can act as the device on one end. Start controls the saved port
 * through the same registry key and writer that cReg uses.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using RS9A_Viewer;
using Xunit;

// Forms, the registry and the static serial link are shared: no two tests at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RS9A_Viewer.Tests
{
    /// <summary>Drives frmMain as a user would: controls by name, clicks, and the message loop.</summary>
    static class Ui
    {
        public static frmMain Start(string savedPort)
        {
            // With throwOnMissing set to false, the delete also succeeds when no key exists. The
            // path must stay equal to cReg's KeyName.
            if (savedPort == null) Registry.CurrentUser.DeleteSubKeyTree(@"Software\RS9A_Viewer", false);
            else nReg.cReg.Registry_Write(savedPort);
            var form = new frmMain();
            form.Show();
            Pump(() => form.Visible, 2000);
            return form;
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            // Find searches nested containers too; Single fails when the name is missing or used
            // twice.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static ToolStripMenuItem Menu(Form form, string top, string item = null)
        {
            var menu = (ToolStripMenuItem)form.MainMenuStrip.Items[top];
            // When item is null, the top-level item itself is returned, as the about test needs.
            return item == null ? menu : (ToolStripMenuItem)menu.DropDownItems[item];
        }

        public static string ComStatus(Form form)
        {
            return Get<StatusStrip>(form, "sts").Items["labComStatus"].Text;
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                // DoEvents handles pending messages, so timers, dialogs and work posted to the UI
                // thread can run while a test waits on that thread.
                Application.DoEvents();
                if (until()) return true;
                System.Threading.Thread.Sleep(5);
            }
            // One last check after the time runs out means a condition met during the final sleep
            // still counts.
            return until();
        }

        public static void Connect(Form form, string port)
        {
            // The text is set before the box is checked, because checking it is expected to open
            // the port named in the box.
            Get<ComboBox>(form, "cmbRS232").Text = port;
            Get<CheckBox>(form, "chkRS232").Checked = true;
        }
    }

    /// <summary>A null-modem pair of pseudo-terminals made by socat; the test plays the device on B.</summary>
    sealed class PtyPair : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Process socat;
        public readonly string ViewerSide, DeviceSide;
        public readonly SerialPort Device;

        public PtyPair()
        {
            Directory.CreateDirectory(dir);
            ViewerSide = Path.Combine(dir, "viewer");
            DeviceSide = Path.Combine(dir, "device");
            // raw and echo=0 stop the pseudo-terminals from changing bytes or echoing them back;
            // the link options put both ends inside dir.
            socat = Process.Start("socat", string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", ViewerSide, DeviceSide));
            // socat makes the links asynchronously, so the constructor waits up to 5 s for both to
            // exist.
            Assert.True(Ui.Pump(() => File.Exists(ViewerSide) && File.Exists(DeviceSide), 5000), "socat made no pty pair");
            // NewLine "\r\n" matches the CR LF ending the viewer sends, so one ReadLine returns
            // one command.
            Device = new SerialPort(DeviceSide) { NewLine = "\r\n", ReadTimeout = 3000 };
            Device.Open();
        }

        public void Reply(string line)
        {
            Device.Write(line + "\r\n");
        }

        public void Dispose()
        {
            Device.Close();
            socat.Kill();
            // Waiting for exit makes sure socat is gone before the directory holding its links is
            // deleted.
            socat.WaitForExit();
            Directory.Delete(dir, true);
        }
    }
}
