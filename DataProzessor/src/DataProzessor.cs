/*
 * Parses text records into DataTypes.UStripResult objects holding a sequence number, ID, date,
 * time and a parameter list. Two parsers share an abstract base that supplies control-character
 * strings and a date-format setting, and each overrides procData as its single entry point.
 * DataProcessorRelaxUni reads line-based text with regular expressions.
 * DataProcessorQuantofixRelax splits pipe-separated records on ETB and CR. Both copy the raw input
 * into the result, report any exception with the instance to the cErrLog singleton, and return
 * null on failure.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using CErrLog;

namespace DataProzessor
{
    public enum Dateformat
    { 
        NV,
        YMD,
        DMY,
        MDY
    };

    [Serializable]
    public abstract class DataProzessorBase
    {
        public static string etx;
        public static string stx;
        public static string enq;
        public static string etb;
        public static string cr;
        public static string lf;
        /// <summary>
        /// Starts as NV, the enum's first member, because enum fields default to zero.
        /// </summary>
        private Dateformat _aktDateFormat;

        /// <summary>
        /// Runs once before first use of the type; the fields are public and writable, so any
        /// reassignment changes how every subclass splits and strips text.
        /// </summary>
        static DataProzessorBase()
        {
            etx = ((char)0x03).ToString();
            stx = ((char)0x02).ToString();
            enq = ((char)0x05).ToString();
            etb = ((char)0x17).ToString();
            cr = ((char)0x0D).ToString();
            lf = ((char)0x0A).ToString();
        }
        public Dateformat AktDateFormat
        {
            get { return _aktDateFormat; }
            set { _aktDateFormat = value; }
        }
        public abstract DataTypes.UStripResult procData(string inText);
    }

    [Serializable]
    public class DataProcessorRelaxUni : DataProzessorBase
    {
        private int _cnt;
        private string _txt = "";

        public DataProcessorRelaxUni()
        { }

        /// <summary>
        /// Stores the dequeued text where LastProcTxt exposes it and discards procData's result; an
        /// empty queue makes Dequeue throw outside procData's handler.
        /// </summary>
        private void Receiver_evDataReady(Queue<string> DataQueue, int len)
        {
                // String auslesen, Parameter suchen und Datentabelle füllen 
                _txt = DataQueue.Dequeue();
                procData(_txt);
             
        }
        public override DataTypes.UStripResult procData(string inText)
        {
            try
            {
                _cnt++;
                DataTypes.UStripResult stripResult = new DataTypes.UStripResult();
                stripResult.RawData = inText;
                // Drops the "Nr:" label so a line like "\nNr: S 0042" reaches the sequence pattern
                // as "\n S 0042".
                inText = inText.Replace("\nNr:", "\n");
                Match mtch = null;




                // The greedy class also takes digits, so backtracking leaves the last four digits
                // in the group: "\nSeq No: 12345" gives SeqNo 2345. Each matched header is removed
                // so later patterns cannot reuse it.
                Regex r = new Regex(@"\nS[\w .:]+([\d]{4})", RegexOptions.Singleline);
                mtch = r.Match(inText);
                if (mtch.Success)
                {
                    stripResult.SeqNo = int.Parse(mtch.Groups[1].Value);
                    inText = inText.Replace(mtch.Groups[0].Value, "");
                }

                // "\nSample ID: A-12\r" yields ID "A-12"; the consumed CR is removed along with
                // the match.
                r = new Regex(@"\n[\w.]+ID: +([\w\d()\-#\+]*)\r", RegexOptions.Singleline);
                mtch = r.Match(inText);
                if (mtch.Success)
                {
                    stripResult.ID = mtch.Groups[1].Value.Trim();
                    inText = inText.Replace(mtch.Groups[0].Value, "");
                }

                // The unescaped dot accepts any separator and the 2-to-4-digit parts fit either
                // day-first or year-first order; "\n01/02/03 9:45pm" gives Date "01/02/03" and
                // Time "9:45pm", stored as text without using AktDateFormat.
                r = new Regex(@"\n([\d]{2,4}.[\d]{2}.[\d]{2,4}) +([\d]{1,2}:[\d]{2}[apm.]*)", RegexOptions.Singleline);
                mtch = r.Match(inText);
                if (mtch.Success)
                {
                    stripResult.Date = mtch.Groups[1].Value.Trim();
                    stripResult.Time = mtch.Groups[2].Value.Trim();
                    inText = inText.Replace(mtch.Groups[0].Value, "");
                }

                // Parameter mit Einheit, daher '*' in den match aufnehmenm um im nacchsten schritt Hervorhebungen zu finden
                string[] lines = inText.Replace("?","µ").Split('\r'); // Zeile 
                // "\n*  Glucose 5.4 mmol/l +" gives Name "Glucose", Value "5.4", Unit "mmol/l",
                // ARB "+"; the leading '*' or space marker is matched but not stored.
                Regex parameterregex = new Regex(@"\n([* ]) ( *[\w:]+) *([\d\w,.<>=\+()]+) *([\w/?µ]*) *([+()]*)", RegexOptions.Singleline);

                foreach (string txtline in lines)
                {
                    mtch = parameterregex.Match(txtline);// Parameter, Messwert Einheit
                    if (mtch.Success)
                        
                    {

                        DataTypes.UParameter upara = new DataTypes.UParameter();
                        upara.Priority = 0;
                        upara.Name = mtch.Groups[2].Value.Trim();
                        upara.Value = mtch.Groups[3].Value.Trim();
                        upara.Unit = mtch.Groups[4].Value.Trim(); 
                        upara.ARB = mtch.Groups[5].Value.Trim();

                        stripResult.Parameters.Add(upara);

                    }
                }
      
                // A second pass over the same lines adds "name: value" lines with Priority 1, so a
                // line matching both patterns is added twice; lines whose trimmed value is empty
                // are skipped.
                Regex omittedparameterregex = new Regex(@"\n([\w ]*):([\w\d +*-?!]+)+", RegexOptions.Singleline);

                foreach (string txtline in lines)
                {
                    mtch = omittedparameterregex.Match(txtline);// Parameter, Messwert 
                    if (mtch.Success)
                    {
                        DataTypes.UParameter upara = new DataTypes.UParameter();
                        upara.Name = mtch.Groups[1].Value.Trim();
                        upara.Value = mtch.Groups[2].Value.Trim();
                        upara.Unit = "";
                        upara.ARB = "";
                        if (upara.Value != "")
                        {
                            upara.Priority = 1;
                            stripResult.Parameters.Add(upara);
                        }
                    }
                }

                return stripResult;


            } // try
            catch (Exception e)
            {
                List<object> prmList = new List<object>();
                prmList.Add(this);
                cErrLog cerr = cErrLog.GetInstance();
                cerr.ReportError(e, prmList);
                return null;
            }
        }
        /// <summary>
        /// procData never sets this, so it only changes through Receiver_evDataReady or a caller.
        /// </summary>
        public string LastProcTxt
        {
            get { return _txt; }
            set { _txt = value; }
        }
    }

    [Serializable]
    public class DataProcessorQuantofixRelax : DataProzessorBase
    { 
        private int _cnt;
        private string _txt = "";

        public DataProcessorQuantofixRelax()
        { }


        public override DataTypes.UStripResult procData(string inText)
        {
            try
            {
                _cnt++;
                DataTypes.UStripResult stripResult = new DataTypes.UStripResult();
                stripResult.RawData = inText;


                // ETB and CR are kept because they act as the block and line separators below.
                inText = inText.Replace(stx, "").Replace(enq, "").Replace(etx, "").Replace(lf,"");

                string[] bBlocks = inText.Split(new string[] { etb }, StringSplitOptions.None);
                foreach (string bBlock in bBlocks)
                {
                    string[] cLines = bBlock.Split(new string[] { cr }, StringSplitOptions.None);
                    foreach (string line in cLines)
                    {
                        // Split always returns at least one element, so the check is always true;
                        // fields are indexed without length checks, so a short record throws and
                        // the whole message returns null.
                        string[] elements = line.Split(new char[] { '|' });
                        if (elements.Length > 0)
                        {
                            switch (elements[0]) 
                            {
                                case "D":   break;

                                case "T":   stripResult.Date = elements[3];
                                            stripResult.Time = elements[4];
                                            break;

                                case "I":   stripResult.SeqNo = int.Parse(elements[1]);
                                            stripResult.ID = elements[2];
                                            break;

                                // "P|Glucose|5.4|mmol/l|0.1" gives Name "Glucose" (not trimmed),
                                // Value "5.4", Unit "mmol/l", Genauigkeit "0.1".
                                case "P":   DataTypes.UParameter upara = new DataTypes.UParameter();

                                            upara.Name = elements[1];
                                            upara.Value = elements[2].Trim();
                                            upara.Unit = elements[3].Trim();
                                            upara.Genauigkeit = elements[4].Trim();

                                            stripResult.Parameters.Add(upara);
                                            break;
                            }
                        }
                    }
                } // foreach

                return stripResult;


            } // try
            catch (Exception e)
            {
                List<object> prmList = new List<object>();
                prmList.Add(this);
                cErrLog cerr = cErrLog.GetInstance();
                cerr.ReportError(e, prmList);
                return null;
            }
        }
        public string LastProcTxt
        {
            get { return _txt; }
            set { _txt = value; }
        }
    }
}
