/*
 * Collects font settings for one style and writes them as an ss:Font element under an ss:Style
 * tag. Every setting begins unset (empty string, size 0, NotSet enums), and SetValue adds an
 * attribute only for those the caller changed, so the element carries just the chosen settings.
 * Both SetColor overloads write the same field, so whichever is called last decides the color.
 * Switch settings become "1" or "0" through eSwitcherToInt, while underline and family enum values
 * are mapped to their schema text by switch statements.
 */
using System;
using XMLTag;

namespace SpreadsheetML
{
    public class CSpreadsheetMlFont
    {
        private string _FontName = "";
        private int _FontSize = 0;
        private string _ColorValue = "";
        private eSwitcher _Bold = eSwitcher.NotSet;
        private eSwitcher _Italic = eSwitcher.NotSet;
        private eSwitcher _StrikeThrough = eSwitcher.NotSet;
        private eSpreadsheetMlUnderlineTypes _Underline = eSpreadsheetMlUnderlineTypes.NotSet;
        private eSpreadsheetMlFontFamily _FontFamily = eSpreadsheetMlFontFamily.NotSet;

        /// <summary>
        /// Maps On to 1 and every other value, NotSet included, to 0. SetValue checks for NotSet
        /// before calling, so inside this class only On and Off reach it.
        /// </summary>
        public static int eSwitcherToInt(eSwitcher val)
        {
            switch (val)
            {
                case eSwitcher.On:
                    return 1;                    
                case eSwitcher.Off:
                    return 0;
                case eSwitcher.NotSet:
                    return 0;
                default:
                    return 0;
            }
        }

        public int FontSize
        {
            get { return _FontSize; }
            // Zero or negative sizes are ignored and the previous size stays, so a size once set
            // cannot be reset to 0 through this property.
            set
            {
                if (value > 0)
                {
                    _FontSize = value;
                }
            }
        }

        public eSpreadsheetMlFontFamily FontFamily
        {
            get { return _FontFamily; }
            set { _FontFamily = value; }
        }

        public eSpreadsheetMlUnderlineTypes Underline
        {
            get { return _Underline; }
            set { _Underline = value; }
        }

        public eSwitcher StrikeThrough
        {
            get { return _StrikeThrough; }
            set { _StrikeThrough = value; }
        }

        public eSwitcher Italic
        {
            get { return _Italic; }
            set { _Italic = value; }
        }

        public eSwitcher Bold
        {
            get { return _Bold; }
            set { _Bold = value; }
        }

        public string FontName
        {
            get { return _FontName; }
            set { _FontName = value; }
        }

        /// <summary>
        /// Builds "#RRGGBB" from two uppercase hex digits per channel, e.g. (255, 0, 128) gives
        /// "#FF0080".
        /// </summary>
        public void SetColor(byte Red, byte Green, byte Blue)
        {
            _ColorValue = "#" + Red.ToString("X2") + Green.ToString("X2") + Blue.ToString("X2");
        }

        /// <summary>
        /// A value without a case here leaves the current color unchanged.
        /// </summary>
        public void SetColor(SpreadsheetMlColorNames colorName)
        {
            switch (colorName)
            {
                case SpreadsheetMlColorNames.aqua:
                    _ColorValue = "aqua";
                    break;
                case SpreadsheetMlColorNames.black:
                    _ColorValue = "black";
                    break;
                case SpreadsheetMlColorNames.blue:
                    _ColorValue = "blue";
                    break;
                case SpreadsheetMlColorNames.fuchsia:
                    _ColorValue = "fuchsia";
                    break;
                case SpreadsheetMlColorNames.gray:
                    _ColorValue = "gray";
                    break;
                case SpreadsheetMlColorNames.green:
                    _ColorValue = "green";
                    break;
                case SpreadsheetMlColorNames.lime:
                    _ColorValue = "lime";
                    break;
                case SpreadsheetMlColorNames.maroon:
                    _ColorValue = "maroon";
                    break;
                case SpreadsheetMlColorNames.navy:
                    _ColorValue = "navy";
                    break;
                case SpreadsheetMlColorNames.olive:
                    _ColorValue = "olive";
                    break;
                case SpreadsheetMlColorNames.purple:
                    _ColorValue = "purple";
                    break;
                case SpreadsheetMlColorNames.red:
                    _ColorValue = "red";
                    break;
                case SpreadsheetMlColorNames.silver:
                    _ColorValue = "silver";
                    break;
                case SpreadsheetMlColorNames.teal:
                    _ColorValue = "teal";
                    break;
                case SpreadsheetMlColorNames.white:
                    _ColorValue = "white";
                    break;
                case SpreadsheetMlColorNames.yellow:
                    _ColorValue = "yellow";
                    break;
            }
        }

