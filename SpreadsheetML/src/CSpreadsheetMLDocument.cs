/*
 * Builds a workbook in memory and saves it as one XML file. Callers fill the properties through
 * DocumentInfo, add styles, and add worksheets, which are returned to be filled. Nothing is
 * written until WriteDocument. That method builds a CXMLTag tree, asks each part to append itself
 * to its parent element, renders the tree into one string and saves it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using XMLTag;

namespace SpreadsheetML
{
    /// <summary>
    /// The workbook: document properties, styles and worksheets, written as one XML Spreadsheet
    /// 2003 file.
    /// </summary>
    public class CSpreadsheetMLDocument
    {
        /// <summary>
        /// Created together with the document, so DocumentInfo is never null and callers can set
        /// fields on it directly.
        /// </summary>
        private CDocumentInfo _DocumentInfo = new CDocumentInfo();

        public CDocumentInfo DocumentInfo
        {
            get { return _DocumentInfo; }
        }

        /// <summary>
        /// Styles are written in the order they were added. Duplicate IDs are not checked here.
        /// </summary>
        private List<CSpreadsheetMlStyle> _Styles = new List<CSpreadsheetMlStyle>();

        private List<CSpreadsheetMlWorksheet> _Worksheets = new List<CSpreadsheetMlWorksheet>();

        /// <summary>
        /// Only the reference is stored, so cells added to the returned worksheet later still reach
        /// the file, as long as they are added before WriteDocument.
        /// </summary>
        public CSpreadsheetMlWorksheet AddWorkSheet(string Name)
        {
            CSpreadsheetMlWorksheet newWorksheet = new CSpreadsheetMlWorksheet(Name);
            _Worksheets.Add(newWorksheet);
            return newWorksheet;
        }

        public void AddStyle(CSpreadsheetMlStyle Style)
        {
            _Styles.Add(Style);
        }

        /// <summary>
        /// The root declares the namespaces of the prefixes ss, o, x and c that the parts use;
        /// properties come first, then the styles, then the worksheets. An existing file is
        /// overwritten.
        /// </summary>
        public void WriteDocument(string Path)
        {
            CXMLTag workbook = new CXMLTag("ss:Workbook");
            workbook.Attribute.Add(new CXMLTagAttribute("xmlns", "urn:schemas-microsoft-com:office:spreadsheet"));
            workbook.Attribute.Add(new CXMLTagAttribute("xmlns:o", "urn:schemas-microsoft-com:office:office"));
            workbook.Attribute.Add(new CXMLTagAttribute("xmlns:x", "urn:schemas-microsoft-com:office:excel"));
            workbook.Attribute.Add(new CXMLTagAttribute("xmlns:ss", "urn:schemas-microsoft-com:office:spreadsheet"));
            workbook.Attribute.Add(new CXMLTagAttribute("xmlns:c", "urn:schemas-microsoft-com:office:component:spreadsheet"));

            CXMLTag documentProperties = new CXMLTag("o:DocumentProperties");
            _DocumentInfo.SetValues(documentProperties);
            workbook.ChildTags.Add(documentProperties);

            CXMLTag styles = new CXMLTag("ss:Styles");
            foreach (CSpreadsheetMlStyle style in _Styles)
            {
                // Each style appends its own ss:Style element. It writes nothing unless its parent
                // is named ss:Styles, so this tag name must stay as it is.
                style.SetValue(styles);
            }
            workbook.ChildTags.Add(styles);

            foreach (CSpreadsheetMlWorksheet worksheet in _Worksheets)
            {
                // Worksheets attach directly under the workbook, after the styles element, which
                // gives the order properties, styles, sheets.
                worksheet.SetValue(workbook);
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
            workbook.WriteTo(sb, 0);
            // Passing false overwrites an existing file. With Encoding.UTF8 the writer puts a
            // byte-order mark before the XML declaration.
            StreamWriter sw = new StreamWriter(Path, false, Encoding.UTF8);
            sw.Write(sb.ToString());
            sw.Close();
        }
    }
}
