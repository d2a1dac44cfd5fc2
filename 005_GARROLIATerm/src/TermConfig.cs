/*
 * Holds the terminal's settings as a property bag and stores them as an XML file through
 * XmlSerializer. Save writes every public read/write property to a file and replaces any existing
 * file, and Load reads such a file back into a new instance. Load starts from the defaults set on
 * the fields and changes only the properties whose elements appear in the XML, so an older file
 * that lacks an element keeps the default for that property.
 */
using System.IO;
using System.Xml.Serialization;

public class TermConfig
{
    /// <summary>
    /// These defaults apply to a new instance and to any property that a loaded file leaves out:
    /// logging level 4 and interval 10, and every string starts as a non-null value.
    /// </summary>
    private int _LoggingLevel = 4;
    private int _CallHelperInterval = 10;
    private string _SQL_Server_Type = "";
    private string _SP_EncStr = "";
    private string _SQL2005_AKCSDBV_Connection = "";
    private string _SQL2005_MASTER_Connection = "";
    private string _SQL2014_AKCSDBV_Connection = "";
    private string _SQL2014_MASTER_Connection = "";
    private string _ScreenSize = "";
    private string _RoomNotArmedMessage = "Помещение не встало на охрану!!!";
    public string RoomNotArmedMessage
    {
        get
        {
            return this._RoomNotArmedMessage;
        }
        set
        {
            if (_RoomNotArmedMessage != value)
            {
                _RoomNotArmedMessage = value;
            }
        }
    }
    public int LoggingLevel
    {
        get
        {
            return this._LoggingLevel;
        }
        set
        {
            if (_LoggingLevel != value)
            {
                _LoggingLevel = value;
            }
        }
    }

    public int CallHelperInterval
    {
        get
        {
            return this._CallHelperInterval;
        }
        set
        {
            if (_CallHelperInterval != value)
            {
                _CallHelperInterval = value;
            }
        }
    }

    public string SQL_Server_Type
    {
        get
        {
            return this._SQL_Server_Type;
        }
        set
        {
            if (_SQL_Server_Type != value)
            {
                _SQL_Server_Type = value;
            }
        }
    }

    public string SP_EncStr
    {
        get
        {
            return this._SP_EncStr;
        }
        set
        {
            if (_SP_EncStr != value)
            {
                _SP_EncStr = value;
            }
        }
    }

    public string SQL2005_AKCSDBV_Connection
    {
        get
        {
            return this._SQL2005_AKCSDBV_Connection;
        }
        set
        {
            if (_SQL2005_AKCSDBV_Connection != value)
            {
                _SQL2005_AKCSDBV_Connection = value;
            }
        }
    }

    public string SQL2005_MASTER_Connection
    {
        get
        {
            return this._SQL2005_MASTER_Connection;
        }
        set
        {
            if (_SQL2005_MASTER_Connection != value)
            {
                _SQL2005_MASTER_Connection = value;
            }
        }
    }

    public string SQL2014_AKCSDBV_Connection
    {
        get
        {
            return this._SQL2014_AKCSDBV_Connection;
        }
        set
        {
            if (_SQL2014_AKCSDBV_Connection != value)
            {
                _SQL2014_AKCSDBV_Connection = value;
            }
        }
    }

    public string SQL2014_MASTER_Connection
    {
        get
        {
            return this._SQL2014_MASTER_Connection;
        }
        set
        {
            if (_SQL2014_MASTER_Connection != value)
            {
                _SQL2014_MASTER_Connection = value;
            }
        }
    }

    public string ScreenSize
    {
        get
        {
            return this._ScreenSize;
        }
        set
        {
            if (_ScreenSize != value)
            {
                _ScreenSize = value;
            }
        }
    }

    /// <summary>
    /// FileMode.Create truncates an existing file or creates a new one, so each call rewrites the
    /// whole file. The explicit Flush and Close run again through Dispose at the end of the using
    /// block, and that repeat does no harm.
    /// </summary>
    public static void Save(TermConfig config, string FileName)
    {
        using (FileStream stream = new FileStream(FileName, FileMode.Create))
        {
            // The serializer handles only public read/write properties, so each private field
            // reaches the file through its property.
            XmlSerializer serializer = new XmlSerializer(typeof(TermConfig));
            serializer.Serialize(stream, config);
            stream.Flush();
            stream.Close();
        }
    }

    /// <summary>
    /// The existence check makes a missing file throw FileNotFoundException with the path attached.
    /// FileShare.ReadWrite lets the file open while another process holds it for writing. The
    /// finally block closes the stream even when Deserialize fails on malformed XML, and the
    /// exception then goes on to the caller.
    /// </summary>
    public static TermConfig Load(string FileName)
    {
        object objectValue;
        if (!File.Exists(FileName))
        {
            throw new FileNotFoundException("A fájl nem található: ", FileName);
        }
        FileStream stream1 = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        try
        {
            XmlSerializer serializer1 = new XmlSerializer(typeof(TermConfig));
            objectValue = serializer1.Deserialize(stream1);
        }
        finally
        {
            stream1.Close();
        }
        // The cast cannot fail because the serializer was built for TermConfig.
        return (TermConfig)objectValue;
    }
}
