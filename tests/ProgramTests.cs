using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CErrLog;
using DataReceiver;
using Relax_DataReceiver_V1;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        [Fact]
        public void PortNamesSortByTextThenNumber()
        {
            List<string> ports = new List<string> { "COM10", "/dev/ttyS10", "COM2", "/dev/ttyS2" };
            ports.Sort(new PortCompare());
            Assert.Equal(new[] { "/dev/ttyS2", "/dev/ttyS10", "COM2", "COM10" }, ports);
        }

        [Fact]
        public void ChoosingDeviceSavesItsPreset()
        {
            string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            frmMain form = new frmMain();
            EventInfo evNewError = typeof(cErrLog).GetEvent("evNewError");
            try
            {
                ToolStripMenuItem item = (ToolStripMenuItem)typeof(frmMain).GetField("mnu500uni", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                item.PerformClick();

                Assert.True(item.Checked);
                ReceiverSettings saved = ReceiverSettings.LoadFromFile(ReceiverSettings.ConfigPath);
                Assert.StartsWith(dir, ReceiverSettings.ConfigPath);
                Assert.Equal(DeviceType.URYXXON_500_Uni, saved.DeviceType);
                Assert.Equal(9600, saved.BaudRate);
            }
            finally
            {
                evNewError.RemoveEventHandler(null, Delegate.CreateDelegate(typeof(cErrLog.delMyNewErr), form, "cErrLog_evNewError"));
                form.Dispose();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
                Directory.Delete(dir, true);
            }
        }
    }
}
