/*
 * Holds the optional settings of one table column and writes them as an ss:Column element under an
 * ss:Table tag. Each setting starts unset (empty string, eSwitcher.NotSet or width -1), and only
 * set values become attributes, so an untouched column gives a bare ss:Column element.
 */
using System;
using XMLTag;

namespace SpreadsheetML
{
    public class CSpreadsheetMLColum
    {
        //<Column ss:Width="63" ss:Hidden="1" ss:AutoFitWidth="0" ss:StyleID="Currency"/>

        private string _Caption = "";

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        private eSwitcher _AutofitWidth = eSwitcher.NotSet;

        public eSwitcher AutofitWidth
        {
            get { return _AutofitWidth; }
            set { _AutofitWidth = value; }
        }

        private eSwitcher _Hidden = eSwitcher.NotSet;

        public eSwitcher Hidden
        {
            get { return _Hidden; }
            set { _Hidden = value; }
        }


        /// <summary>
        /// Has no property; only SetStyle fills it, keeping the style's ID string rather than the
        /// style object.
        /// </summary>
        private string _StyleID = "";
        private double _Width = -1;

        public double Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public void SetStyle(CSpreadsheetMlStyle Style)
        {
            _StyleID = Style.StyleID;
        }

        public void SetValues(CXMLTag parentTag)
        {
            // Any other parent tag makes the call a no-op.
            if (parentTag.TagName == "ss:Table")
            {
                CXMLTag node = new CXMLTag("ss:Column");
                if (_Caption.Trim() != "") node.Attribute.Add(new CXMLTagAttribute("c:Caption", _Caption));
                if (_AutofitWidth != eSwitcher.NotSet)
                {
                    string autoFit = "0";
                    if (_AutofitWidth == eSwitcher.On) autoFit = "1";
                    node.Attribute.Add(new CXMLTagAttribute("ss:AutoFitWidth", autoFit));
                }
                if (_Hidden != eSwitcher.NotSet)
                {
                    string hidden = "0";
                    if (_Hidden == eSwitcher.On) hidden = "1";
                    node.Attribute.Add(new CXMLTagAttribute("ss:Hidden", hidden));
                }
                if (_StyleID.Trim() != "") node.Attribute.Add(new CXMLTagAttribute("ss:StyleID", _StyleID));
                // Zero or the -1 default is left out; Replace turns a culture's comma separator
                // into a point, e.g. 63,5 becomes 63.5.
                if (_Width > 0) node.Attribute.Add(new CXMLTagAttribute("ss:Width", _Width.ToString().Replace(",", ".")));
                parentTag.ChildTags.Add(node);
            }
        }

    }
}
