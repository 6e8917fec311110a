/*
 * Holds a sheet's rows and columns in dictionaries keyed by 1-based position and writes them as an
 * ss:Table element under an ss:Worksheet tag. AddRow and AddColumn each increment a counter that
 * becomes the next key, so keys run 1..n as long as callers do not add to the exposed dictionaries
 * directly. SetValues writes the table attributes, then every column, then every row, with each
 * one appending its own child tag.
 */
using System;
using System.Collections.Generic;
using XMLTag;

namespace SpreadsheetML
{
    public class CSpreadsheetMlTable
    {
        private Dictionary<int, CSpreadsheetMlTableRow> _Rows;
        private Dictionary<int, CSpreadsheetMLColum> _Columns;
        private int _RowCount;
        private int _ColumnsCount;
        private double _DefaultColumnWidth = -1;
        private double _DefaultRowHeight = -1;
        private int _LeftCell = -1;
        private int _TopCell = -1;
        private string _StyleID = "";

        public CSpreadsheetMlTable()
        {
           _Rows = new Dictionary<int,CSpreadsheetMlTableRow>();
           _RowCount = 0;
           _Columns = new Dictionary<int, CSpreadsheetMLColum>();
           _ColumnsCount = 0;
        }

        /// <summary>
        /// Pre-creates rows keyed 1..rows, e.g. 3 gives keys 1, 2, 3, and sets the counter so the
        /// next AddRow uses key 4; a zero or negative count creates no rows.
        /// </summary>
        public CSpreadsheetMlTable(int rows)
        {
            _Rows = new Dictionary<int, CSpreadsheetMlTableRow>();
            for (int i = 0; i < rows;i++)
            {
                _Rows.Add(i + 1, new CSpreadsheetMlTableRow());
            }
            _RowCount = rows;
            _Columns = new Dictionary<int, CSpreadsheetMLColum>();
            _ColumnsCount = 0;
        }

        public double DefaultColumnWidth
        {
            get { return _DefaultColumnWidth; }
            set { _DefaultColumnWidth = value; }
        }

        public double DefaultRowHeight
        {
            get { return _DefaultRowHeight; }
            set { _DefaultRowHeight = value; }
        }

        public int LeftCell
        {
            get { return _LeftCell; }
            set { _LeftCell = value; }
        }

        public int TopCell
        {
            get { return _TopCell; }
            set { _TopCell = value; }
        }

        public Dictionary<int,CSpreadsheetMlTableRow> Rows
        {
            get { return _Rows; }
        }

        public Dictionary<int, CSpreadsheetMLColum> Columns
        {
            get { return _Columns; }
        }

        public CSpreadsheetMlTableCell GetCell(int Row, int Column)
        {
            // An unknown row number yields null instead of throwing; the column lookup is left to
            // the row.
            if (_Rows.ContainsKey(Row))
            {
                return _Rows[Row].GetCell(Column);
            }
            return null;
        }

        public void SetStyle(CSpreadsheetMlStyle style)
        {
            _StyleID = style.StyleID;
        }

        public CSpreadsheetMlTableRow AddRow()
        {
            CSpreadsheetMlTableRow newRow = new CSpreadsheetMlTableRow();
            _RowCount++;
            // Dictionary.Add throws if the key already exists, e.g. when a caller put key
            // _RowCount + 1 into Rows directly.
            _Rows.Add(_RowCount,newRow);
            return newRow;
        }

        public CSpreadsheetMLColum AddColumn()
        {
            CSpreadsheetMLColum newColumn = new CSpreadsheetMLColum();
            _ColumnsCount++;
            _Columns.Add(_ColumnsCount, newColumn);
            return newColumn;

        }

        public void SetValues(CXMLTag parentTag)
        {
            if (parentTag.TagName == "ss:Worksheet")
            {
                CXMLTag node = new CXMLTag("ss:Table");

                // The "0.000" format gives three decimals, e.g. 12.5 becomes "12.500", and Replace
                // swaps a culture's comma for a point.
                if (_DefaultColumnWidth > 0) node.Attribute.Add(new CXMLTagAttribute("ss:DefaultColumnWidth", _DefaultColumnWidth.ToString("0.000").Replace(",", ".")));
                if (_DefaultRowHeight > 0) node.Attribute.Add(new CXMLTagAttribute("ss:DefaultRowHeight", _DefaultRowHeight.ToString("0.000").Replace(",", ".")));
                if (_LeftCell > 0) node.Attribute.Add(new CXMLTagAttribute("ss:LeftCell", _LeftCell.ToString()));
                if (_TopCell > 0) node.Attribute.Add(new CXMLTagAttribute("ss:TopCell", _TopCell.ToString()));
                if (_StyleID != "") node.Attribute.Add(new CXMLTagAttribute("ss:StyleID", _StyleID));

                // Columns are written before rows, so every ss:Column precedes the first ss:Row
                // inside the table.
                foreach (CSpreadsheetMLColum colum in _Columns.Values)
                {
                    colum.SetValues(node);
                }

                foreach (CSpreadsheetMlTableRow row in _Rows.Values)
                {
                    row.SetValue(node);
                }
                parentTag.ChildTags.Add(node);
            }
        }
    }
}
