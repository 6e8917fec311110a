/*
 * Receives frames in two device formats on one serial port and picks a parser for each frame. A
 * 0x05 byte starts a QuantoFix frame, a 0x02 byte outside a frame starts a URYXXON frame, and 0x03
 * ends either one. _dataStart and _DataType carry that state between calls, so bytes must be fed
 * in arrival order. The decoded UStripResult is raised through evUxResultReady.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using CErrLog;
using System.Net.Sockets;
using DataTypes;
using DataProzessor;

namespace DataReceiver
{
  /// <summary>
  /// Specialition for receiving data from Relaxometer 
  /// </summary>
  [Serializable]
  public class ReceiverRelax : ReceiverBase
  {
    /// <summary>
    /// Set by a start byte and not reset at 0x03, so it keeps the last frame's kind until another
    /// start byte arrives.
    /// </summary>
    public DeviceType _DataType= DeviceType.None;
    public override event delUxResultReady evUxResultReady;
    /// <summary>
    /// True between frames; only then does a 0x02 begin a new frame.
    /// </summary>
    public bool _dataStart = true;

    /// <summary>
    /// Default-Constructor
    /// </summary>
    public ReceiverRelax():base(null)
    {

    }

    /// <summary>
    /// Constructor setting all paramters for serial procesing
    /// </summary>
    /// <param name="sett">Settings</param>
    public ReceiverRelax(ReceiverSettings sett) : base(sett)
    {
      try
      {
        COM.Encoding = Encoding.ASCII;

        if (Settings.NewSet)
        {
          Settings.BaudRate = 19200;
          Settings.Databits = 8;
          Settings.PortParity = Parity.None;
          Settings.PortStopBits = StopBits.One;
          Settings.NewSet = false;
          Settings.SaveToFile(ReceiverSettings.ConfigPath);
        }
      }
      catch (Exception exc)
      {
        CErrLog.cErrLog log = CErrLog.cErrLog.GetInstance();
        log.ReportError(exc, new List<object> { this });
      }
    }

    public override void ProcReceivedByte(byte b)
    {
      try
      {
        switch (b)
        {
          //Start of Quantofix
          case 0x05:
            _dataStart = false;
            _DataType = DeviceType.QuantoFix_Relax;
            Buffer.Clear();
            Buffer.Add(b);
            break;
          case 0x02:
            //Start of device
            if (_dataStart)
            {              
              _DataType = DeviceType.URYXXON_Relax;
              Buffer.Clear();
              _dataStart = false;
            }
            Buffer.Add(b);
            break;
          case 0x03:
            _dataStart = true;
            Buffer.Add(b);
            //End of data
            DataProzessorBase procClass = null;

            switch(_DataType)
            {
              case DeviceType.QuantoFix_Relax:
              // URYXXON_500_Uni is never assigned in this class but is routed to the QuantoFix
              // parser.
              case DeviceType.URYXXON_500_Uni:
                procClass = new DataProcessorQuantofixRelax();
                break;
              case DeviceType.URYXXON_Relax:
                procClass = new DataProcessorRelaxUni();
                break;
            }

            // While _DataType is None no parser exists, so the frame is dropped and no event is
            // raised.
            if (procClass != null)
            {
              UStripResult res = procClass.procData(Encoding.ASCII.GetString(Buffer.ToArray()));

              if (evUxResultReady != null)
              {
                evUxResultReady(res);
              }
            }
            break;
          default:
            Buffer.Add(b);
            break;
        }
      }
      catch (Exception exc)
      {
        CErrLog.cErrLog log = CErrLog.cErrLog.GetInstance();
        log.ReportError(exc, new List<object> { this });
      }
    }
   }

  /// <summary>
  /// Frame kinds that ReceiverRelax uses to choose a parser.
  /// </summary>
  public enum DeviceType
  {
    None,
    URYXXON_Relax,
    QuantoFix_Relax,
    URYXXON_500_Uni
  }
}
