/*
 * Assembles URYXXON frames from a serial byte stream: bytes from a 0x02 start byte through a 0x03
 * end byte are kept in Buffer, decoded as ASCII and parsed by DataProcessorRelaxUni, and the
 * UStripResult is raised through evUxResultReady. The constructor sets ASCII encoding and stores
 * default line settings once when the settings are marked new; errors are logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CErrLog;
using DataProzessor;
using DataTypes;

namespace DataReceiver
{
  /// <summary>
  /// IMPORTNAT:
  /// Data-Interval 500 is Uryxxon + 8 Test-Fields
  /// Data-Interval > 500 is Uryxxon + 16 Test-Fields
  /// </summary>
  [Serializable]
  public class ReceiverUryxxonRelax : ReceiverBase
  {
    public override event delUxResultReady evUxResultReady;

    /// <summary>
    /// Default-Constructor
    /// </summary>
    public ReceiverUryxxonRelax():base(null)
    {

    }

    /// <summary>
    /// Constructor setting all paramters for serial procesing
    /// </summary>
    /// <param name="sett">Settings</param>
    public ReceiverUryxxonRelax(ReceiverSettings sett) : base(sett)
    {
      try
      {
        COM.Encoding = Encoding.ASCII;

        if (Settings.NewSet)
        {
          Settings.BaudRate = 19200;
          Settings.Databits = 8;
          Settings.PortParity = System.IO.Ports.Parity.None;
          Settings.PortStopBits = System.IO.Ports.StopBits.One;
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
          //Start of data
          case 0x02:
            // Every 0x02 restarts the frame, so a 0x02 inside a frame discards the bytes gathered
            // before it.
            Buffer.Clear();
            Buffer.Add(b);
            break;
          case 0x03:
            Buffer.Add(b);
            //End of data
            DataProzessorBase procClass = new DataProcessorRelaxUni();
            // The buffer is not cleared afterwards, so a 0x03 without a new 0x02 parses the old
            // bytes plus any new ones.
            UStripResult res = procClass.procData(Encoding.ASCII.GetString(Buffer.ToArray()));

            if (evUxResultReady != null)
            {
              evUxResultReady(res);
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

}
