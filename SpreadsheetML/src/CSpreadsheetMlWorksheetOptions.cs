/*
 * Holds page setup and pane freezing settings for a worksheet and writes them as an
 * x:WorksheetOptions element under an ss:Worksheet tag. An x:PageSetup child is always written,
 * and it holds header, footer and page margin children only for values above zero. The pane tags
 * are written only when both split counts are positive and FreezePanes is true. ProtectObjects and
 * ProtectScenarios always end the element with the text False, whatever else is set.
 */
using System;
using XMLTag;

namespace SpreadsheetML
{
    public class CSpreadsheetMlWorksheetOptions
    {
        private double _HeaderMargin = 0;

        public double HeaderMargin
        {
            get { return _HeaderMargin; }
            set { _HeaderMargin = value; }
        }

        private double _FooterMargin = 0;

        public double FooterMargin
        {
            get { return _FooterMargin; }
            set { _FooterMargin = value; }
        }

        private double _PageMarginBottom = 0;

        public double PageMarginBottom
        {
            get { return _PageMarginBottom; }
            set { _PageMarginBottom = value; }
        }

        private double _PageMarginTop = 0;

        public double PageMarginTop
        {
            get { return _PageMarginTop; }
            set { _PageMarginTop = value; }
        }

        private double _PageMarginLeft = 0;

        public double PageMarginLeft
        {
            get { return _PageMarginLeft; }
            set { _PageMarginLeft = value; }
        }

        private double _PageMarginRight = 0;

        public double PageMarginRight
        {
            get { return _PageMarginRight; }
            set { _PageMarginRight = value; }
        }

        private int _SplitHorizontal = 0;
        private int _SplitVertikal = 0;

        public int SplitVertikal
        {
            get { return _SplitVertikal; }
            set { _SplitVertikal = value; }
        }

        public int SplitHorizontal
        {
            get { return _SplitHorizontal; }
            set { _SplitHorizontal = value; }
        }

        private bool _freezePanes = false;

        public bool FreezePanes
        {
            get { return _freezePanes; }
            set { _freezePanes = value; }
        }
        
        public void SetValue(CXMLTag parentTag)
        {
            if (parentTag.TagName == "ss:Worksheet")
            {
                CXMLTag worksheetOptions = new CXMLTag("x:WorksheetOptions");
                // Declares the element's default namespace, so the unprefixed pane and protection
                // tags added below fall into it once serialized.
                worksheetOptions.Attribute.Add(new CXMLTagAttribute("xmlns", "urn:schemas-microsoft-com:office:excel"));

                CXMLTag pageSetup = new CXMLTag("x:PageSetup");
                worksheetOptions.ChildTags.Add(pageSetup);
                // A margin of zero or below counts as unset, and its element is omitted.
                if (_HeaderMargin > 0)
                {
                    CXMLTag headerMargin = new CXMLTag("x:Header");
                    pageSetup.ChildTags.Add(headerMargin);
                    headerMargin.Attribute.Add(new CXMLTagAttribute("x:Margin", _HeaderMargin.ToString().Replace(",", ".")));
                }
                if (_FooterMargin > 0)
                {
                    CXMLTag footerMargin = new CXMLTag("x:Footer");
                    pageSetup.ChildTags.Add(footerMargin);
                    footerMargin.Attribute.Add(new CXMLTagAttribute("x:Margin", _FooterMargin.ToString().Replace(",", ".")));
                }
                // If any one margin is positive, all four are written, with the others at their
                // current values; e.g. only Top 0.5 gives Bottom 0, Left 0, Right 0, Top 0.5.
                if ((_PageMarginBottom > 0) || (_PageMarginTop > 0) || (_PageMarginLeft > 0) || (_PageMarginRight > 0))
                {
                    CXMLTag pageMargins = new CXMLTag("x:PageMargins");
                    pageSetup.ChildTags.Add(pageMargins);
                    pageMargins.Attribute.Add(new CXMLTagAttribute("x:Bottom", _PageMarginBottom.ToString().Replace(",", ".")));
                    pageMargins.Attribute.Add(new CXMLTagAttribute("x:Left", _PageMarginLeft.ToString().Replace(",", ".")));
                    pageMargins.Attribute.Add(new CXMLTagAttribute("x:Right", _PageMarginRight.ToString().Replace(",", ".")));
                    pageMargins.Attribute.Add(new CXMLTagAttribute("x:Top", _PageMarginTop.ToString().Replace(",", ".")));                    
                }

                // A split of zero in either direction, or FreezePanes false, skips every pane tag,
                // even when the other values are set.
                if ((_SplitHorizontal > 0) && (_SplitVertikal > 0) && _freezePanes)
                {
                    CXMLTag selected = new CXMLTag("Selected");
                    worksheetOptions.ChildTags.Add(selected);

                    // Freeze pane
                    CXMLTag freezePanes = new CXMLTag("FreezePanes");
                    worksheetOptions.ChildTags.Add(freezePanes);

                    // Splitter data
                    CXMLTag splitHorizontal = new CXMLTag("SplitHorizontal");
                    splitHorizontal.Text = _SplitHorizontal.ToString();
                    worksheetOptions.ChildTags.Add(splitHorizontal);

                    CXMLTag splitVertical = new CXMLTag("SplitVertical");
                    splitVertical.Text = _SplitVertikal.ToString();
                    worksheetOptions.ChildTags.Add(splitVertical);

                    // The right pane starts at the vertical split and the bottom pane at the
                    // horizontal split, so the same two values are reused here.
                    CXMLTag leftColumnRightPane = new CXMLTag("LeftColumnRightPane");
                    leftColumnRightPane.Text = _SplitVertikal.ToString();
                    worksheetOptions.ChildTags.Add(leftColumnRightPane);

                    CXMLTag topRowBottomPane = new CXMLTag("TopRowBottomPane");
                    topRowBottomPane.Text = _SplitHorizontal.ToString();
                    worksheetOptions.ChildTags.Add(topRowBottomPane);

                    // Active Pane
                    CXMLTag activePane = new CXMLTag("ActivePane");
                    activePane.Text = "0";
                    worksheetOptions.ChildTags.Add(activePane);

                    CXMLTag panes = new CXMLTag("Panes");
                    worksheetOptions.ChildTags.Add(panes);
                    // Set the pane count
                    int paneCount = 1;
                    if ((_SplitHorizontal > 1) || (_SplitVertikal > 1)) paneCount = 2;
                    if ((_SplitHorizontal > 1) && (_SplitVertikal > 1)) paneCount = 4;
                    for (int paneIndex = 0; paneIndex < paneCount; paneIndex++)
                    {
                        CXMLTag pane = new CXMLTag("Pane");
                        panes.ChildTags.Add(pane);
                        CXMLTag paneNumber = new CXMLTag("Number");
                        pane.ChildTags.Add(paneNumber);
                        
                        // Numbers count down from 3, so one pane gets 3, two panes get 3 and 2,
                        // and four panes get 3, 2, 1, 0.
                        paneNumber.Text = ((4-paneIndex) - 1).ToString(); // =3,2,1,0
                    }
                }

                // Written on every call, whether or not freezing or margins were set.
                CXMLTag protectObjects = new CXMLTag("ProtectObjects");
                worksheetOptions.ChildTags.Add(protectObjects);
                protectObjects.Text = "False";

                CXMLTag protectScenarios = new CXMLTag("ProtectScenarios");
                worksheetOptions.ChildTags.Add(protectScenarios);
                protectScenarios.Text = "False";

                parentTag.ChildTags.Add(worksheetOptions);
            }
        }
    }
}
