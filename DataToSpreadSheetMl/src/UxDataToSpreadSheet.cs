/*
 * Exports a queue of strip results to a file in one of three layouts, and each export method
 * empties the caller's queue as it goes. SaveParameterInRows writes a vertical listing, SaveAsText
 * writes each result's raw text, and SaveResultsInRows builds one wide row per result.
 * SaveResultsInRows makes two passes: it first reads the queue without removing anything to
 * collect the parameter columns in ParameterInfo objects, then dequeues into a DataTable and
 * copies that into a worksheet. ParameterInfo's ordering fixes the column order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using DataTypes;
using SpreadsheetML;
using System.Data;

namespace DataToSpreadSheetMl
{

    public class UxDataToSpreadSheet
    {
        /// <summary>
        /// Each result gives one row of four text cells (date, time, sequence number, ID), followed
        /// by one row per parameter holding name, value and unit, so parameter rows carry no date
        /// or ID of their own.
        /// </summary>
        public void SaveParameterInRows(string Path,Queue<UStripResult> data ) 
        {
            CSpreadsheetMLDocument doc = new CSpreadsheetMLDocument();
            CSpreadsheetMlWorksheet ws = doc.AddWorkSheet("Data");
            // Dequeuing here means the queue is empty after the save.
            while( data.Count > 0 )
            {
                UStripResult stripResult = data.Dequeue();
                CSpreadsheetMlTableRow row = ws.Tbl.AddRow();

                CSpreadsheetMlTableCell cell = row.AddCell();
                cell.Datentyp = CellDataTypes.String;
                cell.Value = stripResult.Date;

                CSpreadsheetMlTableCell cell2 = row.AddCell();
                cell2.Datentyp = CellDataTypes.String;
                cell2.Value = stripResult.Time;

                CSpreadsheetMlTableCell cell3 = row.AddCell();
                cell3.Datentyp = CellDataTypes.String;
                cell3.Value = stripResult.SeqNo.ToString();

                CSpreadsheetMlTableCell cell4 = row.AddCell();
                cell4.Datentyp = CellDataTypes.String;
                cell4.Value = stripResult.ID;

                foreach (UParameter param in stripResult.Parameters)
                {
                    CSpreadsheetMlTableRow r  = ws.Tbl.AddRow();

                    CSpreadsheetMlTableCell c = r.AddCell();
                    c.Datentyp = CellDataTypes.String;
                    c.Value = param.Name;

                    CSpreadsheetMlTableCell c2 = r.AddCell();
                    c2.Datentyp = CellDataTypes.String;
                    c2.Value = param.Value;


                    CSpreadsheetMlTableCell c3 = r.AddCell();
                    c3.Datentyp = CellDataTypes.String;
                    c3.Value = param.Unit;
                }
                
            
            }
           
            doc.WriteDocument(Path);
        }
        
        public void SaveResultsInRows(string Path, Queue<UStripResult> data) 
        {
           
            // Keyed by the untrimmed parameter name; a flag becomes true once any result has a
            // non-blank value for that field, and it is never reset.
            Dictionary<string, ParameterInfo> NameWithUnitTolerance = new Dictionary<string, ParameterInfo>();
            // A foreach enumerates without dequeuing, so the second pass below still sees every
            // result.
            foreach (UStripResult result in data)
            {
                foreach (UParameter param in result.Parameters) 
                {
                    if (!NameWithUnitTolerance.ContainsKey(param.Name)) 
                    {
                        var p = new ParameterInfo(param.Name);
                        p.priority = param.Priority;
                        NameWithUnitTolerance.Add(param.Name, p);
                    }

                    if (param.Unit != null && param.Unit.Trim() != "")
                        NameWithUnitTolerance[param.Name].hasUnit = true;

                    if (param.ARB != null && param.ARB.Trim() != "")
                        NameWithUnitTolerance[param.Name].hasARB = true;

                    if (param.Genauigkeit != null && param.Genauigkeit.Trim() != "")
                        NameWithUnitTolerance[param.Name].hasTolerance = true;                            
                }

                
            }


            
            DataTable dt = new DataTable("Results");
            dt.Columns.Add("Date");
            dt.Columns.Add("Time");
            dt.Columns.Add("Seq.No.");
            dt.Columns.Add("ID");

            // The sort calls ParameterInfo.CompareTo, giving lower priority first and then name
            // order; for example, "Z" at priority 0 comes before "B" at priority 1.
            var ParameterList = NameWithUnitTolerance.Values.ToList();
            ParameterList.Sort();

            foreach (ParameterInfo info in ParameterList)
            {
                // Every parameter gets a Value column, while Unit, Tolerance and ARB columns
                // appear only when flagged, so "Temp" with units but no tolerance gives "Temp
                // Value" and "Temp Unit".
                dt.Columns.Add(info.Name.Trim() + " Value");
                if (info.hasUnit)
                    dt.Columns.Add(info.Name.Trim() + " Unit");
                if (info.hasTolerance)
                    dt.Columns.Add(info.Name.Trim() + " Tolerance");
                if (info.hasARB)
                    dt.Columns.Add(info.Name.Trim() + " ARB");
            }   
        
            while (data.Count > 0)
            {
                UStripResult result = data.Dequeue();
                DataRow row = dt.NewRow();
                row["Date"] = result.Date;
                row["Time"] = result.Time;
                row["Seq.No."] = result.SeqNo.ToString();
                row["ID"] = result.ID;
                    
                foreach(UParameter param in result.Parameters)
                {
                    row[param.Name.Trim() + " Value"] = param.Value;
                    // Only a null unit is skipped here, so a blank unit is still written when
                    // another result flagged the column.
                    if (param.Unit != null && NameWithUnitTolerance[param.Name].hasUnit) 
                    {

                        row[param.Name.Trim() + " Unit"] = param.Unit;
                    }
                    if (param.Genauigkeit != null && NameWithUnitTolerance[param.Name].hasTolerance)
                    {
                        row[param.Name.Trim() + " Tolerance"] = param.Genauigkeit;
                    }
                    if (param.ARB != null && NameWithUnitTolerance[param.Name].hasARB)
                    {
                        row[param.Name.Trim() + " ARB"] = param.ARB;
                    }
                }
                dt.Rows.Add(row);
            }




            CSpreadsheetMLDocument doc = new CSpreadsheetMLDocument();
            CSpreadsheetMlWorksheet ws = doc.AddWorkSheet("Data");

            // The bold style is registered on the document so the header cells below can refer to
            // it.
            CSpreadsheetMlStyle hs = new CSpreadsheetMlStyle("headerRow");
            CSpreadsheetMlFont f = new CSpreadsheetMlFont();
            f.Bold = eSwitcher.On;
            hs.Font = f;
            doc.AddStyle(hs);


            // Header cells follow the DataTable's column order, which lines them up with the data
            // cells written the same way.
            CSpreadsheetMlTableRow headrow = ws.Tbl.AddRow();
            foreach (DataColumn dc in dt.Columns) 
            {
                CSpreadsheetMlTableCell c = headrow.AddCell();
                c.Datentyp = CellDataTypes.String;
                c.Value = dc.ColumnName;
                c.SetStyle(hs);
            }



            foreach (DataRow r in dt.Rows) 
            {
                CSpreadsheetMlTableRow tr = ws.Tbl.AddRow();
                foreach (DataColumn dc in dt.Columns) 
                {
                    CSpreadsheetMlTableCell c = tr.AddCell();
                    c.Datentyp = CellDataTypes.String;
                    // A cell never assigned in a DataRow holds DBNull rather than null, so it
                    // passes this check and writes an empty string.
                    if (r[dc.ColumnName] != null)
                        c.Value =r[dc.ColumnName].ToString();
                }

            }
            doc.WriteDocument(Path);
     
        }
        /// <summary>
        /// Writes each result's raw text on its own line, in queue order.
        /// </summary>
        public void SaveAsText(string Path, Queue<UStripResult> data) 
        {
            StringBuilder sb = new StringBuilder();
            while (data.Count > 0)
            {
                var d = data.Dequeue();
                sb.AppendLine(d.RawData);
            }
            // With append set to false, an existing file is overwritten, and the text is written
            // as UTF-8.
            StreamWriter sw = new StreamWriter(Path, false, Encoding.UTF8);
            sw.Write(sb.ToString());
            sw.Close();

        }
    }

    /// <summary>
    /// Holds one parameter column's name, sort priority and the flags saying which optional columns
    /// it needs.
    /// </summary>
    public class ParameterInfo : IComparable<ParameterInfo>, IEquatable<ParameterInfo>
    {
        public string Name{ get; set; }
        public bool hasUnit { get; set; }
        public bool hasTolerance { get; set; }
        public bool hasARB { get; set; }
        public int priority { get; set; }

        public ParameterInfo( string name )
        {
            this.Name = name;
            hasUnit = false;
            hasTolerance = false;
            hasARB = false;
            priority = 0;

        }

        #region IEquatable<ParameterInfo> Member

        /// <summary>
        /// Equality looks only at the name, so priority and the flags do not affect it.
        /// </summary>
        public bool Equals(ParameterInfo other)
        {
            if (this.Name == other.Name)
                return true;
            else
                return false;
        }

        #endregion

        #region IComparable<ParameterInfo> Member

        /// <summary>
        /// A smaller priority sorts first; equal priorities fall back to string.Compare on the
        /// names, which uses the current culture's ordering.
        /// </summary>
        public int CompareTo(ParameterInfo other)
        { 
            if (other.priority > this.priority)
                return -1;
            else if (other.priority < this.priority) 
                return 1;

            
            return string.Compare(this.Name, other.Name);

        }

        #endregion
    }


}
