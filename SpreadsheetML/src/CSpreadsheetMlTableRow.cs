using System;
using System.Collections.Generic;
using XMLTag;

namespace SpreadsheetML
{
    /// <summary>
    /// One row of a table; cells are keyed from 1 and written in the order they were added.
    /// </summary>
    public class CSpreadsheetMlTableRow
    {
        private Dictionary<int, CSpreadsheetMlTableCell> _Cells = new Dictionary<int, CSpreadsheetMlTableCell>();
        private int _CellCount = 0;

        public CSpreadsheetMlTableCell AddCell()
        {
            CSpreadsheetMlTableCell newCell = new CSpreadsheetMlTableCell();
            _CellCount++;
            _Cells.Add(_CellCount, newCell);
            return newCell;
        }

        /// <summary>
        /// Returns null when the column does not exist.
        /// </summary>
        public CSpreadsheetMlTableCell GetCell(int Column)
        {
            if (_Cells.ContainsKey(Column))
            {
                return _Cells[Column];
            }
            return null;
        }

        public void SetValue(CXMLTag parentTag)
        {
            if (parentTag.TagName == "ss:Table")
            {
                CXMLTag node = new CXMLTag("ss:Row");
                foreach (CSpreadsheetMlTableCell cell in _Cells.Values)
                {
                    cell.SetValue(node);
                }
                parentTag.ChildTags.Add(node);
            }
        }
    }
}
