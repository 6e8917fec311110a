/*
 * Writes error reports as files in a per-application folder under the user's roaming application
 * data. cErrLog is a lazily created singleton whose constructor fixes and creates that folder;
 * ReportError then writes the exception's source and message to a text file and saves each
 * supplied object in the format chosen by SerialType. Every file of one call shares a timestamp
 * prefix, each written path is added to an in-memory list, and subscribers to the static event are
 * notified at the end. PathHelper separately converts an existing path to its Windows short form
 * through kernel32.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml.Schema;
using CErrLog;

namespace CErrLog
{
    public class cErrLog
    {
        /// <summary>
        /// Subscribers get the same exception that was passed to ReportError, which may be null
        /// when only objects were reported.
        /// </summary>
        public delegate void delMyNewErr(Exception ex);
        public static event delMyNewErr evNewError;

        private static cErrLog _log = null;
        private string _errPath;
        public string ErrPath
        {
            get { return _errPath; }
        }

        /// <summary>
        /// Grows with every file written, across all ReportError calls, for as long as the
        /// singleton lives; nothing here clears it.
        /// </summary>
        List<String> _errFilePaths = new List<string>();
        /// <summary>
        /// Defaults to Bin, the first member of FormaterTypes, until a caller sets it.
        /// </summary>
        FormaterTypes _SerialType;
        public FormaterTypes SerialType {
            get {
                return _SerialType;
            }
            set {
                _SerialType = value;
            }
        }


        private cErrLog()
        {
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            if (entryAssembly != null)
            {
                string appName = entryAssembly.GetName().Name;
                _errPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + appName + "\\ErrorLog";
            }
            else
            {
                // Used when there is no entry assembly, for example when the code is loaded from
                // an unmanaged host.
                _errPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\cErrLog\\ErrorLog";
            }

            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(_errPath))
            {
                Directory.CreateDirectory(_errPath);
            }
        }

        /// <summary>
        /// The first call builds the instance and creates the folder; later calls return that same
        /// instance.
        /// </summary>
        public static cErrLog GetInstance()
        {
            if (_log == null) _log = new cErrLog();
            return _log;
        }
        /// <summary>
        /// Returns how many non-null objects could not be serialized; null entries are skipped and
        /// not counted.
        /// </summary>
        public int ReportError(Exception ex, List<Object> Objects)
        {

            // Put exception information in the errfile
            string strSecondMarker = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            int iNoOfUnknownObj = 0;

            string TempFinalPath = "";

            if (ex!=null)
            {
                TempFinalPath = _errPath + "\\" + strSecondMarker + "_Exception.txt";
                StreamWriter writer = new StreamWriter(TempFinalPath, false, Encoding.UTF8);
                writer.WriteLine(ex.Source);
                writer.WriteLine(ex.Message);
                writer.Close();
                _errFilePaths.Add(TempFinalPath);
            }
            
            // Put Objcts inside separate files
            if (Objects != null)
            {

                foreach (Object ob in Objects)
                {
                    if (ob != null)
                    {
                        string strClass = ob.GetType().ToString();

                        try //Attempt to serialize
                        {
                            switch (_SerialType)
                            {
                                case FormaterTypes.XML:
                                    // An object of type Shop.Order is written to
                                    // "<stamp>_Shop.Order.xml".
                                    TempFinalPath = this._errPath + "\\" + strSecondMarker + "_" + strClass + ".xml";
                                    using (StreamWriter writer2 = new StreamWriter(TempFinalPath))
                                    {
                                        XmlSerializer serializer1 = new XmlSerializer(ob.GetType());
                                        serializer1.Serialize(writer2, ob);
                                    }
                                    break;

                                case FormaterTypes.Bin: // Binary
                                    TempFinalPath = this._errPath + "\\" + strSecondMarker + "_" + strClass + ".bin";
                                    using (FileStream serializationStream = new FileStream(TempFinalPath, FileMode.Create, FileAccess.ReadWrite))
                                    {
                                        BinaryFormatter BinFormatterSerializer = new BinaryFormatter();
                                        BinFormatterSerializer.Serialize(serializationStream, ob);
                                    }
                                    break;
                            }
                            _errFilePaths.Add(TempFinalPath);
                        }
                        catch (Exception e)
                        { // On catch - write the serialization error
                            // Holds the serializer's error instead of the object, for instance
                            // XmlSerializer rejecting a type without a parameterless constructor
                            // or BinaryFormatter rejecting a type not marked Serializable.
                            TempFinalPath = this._errPath + "\\" + strSecondMarker + "_" + strClass + ".txt";
                            StreamWriter writer3 = new StreamWriter(TempFinalPath);
                            writer3.WriteLine(e.Source);
                            writer3.WriteLine(e.Message);
                            writer3.Close();
                            iNoOfUnknownObj++;
                            _errFilePaths.Add(TempFinalPath);
                        }

                    }
                }
            }


            // Checking for null avoids invoking an event that has no subscribers.
            if (evNewError != null) evNewError(ex);
            return (iNoOfUnknownObj);

        }
    }

    public class PathHelper
    {

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private  static  extern  int  GetShortPathName(
                                       [MarshalAs(UnmanagedType.LPTStr)]string path,
                                       [MarshalAs(UnmanagedType.LPTStr)]StringBuilder shortPath, 
                                      int shortPathLength);

        public static string GetShortPathName(string path)
        {
            // The capacity of 500 is passed to the API as the buffer size in characters.
            StringBuilder shortPath = new StringBuilder(500);
            // The API returns zero on failure and sets the last Win32 error.
            if (GetShortPathName(path, shortPath, shortPath.Capacity) == 0) 
            {
                int error = Marshal.GetLastWin32Error();
                // Error 2 means the file was not found; a short name exists only for a path that
                // is already on disk.
                if (error == 2) 
                    throw new Exception("Since the file/folder doesn't exist yet, the system can't generate short name.");
                else
                    throw new Exception("GetShortPathName Win32 error is " + Marshal.GetLastWin32Error());            }
            return shortPath.ToString();
        }
    }

    public enum FormaterTypes {Bin, XML}
}
