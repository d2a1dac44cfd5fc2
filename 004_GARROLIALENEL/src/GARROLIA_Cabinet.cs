/*
 * Talks to one cabinet's SOAP interface and converts owner data between XML and objects. Each
 * Call_ITF first opens a session, whose reply becomes Param_XML, then signs the request with a
 * checksum over the request data, that session text and ITF_Password, and dispatches on the
 * function name to the matching service method. The service address is built from Name, so Name
 * must hold the cabinet's host. Save and Load write and read whole lists of cabinets with
 * XmlSerializer, which keeps only public members, so the session text and the URI field are not
 * stored. Static helpers turn an OWNERS document into a list or a dictionary keyed by owner ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.ServiceModel;

namespace GARROLIA_LENEL
{
    [Serializable]
    public class GARROLIA_Cabinet
    {
        public string Name { get; set; }
        public string LenelID { get; set; }
        public string ITF_Password { get; set; }
        public int GID { get; set; }
        /// <summary>
        /// A public field rather than a property, but XmlSerializer still writes it in Save and
        /// restores it in Load.
        /// </summary>
        public string KeynameXML = "";

        /// <summary>
        /// Base address of the Cabinet ITF.
        /// </summary>
        private Uri ITF_Uri;

        /// <summary>
        /// StartSession returns the parameters for a session.
        /// </summary>
        private string Param_XML = "";

        private string LBR = Environment.NewLine;

        /// <summary>
        /// Default Constructor, gives you an object to work with so that the property 
        /// can be manipulated and read back out it required.
        /// </summary>
        public GARROLIA_Cabinet()
        {

        }

        /// <summary>
        /// Constructor used to set the name, Lenel ID and ITF password when an object is first created.
        /// </summary>
        /// <param name="Name"></param>
        /// <param name="LenelID"></param>
        /// <param name="ITF_Password"></param>
        public GARROLIA_Cabinet(string Name, string LenelID, string ITF_Password)
        {
            this.Name = Name;
            this.LenelID = LenelID;
            this.ITF_Password = ITF_Password;
        }

        private void StartSession()
        {
            // Uses its own client, separate from the one in Call_ITF, pointed at the address from
            // GetCabinetUriStr.
            using (GARROLIA_LENEL.GARROLIA_Reference.QKEY_ServiceSoapClient WSClient = new GARROLIA_LENEL.GARROLIA_Reference.QKEY_ServiceSoapClient())
            {
                WSClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(GetCabinetUriStr());
                string rXML = WSClient.StartSession();

                // Everything after the first character of the reply is kept as the session
                // parameters; an empty reply makes Substring throw, which Call_ITF logs and
                // rethrows.
                Param_XML = rXML.Substring(1);
            }
        }

        private uint GetCRC(string Data_XML)
        {
            // The checksum input is the three strings joined in this order; Data_XML is part of it
            // even for functions that do not send Data_XML to the service.
            return GalveLor.CRCTools.CRC32(Data_XML + Param_XML + ITF_Password);
        }

        public string Call_ITF(string FunctionName, string Data_XML)
        {
            string strResult = "";

            try
            {
                // A fresh session is started on every call, so each call makes two service calls,
                // and it must come before GetCRC because the checksum uses the new Param_XML.
                StartSession();
                uint CRC = GetCRC(Data_XML);
                using (GARROLIA_LENEL.GARROLIA_Reference.QKEY_ServiceSoapClient WSClient = new GARROLIA_LENEL.GARROLIA_Reference.QKEY_ServiceSoapClient())
                {
                    WSClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(GetCabinetUriStr());

                    // Names must match a case exactly; an unknown name matches no case and the
                    // method returns an empty string. GetVersion sends neither session nor
                    // checksum.
                    switch (FunctionName)
                    {
                        case "GetKeyList": strResult = WSClient.GetKeyList(Param_XML, CRC); break;

                        case "GetVersion": strResult = WSClient.GetVersion(); break;

                        case "SetKeyName": strResult = WSClient.SetKeyName(Data_XML, Param_XML, CRC); break;

                        case "GetLogList": strResult = WSClient.GetLogList(Data_XML, Param_XML, CRC); break;

                        case "GetOwnerList": strResult = WSClient.GetOwnerList(Param_XML, CRC); break;

                        case "GetOwnerInfo": strResult = WSClient.GetOwnerInfo(Data_XML, Param_XML, CRC); break;

                        case "GetKeyStatus": strResult = WSClient.GetKeyStatus(Data_XML, Param_XML, CRC); break;

                        case "AddOwner": strResult = WSClient.AddOwner(Data_XML, Param_XML, CRC); break;

                        case "DelOwner": strResult = WSClient.DelOwner(Data_XML, Param_XML, CRC); break;

                        case "GetOwnerListExt": strResult = WSClient.GetOwnerListExt(Param_XML, CRC); break;

                        case "GetOwnerPickedUpKeys": strResult = WSClient.GetOwnerPickedUpKeys(Data_XML, Param_XML, CRC); break;

                        case "GetKeyPlaceStatusList": strResult = WSClient.GetKeyPlaceStatusList(Param_XML, CRC); break;

                        case "GetKeyPlaceStatus": strResult = WSClient.GetKeyPlaceStatus(Data_XML, Param_XML, CRC); break;

                        case "GetKeyStatusList": strResult = WSClient.GetKeyStatusList(Param_XML, CRC); break;

                        case "GetKeyHistrory": strResult = WSClient.GetKeyHistrory(Data_XML, Param_XML, CRC); break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the function name and rethrown unchanged, so callers
                // still see the original exception.
                GalveLor.TraceLog.Log.Error("ERROR - Call_ITF " + FunctionName + LBR + ex.Message);
                throw;
            }

            return strResult;
        }
        /// <summary>
        /// Static Save method is used to serialize a List of objects.
        /// </summary>
        /// <param name="List"></param>
        /// <param name="FileName"></param>
        public static void Save(List<GARROLIA_Cabinet> List, string FileName)
        {
            // FileMode.Create replaces any existing file, so the saved list becomes the complete
            // new content.
            using (FileStream fs = new FileStream(FileName, FileMode.Create))
            {
                XmlSerializer Xmlser = new XmlSerializer(typeof(List<GARROLIA_Cabinet>));
                Xmlser.Serialize(fs, List);

                fs.Flush();
                fs.Close();
            }
        }

        /// <summary>
        /// Static Load method is used to deserialize a List of objects.
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static List<GARROLIA_Cabinet> Load(string FileName)
        {
            // The explicit check gives a FileNotFoundException carrying the file name before any
            // stream is opened; malformed XML still fails inside Deserialize.
            if (!File.Exists(FileName))
                throw new FileNotFoundException("A fájl nem található: ", FileName);

            using (FileStream fs = new FileStream(FileName, FileMode.Open))
            {
                XmlSerializer Xmlser = new XmlSerializer(typeof(List<GARROLIA_Cabinet>));
                return (List<GARROLIA_Cabinet>)Xmlser.Deserialize(fs);
            }
        }

        /// <summary>
        /// Returns the Uri of the ITF for this cabinet.
        /// Note: Your code may need to change for this to 
        /// work correctly and HTTPS is adopted.
        /// </summary>
        /// <returns></returns>
        private string GetCabinetUriStr()
        {
            // Name is placed as the host part of a plain http address, so it may also carry a port
            // as host:port.
            return "http://" + Name + "/GARROLIA_Web/GARROLIA_ITF/IQKEY_Interface.asmx";
        }

        /// <summary>
        /// Gets the owner with the specified owner ID.
        /// </summary>
        /// <param name="LenelOwnerID">Lenel owner ID.</param>
        /// <returns>Owner with the specified Lenel owner ID, null if not found.</returns>
        public OWNER GetOwnerByLenelOwnerID(string LenelOwnerID)
        {
            // Call the ITF to get the owner with the specified owner ID.
            string ownerXml = Call_ITF("GetOwnerInfo", "<OWNER_PARAMETER OWNER_ID=\"" + System.Security.SecurityElement.Escape(LenelOwnerID) + "\" />");

            // Check the returned owner XML.
            if (string.IsNullOrEmpty(ownerXml) || ownerXml.StartsWith("<ERROR"))
            {
                // No proper result.
                return null;
            }

            // Deserialize the result.
            try
            {
                // The owner ID was escaped with SecurityElement.Escape so quotes or ampersands
                // cannot break the attribute. This point is reached only with a non-empty reply
                // not starting with <ERROR; exceptions from Call_ITF are raised before this try
                // and reach the caller, while a reply that does not fit OWNER is logged with its
                // XML and yields null.
                XmlSerializer serializer = new XmlSerializer(typeof(OWNER));
                TextReader tr = new StringReader(ownerXml);

                // Deserialize and return the object.
                return (OWNER)serializer.Deserialize(tr);
            }
            catch (Exception ex)
            {
                GalveLor.TraceLog.Log.Error("ERROR - GetOwnerByLenelOwnerID " + LBR + "XML: " + ownerXml + LBR + ex.Message);
                return null;
            }
        }

        public string SerializeObject(object pObject, Type obj_type)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                // Mapping the empty prefix to the empty namespace stops the serializer from adding
                // the xsi and xsd namespace declarations to the root element.
                XmlSerializerNamespaces noNamespace = new XmlSerializerNamespaces();
                noNamespace.Add("", "");

                XmlSerializer xs = new XmlSerializer(obj_type);
                // UTF8Encoding(false) writes no byte order mark, so the returned string does not
                // start with an invisible BOM character.
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, new UTF8Encoding(false));
                xs.Serialize(xmlTextWriter, pObject, noNamespace);
                memoryStream = (MemoryStream)xmlTextWriter.BaseStream;
                return UTF8ByteArrayToString(memoryStream.ToArray());
            }
            catch (Exception E)
            {
                Console.WriteLine(E);
                throw;
            }
        }

        String UTF8ByteArrayToString(Byte[] characters)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            String constructedString = encoding.GetString(characters);
            return (constructedString);
        }

        public static List<OWNERSOWNER> OwnerListFromXML(string DataXML)
        {
            // Does not throw on bad input: a parse error is printed to the console and an empty
            // list is returned, as it is for a document with no OWNER elements, where the array
            // stays null.
            List<OWNERSOWNER> List = new List<OWNERSOWNER>();

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GARROLIA_LENEL.OWNERS));
                TextReader tr = new StringReader(DataXML);

                GARROLIA_LENEL.OWNERS k = (GARROLIA_LENEL.OWNERS)serializer.Deserialize(tr);
                if (k.OWNER != null)
                    List.AddRange(k.OWNER);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return List;
        }

        public static Dictionary<string, OWNERSOWNER> OwnerDictFromXML(string DataXML)
        {
            // Keys are OWNER_ID values. A duplicate or null ID makes Add throw; the catch prints
            // the message and returns only the owners added before it, so IDs 1, 2, 1 yield
            // entries for 1 and 2.
            Dictionary<string, OWNERSOWNER> List = new Dictionary<string, OWNERSOWNER>();

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(GARROLIA_LENEL.OWNERS));
                TextReader tr = new StringReader(DataXML);

                GARROLIA_LENEL.OWNERS k = (GARROLIA_LENEL.OWNERS)serializer.Deserialize(tr);
                if (k.OWNER != null)
                {
                    foreach (var v in k.OWNER)
                        List.Add(v.OWNER_ID, v);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            return List;
        }
    }
}
