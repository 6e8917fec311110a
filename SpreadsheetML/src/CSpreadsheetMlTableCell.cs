using System;
using XMLTag;

namespace SpreadsheetML
{
    /// <summary>
    /// One cell of a row, holding its value as text of the given data type.
    /// </summary>
    public class CSpreadsheetMlTableCell
    {
        private CellDataTypes _Datentyp = CellDataTypes.String;

        public CellDataTypes Datentyp
        {
            get { return _Datentyp; }
            set { _Datentyp = value; }
        }

        private string _Value = "";

        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        private string _StyleID = "";

        /// <summary>
        /// Only the style's ID is stored, as for columns and tables.
        /// </summary>
        public void SetStyle(CSpreadsheetMlStyle Style)
        {
            _StyleID = Style.StyleID;
        }

        public void SetValue(CXMLTag parentTag)
        {
            if (parentTag.TagName == "ss:Row")
            {
                CXMLTag node = new CXMLTag("ss:Cell");
                if (_StyleID.Trim() != "") node.Attribute.Add(new CXMLTagAttribute("ss:StyleID", _StyleID));
                CXMLTag data = new CXMLTag("ss:Data");
                data.Attribute.Add(new CXMLTagAttribute("ss:Type", _Datentyp.ToString()));
                data.Text = _Value;
                node.ChildTags.Add(data);
                parentTag.ChildTags.Add(node);
            }
        }
    }
}
