/*
 * Assembles frames from a serial byte stream: bytes from a 0x05 start byte through a 0x03 end byte
 * are kept in Buffer, decoded as ASCII, parsed by DataProcessorQuantofixRelax, and the
 * UStripResult is raised through evUxResultReady. Exceptions in setup or byte handling are
 * reported to the error log and not rethrown.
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
  public class ReceiverQuantofixRelax : ReceiverBase
  {
    public override event delUxResultReady evUxResultReady;
    public ReceiverQuantofixRelax(ReceiverSettings sett) : base(sett)
    {
      try
      {
        COM.Encoding = Encoding.ASCII;

        // Defaults are written only while NewSet is true, and it is cleared before saving so later
        // starts keep the stored values.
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
          case 0x05:
            // Clearing here drops bytes that arrived outside a frame, since the buffer is not
            // emptied after 0x03.
            Buffer.Clear();
            Buffer.Add(b);
            break;
          case 0x03:
            Buffer.Add(b);
            //End of data

            //Use QuantoFix Proc-Class as default
            DataProzessorBase procClass = new DataProcessorQuantofixRelax();
            
            UStripResult res = procClass.procData(Encoding.ASCII.GetString(Buffer.ToArray()));

            if (evUxResultReady != null)
            {
              evUxResultReady(res);
            }
            break;
          case 0x04:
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
