using System;
using System.Collections.Generic;
using System.Security;
using System.Text;

namespace XMLTag
{
    /// <summary>
    /// One element of an XML tree, with its attributes, its text and its child elements. The tag
    /// name is written as given, prefix included, e.g. "ss:Workbook".
    /// </summary>
    public class CXMLTag
    {
        private string _TagName;

        public string TagName
        {
            get { return _TagName; }
        }

        private string _Text = "";

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        private List<CXMLTagAttribute> _Attribute = new List<CXMLTagAttribute>();

        public List<CXMLTagAttribute> Attribute
        {
            get { return _Attribute; }
        }

        private List<CXMLTag> _ChildTags = new List<CXMLTag>();

        public List<CXMLTag> ChildTags
        {
            get { return _ChildTags; }
        }

        public CXMLTag(string TagName)
        {
            _TagName = TagName;
        }

        /// <summary>
        /// Writes the element and all its children as XML text, one element per line. Text and
        /// attribute values are escaped, so a value such as "&lt;5" or "A&amp;B" is kept.
        /// </summary>
        public void WriteTo(StringBuilder sb, int level)
        {
            sb.Append(' ', level * 2).Append("<").Append(_TagName);
            foreach (CXMLTagAttribute attribute in _Attribute)
            {
                sb.Append(" ").Append(attribute.Name).Append("=\"").Append(SecurityElement.Escape(attribute.Value ?? "")).Append("\"");
            }
            if ((_ChildTags.Count == 0) && string.IsNullOrEmpty(_Text))
            {
                sb.AppendLine("/>");
                return;
            }
            sb.Append(">").Append(SecurityElement.Escape(_Text ?? ""));
            if (_ChildTags.Count > 0)
            {
                sb.AppendLine();
                foreach (CXMLTag child in _ChildTags)
                {
                    child.WriteTo(sb, level + 1);
                }
                sb.Append(' ', level * 2);
            }
            sb.Append("</").Append(_TagName).AppendLine(">");
        }
    }

    public class CXMLTagAttribute
    {
        private string _Name;

        public string Name
        {
            get { return _Name; }
        }

        private string _Value;

        public string Value
        {
            get { return _Value; }
        }

        public CXMLTagAttribute(string Name, string Value)
        {
            _Name = Name;
            _Value = Value;
        }
    }
}
