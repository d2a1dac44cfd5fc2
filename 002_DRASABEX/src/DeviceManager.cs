/*
 * Keeps a fixed table of serial-port objects, one per name COM0 through COM16, in a process-wide
 * static instance, Devices, which ByID reads through the indexer. Save writes the table to an XML
 * file and Load reads such a file back, while Dispose empties each slot without shrinking the
 * list.
 */
using System;
using System.Collections.Generic;
using GalveLor;
using GalveLor.Hardware.Serial;
using System.IO;
using System.Xml.Serialization;


namespace DRASABEX
{
    public class DeviceManager
    {
        /// <summary>
        /// The constructor fills this with exactly 17 entries, and indexes 0 to 16 match the number
        /// in each port name.
        /// </summary>
        private List<HWSerial> m_HWDevices = new List<HWSerial>();
        /// <summary>
        /// Setting an out-of-range index is silently ignored, while getting one throws
        /// IndexOutOfRangeException.
        /// </summary>
        public HWSerial this[int Index]
        {
            set
            {
                if (Index >= 0 && Index < m_HWDevices.Count)
                {
                    m_HWDevices[Index] = value;
                }
            }
            get
            {
                if (Index >= 0 && Index < m_HWDevices.Count)
                {
                    return m_HWDevices[Index];
                }
                else
                {
                    throw new IndexOutOfRangeException("HWSerial Index hiba={" + Index.ToString() + ")");
                }
            }
        }

        /// <summary>
        /// Goes through the static Devices instance, so ByID(3) initially returns the entry built
        /// for COM3, returns null after Dispose, and throws for indexes outside 0 to 16.
        /// </summary>
        public static HWSerial ByID(int Index)
        {
            return Devices[Index];
        }

        public DeviceManager()
        {
            for (int I = 0; I <= 16; I++)
            {
                m_HWDevices.Add(new HWSerial("COM" + I.ToString()));
            }
        }

        /// <summary>
        /// Nulls all 17 slots but keeps the count at 17, so later indexer reads return null instead
        /// of throwing.
        /// </summary>
        public void Dispose()
        {
            for (int I = 0; I <= 16; I++)
            {
                m_HWDevices[I] = null;
            }
        }

        /// <summary>
        /// Overwrites any existing file, and any failure is caught and only logged, so callers
        /// never see an exception.
        /// </summary>
        public void Save(string pFilepath)
        {
            try
            {
                XmlSerializer Serializer = new XmlSerializer(typeof(List<HWSerial>));
                using (TextWriter TextWriter = new StreamWriter(pFilepath, false))
                {
                    Serializer.Serialize(TextWriter, m_HWDevices);
                }
                TraceLog.Log.DebugFormat("HWDevices - State file is written. [{0}]", pFilepath);

            }
            catch
            {
                TraceLog.Log.ErrorFormat("HWDevices - State File write error!!! [{0}]", pFilepath);
            }
        }

        /// <summary>
        /// A missing file is only logged at info level, and read or parse failures are caught and
        /// logged as errors.
        /// </summary>
        public void Load(string pFilepath)
        {
            try
            {
                if (File.Exists(pFilepath))
                {
                    XmlSerializer Deserializer = new XmlSerializer(typeof(List<HWSerial>));
                    using (Stream Stream = new FileStream(pFilepath, FileMode.Open))
                    {
                        List<HWSerial> TempObj = (List<HWSerial>)Deserializer.Deserialize(Stream);

                        foreach (HWSerial LocItem in TempObj)
                        {
                        }
                    }
                }
                else
                {
                    TraceLog.Log.InfoFormat("BOARD - State file is missing!!! [{0}]", pFilepath);
                }
            }
            catch
            {
                TraceLog.Log.ErrorFormat("BOARD - State file read error!!! [{0}]", pFilepath);
            }
        }

        public static DeviceManager Devices = new DeviceManager();
    }
}
