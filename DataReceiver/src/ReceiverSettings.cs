/*
 * Holds the serial line parameters and a device type, and stores them as UTF-16 XML through
 * XmlSerializer. The port fields raise PropertyChanged on every assignment, which ReceiverBase
 * subscribes to; NewSet and DeviceType do not. LoadFromFile records the path it was given in the
 * static ConfigPath. It returns the deserialized settings with NewSet false when the file exists.
 * When the path is null or no file exists, it returns defaults with NewSet true. New settings
 * start with zero baud rate and data bits, Parity.None and StopBits.None.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.IO.Ports;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DataReceiver
{
    [Serializable]
    public class ReceiverSettings: INotifyPropertyChanged
    {
       private string _comPort;

        public string ComPortName
        {
            get { return _comPort; }
            set { _comPort = value;
                OnPropertyChanged("ComPortName");
            }
        }
        /// <summary>
        /// Not checked here; an out-of-range value only fails when OpenComPort assigns it to the
        /// SerialPort.
        /// </summary>
        private int _BaudRate;

        public int BaudRate
        {
            get { return _BaudRate; }
            set { _BaudRate = value;
            OnPropertyChanged("BaudRate");
            }
        }
        private int _Databits;
        public int Databits
        {
            get { return _Databits; }
            set { _Databits = value; 
                OnPropertyChanged("Databits");
            }
        }

        Parity _portParity;

        public Parity PortParity
        {
            get { return _portParity; }
            set
            {
                _portParity = value; 
                OnPropertyChanged("PortParity");
            }
        }
        /// <summary>
        /// Defaults to StopBits.None, which OpenComPort treats as unset and does not apply.
        /// </summary>
        StopBits _portStopBits;

        public StopBits PortStopBits
        {
            get { return _portStopBits; }
            set
            {
                _portStopBits = value; 
                OnPropertyChanged("PortStopBits");
            }
        }

        /// <summary>
        /// Overwrites any existing file (append is false) using the same Unicode encoding that
        /// LoadFromFile reads with. All public read/write properties are written, including NewSet
        /// and DeviceType; the static ConfigPath is not.
        /// </summary>
        public void SaveToFile(string Path)
        {
            StreamWriter sw = new StreamWriter(Path,false,System.Text.Encoding.Unicode );
            XmlSerializer ser = new XmlSerializer(typeof(ReceiverSettings));
            ser.Serialize(sw, this);
            sw.Flush();
            sw.Close();
        }
        /// <summary>
        /// Shared by all instances; it stays null until the first LoadFromFile call.
        /// </summary>
        static string _configPath;
        private bool _newSet;
        public bool NewSet
        {
            get { return _newSet; }
            set { _newSet = value; }
        }
        public static string ConfigPath
        {
            get { return _configPath; }
        }



        static public ReceiverSettings LoadFromFile(string Path)
        {
             // Stored before the existence check, so ConfigPath holds the requested path even when
             // nothing could be loaded.
             _configPath = Path;
            ReceiverSettings  rs = null;
            if ((Path != null) && (System.IO.File.Exists(Path)))
            {
                StreamReader sr = new StreamReader(Path, System.Text.Encoding.Unicode);
                XmlSerializer ser = new XmlSerializer(typeof(ReceiverSettings));
                XmlReaderSettings xrs = new XmlReaderSettings();
                // No DTD is processed and no external resource is fetched while the file is read.
                xrs.DtdProcessing = DtdProcessing.Prohibit;
                xrs.XmlResolver = null;
                // Disposing the reader closes the file as well, also when Deserialize throws.
                xrs.CloseInput = true;
                using (XmlReader xr = XmlReader.Create(sr, xrs))
                {
                    // Deserialize throws on malformed XML; the cast yields null if the result is
                    // not a ReceiverSettings.
                    rs = ser.Deserialize(xr) as ReceiverSettings;
                }
                // Overrides whatever NewSet value the file held, marking these settings as loaded.
                rs.NewSet = false;
                sr.Close();
            }
            else
            {
                rs= new ReceiverSettings();
                // Lets the caller tell that nothing was loaded and defaults are in use, for
                // example to ask for settings and then call SaveToFile.
                rs.NewSet = true;
            }
            return rs;
        }

        private DeviceType _DeviceType;

        public DeviceType DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
