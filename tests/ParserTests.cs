/*
 * Runs both parsers on fixed inputs. One input is a text report framed by STX and ETX. The other
 * is a record stream from ENQ to ETX with an ETB between blocks. The tests also cover null input
 * and a non-numeric sequence.
 */
using System;
using CErrLog;
using DataProzessor;
using DataTypes;
using Xunit;

namespace Tests
{
    public class ParserTests
    {
        /// <summary>
        /// The sequence number "0042" must parse to 42. The line starting with '*' is expected to
        /// give ARB "+". The "Color:" line is expected to give priority 1, while the other
        /// parameters get 0.
        /// </summary>
        internal const string Report = "\x02\r\nSeq.No.: 0042\r\nPat.ID: ABC-1\r\n14.12.2026 10:30\r\n*  GLU  50 mg/dl +\r\n   PH   6.5\r\nColor: yellow\r\n\x03";
        internal const string Records = "\x05" + "D|x\r\nT|a|b|14.12.2026|10:30\r\n\x17I|7|ID-7\r\nP|GLU| <50 |mg/dl| 5 \r\n\x03";

        [Fact]
        public void TextReportGivesHeaderAndParameters()
        {
            UStripResult r = new DataProcessorRelaxUni().procData(Report);

            Assert.Equal(42, r.SeqNo);
            Assert.Equal("ABC-1", r.ID);
            Assert.Equal("14.12.2026", r.Date);
            Assert.Equal("10:30", r.Time);
            Assert.Equal(3, r.Parameters.Count);
            Assert.Equal(new[] { "GLU", "50", "mg/dl", "+", "0" }, Fields(r.Parameters[0]));
            Assert.Equal(new[] { "PH", "6.5", "", "", "0" }, Fields(r.Parameters[1]));
            Assert.Equal(new[] { "Color", "yellow", "", "", "1" }, Fields(r.Parameters[2]));
        }

        [Fact]
        public void TextReportNullIsReportedAndGivesNull()
        {
            Exception reported = null;
            cErrLog.delMyNewErr handler = ex => reported = ex;
            cErrLog.evNewError += handler;
            try
            {
                // A null report is expected to come back as null, with a NullReferenceException
                // passed to the error event instead of thrown.
                Assert.Null(new DataProcessorRelaxUni().procData(null));
            }
            finally
            {
                cErrLog.evNewError -= handler;
            }
            Assert.IsType<NullReferenceException>(reported);
        }

        [Fact]
        public void RecordsAcrossEtbGiveHeaderAndParameters()
        {
            UStripResult r = new DataProcessorQuantofixRelax().procData(Records);

            Assert.Equal("14.12.2026", r.Date);
            Assert.Equal("10:30", r.Time);
            Assert.Equal(7, r.SeqNo);
            Assert.Equal("ID-7", r.ID);
            UParameter p = Assert.Single(r.Parameters);
            Assert.Equal(new[] { "GLU", "<50", "mg/dl", "5" }, new[] { p.Name, p.Value, p.Unit, p.Genauigkeit });
        }

        [Fact]
        public void RecordWithNonNumericSequenceGivesNull()
        {
            Assert.Null(new DataProcessorQuantofixRelax().procData("\x05I|x|ID\r\x03"));
        }

        static string[] Fields(UParameter p)
        {
            // Priority is turned into text so that all five fields compare as one string array.
            return new[] { p.Name, p.Value, p.Unit, p.ARB, p.Priority.ToString() };
        }
    }
}
