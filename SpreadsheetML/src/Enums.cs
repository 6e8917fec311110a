using System;

namespace SpreadsheetML
{
    public enum eSwitcher { NotSet, On, Off }

    public enum eSpreadsheetMlUnderlineTypes { NotSet, None, Single, Double, SingleAccounting, DoubleAccounting }

    public enum eSpreadsheetMlFontFamily { NotSet, Automatic, Decorative, Modern, Roman, Script, Swiss }

    public enum SpreadsheetMlColorNames { aqua, black, blue, fuchsia, gray, green, lime, maroon, navy, olive, purple, red, silver, teal, white, yellow }

    /// <summary>
    /// The name is written as the ss:Type of a cell's data.
    /// </summary>
    public enum CellDataTypes { String }
}
