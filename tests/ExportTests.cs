/*
 * Checks the result exporter and the parameter-per-row spreadsheet export. Queued results are
 * saved as a spreadsheet when the path ends in .xml and as raw-data lines otherwise. Saving the
 * spreadsheet empties the queue. Spreadsheet files are read back with XPath, and each row is
 * compared as its list of cell texts.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using CybeTor;
using DataToSpreadSheetMl;
using DataTypes;
using SpreadsheetML;
using Xunit;

namespace Tests
{
    public class ExportTests
    {
        /// <summary>
        /// Everything but the parameters derives from the sequence number or is fixed. For example,
        /// 2 gives ID2 and the raw text "raw 2".
        /// </summary>
        static UStripResult Result(int seqNo, params UParameter[] parameters)
        {
            UStripResult r = new UStripResult { SeqNo = seqNo, ID = "ID" + seqNo, Date = "14.12.2026", Time = "10:30", RawData = "raw " + seqNo };
            r.Parameters.AddRange(parameters);
            return r;
        }

        static UParameter Param(string name, string value, int priority, string unit = null, string tolerance = null, string arb = null)
        {
            return new UParameter { Name = name, Value = value, Priority = priority, Unit = unit, Genauigkeit = tolerance, ARB = arb };
        }

        /// <summary>
        /// Registers the prefixes that the written workbook uses so XPath queries can name them.
        /// The spreadsheet tests use it too.
        /// </summary>
        internal static XmlNamespaceManager Load(string path, out XmlDocument doc)
        {
            doc = new XmlDocument();
            doc.Load(path);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            ns.AddNamespace("o", "urn:schemas-microsoft-com:office:office");
            ns.AddNamespace("x", "urn:schemas-microsoft-com:office:excel");
            return ns;
        }

        /// <summary>
        /// Each row becomes the inner texts of its cells' ss:Data elements, in order. An empty
        /// value therefore shows up as an empty string.
        /// </summary>
        static List<string[]> Rows(XmlDocument doc, XmlNamespaceManager ns)
        {
            return doc.SelectNodes("/ss:Workbook/ss:Worksheet/ss:Table/ss:Row", ns).Cast<XmlNode>()
                .Select(row => row.SelectNodes("ss:Cell/ss:Data", ns).Cast<XmlNode>().Select(d => d.InnerText).ToArray()).ToList();
        }

        [Fact]
        public void XmlExtensionSavesWorkbookWithHeaderAndOneRowPerResult()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string path = Path.Combine(dir, "results.xml");
            ReflektometerDataexport rde = new ReflektometerDataexport(dir);
            // The values "<50" and "A&B" check that markup characters survive. Color has priority
            // 1 and the others 0.
            rde.Results.Enqueue(Result(1, Param("PH", "6.5", 0), Param("GLU", "<50", 0, "mg/dl"), Param("Color", "A&B", 1)));
            rde.Results.Enqueue(Result(2, Param("GLU", "100", 0, "mg/dl", "5", "+")));

            rde.saveData(path);

            XmlDocument doc;
            XmlNamespaceManager ns = Load(path, out doc);
            List<string[]> rows = Rows(doc, ns);
            // Expected header: four fixed columns, then GLU with value, unit, tolerance and ARB,
            // then value-only columns for PH and Color.
            Assert.Equal(new[] { "Date", "Time", "Seq.No.", "ID", "GLU Value", "GLU Unit", "GLU Tolerance", "GLU ARB", "PH Value", "Color Value" }, rows[0]);
            Assert.Equal(new[] { "14.12.2026", "10:30", "1", "ID1", "<50", "mg/dl", "", "", "6.5", "A&B" }, rows[1]);
            // Result 2 has no PH or Color, so those trailing cells are expected to be empty
            // strings.
            Assert.Equal(new[] { "14.12.2026", "10:30", "2", "ID2", "100", "mg/dl", "5", "+", "", "" }, rows[2]);
            Assert.Equal(3, rows.Count);
            // The first header cell's style ID must point to a style whose font has ss:Bold set to
            // "1".
            string headerStyle = doc.SelectSingleNode("//ss:Row[1]/ss:Cell[1]/@ss:StyleID", ns).Value;
            Assert.Equal("1", doc.SelectSingleNode("//ss:Style[@ss:ID='" + headerStyle + "']/ss:Font/@ss:Bold", ns).Value);
            Assert.Empty(rde.Results);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OtherExtensionSavesRawDataLines()
        {
            // GetTempFileName returns a .tmp path, so the raw-data branch is taken and each result
            // becomes one line of its raw text.
            string path = Path.GetTempFileName();
            ReflektometerDataexport rde = new ReflektometerDataexport(Path.GetTempPath());
            rde.Results.Enqueue(Result(1));
            rde.Results.Enqueue(Result(2));

            rde.saveData(path);

            Assert.Equal(new[] { "raw 1", "raw 2" }, File.ReadAllLines(path));
            File.Delete(path);
        }

        [Fact]
        public void ParameterInRowsWritesRowPerResultAndPerParameter()
        {
            string path = Path.GetTempFileName();
            Queue<UStripResult> data = new Queue<UStripResult>();
            data.Enqueue(Result(1, Param("GLU", "50", 0, "mg/dl"), Param("PH", "6.5", 0)));
            data.Enqueue(Result(2));

            new UxDataToSpreadSheet().SaveParameterInRows(path, data);

            XmlDocument doc;
            XmlNamespaceManager ns = Load(path, out doc);
            File.Delete(path);
            // Each result gives a header row, followed by one row per parameter with name, value
            // and unit. Result 2 has no parameters, so it gives only its header row.
            Assert.Equal(new[] { new[] { "14.12.2026", "10:30", "1", "ID1" }, new[] { "GLU", "50", "mg/dl" }, new[] { "PH", "6.5", "" }, new[] { "14.12.2026", "10:30", "2", "ID2" } }, Rows(doc, ns));
        }
    }
}
