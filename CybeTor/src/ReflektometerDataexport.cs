/*
 * Collects results from a serial-port receiver and exports them. The constructor loads receiver
 * settings from a file in the config folder, and OpenComPort builds a receiver, subscribes to its
 * result event and opens the port. Each incoming result becomes the latest result, is queued and
 * is re-raised to this class's subscribers. saveData writes the whole queue as XML or as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTypes;
using DataReceiver;
using DataProzessor;
using DataToSpreadSheetMl;

namespace CybeTor
{
    [Serializable]
    public class ReflektometerDataexport
    {
        public event delUxResultReady evUxResultReady;

        private UStripResult _lastResult;

        private Queue<UStripResult> _Results = new Queue<UStripResult>();

        private ReceiverBase _rec;

        private String _configPath;

        private ReceiverSettings _ReceiverSettings;

        private DataProzessorBase _proc;

        [System.Xml.Serialization.XmlIgnore]
        public Queue<UStripResult> Results
        {
            get { return _Results; }
            set { _Results = value; }
        }

        public UStripResult LastResult
        {
            get { return _lastResult; }
            set { _lastResult = value; }
        }

        /// <summary>
        /// The getter returns a copy, so changes to that list don't reach the queue. The setter
        /// appends to the queue instead of replacing it, so assigning two results onto three queued
        /// ones gives five.
        /// </summary>
        public List<UStripResult> ResultList
        {
            get { return _Results.ToList(); }
            set
            {
                foreach (UStripResult result in value)
                {
                    _Results.Enqueue(result);
                }
            }
        }

        public ReflektometerDataexport(string configPath)
        {
            _configPath = configPath;
            // A backslash is added before the file name, so configPath should not end in a
            // separator.
            _ReceiverSettings = ReceiverSettings.LoadFromFile(_configPath + @"\portInfo.config");
        }

        public void saveData(String Path)
        {
            System.IO.FileInfo file = new System.IO.FileInfo(Path);
            UxDataToSpreadSheet ds = new UxDataToSpreadSheet();

            // Only an exact ".xml" extension selects row output; "data.XML" or "data.csv" are
            // written as plain text.
            if (file.Extension == ".xml")
            {
                ds.SaveResultsInRows(Path, this.Results);
            }
            else
            {
                ds.SaveAsText(Path, this.Results);
            }
        }

        public void OpenComPort()
        {

            // Each call creates a new receiver; a previous one is closed first, so its port is free
            // for the new one.
            if (_rec != null)
            {
                _rec.CloseComPort();
            }
            _rec = new ReceiverRelax(_ReceiverSettings);
            _rec.evUxResultReady += new delUxResultReady(_rec_evUxResultReady);
            _rec.OpenComPort();
        }

        public void ClosePort()
        {
            // OpenComPort must have run first, because _rec stays null until then.
            _rec.CloseComPort();
        }

        void _rec_evUxResultReady(UStripResult result)
        {          
            LastResult = result;
            // The result is queued before subscribers are notified, so a handler already finds it
            // in Results.
            Results.Enqueue(result);
            if (evUxResultReady != null)
            {
                evUxResultReady(result);
            }
        }


        public DataProzessorBase Processor
        {
            get { return this._proc; }
        }

        public ReceiverSettings ReceiverSettings
        {
            get { return _ReceiverSettings; }
        }
    }
}
