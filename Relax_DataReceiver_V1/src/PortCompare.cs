using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Relax_DataReceiver_V1
{
    /// <summary>
    /// Orders port names by their text and then by their trailing number, so COM2 comes before
    /// COM10.
    /// </summary>
    public class PortCompare : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            Match mx = Regex.Match(x, @"^(.*?)(\d*)$");
            Match my = Regex.Match(y, @"^(.*?)(\d*)$");
            int result = string.CompareOrdinal(mx.Groups[1].Value, my.Groups[1].Value);
            if (result == 0)
            {
                long nx = mx.Groups[2].Value == "" ? -1 : long.Parse(mx.Groups[2].Value);
                long ny = my.Groups[2].Value == "" ? -1 : long.Parse(my.Groups[2].Value);
                result = nx.CompareTo(ny);
            }
            return result;
        }
    }
}