        //  <Font ss:FontName="Comic Sans MS" x:Family="Script"
        //   ss:Size="24" ss:Color="#0000FF" ss:Italic="1"
        //   ss:Underline="Single"/>
        public void SetValue(CXMLTag parentTag)
        {
            // With any other parent tag nothing is added.
            if (parentTag.TagName == "ss:Style")
            {
                CXMLTag node = new CXMLTag("ss:Font");
                if (_FontName != "") node.Attribute.Add(new CXMLTagAttribute("ss:FontName", _FontName));
                // Size 0 is the unset state and writes no ss:Size attribute.
                if (_FontSize > 0) node.Attribute.Add(new CXMLTagAttribute("ss:Size", _FontSize.ToString()));
                if (_ColorValue != "") node.Attribute.Add(new CXMLTagAttribute("ss:Color", _ColorValue));
                // Off is written explicitly as "0", which differs from leaving the attribute out
                // when NotSet.
                if (_Bold != eSwitcher.NotSet) node.Attribute.Add(new CXMLTagAttribute("ss:Bold", CSpreadsheetMlFont.eSwitcherToInt(_Bold).ToString()));
                if (_Italic != eSwitcher.NotSet) node.Attribute.Add(new CXMLTagAttribute("ss:Italic", CSpreadsheetMlFont.eSwitcherToInt(_Italic).ToString()));
                if (_StrikeThrough != eSwitcher.NotSet) node.Attribute.Add(new CXMLTagAttribute("ss:StrikeThrough", CSpreadsheetMlFont.eSwitcherToInt(_StrikeThrough).ToString()));
                if (_Underline != eSpreadsheetMlUnderlineTypes.NotSet)
                {
                    // An underline value with no matching case adds no attribute, even though it
                    // is not NotSet.
                    switch(_Underline)
                    {
                        case eSpreadsheetMlUnderlineTypes.Double:
                            node.Attribute.Add(new CXMLTagAttribute("ss:Underline", "Double"));                        
                            break;
                        case eSpreadsheetMlUnderlineTypes.DoubleAccounting:
                            node.Attribute.Add(new CXMLTagAttribute("ss:Underline", "DoubleAccounting")); 
                            break;
                        case eSpreadsheetMlUnderlineTypes.None:
                            node.Attribute.Add(new CXMLTagAttribute("ss:Underline", "None")); 
                            break;
                        case eSpreadsheetMlUnderlineTypes.Single:
                            node.Attribute.Add(new CXMLTagAttribute("ss:Underline", "Single")); 
                            break;
                        case eSpreadsheetMlUnderlineTypes.SingleAccounting:
                            node.Attribute.Add(new CXMLTagAttribute("ss:Underline", "SingleAccounting")); 
                            break;
                    }
                }
                if (_FontFamily != eSpreadsheetMlFontFamily.NotSet)
                {
                    // The family is written in the x: namespace rather than ss:, as in the sample
                    // above.
                    switch (_FontFamily)
                    {
                        case eSpreadsheetMlFontFamily.Automatic:
                            node.Attribute.Add(new CXMLTagAttribute("x:Family", "Automatic"));                        
                            break;
                        case eSpreadsheetMlFontFamily.Decorative:
                            node.Attribute.Add(new CXMLTagAttribute("x:Family", "Decorative")); 
                            break;
                        case eSpreadsheetMlFontFamily.Modern:
                            node.Attribute.Add(new CXMLTagAttribute("x:Family", "Modern")); 
                            break;
                        case eSpreadsheetMlFontFamily.Roman:
                            node.Attribute.Add(new CXMLTagAttribute("x:Family", "Roman")); 
                            break;
                        case eSpreadsheetMlFontFamily.Script:
                            node.Attribute.Add(new CXMLTagAttribute("x:Family", "Script")); 
                            break;
                        case eSpreadsheetMlFontFamily.Swiss:
                            node.Attribute.Add(new CXMLTagAttribute("x:Family", "Swiss")); 
                            break;
                    }
                }
                // The node is attached only after all attributes are in place, so the parent never
                // holds a half-filled font.
                parentTag.ChildTags.Add(node);
            }
        }

    }
}
