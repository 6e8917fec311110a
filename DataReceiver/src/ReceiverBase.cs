/*
 * Wraps a SerialPort whose line parameters come from a ReceiverSettings object, and hands every
 * byte it receives to a subclass one at a time. Callers construct the receiver with settings, call
 * OpenComPort, and receive decoded results through the abstract evUxResultReady event raised by
 * the subclass. The DataReceived handler empties the port's input buffer byte by byte into
 * ProcReceivedByte. Exceptions in the constructor and in the receive handler are reported to the
 * error log instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;

namespace DataReceiver
{
    [Serializable]
    public abstract class ReceiverBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        
        }
        List<byte> _buffer = new List<byte>();
        
        public ReceiverBase(ReceiverSettings sett)
        { 
           try
              {
        
               _COM = new SerialPort();
               _COM.ReceivedBytesThreshold = 1;
               _COM.DataReceived += new SerialDataReceivedEventHandler(_COM_DataReceived);
               // Subscribed before Settings is assigned, so the setter's "Settings" notification
               // on the next line already reaches this handler.
               this.PropertyChanged += new PropertyChangedEventHandler(Settings_PropertyChanged);
               Settings = sett; 
              }
              catch (Exception ex)
              {
                  CErrLog.cErrLog.GetInstance().ReportError(ex, new List<Object>() { this });
              }
        }

        
        /// <summary>
        /// The port is left out when the object is serialized.
        /// </summary>
        [NonSerialized]
        SerialPort _COM;
        protected SerialPort COM { get { return _COM; } }
      
        ReceiverSettings _settings;
        public ReceiverSettings Settings
        {
            get { return _settings; }
            set
            {
                // Null is accepted here; only a non-null settings object gets a PropertyChanged
                // subscription.
                _settings = value;
                OnPropertyChanged("Settings");
                if (Settings != null)
                {
                    Settings.PropertyChanged += new PropertyChangedEventHandler(Settings_PropertyChanged);
                }
               
            }
        }

        void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
        }

        public List<byte> Buffer { get { return _buffer; } set { _buffer = value; } }
        
        public bool isComPortOpen { get { return _COM.IsOpen; } }

        /// <summary>
        /// Settings must be non-null; every value is copied onto the port before Open, since the
        /// line parameters are taken from these properties when the port opens.
        /// </summary>
        public void OpenComPort()
        {
            _COM.PortName =  Settings.ComPortName;
            _COM.Parity = Settings.PortParity;
            _COM.BaudRate = Settings.BaudRate;
            _COM.DataBits = Settings.Databits;
            // None is never valid on a port; it stands for stop bits not yet set, so the port keeps
            // its default.
            if (Settings.PortStopBits != StopBits.None)
            {
                _COM.StopBits = Settings.PortStopBits;
            }
            _COM.Open();
        }

        public void CloseComPort()
        {
            _COM.Close();
        }

        public void _COM_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            
            try
              {
                 // A single DataReceived event can cover several bytes, so the loop reads until
                 // the input buffer is empty; BytesToRead > 0 ensures ReadByte returns a real
                 // byte, not -1, so the cast to byte keeps the value.
                 while (COM.BytesToRead > 0)
                    {
                        int f = COM.ReadByte();
                        ProcReceivedByte((byte)f);
                    }
              }
            catch (Exception ex)
            {
                CErrLog.cErrLog.GetInstance().ReportError(ex, new List<Object>() { this });
            }
        }
        /// <summary>
        /// Subclasses turn the byte stream into results and announce them through this event.
        /// </summary>
        public abstract event DataTypes.delUxResultReady evUxResultReady;
        public abstract void ProcReceivedByte(byte b);
        
    }
}
