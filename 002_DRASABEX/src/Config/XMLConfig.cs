using System;
using System.Xml.Serialization;
using System.IO;
using GalveLor;

namespace DRASABEX.Config
{
	/// <summary>
	/// The service's communication settings (serial ports, card reader, UDP card reader), kept in an XML file
	/// that the terminal (005) also reads and writes. Sibling of 004's GARROLIA_LENEL.Config.XMLConfig.
	/// </summary>
	[Serializable()]
	public class XMLConfig
	{
		public static XMLConfig MainConfig = new XMLConfig();

		//==============================================================================
		// Constructor: the defaults of a new file
		//==============================================================================
		public XMLConfig()
		{
			TraceLevel = 3;
			COMPortCabinet = 1;
			COMBaudCabinet = 1;
			COMPortCardReader = 0;
			COMPortCardReaderSpeed = 9600;
			COMPortCardReaderMASK = "";
			COMPortCardReaderFCMASK = "";
			COMPortCardReaderConvFixB = "";
			COMPortCardReaderConvFixE = "";
			COMPortCardReaderConvFixN = "";
			UDPCardReaderAllowedIP = "";
		}

		//==============================================================================
		// Properties
		//==============================================================================
		public int TraceLevel { get; set; }
		public int COMPortCabinet { get; set; }
		public int COMBaudCabinet { get; set; }
		public int COMPortCardReader { get; set; }
		public int COMPortCardReaderType { get; set; }
		public bool COMPortIsMultiChip { get; set; }
		public int COMPortCardReaderSpeed { get; set; }
		public int COMPortCardReaderLen { get; set; }
		public int COMPortCardReaderTerm { get; set; }
		public int COMPortCardReaderConv { get; set; }
		public int COMPortCardReaderConvTo { get; set; }
		public string COMPortCardReaderConvFixB { get; set; }
		public string COMPortCardReaderConvFixE { get; set; }
		public string COMPortCardReaderConvFixN { get; set; }
		public int COMPortCardReaderOrder { get; set; }
		public string COMPortCardReaderMASK { get; set; }
		public int COMPortCardReaderSHR { get; set; }
		public int COMPortCardReaderFCID { get; set; }
		public int COMPortCardReaderFCSHR { get; set; }
		public string COMPortCardReaderFCMASK { get; set; }
		public int COMPortCardReaderFCDIVD { get; set; }
		public int COMPortCardReaderLastNChar { get; set; }
		public bool UDPCardReaderEnabled { get; set; }
		public int UDPCardReaderPort { get; set; }
		public string UDPCardReaderAllowedIP { get; set; }

		//==============================================================================
		// Methods (pFilepath without ".xml")
		//==============================================================================
		public static void Save( string pFilepath )
		{
			try
			{
				pFilepath = pFilepath + ".xml";
				XmlSerializer serializer = new XmlSerializer( typeof( XMLConfig ) );
				using ( TextWriter writer = new StreamWriter( pFilepath, false ) )
				{
					serializer.Serialize( writer, MainConfig );
				}
				TraceLog.Log.InfoFormat( "XMLConfig File is written. [{0}]", pFilepath );
			}
			catch
			{
				TraceLog.Log.ErrorFormat( "XMLConfig File write error!!! [{0}]", pFilepath );
			}
		}

		//==============================================================================
		public static bool Load( string pFilepath )
		{
			bool isLoaded = false;
			try
			{
				pFilepath = pFilepath + ".xml";
				if ( File.Exists( pFilepath ) )
				{
					XmlSerializer serializer = new XmlSerializer( typeof( XMLConfig ) );
					using ( Stream reader = new FileStream( pFilepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) )
					{
						MainConfig = serializer.Deserialize( reader ) as XMLConfig;
					}
					isLoaded = true;
				}
				else
				{
					TraceLog.Log.InfoFormat( "XMLConfig File is missing!!! [{0}]", pFilepath );
				}
			}
			catch
			{
				TraceLog.Log.ErrorFormat( "XMLConfig File read error!!! [{0}]", pFilepath );
			}
			return isLoaded;
		}
	}
}
