/*
 * Covers port sorting and the main form. WithForm points XDG_CONFIG_HOME at a fresh temp folder,
 * builds the form and runs the job. Afterwards it detaches the form's handler from the static
 * error event, disposes the form, restores the variable and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CErrLog;
using CybeTor;
using DataReceiver;
using DataTypes;
using Relax_DataReceiver_V1;
using Xunit;

namespace Tests
{
    public class ProgramTests
    {
        static T Field<T>(frmMain form, string name)
        {
            // Reads a private instance field by name through reflection. The cast throws if the
            // field's type differs from T.
            return (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static void WithForm(Action<frmMain, string> job)
        {
            string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            frmMain form = new frmMain();
            EventInfo evNewError = typeof(cErrLog).GetEvent("evNewError");
            try
            {
                job(form, dir);
            }
            finally
            {
                // The form subscribed its method cErrLog_evNewError to the static event. A
                // delegate for the same instance and method compares equal, so it removes that
                // subscription and no later error reaches a disposed form.
                evNewError.RemoveEventHandler(null, Delegate.CreateDelegate(typeof(cErrLog.delMyNewErr), form, "cErrLog_evNewError"));
                form.Dispose();
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PortNamesSortByTextThenNumber()
        {
            // Prefixes are compared ordinally first, so "/dev/ttyS" sorts before "COM". Trailing
            // numbers are then compared numerically, so 2 comes before 10.
            List<string> ports = new List<string> { "COM10", "/dev/ttyS10", "COM2", "/dev/ttyS2" };
            ports.Sort(new PortCompare());
            Assert.Equal(new[] { "/dev/ttyS2", "/dev/ttyS10", "COM2", "COM10" }, ports);
        }

        [Fact]
        public void ChoosingDeviceSavesItsPreset()
        {
            WithForm((form, dir) =>
            {
                ToolStripMenuItem item = Field<ToolStripMenuItem>(form, "mnu500uni");
                item.PerformClick();

                Assert.True(item.Checked);
                ReceiverSettings saved = ReceiverSettings.LoadFromFile(ReceiverSettings.ConfigPath);
                // The config path must lie inside the temp folder, which shows the redirect took
                // effect.
                Assert.StartsWith(dir, ReceiverSettings.ConfigPath);
                Assert.Equal(DeviceType.URYXXON_500_Uni, saved.DeviceType);
                Assert.Equal(9600, saved.BaudRate);
            });
        }

        [Fact]
        public void CancelledSaveKeepsResultsAndLog()
        {
            WithForm((form, dir) =>
            {
                ReflektometerDataexport rde = Field<ReflektometerDataexport>(form, "_rde");
                rde.LastResult = new UStripResult { RawData = "raw" };
                rde.Results.Enqueue(rde.LastResult);
                Field<TextBox>(form, "txtLog").Text = "raw";
                ToolStripButton btnSave = Field<ToolStripButton>(form, "btnSave");
                btnSave.Enabled = true;
                // PerformClick blocks while the modal save dialog is open. The timer closes the
                // topmost open form after 200 ms, which acts as a cancel.
                Timer cancel = new Timer { Interval = 200 };
                cancel.Tick += (s, e) => Application.OpenForms[Application.OpenForms.Count - 1].Close();
                cancel.Start();
                btnSave.PerformClick();
                cancel.Dispose();

                // After a cancel, the queue, the log text and the save button must all be
                // unchanged.
                Assert.Single(rde.Results);
                Assert.Equal("raw", Field<TextBox>(form, "txtLog").Text);
                Assert.True(btnSave.Enabled);
            });
        }
    }
}
