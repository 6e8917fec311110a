/*
 * Wraps one table and optional worksheet options under a sheet name and writes them as an
 * ss:Worksheet element inside an ss:Workbook tag. The table is created by the constructor and
 * exposed only through the read-only Tbl, so callers fill that instance. SetValue appends the
 * table, then the options, then the autofilter, in that child order.
 */
using System;
using System.Linq;
using XMLTag;

namespace SpreadsheetML
{
    public class CSpreadsheetMlWorksheet
    {
        private CSpreadsheetMlTable _tbl;

        private CSpreadsheetMlWorksheetOptions _WorksheetOptions;

        public CSpreadsheetMlWorksheetOptions WorksheetOptions
        {
            get { return _WorksheetOptions; }
            set { _WorksheetOptions = value; }
        }


        private string _Name;

        public string Name
        {
            get { return _Name; }
            set
            {
                // Blank or whitespace names are ignored and the old name stays; the constructors
                // set _Name without this check.
                if (value.Trim() != "")
                {
                    _Name = value;
                }
            }
        }

        public CSpreadsheetMlTable Tbl
        {
            get { return _tbl; }
        }

        /// <summary>
        /// Written as ss:Protected="1" only when true; false writes nothing.
        /// </summary>
        private bool _protected;

        private bool _rightToLeft;

        private string _AutofilterRange = "";

        public CSpreadsheetMlWorksheet(string Name)
        {
            _Name = Name;
            _tbl = new CSpreadsheetMlTable();
        }

        public CSpreadsheetMlWorksheet(string Name, int Rows)
        {
            _Name = Name;
            _tbl = new CSpreadsheetMlTable(Rows);
        }
        public CSpreadsheetMlWorksheet(string Name, int Rows, int Columns)
        {
            _Name = Name;
            _tbl = new CSpreadsheetMlTable(Rows);
        }

        /// <summary>
        /// Set an autofilter in the range of a row and from one column to another.
        /// </summary>
        /// <param name="Row">Row number 1 .. n</param>
        /// <param name="StartColumn">Cell number in the row given in Row, first cell in row is 1.</param>
        /// <param name="EndColumn">Cell number in the row given in Row, first cell in row is 1.</param>
        public void SetAutofilter(int Row, int StartColumn, int EndColumn)
        {
            // Invalid input leaves any earlier range in place; valid input such as (1, 2, 5) gives
            // "R1C2:R1C5".
            if ((Row > 0) && (StartColumn > 0) && (EndColumn > 0) && (StartColumn <= EndColumn))
            {
                this._AutofilterRange = "R" + Row.ToString() + "C" + StartColumn.ToString() + ":R" + Row.ToString() + "C" + EndColumn.ToString();
            }
        }

        public void SetValue(CXMLTag parentTag)
        {
            if (parentTag.TagName == "ss:Workbook")
            {
                CXMLTag node = new CXMLTag("ss:Worksheet");
                node.Attribute.Add(new CXMLTagAttribute("ss:Name", _Name));
                if (_protected) node.Attribute.Add(new CXMLTagAttribute("ss:Protected", "1"));
                if (_rightToLeft) node.Attribute.Add(new CXMLTagAttribute("ss:RightToLeft", "1"));
                _tbl.SetValues(node);

                // When no options object was assigned, the sheet gets no x:WorksheetOptions
                // element.
                if (_WorksheetOptions != null) _WorksheetOptions.SetValue(node);

                if (_AutofilterRange.Trim() != "")
                {
                    CXMLTag autoFilter=new CXMLTag("x:AutoFilter");
                    autoFilter.Attribute.Add(new CXMLTagAttribute("x:Range", _AutofilterRange));
                    node.ChildTags.Add(autoFilter);
                }
                parentTag.ChildTags.Add(node);
            }
        }
    }
}
