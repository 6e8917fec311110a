/*
 * Feeds receivers one byte at a time and expects one result per complete frame. It also checks how
 * port settings are applied and that settings round-trip through a file. Feed subscribes before
 * sending, so results are collected synchronously and in order.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using DataReceiver;
using DataTypes;
using Xunit;

namespace Tests
{
    public class ReceiverTests
    {
        static List<UStripResult> Feed(ReceiverBase receiver, string bytes)
        {
            List<UStripResult> results = new List<UStripResult>();
            receiver.evUxResultReady += r => results.Add(r);
            // Each character here is below 128, so ASCII maps it to exactly one byte, as a serial
            // port would deliver it.
            foreach (byte b in Encoding.ASCII.GetBytes(bytes))
            {
                receiver.ProcReceivedByte(b);
            }
            return results;
        }

        [Fact]
        public void RelaxParsesStxFrameAsReportAndEnqFrameAsRecords()
        {
            ReceiverRelax receiver = new ReceiverRelax();

            // The bytes before STX must be dropped, and the raw data must equal the frame from STX
            // through ETX exactly.
            UStripResult report = Assert.Single(Feed(receiver, "noise" + ParserTests.Report));
            Assert.Equal(42, report.SeqNo);
            Assert.Equal(ParserTests.Report, report.RawData);

            // A new receiver is used so that no state from the previous frame carries over.
            UStripResult records = Assert.Single(Feed(new ReceiverRelax(), ParserTests.Records));
            Assert.Equal("ID-7", records.ID);
        }

        [Fact]
        public void RelaxIgnoresEtxBeforeAnyStartByte()
        {
            // An ETX that arrives before any start byte must not produce a result.
            Assert.Empty(Feed(new ReceiverRelax(), "abc\x03"));
        }

        [Fact]
        public void UryxxonAndQuantofixReceiversTurnOneFrameIntoOneResult()
        {
            Assert.Equal(42, Assert.Single(Feed(new ReceiverUryxxonRelax(), ParserTests.Report)).SeqNo);
            Assert.Equal(7, Assert.Single(Feed(new ReceiverQuantofixRelax(new ReceiverSettings()), ParserTests.Records)).SeqNo);
        }

        [Theory]
        [InlineData(StopBits.Two, StopBits.Two)]
        [InlineData(StopBits.None, StopBits.One)]
        public void OpenAppliesConfiguredStopBits(StopBits configured, StopBits applied)
        {
            ReceiverRelax receiver = new ReceiverRelax();
            // The port name does not exist, so opening throws. The settings are expected to be
            // applied to the SerialPort first, which lets the test read them back afterwards.
            receiver.Settings = new ReceiverSettings { ComPortName = "/dev/ttyNOSUCHPORT", BaudRate = 9600, Databits = 8, PortStopBits = configured };

            Assert.ThrowsAny<IOException>(() => receiver.OpenComPort());

            SerialPort port = (SerialPort)typeof(ReceiverBase).GetProperty("COM", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(receiver);
            // StopBits.None is expected to become One, because SerialPort does not accept None.
            Assert.Equal(applied, port.StopBits);
        }

        [Fact]
        public void SettingsSurviveSaveAndLoad()
        {
            string path = Path.GetTempFileName();
            ReceiverSettings saved = new ReceiverSettings();
            saved.ComPortName = "COM3";
            saved.BaudRate = 9600;
            saved.Databits = 7;
            saved.PortParity = Parity.Odd;
            saved.PortStopBits = StopBits.Two;
            saved.DeviceType = DeviceType.QuantoFix_Relax;
            saved.NewSet = true;
            saved.SaveToFile(path);

            ReceiverSettings loaded = ReceiverSettings.LoadFromFile(path);
            File.Delete(path);

            Assert.Equal("COM3", loaded.ComPortName);
            Assert.Equal(9600, loaded.BaudRate);
            Assert.Equal(7, loaded.Databits);
            Assert.Equal(Parity.Odd, loaded.PortParity);
            Assert.Equal(StopBits.Two, loaded.PortStopBits);
            Assert.Equal(DeviceType.QuantoFix_Relax, loaded.DeviceType);
            // NewSet was true when saved but is expected to be false after loading from the file.
            Assert.False(loaded.NewSet);
            // The file is already deleted, so this load is expected to return new settings marked
            // NewSet.
            Assert.True(ReceiverSettings.LoadFromFile(path).NewSet);
        }
    }
}
