/*
 * Builds a small workbook with properties, an italic red style, one cell, frozen panes and an
 * autofilter. It writes the workbook and then reads it back with XPath to check that each part is
 * at its expected path.
 */
using System.IO;
using System.Xml;
using SpreadsheetML;
using Xunit;

namespace Tests
{
    public class SpreadsheetMLTests
    {
        [Fact]
        public void DocumentWritesPropertiesStyleOptionsAndAutofilter()
        {
            string path = Path.GetTempFileName();
            CSpreadsheetMLDocument doc = new CSpreadsheetMLDocument();
            // The '<' in the title checks that text is escaped on write and reads back unchanged.
            doc.DocumentInfo.Title = "Results <1>";
            doc.DocumentInfo.Author = "Lab";
            CSpreadsheetMlStyle style = new CSpreadsheetMlStyle("s1");
            style.Font = new CSpreadsheetMlFont();
            style.Font.Italic = eSwitcher.On;
            style.Font.SetColor(SpreadsheetMlColorNames.red);
            doc.AddStyle(style);
            CSpreadsheetMlWorksheet ws = doc.AddWorkSheet("Data");
            ws.Tbl.AddRow().AddCell().Value = "x";
            ws.WorksheetOptions = new CSpreadsheetMlWorksheetOptions();
            ws.WorksheetOptions.FreezePanes = true;
            // A freeze with split 1 and split 2 is expected to produce SplitVertical 2 and two
            // Pane entries.
            ws.WorksheetOptions.SplitHorizontal = 1;
            ws.WorksheetOptions.SplitVertikal = 2;
            // The arguments 1, 1, 3 are expected to give the range R1C1:R1C3, which is row 1 from
            // column 1 to column 3.
            ws.SetAutofilter(1, 1, 3);

            doc.WriteDocument(path);

            XmlDocument xml;
            XmlNamespaceManager ns = ExportTests.Load(path, out xml);
            File.Delete(path);
            Assert.Equal("Results <1>", xml.SelectSingleNode("/ss:Workbook/o:DocumentProperties/o:Title", ns).InnerText);
            Assert.Equal("Lab", xml.SelectSingleNode("/ss:Workbook/o:DocumentProperties/o:Author", ns).InnerText);
            XmlNode font = xml.SelectSingleNode("/ss:Workbook/ss:Styles/ss:Style[@ss:ID='s1']/ss:Font", ns);
            // Italic set to On is expected to be written as "1", and the color by its enum name.
            Assert.Equal("1", font.Attributes["ss:Italic"].Value);
            Assert.Equal("red", font.Attributes["ss:Color"].Value);
            Assert.Equal("x", xml.SelectSingleNode("/ss:Workbook/ss:Worksheet[@ss:Name='Data']/ss:Table/ss:Row/ss:Cell/ss:Data", ns).InnerText);
            XmlNode options = xml.SelectSingleNode("/ss:Workbook/ss:Worksheet/x:WorksheetOptions", ns);
            Assert.NotNull(options.SelectSingleNode("x:FreezePanes", ns));
            Assert.Equal("2", options.SelectSingleNode("x:SplitVertical", ns).InnerText);
            Assert.Equal(2, options.SelectNodes("x:Panes/x:Pane", ns).Count);
            Assert.Equal("R1C1:R1C3", xml.SelectSingleNode("/ss:Workbook/ss:Worksheet/x:AutoFilter/@x:Range", ns).Value);
        }
    }
}
