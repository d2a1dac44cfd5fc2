/*
 * Builds XML snapshots of the access database and writes them to files, and turns owner-list XML
 * back into objects. ExportAll creates a target folder under the executable's directory, then
 * calls one getter per table in a fixed order; each getter asks EVLELOR.DAL for a
 * stored-procedure result and returns its XMLResult text, and SaveXML writes each non-empty string
 * to its own file. The owner list takes a longer path: it is validated against the built-in
 * schema, deserialized into OWNERLIST, its codes encrypted with StrUtil, and serialized again.
 * Reading runs the reverse: validate, deserialize, optionally decrypt. The XMLError field carries
 * the latest validation message between these calls.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using System.Xml.Schema;

namespace GARROLIA_Term.XML
{
    /// <summary>
    /// One instance holds the program path and the XMLError text; XMLError is overwritten by each
    /// validation, so it only describes the most recent call on that instance.
    /// </summary>
    public class GARROLIA_Export_Import
    {
        /// <summary>
        /// Used to replace line breaks in exception messages, so each logged error stays on a
        /// single log line.
        /// </summary>
        private string LBR = Environment.NewLine;
        /// <summary>
        /// Text of the latest validation or deserialization error; empty means none was recorded.
        /// ValidateXML and GetOwnerListFromXML reset it at their start, and SchemaValidatingError
        /// appends to it.
        /// </summary>
        private string XMLError = "";

        /// <summary>
        /// Directory of the running executable with a trailing backslash; every export path is
        /// built from it, so output follows the program's own folder, not the current working
        /// directory.
        /// </summary>
        private string AppPath = Path.GetDirectoryName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName) + "\\";
       
        // Экспорт всех данных
        public string ExportAll(string DirectoryName)
        {
            // Each table getter catches and logs its own errors and returns an empty string, which
            // SaveXML skips, so one failing table only leaves its file out. GetOwnerListXML
            // catches nothing, so an error there or in creating the folder jumps to the catch
            // below and ends the export before any file has been written.
            try
            {
                // An empty name becomes a timestamp to the minute in the pattern yyyy_MM_dd_HH_mm,
                // so two exports within the same minute share a folder and the later one
                // overwrites the files. A null name is not replaced; concatenation treats it as
                // empty, so the files go straight into the XML folder.
                if (DirectoryName == "")
                    DirectoryName = DateTime.Now.ToString("yyyy_MM_dd_HH_mm");

                // Directory.CreateDirectory also creates the XML parent folder when it is missing.
                string FullPath = AppPath + "XML\\" + DirectoryName;
                if (!Directory.Exists(FullPath))
                    Directory.CreateDirectory(FullPath);

                string XMLData = "";
                // The owner list is the only output this class re-encodes; every other file is
                // written exactly as the database procedure returned it.
                XMLData = GetOwnerListXML();
                SaveXML(FullPath + "\\Fullrights.xml", XMLData);

                // The getters below are called without arguments, so each optional GID or filter
                // parameter reaches the data layer as null.
                XMLData = GetACCESS_CODE_XML();
                SaveXML(FullPath + "\\ACCESS_CODE.xml", XMLData);

                XMLData = GetALLDEVSTS_XML();
                SaveXML(FullPath + "\\ALLDEVSTS.xml", XMLData);

                XMLData = GetCOMMANDS_XML();
                SaveXML(FullPath + "\\COMMANDS.xml", XMLData);

                XMLData = GetDEVICE_XML();
                SaveXML(FullPath + "\\DEVICE.xml", XMLData);

                XMLData = GetEXTID_XML();
                SaveXML(FullPath + "\\EXTID.xml", XMLData);

                XMLData = GetL_OWNER_GRP_XML();
                SaveXML(FullPath + "\\L_OWNER_GRP.xml", XMLData);

                XMLData = GetL_RESOURCE_GRP_XML();
                SaveXML(FullPath + "\\L_RESOURCE_GRP.xml", XMLData);

                XMLData = GetL_RIGHTS_XML();
                SaveXML(FullPath + "\\L_RIGHTS.xml", XMLData);

                XMLData = GetLOG_BIN_XML();
                SaveXML(FullPath + "\\LOG_BIN.xml", XMLData);

                XMLData = GetLOGGED_USER_XML();
                SaveXML(FullPath + "\\LOGGED_USER.xml", XMLData);

                XMLData = GetOWNER_XML();
                SaveXML(FullPath + "\\OWNER.xml", XMLData);

                XMLData = GetOWNER_GRP_XML();
                SaveXML(FullPath + "\\OWNER_GRP.xml", XMLData);

                XMLData = GetOWNER_PHOTO_XML();
                SaveXML(FullPath + "\\OWNER_PHOTO.xml", XMLData);

                XMLData = GetOWNER_RES_STATE_XML();
                SaveXML(FullPath + "\\OWNER_RES_STATE.xml", XMLData);

                XMLData = GetPRG_PARAMS_XML();
                SaveXML(FullPath + "\\PRG_PARAMS.xml", XMLData);

                XMLData = GetPRG_TRIGGER_XML();
                SaveXML(FullPath + "\\PRG_TRIGGER.xml", XMLData);

                XMLData = GetPRG_VARS_XML();
                SaveXML(FullPath + "\\PRG_VARS.xml", XMLData);
                
                XMLData = GetRESOURCE_XML();
                SaveXML(FullPath + "\\RESOURCE.xml", XMLData);

                XMLData = GetRESOURCE_GRP_XML();
                SaveXML(FullPath + "\\RESOURCE_GRP.xml", XMLData);

                XMLData = GetSCRIPT_XML();
                SaveXML(FullPath + "\\SCRIPT.xml", XMLData);

                XMLData = GetSTR_RESOURCE_XML();
                SaveXML(FullPath + "\\STR_RESOURCE.xml", XMLData);

                XMLData = GetSYNC_CACHE_XML();
                SaveXML(FullPath + "\\SYNC_CACHE.xml", XMLData);

                XMLData = GetSYS_LOG_XML();
                SaveXML(FullPath + "\\SYS_LOG.xml", XMLData);

                XMLData = GetTIME_RESTRICTION_XML();
                SaveXML(FullPath + "\\TIME_RESTRICTION.xml", XMLData);

                XMLData = GetUSER_COMMANDS_XML();
                SaveXML(FullPath + "\\USER_COMMANDS.xml", XMLData);                                                                                                                                                             
                
                // On success the caller gets the folder path; failure is signalled by the empty
                // string after the catch.
                return FullPath;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR," "));
            }

            // Only folder creation or the owner-list step can end up here, since every later call
            // catches its own errors; the folder may exist by then, but it holds no files.
            return "";
        }
        //Сохраняет XML-документ в выбранный файл
        private bool SaveXML(string FullPath, string XML)
        {
            try
            {
                // Empty XML, which every getter returns on error or when the database gave no row,
                // writes no file; the method still returns true, so true only means no exception
                // occurred.
                if (XML != "" && XML != System.String.Empty)
                {
                    // Append is false, so an existing file of the same name is replaced; the text
                    // is written as UTF-8 with a byte-order mark.
                    using (StreamWriter streamWriter = new StreamWriter(FullPath, false, System.Text.Encoding.UTF8))
                    {
                        streamWriter.Write(XML);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
                // Logged and reported as false, for example when the file is locked; ExportAll
                // ignores the result and goes on to the next table.
                return false;
            }
        }
     
        // Формирует XML со списком собственников и всех привязанных прав
        public string GetOwnerListXML(string Del_Stat = null)
        {
            // Del_Stat goes straight to the stored procedure, and ExportAll leaves it null. The
            // result stays empty when the procedure returns no row or its XML fails the schema.
            string result = "";
            
            EVLELOR.DataContexts.P_TRM_GET_OWNERLISTXMLResult res = EVLELOR.DAL.P_TRM_GET_OWNERLISTXML(Del_Stat);
            if (res != null)
            {
                // Round-tripping through OWNERLIST validates the database XML and exposes the
                // codes as properties that can be rewritten; an invalid document yields null and
                // no output, while a deserialization exception is not caught here and reaches the
                // caller.
                OWNERLIST OList = this.XMLtoOWNERLIST(res.XMLResult);

                if (OList != null)
                {
                    for (int i = 0; OList.OWNER != null && i < OList.OWNER.Length; i++)
                    {
                        var targetOwner = OList.OWNER[i];
                        // Owners whose code array was not filled are skipped.
                        if (targetOwner.ACCESS_CODE != null)
                        {
                            for (int j = 0; j < targetOwner.ACCESS_CODE.Length; j++)
                            {
                                var targetCode = targetOwner.ACCESS_CODE[j];
                                // CODE and PINCODE are overwritten in place with StrUtil.Encrypt
                                // output, so the serialized list carries only the encrypted form;
                                // DecryptACCodes applies StrUtil.Decrypt to the same two fields
                                // when the list is read back.
                                targetCode.CODE = StrUtil.Encrypt(targetCode.CODE);
                                targetCode.PINCODE = StrUtil.Encrypt(targetCode.PINCODE);
                            }
                        }
                    }

                    // Ensures an XML folder exists under the program directory even when this
                    // method is called on its own, outside ExportAll.
                    if (!Directory.Exists(AppPath + @"\XML"))
                        Directory.CreateDirectory(AppPath + @"\XML");

                    // Serializing into a memory stream through a UTF-8 writer keeps the text in
                    // memory and makes its declaration match the UTF-8 that SaveXML writes.
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(OWNERLIST));
                    MemoryStream stream = new MemoryStream();
                    StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));

                    serializer.Serialize(writer, OList);
                    writer.Flush();
                    result = Encoding.UTF8.GetString(stream.ToArray());
                    writer.Close();
                }
            }
            return result;
        }

        // Формирует список собственников и всех привязанных прав из XML
        public OWNERLIST GetOwnerListFromXML(string OwnerlistXML, bool DecryptCodes)
        {
            // Cleared first so that it reflects only this call; after a null return it holds the
            // reason, either validation messages or the text of a caught exception.
            XMLError = "";
            OWNERLIST OList = null;
            try
            {
                OList = XMLtoOWNERLIST(OwnerlistXML);
                // Pass true for lists written by GetOwnerListXML, whose codes were encrypted;
                // false keeps CODE and PINCODE exactly as they appear in the document.
                if (OList != null && DecryptCodes)
                    OList = DecryptACCodes(OList);
            }
            catch (Exception e)
            {
                // Exceptions become a message and a null result instead of propagating, so callers
                // must check for null and read XMLError.
                XMLError = e.Message;
            }
            return OList;
        }

        private OWNERLIST XMLtoOWNERLIST(String XML)
        {
            XmlSchema xsd;
            // The schema is parsed again from GetOwnerListXSD on every call, with any message from
            // reading it sent to SchemaValidatingError.
            xsd = XmlSchema.Read(new StringReader(GetOwnerListXSD()), SchemaValidatingError);
            // Only a document that passes validation reaches the serializer; otherwise the result
            // is null and XMLError holds the reason.
            if (ValidateXML(XML, xsd))
            {
                System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(OWNERLIST));
                StringReader strReader = new StringReader(XML);
                return (OWNERLIST)reader.Deserialize(strReader);
            }
            return null;

        }

        private bool ImportOwnerList(string OwnerListXML)
        {
            Boolean bRetVal = false;
            
            OWNERLIST OList = XMLtoOWNERLIST(OwnerListXML);
            if (XMLError != "")
                return bRetVal;
            
            if (OList == null)
                return bRetVal;

            OList = DecryptACCodes(OList);

            for (int i = 0; i < OList.OWNER.Length; i++)
            {
                var targetOwner = OList.OWNER[i];

            }
            return bRetVal;
        }

        private OWNERLIST DecryptACCodes(OWNERLIST OList)
        {
            // Codes are decrypted in place and the same object is returned, so the list passed in
            // is changed as well; a null list comes back unchanged, and owners with a null code
            // array are skipped.
            if (OList == null || OList.OWNER == null)
                return OList;

            for (int i = 0; i < OList.OWNER.Length; i++)
            {
                var targetOwner = OList.OWNER[i];

                if (targetOwner.ACCESS_CODE != null)
                {
                    for (int j = 0; j < targetOwner.ACCESS_CODE.Length; j++)
                    {
                        var targetCode = targetOwner.ACCESS_CODE[j];
                        targetCode.CODE = StrUtil.Decrypt(targetCode.CODE);
                        targetCode.PINCODE = StrUtil.Decrypt(targetCode.PINCODE);
                    }

                }
            }
            return OList;
        }
        
        // Формирует XML для экспорта данных справочника ACCESS_CODE
        private string GetACCESS_CODE_XML(int? GID = null)
        {
            // Every table getter follows this pattern: call the data-layer procedure, take
            // XMLResult from its single result, and return an empty string when there is no result
            // or an exception was logged. GID is passed to the procedure unchanged.
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_ACCESS_CODE_EXPORT(GID);
               
                // A null result leaves XMLData empty, which SaveXML treats as nothing to write.
                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                // Errors are logged, not rethrown, so ExportAll carries on with the next table.
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника ALLDEVSTS
        private string GetALLDEVSTS_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                // Same pattern as GetACCESS_CODE_XML, with GID passed through unchanged.
                var query = EVLELOR.DAL.P_TBL_ALLDEVSTS_EXPORT(GID);

                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника COMMANDS
        private string GetCOMMANDS_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_COMMANDS_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }

        // Формирует XML для экспорта данных справочника DEVICE
        private string GetDEVICE_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_DEVICE_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника EXTID
        private string GetEXTID_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_EXTID_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника L_OWNER_GRP
        private string GetL_OWNER_GRP_XML()
        {
            string XMLData = "";
            try
            {
                // This procedure takes no filter, so the getter always exports whatever the
                // procedure returns in full; the same holds for the other parameterless getters.
                var query = EVLELOR.DAL.P_TBL_L_OWNER_GRP_EXPORT();
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника L_RESOURCE_GRP
        private string GetL_RESOURCE_GRP_XML()
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_L_RESOURCE_GRP_EXPORT();
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }

        // Формирует XML для экспорта данных справочника L_RIGHTS
        private string GetL_RIGHTS_XML()
        {
            string XMLData = "";
            try
            {
                // Parameterless like GetL_OWNER_GRP_XML; an error here only leaves L_RIGHTS.xml
                // unwritten.
                var query = EVLELOR.DAL.P_TBL_L_RIGHTS_EXPORT();
                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }

        // Формирует XML для экспорта данных справочника LOG_BIN
        private string GetLOG_BIN_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_LOG_BIN_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }

        // Формирует XML для экспорта данных справочника LOGGED_USER
        private string GetLOGGED_USER_XML()
        {
            string XMLData = "";
            try
            {
                // Parameterless; an empty or missing result gives an empty string and no
                // LOGGED_USER.xml file.
                var query = EVLELOR.DAL.P_TBL_LOGGED_USER_EXPORT();

                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника OWNER
        private string GetOWNER_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_OWNER_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника OWNER_GRP
        private string GetOWNER_GRP_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_OWNER_GRP_EXPORT(GID);

                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }

        // Формирует XML для экспорта данных справочника OWNER_PHOTO
        private string GetOWNER_PHOTO_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_OWNER_PHOTO_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника OWNER_RES_STATE
        private string GetOWNER_RES_STATE_XML()
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_OWNER_RES_STATE_EXPORT();
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника PRG_PARAMS
        private string GetPRG_PARAMS_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_PRG_PARAMS_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника PRG_TRIGGER
        private string GetPRG_TRIGGER_XML()
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_PRG_TRIGGER_EXPORT();

                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }

        // Формирует XML для экспорта данных справочника PRG_VARS
        private string GetPRG_VARS_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                // This wrapper returns a sequence, so FirstOrDefault takes the first row and runs
                // the query inside the try; an empty sequence gives null and so an empty string,
                // and any further rows are ignored.
                var query = EVLELOR.DAL.P_TBL_PRG_VARS_EXPORT(GID).FirstOrDefault();
                
                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
      
        // Формирует XML для экспорта данных справочника RESOURCE
        private string GetRESOURCE_XML(int? ResType = null, string DelStat = null)
        {
            string XMLData = "";
            try
            {
                // ResType and DelStat go to the procedure unchanged, and ExportAll leaves both
                // null; as with PRG_VARS, only the first returned row is used.
                var query = EVLELOR.DAL.P_TBL_RESOURCE_EXPORT(ResType, DelStat).FirstOrDefault();
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника RESOURCE_GRP
        private string GetRESOURCE_GRP_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_RESOURCE_GRP_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника SCRIPT
        private string GetSCRIPT_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                // Again a sequence result, so only the first row's XMLResult is exported, and none
                // yields an empty string.
                var query = EVLELOR.DAL.P_TBL_SCRIPT_EXPORT(GID).FirstOrDefault();
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника STR_RESOURCE
        private string GetSTR_RESOURCE_XML()
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_STR_RESOURCE_EXPORT();

                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника SYNC_CACHE
        private string GetSYNC_CACHE_XML()
        {
            string XMLData = "";
            try
            {
                // Parameterless; a failure is logged and the export continues without
                // SYNC_CACHE.xml.
                var query = EVLELOR.DAL.P_TBL_SYNC_CACHE_EXPORT();
                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника SYS_LOG
        private string GetSYS_LOG_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_SYS_LOG_EXPORT(GID);

                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника TIME_RESTRICTION
        private string GetTIME_RESTRICTION_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                var query = EVLELOR.DAL.P_TBL_TIME_RESTRICTION_EXPORT(GID);
                if (query != null)
                    XMLData = query.XMLResult;

            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        // Формирует XML для экспорта данных справочника USER_COMMANDS
        private string GetUSER_COMMANDS_XML(int? GID = null)
        {
            string XMLData = "";
            try
            {
                // Last table exported by ExportAll; its error handling matches the other getters.
                var query = EVLELOR.DAL.P_TBL_USER_COMMANDS_EXPORT(GID);

                if (query != null)
                    XMLData = query.XMLResult;
            }
            catch (Exception e)
            {
                GalveLor.TraceLog.Log.Error(e.Message.Replace(LBR, " "));
            }
            return XMLData;
        }
        
        // Функция проверки соответствия правилам схемы xsd
        private Boolean ValidateXML(String XMLDoc, XmlSchema xsd)
        {
            // Reset so that the check after reading reflects only this document.
            XMLError = "";
            Boolean bRetVal = false;
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.Schemas.Add(xsd);
                settings.ValidationType = ValidationType.Schema;

                // Assigning InnerXml parses the whole text first, so malformed XML throws here,
                // before any schema check runs.
                XmlDocument document = new XmlDocument();
                document.InnerXml = XMLDoc;
                // The validating reader reads the document's InnerXml again, this time checking it
                // against the schema.
                XmlReader reader = XmlReader.Create(new StringReader(document.InnerXml), settings);

                while (reader.Read()) ;

                // True only if reading reached the end and nothing was added to XMLError along the
                // way.
                if (XMLError == "")
                    bRetVal = true;
            }
            catch (Exception e)
            {
                // The exception message is appended so callers can read it from XMLError; the
                // method reports false instead of throwing.
                XMLError += e.Message;
                bRetVal = false;
                GalveLor.TraceLog.Log.Error("ValidateXML Error! " + XMLError);
            }
            return bRetVal;

        }

        private void SchemaValidatingError(object o, ValidationEventArgs e)
        {
            // Messages are appended without a separator, so several of them run together in
            // XMLError.
            XMLError += e.Message;
        }

        // Схема проверки списка собственников и всех привязанных прав из XML
        private string GetOwnerListXSD()
        {
            // Describes the only owner-list layout accepted: a root OWNERLIST holding any number
            // of OWNER elements, each with any number of ACCESS_CODE elements, each with any
            // number of RESOURCE elements, all data carried in attributes. Required are GID, OID,
            // OWN_TYPE and FIRSTNAME on an owner; GID, CID, CODE_TYPE, CODE and CODENAME on a
            // code; and GID, RID, TYPE, NAME, MASK and L_CODE on a resource. Int attributes must
            // parse as xs:int and LM_DATE as xs:dateTime. Undeclared attributes fail validation,
            // so every attribute the serializer writes must be listed here, or the list fails its
            // own check when read back.
            return "" +
            // <?xml version="1.0" encoding="utf-8"?>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            // <xs:schema attributeFormDefault="unqualified" elementFormDefault="qualified" xmlns:xs="http://www.w3.org/2001/XMLSchema">
            "<xs:schema attributeFormDefault=\"unqualified\" elementFormDefault=\"qualified\" xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">" +
            // <xs:element name="OWNERLIST">
            "    <xs:element name=\"OWNERLIST\">" +
            // <xs:complexType>
            "        <xs:complexType>" +
            // <xs:sequence>
            "            <xs:sequence>" +
            // <xs:element minOccurs="0" maxOccurs="unbounded" name="OWNER">
            "                <xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"OWNER\">" +
            // <xs:complexType>
            "                    <xs:complexType>" +
            // <xs:sequence>
            "                        <xs:sequence>" +
            // <xs:element minOccurs="0" maxOccurs="unbounded" name="ACCESS_CODE">
            "                            <xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"ACCESS_CODE\">" +
            // <xs:complexType>
            "                                <xs:complexType>" +
            // <xs:sequence>
            "                                    <xs:sequence>" +
            // <xs:element minOccurs="0" maxOccurs="unbounded" name="RESOURCE">
            "                                        <xs:element minOccurs=\"0\" maxOccurs=\"unbounded\" name=\"RESOURCE\">" +
            // <xs:complexType>
            "                                            <xs:complexType>" +
            // <xs:attribute name="GID" type="xs:int" use="required" />
            "                                                <xs:attribute name=\"GID\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="RID" type="xs:int" use="required" />
            "                                                <xs:attribute name=\"RID\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="GID_TID" type="xs:int" />
            "                                                <xs:attribute name=\"GID_TID\" type=\"xs:int\" />" +
            // <xs:attribute name="TID" type="xs:int" />
            "                                                <xs:attribute name=\"TID\" type=\"xs:int\" />" +
            // <xs:attribute name="TYPE" type="xs:int" use="required" />
            "                                                <xs:attribute name=\"TYPE\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="NAME" type="xs:string" use="required" />
            "                                                <xs:attribute name=\"NAME\" type=\"xs:string\" use=\"required\" />" +
            // <xs:attribute name="MASK" type="xs:string" use="required" />
            "                                                <xs:attribute name=\"MASK\" type=\"xs:string\" use=\"required\" />" +
            // <xs:attribute name="L_CODE" type="xs:string" use="required" />
            "                                                <xs:attribute name=\"L_CODE\" type=\"xs:string\" use=\"required\" />" +
            // <xs:attribute name="L_BID" type="xs:int" />
            "                                                <xs:attribute name=\"L_BID\" type=\"xs:int\" />" +
            // <xs:attribute name="L_VBA" type="xs:int" />
            "                                                <xs:attribute name=\"L_VBA\" type=\"xs:int\" />" +
            // <xs:attribute name="L_CHN" type="xs:int" />
            "                                                <xs:attribute name=\"L_CHN\" type=\"xs:int\" />" +
            // <xs:attribute name="L_DCT" type="xs:int" />
            "                                                <xs:attribute name=\"L_DCT\" type=\"xs:int\" />" +
            // <xs:attribute name="L_BIT" type="xs:int" />
            "                                                <xs:attribute name=\"L_BIT\" type=\"xs:int\" />" +
            // <xs:attribute name="LM_OPER_ID" type="xs:int" />
            "                                                <xs:attribute name=\"LM_OPER_ID\" type=\"xs:int\" />" +
            // <xs:attribute name="LM_DATE" type="xs:dateTime" />
            "                                                <xs:attribute name=\"LM_DATE\" type=\"xs:dateTime\" />" +
            // <xs:attribute name="DEL_STAT" type="xs:string" />
            "                                                <xs:attribute name=\"DEL_STAT\" type=\"xs:string\" />" +
            // <xs:attribute name="SYNC_STAT" type="xs:int" />
            "                                                <xs:attribute name=\"SYNC_STAT\" type=\"xs:int\" />" +
            // </xs:complexType>
            "                                            </xs:complexType>" +
            // </xs:element>
            "                                        </xs:element>" +
            // </xs:sequence>
            "                                    </xs:sequence>" +
            // <xs:attribute name="GID" type="xs:int" use="required" />
            "                                    <xs:attribute name=\"GID\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="CID" type="xs:int" use="required" />
            "                                    <xs:attribute name=\"CID\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="GID_TID" type="xs:int" />
            "                                    <xs:attribute name=\"GID_TID\" type=\"xs:int\" />" +
            // <xs:attribute name="TID" type="xs:int" />
            "                                    <xs:attribute name=\"TID\" type=\"xs:int\" />" +
            // <xs:attribute name="CODE_TYPE" type="xs:int" use="required" />
            "                                    <xs:attribute name=\"CODE_TYPE\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="CODE" type="xs:string" use="required" />
            "                                    <xs:attribute name=\"CODE\" type=\"xs:string\" use=\"required\" />" +
            // <xs:attribute name="CODENAME" type="xs:string" use="required" />
            "                                    <xs:attribute name=\"CODENAME\" type=\"xs:string\" use=\"required\" />" +
            // <xs:attribute name="MASK" type="xs:string" />
            "                                    <xs:attribute name=\"MASK\" type=\"xs:string\" />" +
            // <xs:attribute name="PINCODE" type="xs:string" />
            "                                    <xs:attribute name=\"PINCODE\" type=\"xs:string\" />" +
            // <xs:attribute name="LM_OPER_ID" type="xs:int" />
            "                                    <xs:attribute name=\"LM_OPER_ID\" type=\"xs:int\" />" +
            // <xs:attribute name="LM_DATE" type="xs:dateTime" />
            "                                    <xs:attribute name=\"LM_DATE\" type=\"xs:dateTime\" />" +
            // <xs:attribute name="DEL_STAT" type="xs:string" />
            "                                    <xs:attribute name=\"DEL_STAT\" type=\"xs:string\" />" +
            // <xs:attribute name="SYNC_STAT" type="xs:int" />
            "                                    <xs:attribute name=\"SYNC_STAT\" type=\"xs:int\" />" +
            // </xs:complexType>
            "                                </xs:complexType>" +
            // </xs:element>
            "                            </xs:element>" +
            // </xs:sequence>
            "                        </xs:sequence>" +
            // <xs:attribute name="GID" type="xs:int" use="required" />
            "                        <xs:attribute name=\"GID\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="OID" type="xs:int" use="required" />
            "                        <xs:attribute name=\"OID\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="GID_TID" type="xs:int" />
            "                        <xs:attribute name=\"GID_TID\" type=\"xs:int\" />" +
            // <xs:attribute name="TID" type="xs:int" />
            "                        <xs:attribute name=\"TID\" type=\"xs:int\" />" +
            // <xs:attribute name="OWN_TYPE" type="xs:int" use="required" />
            "                        <xs:attribute name=\"OWN_TYPE\" type=\"xs:int\" use=\"required\" />" +
            // <xs:attribute name="NAME_PREFIX" type="xs:string" />
            "                        <xs:attribute name=\"NAME_PREFIX\" type=\"xs:string\" />" +
            // <xs:attribute name="FIRSTNAME" type="xs:string" use="required"/>
            "                        <xs:attribute name=\"FIRSTNAME\" type=\"xs:string\" use=\"required\"/>" +
            // <xs:attribute name="MIDNAME" type="xs:string" />
            "                        <xs:attribute name=\"MIDNAME\" type=\"xs:string\" />" +
            // <xs:attribute name="LASTNAME" type="xs:string" />
            "                        <xs:attribute name=\"LASTNAME\" type=\"xs:string\" />" +
            // <xs:attribute name="MASK" type="xs:string" />
            "                        <xs:attribute name=\"MASK\" type=\"xs:string\" />" +
            // <xs:attribute name="LM_OPER_ID" type="xs:int" />
            "                        <xs:attribute name=\"LM_OPER_ID\" type=\"xs:int\" />" +
            // <xs:attribute name="LM_DATE" type="xs:dateTime" />
            "                        <xs:attribute name=\"LM_DATE\" type=\"xs:dateTime\" />" +
            // <xs:attribute name="DEL_STAT" type="xs:string" />
            "                        <xs:attribute name=\"DEL_STAT\" type=\"xs:string\" />" +
            // <xs:attribute name="SYNC_STAT" type="xs:int" />
            "                        <xs:attribute name=\"SYNC_STAT\" type=\"xs:int\" />" +
            // <xs:attribute name="OWN_GRP_ID" type="xs:int" />
            "                        <xs:attribute name=\"OWN_GRP_ID\" type=\"xs:int\" />" +
            // <xs:attribute name="OWN_ADDR" type="xs:string" />
            "                        <xs:attribute name=\"OWN_ADDR\" type=\"xs:string\" />" +
            // <xs:attribute name="TEL_NUM1" type="xs:string" />
            "                        <xs:attribute name=\"TEL_NUM1\" type=\"xs:string\" />" +
            // <xs:attribute name="TEL_NUM2" type="xs:string" />
            "                        <xs:attribute name=\"TEL_NUM2\" type=\"xs:string\" />" +
            // <xs:attribute name="OWN_MASK" type="xs:string" />
            "                        <xs:attribute name=\"OWN_MASK\" type=\"xs:string\" />" +
            // <xs:attribute name="EXTR_INFO1" type="xs:string" />
            "                        <xs:attribute name=\"EXTR_INFO1\" type=\"xs:string\" />" +
            // <xs:attribute name="EXTR_INFO2" type="xs:string" />
            "                        <xs:attribute name=\"EXTR_INFO2\" type=\"xs:string\" />" +
            // <xs:attribute name="EXTR_INFO3" type="xs:string" />
            "                        <xs:attribute name=\"EXTR_INFO3\" type=\"xs:string\" />" +
            // <xs:attribute name="EXTR_INFO4" type="xs:string" />
            "                        <xs:attribute name=\"EXTR_INFO4\" type=\"xs:string\" />" +
            // <xs:attribute name="EXTINF_ID" type="xs:int" />
            "                        <xs:attribute name=\"EXTINF_ID\" type=\"xs:int\" />" +
            // </xs:complexType>
            "                    </xs:complexType>" +
            // </xs:element>
            "                </xs:element>" +
            // </xs:sequence>
            "            </xs:sequence>" +
            // </xs:complexType>
            "        </xs:complexType>" +
            // </xs:element>
            "    </xs:element>" +
            // </xs:schema>
            "</xs:schema>";
        }       
    }
}
