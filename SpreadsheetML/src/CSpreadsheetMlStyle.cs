using System;
using XMLTag;

namespace SpreadsheetML
{
    /// <summary>
    /// A named style of the workbook; cells, columns and tables refer to it by its ID.
    /// </summary>
    public class CSpreadsheetMlStyle
    {
        private string _StyleID;

        public string StyleID
        {
            get { return _StyleID; }
        }

        private CSpreadsheetMlFont _Font;

        public CSpreadsheetMlFont Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        public CSpreadsheetMlStyle(string StyleID)
        {
            _StyleID = StyleID;
        }

        /// <summary>
        /// Does nothing unless the parent is an ss:Styles element.
        /// </summary>
        public void SetValue(CXMLTag parentTag)
        {
            if (parentTag.TagName == "ss:Styles")
            {
                CXMLTag node = new CXMLTag("ss:Style");
                node.Attribute.Add(new CXMLTagAttribute("ss:ID", _StyleID));
                if (_Font != null) _Font.SetValue(node);
                parentTag.ChildTags.Add(node);
            }
        }
    }
}
