/*
 * Keeps application settings in one shared static instance, MainConfig, and moves it to and from
 * an XML file with XmlSerializer. Load replaces MainConfig with the deserialized object, so code
 * holding the old reference keeps the old values, while Save writes whatever MainConfig holds at
 * that moment. Both append ".xml" to the given path and log failures instead of throwing.
 */
using System;
using System.Xml.Serialization;
using System.IO;


namespace GARROLIA_LENEL.Config
{
	[Serializable()]
	public class XMLConfig
	{
		/// <summary>
		/// Starts with the constructor defaults, so settings are usable even if Load is never
		/// called or fails.
		/// </summary>
		public static XMLConfig MainConfig	= new XMLConfig();

		private int m_TraceLevel;
		private int m_COMPortCabinet;
		private int m_COMBaudCabinet;
		private int m_COMPortCardReader;
		//==============================================================================
		// Constructor
		//==============================================================================	
		public XMLConfig()
		{
			// These defaults also apply to any element absent from a loaded file, because
			// XmlSerializer calls this constructor before setting the properties it finds.
			m_TraceLevel = 3;
			m_COMPortCabinet = 1;
			m_COMBaudCabinet = 1;
			m_COMPortCardReader = 0;

		}

		//==============================================================================
		// Properties
		//==============================================================================	
		public int TraceLevel
		{
			get { return m_TraceLevel;  }
			set { m_TraceLevel = value; }
		}

		//==============================================================================
		public int COMPortCabinet
		{
			get { return m_COMPortCabinet;  }
			set { m_COMPortCabinet = value; }
		}

		//==============================================================================
		public int COMBaudCabinet
		{
			get { return m_COMBaudCabinet;  }
			set { m_COMBaudCabinet = value; }
		}

		//==============================================================================
		public int COMPortCardReader
		{
			get { return m_COMPortCardReader;  }
			set { m_COMPortCardReader = value; }
		}

	
		//==============================================================================
		// Methods
		//==============================================================================	
		public static void Save( string pFilepath )
		{
			try 
			{
				// The caller passes the path without extension; false overwrites any existing file
				// instead of appending.
				pFilepath = pFilepath + ".xml";
				XmlSerializer serializer = new XmlSerializer( typeof( XMLConfig ) );
				using ( TextWriter writer = new StreamWriter( pFilepath, false ) )
				{
					serializer.Serialize( writer, MainConfig );
				}
				GalveLor.TraceLog.Log.InfoFormat( "XMLConfig File is written. [{0}]", pFilepath );
			}
			catch
			{
				GalveLor.TraceLog.Log.ErrorFormat( "XMLConfig File write error!!! [{0}]", pFilepath );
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
					// FileShare.ReadWrite lets the file be opened even while another process has
					// it open for writing.
					using ( Stream reader = new FileStream( pFilepath,
						FileMode.Open, 
						FileAccess.Read, 
						FileShare.ReadWrite ) )
					{
						MainConfig = serializer.Deserialize( reader ) as XMLConfig;
					}
					isLoaded = true;
				}
				else
				{ 
					GalveLor.TraceLog.Log.InfoFormat( "XMLConfig File is missing!!! [{0}]", pFilepath );
				}
			}
			catch 
			{
				GalveLor.TraceLog.Log.ErrorFormat( "XMLConfig File read error!!! [{0}]", pFilepath );
			}

			// Returns false both when the file is missing and when reading or parsing throws; in
			// either case the assignment never runs and MainConfig keeps its prior value.
			return isLoaded;
		}
	}
}
