/*
 * Checks that the shared error log writes the exception and each reported object as files in its
 * error folder, in binary or XML form. It also checks that the log raises its new-error event and
 * counts objects it cannot serialize.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CErrLog;
using DataTypes;
using Xunit;

namespace Tests
{
    public class ErrLogTests
    {
        class NotSerializable { }

        /// <summary>
        /// Returns the names of only the files created by this report. Each name is cut from its
        /// first underscore and the list is sorted, so the test compares only the part after the
        /// underscore.
        /// </summary>
        static List<string> Report(FormaterTypes type, object ob, out int unknown, out Exception raised)
        {
            cErrLog log = cErrLog.GetInstance();
            log.SerialType = type;
            string[] before = Directory.GetFiles(log.ErrPath);
            Exception seen = null;
            cErrLog.delMyNewErr handler = ex => seen = ex;
            cErrLog.evNewError += handler;
            try
            {
                // The list also holds a null. The expected file lists show that it produces
                // neither a file nor an unknown count.
                unknown = log.ReportError(new Exception("failed"), new List<object> { ob, null });
            }
            finally
            {
                // The handler and the format live on a shared instance and a static event. Both
                // are reset so later tests start from binary and are not called back.
                cErrLog.evNewError -= handler;
                log.SerialType = FormaterTypes.Bin;
            }
            raised = seen;
            return Directory.GetFiles(log.ErrPath).Except(before).Select(f => f.Substring(f.IndexOf('_'))).OrderBy(f => f).ToList();
        }

        [Theory]
        [InlineData(FormaterTypes.XML, "_DataTypes.UParameter.xml")]
        [InlineData(FormaterTypes.Bin, "_DataTypes.UParameter.bin")]
        public void ReportWritesExceptionAndObjectFiles(FormaterTypes type, string objectFile)
        {
            int unknown;
            Exception raised;
            List<string> files = Report(type, new UParameter { Name = "GLU" }, out unknown, out raised);

            Assert.Equal(new[] { objectFile, "_Exception.txt" }, files);
            Assert.Equal(0, unknown);
            Assert.Equal("failed", raised.Message);
        }

        [Fact]
        public void ObjectThatCannotBeSerializedGivesTextFileAndCount()
        {
            int unknown;
            Exception raised;
            List<string> files = Report(FormaterTypes.Bin, new NotSerializable(), out unknown, out raised);

            Assert.Contains("_Tests.ErrLogTests+NotSerializable.txt", files);
            Assert.Equal(1, unknown);
        }
    }
}
