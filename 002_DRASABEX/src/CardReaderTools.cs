/*
 * Turns bytes from a serial card reader, and UDP datagrams when enabled, into card identifiers and
 * records them through DBHelper.DevKEY_StateChanged under KEY_CARD_ID. CardReaderInit opens the
 * port at a baud rate chosen by Global.COMPortCardReaderType and attaches
 * DataReceivedHandler_CardReader. That handler appends each chunk to one shared 256-byte buffer
 * and calls ProcessCardReadePuffer, where a branch per reader type frames the data and decodes it
 * into a number (CID) or a ready string (CIDStr). Executing must be called repeatedly: it drops
 * stale partial data after a hardware timeout and runs the polling, retries and failure reporting
 * of the request/response types 13, 14 and 20. All state is static, so the receive handler and the
 * periodic loop share the buffer, its count, the timers and the pending command.
 */
using System;
using System.Net;
using System.Net.Sockets;
using DRASABEX.Devices;
using GalveLor;
using GalveLor.Hardware;
using GalveLor.Hardware.Serial;
using Loxtop.Encryption;
using System.Diagnostics;

namespace DRASABEX 
{
    /// <summary>
    /// Static holder of all reader state; every field is static, so one serial reader and one UDP
    /// listener are tracked at a time.
    /// </summary>
    public static class CardReaderTools
    {
        /// <summary>
        /// Start byte that every type-13 reply must begin with; CheckCard_ASIS returns -2 for
        /// anything else, and the caller then drops the buffer.
        /// </summary>
        private const int C_ASIS_START = 0x53;
        private const int C_START = 0x02;
        private const int C_STOP = 0x03;
        private const int C_ESC = 0x01;
        private const int C_PING = 0x90;
        private const int C_CARD = 0x91;

        //**************************
        // Cardreader
        private static byte[] m_CardReaderPuffer = new byte[256];                   // puffer for receiving
        /// <summary>
        /// Also the next write index into m_CardReaderPuffer. Every decoder resets it to 0 to drop
        /// consumed or bad data, and DataReceivedHandler_CardReader keeps it below 256 by
        /// discarding any chunk that would reach the end of the array.
        /// </summary>
        private static int m_CardReaderPufferPnt = 0;                               // count of characters in puffer
        /// <summary>
        /// Guards the key resets and settings dump in CardReaderInit so they happen once per
        /// process, even across failed opens that are retried.
        /// </summary>
        private static bool m_CardReaderInitInfo = false;                           // run init info once
        /// <summary>
        /// Restarted on every received chunk; CheckCardReaderPuffer drops a partial frame once no
        /// new bytes have arrived for longer than the timeout passed to Executing, so an
        /// interrupted read cannot prefix the next card.
        /// </summary>
        private static Stopwatch m_TMR_CardReader_HW = new Stopwatch();             // puffer clearing by hw timeout
        /// <summary>
        /// Used only by type 6: restarted on every valid card frame or ping, and when data stays
        /// unparsable for more than 2000 ms the buffer is dropped so parsing can start again at a
        /// fresh frame.
        /// </summary>
        private static Stopwatch m_TMR_CardReader_STP_Proto = new Stopwatch();      // puffer clearing by protocol timeout
        /// <summary>
        /// Paces the type-13 request that Executing writes to the reader roughly once per second.
        /// </summary>
        private static Stopwatch m_TMR_CardReader_ASIS = new Stopwatch();           // ASIS timer
        /// <summary>
        /// Time since the last exchange with a type-14 or type-20 reader; compared with the ping
        /// constants to decide when an idle keep-alive or status request is due.
        /// </summary>
        private static Stopwatch m_TMR_CardReader_Ping = new Stopwatch();           // ping timer
        /// <summary>
        /// Time since the last command was written; Executing compares it with the send limits to
        /// decide that a reply is missing and the pending command must be repeated.
        /// </summary>
        private static Stopwatch m_TMR_CardReader_Send = new Stopwatch();           // send timer
        /// <summary>
        /// Set whenever the type-13 polling timer starts, so the first code decoded afterwards is
        /// swallowed instead of reported.
        /// </summary>
        private static bool m_ASIS_FirstCardSink = true;
        /// <summary>
        /// Number of CardReaderInit calls skipped after a failed open before the port is tried
        /// again.
        /// </summary>
        private static int m_CardReaderTryInitNum = 150;
        /// <summary>
        /// Counts down the skipped calls; while above 0 CardReaderInit returns 0 at once without
        /// touching the port.
        /// </summary>
        private static int m_CardReaderTryInitCnt = 0;
        /// <summary>
        /// Command awaiting a reply, shared by the type-14 and type-20 protocols; empty means
        /// nothing is outstanding. The decoders clear it when a matching reply arrives, and
        /// Executing resends it when the send timer runs out first.
        /// </summary>
        private static string m_SentCommand = "";
        /// <summary>
        /// Consecutive unanswered retries of m_SentCommand; Executing treats five as a
        /// communication failure.
        /// </summary>
        private static int m_SentCommandCnt = 0;

        /// <summary>
        /// True only after the port opened without an exception; Executing does nothing until then,
        /// and a failed open sets it back to false.
        /// </summary>
        public static bool CardReader_Inited { get; set; }                          // cardreader ok
        /// <summary>
        /// Hex dump of the whole pending buffer, each byte written as &lt;XX&gt;; rebuilt on every
        /// chunk and emptied whenever the buffer is cleared.
        /// </summary>
        public static string CardReader_RAWStr { get; set; }                        // RAW string to check received packet
        /// <summary>
        /// Version, serial number, reboot count and host name come from type-14 replies; while any
        /// of them is empty Executing keeps asking the reader for it.
        /// </summary>
        public static string CardReader_Version { get; set; }
        public static string CardReader_SerialNumber { get; set; }
        public static string CardReader_RebootNumber { get; set; }
        public static string CardReader_HostName { get; set; }
        /// <summary>
        /// Last reply text for type 14, or the reply kind STS, MF or MS for type 20; any non-empty
        /// value makes Executing report the link as OK.
        /// </summary>
        public static string CardReader_Received { get; set; }
        /// <summary>
        /// Last type-20 status byte; the value 0xFF set on open and on failure makes the next
        /// status reply count as a change.
        /// </summary>
        public static byte CardReader_KYT_LastStatus { get; set; }
        /// <summary>
        /// Last type-20 card number and stripe code; a repeated code is not written to the database
        /// again until a status with neither card bit set clears them.
        /// </summary>
        public static string CardReader_KYT_LastMifare { get; set; }
        public static string CardReader_KYT_LastMS { get; set; }
        /// <summary>
        /// Executing sends a type-20 status request on every cycle with no pending command while
        /// this is empty.
        /// </summary>
        public static string CardReader_KYT_GetSts { get; set; }
        public static string CardReader_KYT_GetMS { get; set; }
        public static string CardReader_KYT_GetMifare { get; set; }

        /// <summary>
        /// Returns the live buffer array itself, so callers see and may change the same bytes the
        /// decoders work on.
        /// </summary>
        public static byte[] CardReaderPuffer { get { return m_CardReaderPuffer; } }// returned  puffer for receiving
        /// <summary>
        /// Setting this moves the write position the next chunk is appended at; values must stay
        /// within the 256-byte buffer.
        /// </summary>
        public static int CardReaderPufferPnt { get { return m_CardReaderPufferPnt; } set { m_CardReaderPufferPnt = value; } }      // count of characters in puffer

        //--------------------------------------------------------
        public static int CardReaderInit()
        {
            // Result is 1 when the reader is already running, was just opened, or no COM port is
            // configured; 0 while retries are being held back or when opening failed.
            int Rets = 1;

            // After a failure each call uses up one of the 150 skipped attempts; if the caller
            // polls every 100 ms, the port is tried again after about 15 seconds.
            if (m_CardReaderTryInitCnt > 0)
            {
                m_CardReaderTryInitCnt--;
                return 0;
            }

            // Once CardReader_Inited is true the whole block is skipped and 1 is returned, so
            // calling this repeatedly costs nothing.
            if (!CardReader_Inited)
            {
                try
                {
                    //************************************
                    //  CardReader initialization - cardreader by pc COM port
                    if (Global.COMPortCardReader > 0)
                    {
                        // Starts as failure so that an exception thrown before the end of setup
                        // leaves the result at 0.
                        Rets = 0;

                        #region *** init infos ***

                        // Resets the card keys in the database to state 0 with empty text and
                        // dumps every reader setting to the trace log, once per process.
                        if (!m_CardReaderInitInfo)
                        {
                            // on every start - init dev keys
                            DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_ID, 0,
                                DateTime.UtcNow, "", false);
                            DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_RAWLOG, 0,
                                DateTime.UtcNow, "", false);
                            DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_VERSION, 0,
                                DateTime.UtcNow, "", false);
                            DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_SN, 0,
                                DateTime.UtcNow, "", false);
                            DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_HOSTNAME, 0,
                                DateTime.UtcNow, "", false);
                            DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_REBOOTNUM, 0,
                                DateTime.UtcNow, "", false);

                            TraceLog.Log.InfoFormat("================================================================================");
                            TraceLog.Log.InfoFormat("============================= Card Reader Options ==============================");
                            TraceLog.Log.InfoFormat("================================================================================");
                            TraceLog.Log.InfoFormat("COMPortCardReader:           --> Card Reader in COM{0}", Global.COMPortCardReader);
                            TraceLog.Log.InfoFormat("COMPortCardReaderType:       --> Card Reader type is [{0}]", Global.COMPortCardReaderType);
                            TraceLog.Log.InfoFormat("COMPortIsMultiChip:          --> Is multi chip card [{0}]", Global.COMPortIsMultiChip);
                            TraceLog.Log.InfoFormat("COMPortCardReaderSpeed:      --> Card Reader speed is [{0}]", Global.COMPortCardReaderSpeed);
                            TraceLog.Log.InfoFormat("COMPortCardReaderLen:        --> Message length is [{0}]", Global.COMPortCardReaderLen); 
                            TraceLog.Log.InfoFormat("COMPortCardReaderTerm:       --> Termination chars is [{0}]", Global.COMPortCardReaderTerm);
                            TraceLog.Log.InfoFormat("COMPortCardReaderConv:       --> Conversion from [{0}]", Global.COMPortCardReaderConv);
                            TraceLog.Log.InfoFormat("COMPortCardReaderConvTo:     --> Conversion to [{0}]", Global.COMPortCardReaderConvTo);
                            TraceLog.Log.InfoFormat("COMPortCardReaderConvFixB:   --> Conversion FixB [{0}]", Global.COMPortCardReaderConvFixB);
                            TraceLog.Log.InfoFormat("COMPortCardReaderConvFixE:   --> Conversion FixE [{0}]", Global.COMPortCardReaderConvFixE);
                            TraceLog.Log.InfoFormat("COMPortCardReaderOrder:      --> LSB / MSB byte order is [{0}]", Global.COMPortCardReaderOrder);
                            TraceLog.Log.InfoFormat("COMPortCardReaderMASK:       --> MASK [{0}]", Global.COMPortCardReaderMASK);
                            TraceLog.Log.InfoFormat("COMPortCardReaderSHR:        --> SHR [{0}]", Global.COMPortCardReaderSHR);
                            TraceLog.Log.InfoFormat("COMPortCardReaderFCID:       --> FCID [{0}]", Global.COMPortCardReaderFCID);
                            TraceLog.Log.InfoFormat("COMPortCardReaderFCSHR:      --> FCSHR [{0}]", Global.COMPortCardReaderFCSHR);
                            TraceLog.Log.InfoFormat("COMPortCardReaderFCMASK:     --> FCMASK [{0}]", Global.COMPortCardReaderFCMASK);
                            TraceLog.Log.InfoFormat("COMPortCardReaderFCDIVD:     --> FCDIVD [{0}]", Global.COMPortCardReaderFCDIVD);
                            TraceLog.Log.InfoFormat("COMPortCardReaderLastNChar:  --> Last N chars code [{0}]", Global.COMPortCardReaderLastNChar);
                            TraceLog.Log.InfoFormat("COMPortCardReaderConvFixN:   --> Conversion Fix Dec [{0}]", Global.COMPortCardReaderConvFixN);
                            TraceLog.Log.InfoFormat("================================================================================");
                            
                            // Set only after the dump so a retry after a failed open does not
                            // repeat it.
                            m_CardReaderInitInfo = true;
                        }
                        #endregion

                        #region *** init port with speed ***

                        // Type 99 takes its baud rate from Global.COMPortCardReaderSpeed, using
                        // 9600 when the setting is 0; every other type uses a fixed rate, and all
                        // use no parity, 8 data bits and 1 stop bit.
                        if (Global.COMPortCardReaderType == 99) // BT Serial Device
                        {
                            int speed = Global.COMPortCardReaderSpeed;
                            if (speed == 0)
                                speed = 9600;
                            string bt_devbaudrate = speed.ToString();
                            DeviceManager.ByID(Global.COMPortCardReader).Initialize(Devices.COM_DEV_TYPE.COM_Card, bt_devbaudrate, "none", "8", "1");
                        }
                        else
                        {
                            // Types 7, 8, 10, 11, 14 and 15 run at 115200, type 18 at 38400, type
                            // 20 at 19200; any type without a case here, such as 0 to 6 or 13,
                            // gets 9600.
                            switch (Global.COMPortCardReaderType)
                            {
                                case 7:
                                case 8:
                                case 10:
                                case 11:
                                case 14:
                                case 15:
                                    DeviceManager.ByID(Global.COMPortCardReader).Initialize(Devices.COM_DEV_TYPE.COM_Card, "115200", "none", "8", "1");       // STP-Tiris
                                    break;
                                case 18:
                                    DeviceManager.ByID(Global.COMPortCardReader).Initialize(Devices.COM_DEV_TYPE.COM_Card, "38400", "none", "8", "1");        // Criterion 38400
                                    break;
                                case 20:
                                    DeviceManager.ByID(Global.COMPortCardReader).Initialize(Devices.COM_DEV_TYPE.COM_Card, "19200", "none", "8", "1");        // KYT
                                    break;
                                default:
                                    DeviceManager.ByID(Global.COMPortCardReader).Initialize(Devices.COM_DEV_TYPE.COM_Card, "9600", "none", "8", "1");
                                    break;
                            }
                        }

                        // With the threshold at 1 a frame may reach the handler split over many
                        // calls, which is why every decoder keeps partial data in the shared
                        // buffer until its frame is complete.
                        DeviceManager.ByID(Global.COMPortCardReader).ReceivedDataTrigThreshold = 1;
                        // The handler is attached before Open so that it is in place when the
                        // first bytes arrive.
                        DeviceManager.ByID(Global.COMPortCardReader).DataReceivedHandler += DataReceivedHandler_CardReader;
                        DeviceManager.ByID(Global.COMPortCardReader).Open();

                        TraceLog.Log.InfoFormat("COMPortCardReader:          --> Card Reader in COM{0}  Opened Succefully",Global.COMPortCardReader);
                        TraceLog.Log.InfoFormat("================================================================================");

                        // Marks the port state OK on the card slot of the window board; the
                        // communication state is set separately.
                        DevBOARDs.ByVBACHN((Int32)FP_NAME.WINDOW, (Int32)DevSlots.DEV_CARD).SetState((Int32)DevConst.CONST_Port, (Int32)DevConst.CONST_Port, (Int32)FIX_STATUS.OK, "COMM Port OK", false);

                        CardReader_Inited = true;

                        // Clears identity strings left from an earlier session, so Executing
                        // queries a type-14 reader for them again.
                        ClearCardReaderProperties();

                        Rets = 1;
                        // Types 14 and 20 need active polling from Executing, so their ping and
                        // send timers are started here; the other types only listen.
                        switch (Global.COMPortCardReaderType)
                        {
                            case 14: // TWN4, TWN4-BLE
                                CardReader_Version = "";
                                CardReader_RebootNumber = "";
                                CardReader_SerialNumber = "";
                                RestartPingTimer();
                                RestartSendTimer();
                                break;
                            // Type 20 starts with its communication state at FAIL and status 0xFF;
                            // Executing flips the state to OK as soon as any reply sets
                            // CardReader_Received.
                            case 20: // KYT
                                CardReader_Received = "";
                                CardReader_KYT_GetSts = "";
                                CardReader_KYT_GetMifare = "";
                                CardReader_KYT_GetMS = "";
                                RestartPingTimer();
                                RestartSendTimer();
                                CardReader_KYT_LastStatus = 0xFF;
                                DevBOARDs.ByVBACHN((Int32)FP_NAME.WINDOW, (Int32)DevSlots.DEV_CARD).SetState((Int32)DevConst.CONST_Port, (Int32)DevConst.CONST_Com,
                                    (Int32)FIX_STATUS.FAIL, "COMM Starting", false);
                                break;
                        }
                    }
                    #endregion

                    #region *** UDP CR ***
                    // The UDP listener is set up independently of the COM port and is reached on
                    // every call in which CardReader_Inited is still false, including when no COM
                    // port is configured.
                    if (Global.UDPCardReaderEnabled)
                        InitUDPCardReader();
                    #endregion
                }
                catch (Exception ex)
                {
                    // Any exception from device setup lands here: the port is flagged FAIL,
                    // CardReader_Inited goes false, and the next 150 calls are skipped before
                    // trying again.
                    TraceLog.Log.InfoFormat("COMPortCardReader:          --> Card Reader in COM{0}  Open Failed!!!!!!!!!!!!", Global.COMPortCardReader);
                    TraceLog.Log.InfoFormat("COMPortCardReader:          --> Exception !!!! [{0}] ", ex.Message);
                    TraceLog.Log.InfoFormat("COMPortCardReader:          --> Port is not opened! Check the port number!!!!!");
                    TraceLog.Log.InfoFormat("================================================================================");

                    DevBOARDs.ByVBACHN((Int32)FP_NAME.WINDOW, (Int32)DevSlots.DEV_CARD).SetState((Int32)DevConst.CONST_Port, (Int32)DevConst.CONST_Port, (Int32)FIX_STATUS.FAIL, "COMM Port Failed!", false);
                    CardReader_Inited = false;
                    m_CardReaderTryInitCnt = m_CardReaderTryInitNum;
                    Rets = 0;
                }
            }

            return Rets;
        }

        /// <summary>
        /// Resets the identity strings and the raw dump; called on open and after five unanswered
        /// type-14 commands, which makes Executing query version, serial, reboot count and name
        /// again.
        /// </summary>
        private static void ClearCardReaderProperties()
        {
            CardReader_Received = "";
            CardReader_Version = "";
            CardReader_SerialNumber = "";
            CardReader_RebootNumber = "";
            CardReader_HostName = "";
            CardReader_RAWStr = "";
        }

        /// <summary>
        /// Returns the characters in reverse order, e.g. "0001" becomes "1000"; type 17 uses it to
        /// mirror each 4-bit group of a hex digit.
        /// </summary>
        private static string ReverseStr(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }

        //--------------------------------------------------------
        public static void DataReceivedHandler_CardReader(object sender)
        {
            // Serial receive path: append the chunk to the shared buffer, let the type-specific
            // decoder try to extract a card, and report the first result to the database under
            // KEY_CARD_ID.
            string Msg = "";
            int BytesToRead = 0;

            // A null sender leaves BytesToRead at 0.
            if (sender != null)
                BytesToRead = ((HWSerial)sender).BytesToRead;

            UInt64 CID = 0;
            string CIDStr = "";

            #region ****   for old card reader   ****  
            // Reads go straight into the 256-byte buffer at the current count, so a chunk that
            // would reach index 256 is drained into a throwaway array and everything buffered is
            // dropped; e.g. 250 buffered plus 6 new bytes equals 256 and triggers it.
            if (BytesToRead >= 256 || m_CardReaderPufferPnt + BytesToRead >= 256)
            {
                Byte[] ReadBuffer = new Byte[BytesToRead];
                ((HWSerial)sender).Read(ReadBuffer, 0, (int)BytesToRead);

                ClearingCardReaderPuffer();
                return;
            }

            // read message from port
            ((HWSerial)sender).Read(m_CardReaderPuffer, m_CardReaderPufferPnt, (int)BytesToRead);
            m_CardReaderPufferPnt += BytesToRead;
            // Each chunk restarts the hardware timer, so CheckCardReaderPuffer only fires after a
            // gap in which no bytes arrived.
            RestartCardReaderHWTimer();

            // Rebuilt from index 0 each time so it always shows the whole pending buffer; CR LF
            // appears as <0D><0A>.
            CardReader_RAWStr = "";
            for (int i = 0; i < m_CardReaderPufferPnt; i++)
            {
                byte BBB = (byte)m_CardReaderPuffer[i];
                CardReader_RAWStr += "<" + BBB.ToString("X2") + ">";
            }

            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                TraceLog.Log.DebugFormat("COM_CARD: --> Pnt={0}  {1}ms   RAW=\"{2}\"", m_CardReaderPufferPnt, m_TMR_CardReader_HW.ElapsedMilliseconds, CardReader_RAWStr);

            // The decoder reads m_CardReaderPuffer directly, may reset or clear it, and hands back
            // a ready string in CIDStr, a number in CID, or neither when the frame is still
            // incomplete.
            ProcessCardReadePuffer(ref CID, ref CIDStr, ref Msg);

            // convert card code
            if (CIDStr.Length > 0)
            {      // if given CIDStr then bypass ID creation
                // CIDStr wins over CID when both are set: the string is reported exactly as
                // produced and the buffer is cleared.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_ERROR)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- **** CIDStr={0} ****", CIDStr);

                DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_ID, 1, DateTime.UtcNow, CIDStr, false);
                ClearingCardReaderPuffer();

                return;
            }
            else if (CID != 0)
            {
                // Numeric results are reported in decimal except for type 6, which uses hex
                // without leading zeros: CID 4660 is reported as "1234".
                CIDStr = CID.ToString();
                if (Global.COMPortCardReaderType == 6)
                    CIDStr = CID.ToString("X").TrimStart('0');

                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_ERROR)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- **** CIDStr={0} ****         [CID={1}]", CIDStr, CID);

                DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_ID, 1, DateTime.UtcNow, CIDStr, false);
                ClearingCardReaderPuffer();

                return;
            }
            else if (Msg != "" && Global.COMPortCardReaderType >= 6 &&
                Global.COMPortCardReaderType != 13 && Global.COMPortCardReaderType != 14 && Global.COMPortCardReaderType != 20)
            {
                // A decoder produced a message but no card, for types 6 and above other than the
                // polled types 13, 14 and 20; the buffer is left for the hardware timeout in
                // Executing to clear.
                TraceLog.Log.ErrorFormat("WRONG COM_CARD: <-- Count={0:0000}   CID={1}    Msg={2}", m_CardReaderPufferPnt, CID, Msg);
                // Clearing only by timeout
            }
            #endregion
        }

        // -------------------------------------------------------
        public static void ProcessCardReadePuffer(ref UInt64 CID, ref string CIDStr, ref string Msg)
        {
            #region *** card reader with empty bits on the end ***
            // One branch per Global.COMPortCardReaderType: each checks whether a full frame is
            // buffered, decodes it into CID or CIDStr, and resets m_CardReaderPufferPnt once the
            // data is used or too long to ever match. Type 0 reads text up to the first CR or LF.
            if (Global.COMPortCardReaderType == 0)
            {
                bool GoodData = false;
                int i = 0;
                string Msg1 = "";

                // lad a oprav kartu s prebytkem znakov - nulami
                for (i = 0; i < m_CardReaderPufferPnt; i++)
                {
                    // check last byte of card code = end of transmition
                    if (m_CardReaderPuffer[i] == 0x0D || m_CardReaderPuffer[i] == 0x0A)
                    {
                        // A terminator at index 0, 1 or 2 leaves too few characters for a code, so
                        // the data is discarded.
                        if (i <= 2)
                        {
                            m_CardReaderPufferPnt = 0;
                        }
                        else
                        {
                            GoodData = true;
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 0   Cnt={0:0000}", i);

                        break;
                    }
                    // Msg1 collects the text only for the trace log; the decoding below reads the
                    // buffer again by index.
                    Msg1 += ((char)m_CardReaderPuffer[i]).ToString();
                }

                if (GoodData)
                {
                    // Only the first 8 characters are used, reversed in pairs: "12345678" then CR
                    // gives "78563412", parsed as hex to CID 2018915346; shorter codes use just
                    // the pairs present, and a non-hex text leaves CID 0.
                    Msg = "";
                    // back MSB to LSB and send if possible
                    if (i >= 8) { Msg += (char)m_CardReaderPuffer[6]; Msg += (char)m_CardReaderPuffer[7]; }
                    if (i >= 6) { Msg += (char)m_CardReaderPuffer[4]; Msg += (char)m_CardReaderPuffer[5]; }
                    if (i >= 4) { Msg += (char)m_CardReaderPuffer[2]; Msg += (char)m_CardReaderPuffer[3]; }
                    if (i >= 2) { Msg += (char)m_CardReaderPuffer[0]; Msg += (char)m_CardReaderPuffer[1]; }

                    // get decimal code from hex code
                    try { CID = Convert.ToUInt64(Msg, 16); }
                    catch { CID = 0; }
                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 0   Msg={0} => {1}  CID={2}", Msg1, Msg, CID);

                    // clearing puffer
                    m_CardReaderPufferPnt = 0;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }

                // Sixteen or more characters without a terminator are treated as garbage and
                // dropped.
                if (m_CardReaderPufferPnt >= 16)
                {
                    m_CardReaderPufferPnt = 0;          // return;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }

                #endregion
            }

            #region *** card reader with PC keyboard device ***
            else if (Global.COMPortCardReaderType == 1)
            {
                // Type 1 waits for exactly 13 or 14 buffered bytes and reads the 8 hex characters
                // at indexes 4 to 11 in their received order; the first 4 bytes and anything after
                // index 11 are ignored.
                if (m_CardReaderPufferPnt > 8 + 4
                    && m_CardReaderPufferPnt <= 10 + 4)
                {
                    Msg = "";
                    Msg += (char)m_CardReaderPuffer[4]; Msg += (char)m_CardReaderPuffer[5];
                    Msg += (char)m_CardReaderPuffer[6]; Msg += (char)m_CardReaderPuffer[7];
                    Msg += (char)m_CardReaderPuffer[8]; Msg += (char)m_CardReaderPuffer[9];
                    Msg += (char)m_CardReaderPuffer[10]; Msg += (char)m_CardReaderPuffer[11];

                    // get decimal code from hex code
                    CID = Convert.ToUInt32(Msg, 16);
                    m_CardReaderPufferPnt = 0;
                }
                else if (m_CardReaderPufferPnt > 10 + 4)
                {
                    // Beyond 14 bytes a type-1 frame can no longer match, so the data is dropped.
                    m_CardReaderPufferPnt = 0;          // return;
                }
            }
            #endregion

            #region *** card reader with hex value ***
            else if (Global.COMPortCardReaderType == 2)
            {
                // Type 2 takes everything before the first CR or LF as one hex number; a non-hex
                // or overlong value leaves CID 0.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 2   Count={0:0000}", m_CardReaderPufferPnt);

                try
                {
                    bool GoodData = false;
                    int MsgCnt;

                    for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                    {
                        // check last byte of card code = end of transmition
                        if (m_CardReaderPuffer[MsgCnt] == 0x0D || m_CardReaderPuffer[MsgCnt] == 0x0A)
                        {
                            GoodData = true;
                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 2   Cnt={0:0000}", MsgCnt);

                            break;
                        }
                    }

                    if (GoodData)
                    {
                        Msg = "";
                        for (int i = 0; i < MsgCnt; i++)
                            Msg += ((char)m_CardReaderPuffer[i]).ToString();

                        // get decimal code from hex code
                        if (Msg.Length > 0)
                        {
                            try { CID = Convert.ToUInt64(Msg, 16); }
                            catch { CID = 0; }
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 2   Msg={0}   CID={1}", Msg, CID);

                        // clearing puffer
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }

                    // Thirty-two bytes without a terminator are dropped.
                    if (m_CardReaderPufferPnt >= 32)
                    {
                        m_CardReaderPufferPnt = 0;      // return;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                }
            }
            #endregion

            #region *** card reader Legend - 1245 (3) .. 1247C (4) ***
            else if (Global.COMPortCardReaderType == 3 || Global.COMPortCardReaderType == 4)
            {
                // Types 3 and 4 attempt the framed parse only once more than 8 bytes are buffered.
                if (m_CardReaderPufferPnt > 8)
                {
                    // CheckCard_Legend resets the count itself once it has judged a complete
                    // frame, whether valid or not.
                    CID = CheckCard_Legend(ref m_CardReaderPufferPnt, ref m_CardReaderPuffer, ref Msg);
                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 3/4   Msg={0}   CID={1}", Msg, CID);

                    // Type 4 reports the number padded to 10 digits, e.g. 305419896 becomes
                    // "0305419896"; type 3 reports the hex text as received. With
                    // COMPortCardReaderLastNChar 6 the result is cut to its last 6 characters,
                    // "0305419896" becoming "419896".
                    if (Global.COMPortCardReaderType == 4)
                        CIDStr = CID.ToString("D10");
                    if (Global.COMPortCardReaderType == 3)
                        CIDStr = Msg;

                    //odregeme nam posledny znak
                    if (Global.COMPortCardReaderLastNChar > 0 && !string.IsNullOrEmpty(CIDStr))
                        CIDStr = CIDStr.Substring(Math.Max(0, CIDStr.Length - Global.COMPortCardReaderLastNChar));
                }
            }
            #endregion

            #region *** card reader Bulgaria - SERYAL ***
            else if (Global.COMPortCardReaderType == 5)
            {
                // Type 5 frames end with CR, LF or 0x8D; each byte is masked to 7 bits before the
                // decimal parse, so 0xB1 reads as '1' and 0x8D equals CR after masking.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 5   Count={0:0000}", m_CardReaderPufferPnt);

                try
                {
                    bool GoodData = false;
                    int MsgCnt;

                    for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                    {
                        // check last byte of card code = end of transmition
                        if (m_CardReaderPuffer[MsgCnt] == 0x0D || m_CardReaderPuffer[MsgCnt] == 0x8D || m_CardReaderPuffer[MsgCnt] == 0x0A)
                        {
                            GoodData = true;
                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 5   Cnt={0:0000}", MsgCnt);

                            break;
                        }
                    }

                    if (GoodData)
                    {
                        Msg = "";
                        for (int i = 0; i < MsgCnt; i++)
                            Msg += ((char)(m_CardReaderPuffer[i] & 0x7f)).ToString();

                        CID = Convert.ToUInt64(Msg, 10);

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 5   Msg={0}   CID={1}", Msg, CID);

                        // clearing puffer
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }

                    // Twelve bytes without a terminator are dropped.
                    if (m_CardReaderPufferPnt >= 12)
                    {
                        m_CardReaderPufferPnt = 0;      // return;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                }
            }
            #endregion

            #region ***  STP card reader - Tiris - ???  ***
            else if (Global.COMPortCardReaderType == 6)
            {
                // Result codes from CheckCard_STP_Tiris: 2 card decoded, 1 ping, 0 waiting for the
                // final byte, -1 waiting for more bytes or bad start byte already cleared, -2 to
                // -5 rejected frames already cleared.
                int rec = CheckCard_STP_Tiris(ref m_CardReaderPufferPnt, ref m_CardReaderPuffer, ref CID, ref Msg);
                if (rec >= 2)
                {
                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_NOTICE)
                    {
                        if (Msg.Length > 0)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 6   Msg={0}   CID={1}", Msg, CID);
                    }

                    // Any valid frame, card or ping, restarts the protocol timer, so the 2-second
                    // clearing below only hits data that stays unparsable.
                    m_TMR_CardReader_STP_Proto.Stop(); m_TMR_CardReader_STP_Proto.Reset(); m_TMR_CardReader_STP_Proto.Start();
                }
                else if (rec == 1)
                {
                    m_TMR_CardReader_STP_Proto.Stop(); m_TMR_CardReader_STP_Proto.Reset(); m_TMR_CardReader_STP_Proto.Start();
                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 6   STP-PING **********");
                }
                else
                {
                    // wrong protocol - try re-point after timeout for correct data
                    if (m_TMR_CardReader_STP_Proto.ElapsedMilliseconds > 2000)
                    {
                        // More than 2000 ms without a valid frame drops whatever is buffered;
                        // stopping and resetting the timer leaves it at 0 until the next valid
                        // frame restarts it, so this clearing cannot repeat before then.
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                        m_TMR_CardReader_STP_Proto.Stop(); m_TMR_CardReader_STP_Proto.Reset();
                        TraceLog.Log.Info("Clearing CardReader puffer - because of protocol");
                    }
                }
            }
            #endregion

            #region ***   PC keyboard with max 16 chars   ***
            else if (Global.COMPortCardReaderType == 7)
            {
                // Type 7 reads up to CR only, trims surrounding whitespace and parses hex; 18
                // bytes without a CR are dropped.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 7   Count={0:0000}", m_CardReaderPufferPnt);

                try
                {
                    bool GoodData = false;
                    int MsgCnt;

                    for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                    {
                        // check last byte of card code = end of transmition
                        if (m_CardReaderPuffer[MsgCnt] == 0x0D)
                        {
                            GoodData = true;
                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 7   Cnt={0:0000}", MsgCnt);

                            break;
                        }
                    }

                    if (GoodData)
                    {
                        Msg = "";
                        for (int i = 0; i < MsgCnt; i++)
                            Msg += ((char)m_CardReaderPuffer[i]).ToString();

                        Msg = Msg.Trim(); // Trim za konci

                        // get decimal code from hex code
                        if (Msg.Length > 0)
                        {
                            try { CID = Convert.ToUInt64(Msg, 16); }
                            catch { CID = 0; }
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 7   Msg={0}   CID={1}", Msg, CID);

                        // clearing puffer
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }

                    if (m_CardReaderPufferPnt >= 18)
                    {
                        m_CardReaderPufferPnt = 0;      // return;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                }
            }
            #endregion

            #region ***   PC keyboard with max 16 chars REVERSED !!!!   ***
            else if (Global.COMPortCardReaderType == 8)
            {
                // Type 8 is read like type 7 but without trimming, and an exact 8-character code
                // is first reversed in pairs.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 8   Count={0:0000}", m_CardReaderPufferPnt);

                try
                {
                    bool GoodData = false;
                    int MsgCnt;

                    for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                    {
                        // check last byte of card code = end of transmition
                        if (m_CardReaderPuffer[MsgCnt] == 0x0D)
                        {
                            GoodData = true;
                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 8   Cnt={0:0000}", MsgCnt);

                            break;
                        }
                    }

                    if (GoodData)
                    {
                        Msg = "";
                        for (int i = 0; i < MsgCnt; i++)
                            Msg += ((char)m_CardReaderPuffer[i]).ToString();

                        // get decimal code from hex code
                        if (Msg.Length > 0)
                        {
                            try
                            {
                                // Only an 8-character code is reordered: "AABBCCDD" becomes
                                // "DDCCBBAA" before the hex parse; other lengths are parsed as
                                // received.
                                if (Msg.Length == 8)
                                {
                                    Msg = ""; //negenerujeme z celeho bylo to ale takhle to davalo vyssi control kod
                                    if (MsgCnt >= 8) { Msg += (char)m_CardReaderPuffer[6]; Msg += (char)m_CardReaderPuffer[7]; }
                                    if (MsgCnt >= 6) { Msg += (char)m_CardReaderPuffer[4]; Msg += (char)m_CardReaderPuffer[5]; }
                                    if (MsgCnt >= 4) { Msg += (char)m_CardReaderPuffer[2]; Msg += (char)m_CardReaderPuffer[3]; }
                                    if (MsgCnt >= 2) { Msg += (char)m_CardReaderPuffer[0]; Msg += (char)m_CardReaderPuffer[1]; }
                                }

                                CID = Convert.ToUInt64(Msg, 16);
                            }
                            catch { CID = 0; }
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 8   Msg={0}   CID={1}", Msg, CID);

                        // clearing puffer
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }

                    if (m_CardReaderPufferPnt >= 18)
                    {
                        m_CardReaderPufferPnt = 0;      // return;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                }
            }
            #endregion

            #region ***   HID O/C converter (HID 306)  ***
            else if (Global.COMPortCardReaderType == 10)
            {
                // Types 10 and 11 parse the text before CR as hex and split the value: bits 1 to
                // 16 become the reported card code, and bits 19 to 34 a facility value that is
                // only logged.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 10   Count={0:0000}", m_CardReaderPufferPnt);

                try
                {
                    bool GoodData = false;
                    int MsgCnt;

                    for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                    {
                        // check last byte of card code = end of transmition
                        if (m_CardReaderPuffer[MsgCnt] == 0x0D)
                        {
                            GoodData = true;

                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 10   Cnt={0:0000}", MsgCnt);

                            break;
                        }
                    }

                    if (GoodData)
                    {
                        Msg = "";
                        for (int i = 0; i < MsgCnt; i++)
                            Msg += ((char)m_CardReaderPuffer[i]).ToString();

                        // get decimal code from hex code
                        if (Msg.Length > 0)
                        {
                            try
                            {
                                CID = Convert.ToUInt64(Msg, 16);
                            }
                            catch { CID = 0; }
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 10   Msg={0}   CID={1}", Msg, CID);


                        UInt64 FCVal = 0;
                        UInt64 CardCode = 0;
                        if (CID != 0)
                        {
                            // HID O/C converter returns data with error byte "E".  5.4.12 * V1.05A+ InteliWave Plus low speed (ULS) 32-bit 
                            // Shift right 1
                            CardCode = ((CID >> 1) & 0xFFFF);
                            // Example: CID 0x282468 shifted right once is 0x141234, whose low 16
                            // bits give card code 0x1234 = 4660; shifted right 19 it gives
                            // facility 5.
                            FCVal = ((CID >> 19) & 0xFFFF);

                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 10   Msg={0}   CID={1}   FC={2}   Code={3}", Msg, CID, FCVal, CardCode);
                            // Only the card code survives; the facility value is not reported.
                            CID = CardCode;
                        }

                        // clearing puffer
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }

                    if (m_CardReaderPufferPnt >= 18)
                    {
                        m_CardReaderPufferPnt = 0;      // return;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                }
            }
            #endregion

            #region ***   HID O/C converter (HID 305)  ***
            else if (Global.COMPortCardReaderType == 11)
            {
                // Type 11 decodes exactly like type 10.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 11   Count={0:0000}", m_CardReaderPufferPnt);

                try
                {
                    bool GoodData = false;
                    int MsgCnt;

                    for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                    {
                        // check last byte of card code = end of transmition
                        if (m_CardReaderPuffer[MsgCnt] == 0x0D)
                        {
                            GoodData = true;

                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 11   Cnt={0:0000}", MsgCnt);

                            break;
                        }
                    }

                    if (GoodData)
                    {
                        Msg = "";
                        for (int i = 0; i < MsgCnt; i++)
                            Msg += ((char)m_CardReaderPuffer[i]).ToString();

                        // get decimal code from hex code
                        if (Msg.Length > 0)
                        {
                            try
                            {
                                CID = Convert.ToUInt64(Msg, 16);
                            }
                            catch { CID = 0; }
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 11   Msg={0}   CID={1}", Msg, CID);


                        UInt64 FCVal = 0;
                        UInt64 CardCode = 0;
                        if (CID != 0)
                        {
                            // HID O/C converter returns data with error byte "F".  5.4.12 * V1.05A+ InteliWave Plus low speed (ULS) 32-bit 
                            // Shift right 1
                            CardCode = ((CID >> 1) & 0xFFFF);
                            FCVal = ((CID >> 19) & 0xFFFF);

                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 11   Msg={0}   CID={1}   FC={2}   Code={3}", Msg, CID, FCVal, CardCode);
                            CID = CardCode;
                        }

                        // clearing puffer
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }

                    if (m_CardReaderPufferPnt >= 18)
                    {
                        m_CardReaderPufferPnt = 0;      // return;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                }
            }
            #endregion

            #region ***   ??? converter (Unknown 316)  ***
            else if (Global.COMPortCardReaderType == 12)
            {
                // Type 12 reads up to CR and then strips brackets and one trailing character
                // before a decimal parse.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 12   Count={0:0000}", m_CardReaderPufferPnt);

                try
                {
                    bool GoodData = false;
                    int MsgCnt;

                    for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                    {
                        // check last byte of card code = end of transmition
                        if (m_CardReaderPuffer[MsgCnt] == 0x0D)
                        {
                            GoodData = true;
                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 12   Cnt={0:0000}", MsgCnt);

                            break;
                        }
                    }

                    if (GoodData)
                    {
                        Msg = "";
                        for (int i = 0; i < MsgCnt; i++)
                            Msg += ((char)m_CardReaderPuffer[i]).ToString();

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 12   Msg={0}   CID={1}", Msg, CID);

                        // Trim removes brackets from both ends and the Substring drops the last
                        // remaining character: "[123456]" becomes "123456" and then "12345",
                        // giving CID 12345.
                        Msg = Msg.Trim('[');
                        Msg = Msg.Trim(']');
                        Msg = Msg.Substring(0, Msg.Length - 1);

                        // get decimal code from hex code
                        if (Msg.Length > 0)
                        {
                            try
                            {
                                CID = Convert.ToUInt64(Msg, 10);
                            }
                            catch { CID = 0; }
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 12   Msg={0}   CID={1}", Msg, CID);
                        // clearing puffer
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }

                    if (m_CardReaderPufferPnt >= 18)
                    {
                        m_CardReaderPufferPnt = 0;      // return;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                }
            }
            #endregion

            #region ***   ASIS card reader with Mifare 13.56 MHz   ***
            // Reader initialization
            // H=02 L=00 D=03 E=01 C=60 Q=46
            // H=02 L=00 D=07 E=01 C=00 J=60 Q=46

            // Request for card code
            // H=02 L=00 D=02 E=01 C=52 Q=50

            // Responce format
            // H=02 L=00 D=0A E=01 C=80 J=03 T=52 L=04 D=1234  Q=90
            //                 |    |     |     |
            //                 |    |     |     +--- Card code 4-bytes - by protocol
            //                 |    |     +--- Long of message [always 4-bytes]
            //                 |    +--- Tag = 52h with Long of message {1-byte}, value 3h-always
            //                 +--- Command is 03 ( according to selected card on iteration of 306H),
            //                      and Status = 0 with normal execution of the command.

            // Card code responce :
            // E = error code  = 00 (good) - otherwise decode it (MBC_electBIT#6_M43.pdf)
            else if (Global.COMPortCardReaderType == 13)
            {
                // Type 13 waits for at least 7 bytes; the reader's replies answer the request
                // Executing writes about once per second.
                if (m_CardReaderPufferPnt >= 7)
                {
                    int rec = CheckCard_ASIS(ref m_CardReaderPufferPnt, ref m_CardReaderPuffer, ref CID, ref Msg);

                    // -2 means the first byte is not the 0x53 start byte, so nothing buffered can
                    // be used.
                    if (rec == -2)
                    {
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_NOTICE)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 13 [ASIS]    Len={0}  Wrong rekord", m_CardReaderPufferPnt);

                        ClearingCardReaderPuffer();
                    }
                    else if (rec > 0)
                    {
                        // The code is reported as the text taken from the frame, not as a number.
                        CID = 0;
                        CIDStr = Msg;

                        // The first code after the polling timer starts is discarded.
                        if (m_ASIS_FirstCardSink)
                        {
                            m_ASIS_FirstCardSink = false;
                            CIDStr = "";
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_NOTICE)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 13 [ASIS]    Msg={0}   CID={1}", Msg, CID);
                    }
                }

            }
            #endregion

            #region ***   TWN4, TWN4-BLE card reader   ***
            // TWN4, TWN4-BLE
            else if (Global.COMPortCardReaderType == 14 || Global.COMPortCardReaderType == 15)
            {
                // Types 14 and 15 share one line-based decoder; type 15 routes card codes through
                // the byte-order option and Common_CardID_Converter, while type 14 parses them as
                // plain hex.
                if (m_CardReaderPufferPnt >= 7)
                {
                    bool common_converter = false;
                    if (Global.COMPortCardReaderType == 15)     // TWN4-BLE
                        common_converter = true;

                    int rec = CheckCard_TWN4_BLE(ref m_CardReaderPufferPnt, ref m_CardReaderPuffer, ref CID, ref Msg, common_converter);
                    // -2 drops the buffer and restarts the ping timer.
                    if (rec == -2)
                    {
                        CID = 0;
                        CIDStr = "";

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_NOTICE)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14 [TWN4, TWN4-BLE]    Len={0}  Wrong encryption", m_CardReaderPufferPnt);

                        ClearingCardReaderPuffer();
                        RestartPingTimer();
                    }
                    else if (rec > 0)
                    {
                        // Whenever CID is non-zero, CIDStr is emptied so the caller reports the
                        // number in decimal; otherwise the text in Msg is reported, and identity
                        // or hello replies carry an empty Msg, so nothing is reported for them.
                        CIDStr = Msg;
                        if (CIDStr != "" && TraceLog.LoggingLevel >= (int)TrcLvl.TRC_NOTICE)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14  [TWN4, TWN4-BLE]   Msg={0}   CID={1}", Msg, CID);

                        if (CID != 0)
                            CIDStr = "";

                        // Any decoded line counts as activity and pushes the next keep-alive back.
                        RestartPingTimer();
                    }
                }

            }
            #endregion

            #region ***   PC keyboard with max 16 chars - USB Keyboard   ***
            else if (Global.COMPortCardReaderType == 16)
            {
                // Type 16 decodes the hex text before CR LF: reversed in pairs, read as a 32-bit
                // value, shifted right one bit, then split into an 8-bit site byte and a 16-bit
                // card number.
                if (m_CardReaderPufferPnt >= 10)    // Type = "12" + 8 chars + [crlf]
                {
                    if (m_CardReaderPuffer[m_CardReaderPufferPnt - 1] == 0x0A && m_CardReaderPuffer[m_CardReaderPufferPnt - 2] == 0x0D)
                    {
                        byte[] buffer = new byte[m_CardReaderPufferPnt - 2];
                        byte[] buffer2 = new byte[m_CardReaderPufferPnt - 2];
                        Array.Copy(m_CardReaderPuffer, 0, buffer, 0, buffer.Length);
                        string hexstr = System.Text.Encoding.ASCII.GetString(buffer);

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 15    Raw HEX={0} ", hexstr);

                        // 1. Reverse the order of the bytes CCCCXXXX is converted to XXXXCCCC			
                        for (int kk = 0; kk < buffer.Length; kk += 2)
                        {
                            // kk walks the input pairs from the front while the destination index
                            // walks from the back: "78563412" becomes "12345678".
                            buffer2[buffer2.Length - (kk + 2)] = buffer[kk];
                            buffer2[buffer2.Length - (kk + 1)] = buffer[kk + 1];
                        }

                        string rev_hexstr = System.Text.Encoding.ASCII.GetString(buffer2);
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 15   Rev. HEX={0} ", rev_hexstr);

                        // 2. Convert to unsigned integer 
                        string RevBinary = Convert.ToString((long)Convert.ToUInt32(rev_hexstr, 16), 2).PadLeft(32, '0');
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                            TraceLog.Log.DebugFormat("COM_CARD: <--        Rev. BIN={0} ", RevBinary);

                        // 3. Shift right 1bit, Wiegand format hasparity bit at beginning
                        string tmp = "0" + RevBinary.Substring(0, RevBinary.Length - 1);
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- Right shift BIN={0} ", tmp);

                        // 4. Construct Card and Site Codes
                        int CCodeInt = Convert.ToInt32(tmp.Substring(RevBinary.Length - 16, 16), 2);
                        // tmp holds 32 binary digits; its last 16 give the card number and the 8
                        // before them the site byte. Example: reversed hex 0002468A shifts to
                        // 0x00012345, giving site "01" and card 0x2345 = 9029.
                        string SCodeHex = Convert.ToInt32(tmp.Substring(RevBinary.Length - 24, 8), 2).ToString("X2");

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- CCode HEX={0} , CCodeInt={1}", SCodeHex, CCodeInt);

                        // Site as two hex digits followed by the card number padded to five
                        // digits: "01" and 9029 give "0109029"; CID keeps only the card number.
                        CIDStr = SCodeHex + CCodeInt.ToString().PadLeft(5, '0');
                        CID = (UInt64)CCodeInt; // Desiatkovy tvar

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- CIDStr ={0} , CID={1}", CIDStr, CID);

                        m_CardReaderPufferPnt = 0;      // return;
                    }
                    else
                    {
                        // Enough bytes but not ending in CR LF: the data is dropped without
                        // parsing.
                        TraceLog.Log.ErrorFormat("COM_CARD: <-- COMPortCardReaderType = 15   Length OK but not end with CR+LF! ");
                        m_CardReaderPufferPnt = 0;
                    }
                }
            }
            #endregion

            #region ***   PC keyboard with max 28 chars - USB Keyboard 27 chars    ***
            else if (Global.COMPortCardReaderType == 17)
            {
                // Type 17 waits for CR LF at the end, reverses the preceding hex characters in
                // pairs, then takes the 4 characters from index 8 and mirrors the bits inside each
                // hex digit.
                if (m_CardReaderPufferPnt >= 2 &&
                    m_CardReaderPuffer[m_CardReaderPufferPnt - 1] == 0x0A && m_CardReaderPuffer[m_CardReaderPufferPnt - 2] == 0x0D)
                {
                    byte[] buffer = new byte[m_CardReaderPufferPnt - 2];
                    byte[] buffer2 = new byte[m_CardReaderPufferPnt - 2];
                    Array.Copy(m_CardReaderPuffer, 0, buffer, 0, buffer.Length);
                    string hexstr = System.Text.Encoding.ASCII.GetString(buffer);

                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 17    Raw HEX={0} ", hexstr);

                    // 1. Reverse the order of the bytes CCCCXXXX is converted to XXXXCCCC			
                    for (int kk = 0; kk < buffer.Length; kk += 2)
                    {
                        buffer2[buffer2.Length - (kk + 2)] = buffer[kk];
                        buffer2[buffer2.Length - (kk + 1)] = buffer[kk + 1];
                    }

                    string rev_hexstr = System.Text.Encoding.ASCII.GetString(buffer2);
                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 17   Rev. HEX={0} ", rev_hexstr);

                    // Reversed text shorter than 12 characters is reported as it stands.
                    if (rev_hexstr.Length >= 12)
                    {
                        string substr = rev_hexstr.Substring(8, 4);
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                            TraceLog.Log.DebugFormat("COM_CARD: <--         Sub HEX={0} ", substr);

                        string subStrBin = "";
                        string revsubStrBin = "";
                        for (int i = 0; i < substr.Length; i++)
                        {
                            // Each hex digit becomes 4 binary digits and is mirrored: '1' is 0001
                            // and becomes 1000.
                            string tmp = Convert.ToString(Convert.ToInt32(substr[i].ToString(), 16), 2).PadLeft(4, '0');
                            subStrBin += tmp;
                            revsubStrBin += ReverseStr(tmp);
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                        {
                            TraceLog.Log.DebugFormat("COM_CARD: <--             BIN={0} ", subStrBin);
                            TraceLog.Log.DebugFormat("COM_CARD: <--        Rev. BIN={0} ", revsubStrBin);
                        }

                        // The mirrored bits are read back as hex: "12AF" gives 1000 0100 0101
                        // 1111, reported as "845F"; CIDStr arrives empty from the caller, so
                        // appending sets it.
                        CIDStr += (Convert.ToInt32(revsubStrBin, 2).ToString("X"));
                    }
                    else
                        CIDStr = rev_hexstr;

                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- CIDStr ={0} , CID={1}", CIDStr, CID);

                    m_CardReaderPufferPnt = 0;      // return;
                }
            }
            #endregion

            #region ***   Criterion 38400  ***
            // Pure UID code 14443A - Mifare Classic
            else if (Global.COMPortCardReaderType == 18)
            {
                // Result 2 gives a decimal card number, reported as text with CID cleared; result
                // 1 is only logged.
                int rec = CheckCard_Criterion_38400(ref m_CardReaderPufferPnt, ref m_CardReaderPuffer, ref CID, ref Msg);
                if (rec >= 2)
                {
                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_NOTICE)
                    {
                        if (Msg.Length > 0)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 18   Msg={0}   CID={1}", Msg, CID);
                    }

                    CID = 0;
                    CIDStr = Msg;
                }
                else if (rec == 1)
                {
                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 18   STP-PING **********");
                }
            }
            #endregion

            #region ***   PC keyboard with max 12 chars - RFCode / Rosslare   ***
            // "0x01 + ID number Code (0x30-0x39, 0x30-0x35, 0x30-0x39, 0x30-0x39, 0x30-0x39, 0x30-0x35) + 0x0d + 0x0a"
            else if (Global.COMPortCardReaderType == 19)
            {
                // Type 19 needs exactly 12 characters before CR LF; 14 or more buffered bytes
                // without that are dropped.
                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 19   Count={0:0000}", m_CardReaderPufferPnt);

                try
                {
                    bool GoodData = false;
                    int MsgCnt;

                    for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                    {
                        // check last byte of card code = end of transmition
                        if (MsgCnt > 0 && m_CardReaderPuffer[MsgCnt-1] == 0x0D && m_CardReaderPuffer[MsgCnt] == 0x0A)
                        {
                            GoodData = true;
                            // MsgCnt pointed at the LF; stepping back one makes it the count of
                            // characters before the CR.
                            MsgCnt--;
                            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 19   Cnt={0:0000}", MsgCnt);

                            break;
                        }
                    }

                    // Any other length before CR LF is not parsed and waits for the 14-byte limit
                    // or the hardware timeout.
                    if (GoodData && MsgCnt == 12)
                    {
                        Msg = "";
                        for (int i = 0; i < MsgCnt; i++)
                            Msg += ((char)m_CardReaderPuffer[i]).ToString();

                        // get decimal code from hex code
                        if (Msg.Length > 0)
                        {
                            try
                            {
                                // Example: "3412AB0C01.." gives low word "1234" = "04660", then
                                // bytes "171", "012" and "001", joined in reverse order as
                                // "00101217104660"; the last two characters are not used.
                                string lowByteStr = Msg.Substring(0, 2);
                                string lowWordStr = Convert.ToUInt64(Msg.Substring(2, 2) + lowByteStr, 16).ToString("D5"); // prehodit a pridat nuly predtym
                                string byte2Str = Convert.ToUInt32(Msg.Substring(4, 2), 16).ToString("D3");
                                string byte3Str = Convert.ToUInt32(Msg.Substring(6, 2), 16).ToString("D3");
                                string byte4Str = Convert.ToUInt32(Msg.Substring(8, 2), 16).ToString("D3");
                                CIDStr = byte4Str + byte3Str + byte2Str + lowWordStr;

                                // The string is the result; CID stays 0 so the caller does not
                                // format a number.
                                CID = 0;
                            }
                            catch { CID = 0; }
                        }

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 19   Msg={0}   CID={1}", Msg, CID);

                        // clearing puffer
                        m_CardReaderPufferPnt = 0;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }

                    if (m_CardReaderPufferPnt >= 14)
                    {
                        m_CardReaderPufferPnt = 0;      // return;
                        Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    }
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- COMPortCardReaderType = 19    Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                }
            }
            #endregion

            #region ***   KYT card reader with Mifare 13.56 MHz   ***
            /*
           Slave Responce :
           02 00 [LEN] R [DATAS] 03 
           where :
           02 = STX
           00 = Address
           [LEN] = [R..ETX] length
           R = Slave Responce Command      

           1. Init
           [02 00 01 1B 50 01 79 03]	            Pure WAKEUPA 
           [02 00 03 F0 35 30 03 C2]	        Baud rate setting   
           [02 00 05 28 00 00 52 03 01 FB]      Sets the version
           [02 00 02 46 30 03 F6]				Get device status

           2. Card detected - 02 00 03 46 [30 36 03 72] - mifare, 02 00 02 46 [33 34 03 9F] - mss stripe       
           [02 00 02 46 30 03 F6]				Get device status
           [02 00 0F 36 08 04 00 09 35 F3 9B BB 40 10 00 00 03 7A]	   Select card UID
           [02 00 02 46 30 03 F6]				Get device status
           [02 00 01 18 00 03 33]	            Power up LED and buzz
           [02 00 02 29 30 03 D1]	                            Halt
           [02 00 02 18 00 03 4D]	                            Power down LED buzz
           [02 00 02 46 30 03 F6]				Get device status

           3. Init
           [02 00 01 02 50 03 53]   Sets the operation mode
           [02 00 02 46 30 03 F6]	Get device status
           [02 00 01 1B 50 01 79]	WAKEUPA - Request B mode	
           [02 00 03 F0 35 30 03]	
  
           02 00 02 06 30 03 54
           02 00 01 0A 50 03 4F
           02 00 02 06 30 03 54

           Card on reader - //02 00 03 46 (30 38 03 A2) - emv card
           02 00 01 1B 50 01
           02 00 2B 36 0B 08
           02 08 17 22 56 41 EB 11 C4 39 00 20 81 90 00 A4 78 59 59 30 0C 06 08 2A 86 48 86
           F7 0D 02 02 03 81 00 AD 28 30 26 06 09 2B 06 01 04 01 82 37 57 07 06 31 08 06 38 03 00
           02 0C 00 01 FF 46 20 6F 72 6D FD

		select device
		card_selected//drive_card

		00 0F 36 08 04 00 88 B1 D9 80 40 10 00 00000003 A8

		wait 
		36 0B 08 08 74E4 40 0100 0081 9000 81D6 AA000300 FC
		
		02 00 0F 36 08 04 00050BA1CB4000100000000319
		02 00 2B 36 0B 08 02F504E340A89000DB9F3059300C060
		A0C2013061612E0C06231086CA80339CB020A207A820800641A1
       
        */

            else if (Global.COMPortCardReaderType == 20)
            {
                // Type 20 needs at least 7 bytes. CheckCard_KYT returns 1 for status and stripe
                // replies, 0 for card-number and unknown data replies, 2 for plain
                // acknowledgements and -1 when no frame is recognised.
                if (m_CardReaderPufferPnt >= 7)
                {
                    bool common_converter = false;
                    int rec = CheckCard_KYT(ref m_CardReaderPufferPnt, ref m_CardReaderPuffer, ref CID, ref Msg, common_converter);
                    if (rec == 1)
                    {
                        // Status replies carry an empty Msg, so only stripe codes produce a report
                        // here.
                        CIDStr = Msg;
                        if (CIDStr != "" && TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT]  Msg={0}   CID={1}", Msg, CID);

                        if (CID != 0)
                            CIDStr = "";

                        RestartPingTimer();
                    }
                    else if (rec > 1)
                    {
                        //restart timer
                        RestartPingTimer();
                    }
                    else if (rec == 0)
                    {
                        //restart timer					
                        RestartPingTimer();

                        // Card numbers returned with 0 were already written under
                        // KEY_CARD_LAST_READ inside CheckCard_KYT, so nothing is reported as a
                        // card ID here.
                        CID = 0;
                        CIDStr = "";

                    }
                }

            }
            #endregion


            #region ***   USB READER 32 bit - formated => "XX:NNNNN" ***
            //a9:55861
            //i3:37557
            //aa:24336
            else if (Global.COMPortCardReaderType == 21)
            {
                // Type 21 reads up to CR or LF and needs more than 2 characters; only characters 6
                // to 13 are used, reversed in pairs, as a hex number, so characters 0 to 5 never
                // reach the result.
                bool GoodData = false;
                int i = 0;
                string Msg1 = "";

                for (i = 0; i < m_CardReaderPufferPnt; i++)
                {
                    // check last byte of card code = end of transmition
                    if (m_CardReaderPuffer[i] == 0x0D || m_CardReaderPuffer[i] == 0x0A)
                    {
                        // A terminator at index 0 to 2 discards the data as too short.
                        if (i <= 2)
                            m_CardReaderPufferPnt = 0;
                        else
                            GoodData = true;

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 21   Cnt={0:0000}", i);

                        break;
                    }
                    Msg1 += ((char)m_CardReaderPuffer[i]).ToString();
                }

                if (GoodData)
                {
                    Msg = "";
                    // back MSB to LSB and send if possible
                    try
                    {
                        // Each line adds a pair only when the text is long enough, so shorter
                        // codes simply yield fewer digits.
                        if (i >= 14) { Msg += (char)m_CardReaderPuffer[12]; Msg += (char)m_CardReaderPuffer[13]; }
                        if (i >= 12) { Msg += (char)m_CardReaderPuffer[10]; Msg += (char)m_CardReaderPuffer[11]; }
                        if (i >= 10) { Msg += (char)m_CardReaderPuffer[8]; Msg += (char)m_CardReaderPuffer[9]; }
                        if (i >= 8) { Msg += (char)m_CardReaderPuffer[6]; Msg += (char)m_CardReaderPuffer[7]; }

                        // get decimal code from hex code
                        CID = Convert.ToUInt64(Msg, 16);
                            //format -> FC-32bit : CC-32BIT
                            //                16bit        16bit

                            ulong ourFC = ((CID >> 27) & 0xFF) + 0x8000;
                            // Bits 27 to 34 give a facility byte offset by 0x8000 and bits 11 to
                            // 26 the card number: CID 0x08000800 gives facility 0x8001 and card 1,
                            // reported as "8001:00001".
                            ulong ourCC = ((CID >> 11) & 0xFFFF);
                            CID = 0;
                            //END CONVERSION
                            CIDStr = String.Format("{0:X4}:{1:D5}", ourFC, ourCC);

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 21   Msg={0} => {1}  CID={2}  CID-1=[{3:X4}]  CID-1=[{4}]  CIDStr=[{5}]", Msg1, Msg, CID, ourFC, ourCC, CIDStr);

                    }
                    catch (Exception ex)
                    {
                        // Any parse failure leaves both results empty; the buffer is still cleared
                        // below.
                        CID = 0;
                        CIDStr = "";
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.ErrorFormat("COM_CARD: <-- COMPortCardReaderType = 21   ERROR!! Msg={0} => {1}  Exception=[{2}]", Msg1, Msg, ex.Message);
                    }

                    // clearing puffer
                    m_CardReaderPufferPnt = 0;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }

                // Twenty-two bytes without a terminator are dropped.
                if (m_CardReaderPufferPnt >= 22)
                {
                    m_CardReaderPufferPnt = 0;          // return;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }
            }
            #endregion

            #region ***   USB READER 16+16bit => "XXXX:NNNNN" ***
            //11:24336
            else if (Global.COMPortCardReaderType == 22)
            {
                // Type 22 reverses all pairs of the first 14 characters and drops the lowest bit;
                // the byte at bits 16 to 23 is printed as two hex digits and the low 16 bits as
                // five decimal digits, with no separator.
                bool GoodData = false;
                int i = 0;
                string Msg1 = "";

                for (i = 0; i < m_CardReaderPufferPnt; i++)
                {
                    // check last byte of card code = end of transmition
                    if (m_CardReaderPuffer[i] == 0x0D || m_CardReaderPuffer[i] == 0x0A)
                    {
                        if (i <= 2)
                            m_CardReaderPufferPnt = 0;
                        else
                            GoodData = true;

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 21   Cnt={0:0000}", i);

                        break;
                    }
                    Msg1 += ((char)m_CardReaderPuffer[i]).ToString();
                }

                if (GoodData)
                {
                    Msg = "";
                    // back MSB to LSB and send if possible
                    try
                    {
                        if (i >= 14) { Msg += (char)m_CardReaderPuffer[12]; Msg += (char)m_CardReaderPuffer[13]; }
                        if (i >= 12) { Msg += (char)m_CardReaderPuffer[10]; Msg += (char)m_CardReaderPuffer[11]; }
                        if (i >= 10) { Msg += (char)m_CardReaderPuffer[8]; Msg += (char)m_CardReaderPuffer[9]; }
                        if (i >= 8) { Msg += (char)m_CardReaderPuffer[6]; Msg += (char)m_CardReaderPuffer[7]; }
                        if (i >= 6) { Msg += (char)m_CardReaderPuffer[4]; Msg += (char)m_CardReaderPuffer[5]; }
                        if (i >= 4) { Msg += (char)m_CardReaderPuffer[2]; Msg += (char)m_CardReaderPuffer[3]; }
                        if (i >= 2) { Msg += (char)m_CardReaderPuffer[0]; Msg += (char)m_CardReaderPuffer[1]; }

                        // get decimal code from hex code
                        CID = Convert.ToUInt64(Msg, 16);
                        // CID comes one bit shifted left
                        CID = CID >> 1;
                        //format -> FC-16bit : CC-16BIT
                        //                16bit        16bit

                        ulong ourFC = ((CID >> 16) & 0xFF);
                        // Example: a shifted value of 0x112345 gives facility 0x11 and card 0x2345
                        // = 9029, reported as "1109029".
                        ulong ourCC = ((CID) & 0xFFFF);
                        CID = 0;
                        //END CONVERSION
                        CIDStr = String.Format("{0:X2}{1:D5}", ourFC, ourCC);

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 21   Msg={0} => {1}  CID={2}  CID-1=[{3:X4}]  CID-1=[{4}]  CIDStr=[{5}]", Msg1, Msg, CID, ourFC, ourCC, CIDStr);

                    }
                    catch (Exception ex)
                    {
                        CID = 0;
                        CIDStr = "";
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.ErrorFormat("COM_CARD: <-- COMPortCardReaderType = 21   ERROR!! Msg={0} => {1}  Exception=[{2}]", Msg1, Msg, ex.Message);
                    }

                    // clearing puffer
                    m_CardReaderPufferPnt = 0;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }

                if (m_CardReaderPufferPnt >= 22)
                {
                    m_CardReaderPufferPnt = 0;          // return;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }
            }
            #endregion

            #region ***   USB READER 16+16bit => "XXXX:NNNNN" ***
            //11:24336
            else if (Global.COMPortCardReaderType == 23)
            {
                // Type 23 decodes like type 22 without the one-bit shift and keeps 16 facility
                // bits, printed as at least two hex digits followed by a colon.
                bool GoodData = false;
                int i = 0;
                string Msg1 = "";

                for (i = 0; i < m_CardReaderPufferPnt; i++)
                {
                    // check last byte of card code = end of transmition
                    if (m_CardReaderPuffer[i] == 0x0D || m_CardReaderPuffer[i] == 0x0A)
                    {
                        if (i <= 2)
                            m_CardReaderPufferPnt = 0;
                        else
                            GoodData = true;

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 21   Cnt={0:0000}", i);

                        break;
                    }
                    Msg1 += ((char)m_CardReaderPuffer[i]).ToString();
                }

                if (GoodData)
                {
                    Msg = "";
                    // back MSB to LSB and send if possible
                    try
                    {
                        if (i >= 14) { Msg += (char)m_CardReaderPuffer[12]; Msg += (char)m_CardReaderPuffer[13]; }
                        if (i >= 12) { Msg += (char)m_CardReaderPuffer[10]; Msg += (char)m_CardReaderPuffer[11]; }
                        if (i >= 10) { Msg += (char)m_CardReaderPuffer[8]; Msg += (char)m_CardReaderPuffer[9]; }
                        if (i >= 8) { Msg += (char)m_CardReaderPuffer[6]; Msg += (char)m_CardReaderPuffer[7]; }
                        if (i >= 6) { Msg += (char)m_CardReaderPuffer[4]; Msg += (char)m_CardReaderPuffer[5]; }
                        if (i >= 4) { Msg += (char)m_CardReaderPuffer[2]; Msg += (char)m_CardReaderPuffer[3]; }
                        if (i >= 2) { Msg += (char)m_CardReaderPuffer[0]; Msg += (char)m_CardReaderPuffer[1]; }

                        // get decimal code from hex code
                        CID = Convert.ToUInt64(Msg, 16);
                        //format -> FC-16bit : CC-16BIT
                        //                16bit        16bit

                        ulong ourFC = ((CID >> 16) & 0xFFFF);
                        // Example: 0x00112345 gives facility 0x11 and card 9029, reported as
                        // "11:09029".
                        ulong ourCC = ((CID) & 0xFFFF);
                        CID = 0;
                        //END CONVERSION
                        CIDStr = String.Format("{0:X2}:{1:D5}", ourFC, ourCC);

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 21   Msg={0} => {1}  CID={2}  CID-1=[{3:X4}]  CID-1=[{4}]  CIDStr=[{5}]", Msg1, Msg, CID, ourFC, ourCC, CIDStr);

                    }
                    catch (Exception ex)
                    {
                        CID = 0;
                        CIDStr = "";
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.ErrorFormat("COM_CARD: <-- COMPortCardReaderType = 21   ERROR!! Msg={0} => {1}  Exception=[{2}]", Msg1, Msg, ex.Message);
                    }

                    // clearing puffer
                    m_CardReaderPufferPnt = 0;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }

                if (m_CardReaderPufferPnt >= 22)
                {
                    m_CardReaderPufferPnt = 0;          // return;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }
            }
            #endregion

            #region ***   BT Serial Device model  ***
            else if (Global.COMPortCardReaderType == 99)
            {
                // Type 99 frames either by the fixed length COMPortCardReaderLen or by the
                // terminator chosen in COMPortCardReaderTerm; MsgCnt becomes the number of bytes
                // that form the code.
                try
                {
                    bool GoodData = false;
                    int MsgCnt = 0;

                    // dlzka
                    if (Global.COMPortCardReaderLen > 0 && m_CardReaderPufferPnt >= Global.COMPortCardReaderLen)
                    {
                        GoodData = true;
                        MsgCnt = (int)Global.COMPortCardReaderLen;
                    }

                    // Terminator setting 1 ends at CR, 2 at LF, 3 at a CR directly followed by LF;
                    // MsgCnt stops on the terminator, so it is not part of the code.
                    if (Global.COMPortCardReaderTerm > 0)
                    {
                        MsgCnt = 0;
                        for (; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                        {
                            // check last byte of card code = end of transmition
                            if (Global.COMPortCardReaderTerm == 1 && m_CardReaderPuffer[MsgCnt] == 0x0D)        // CR
                            {
                                GoodData = true;
                            }
                            else if (Global.COMPortCardReaderTerm == 2 && m_CardReaderPuffer[MsgCnt] == 0x0A)    // LF
                            {
                                GoodData = true;
                            }
                            else if (Global.COMPortCardReaderTerm == 3 && m_CardReaderPuffer[MsgCnt] == 0x0D && m_CardReaderPuffer[MsgCnt + 1] == 0x0A)   // CR LF
                            {
                                GoodData = true;
                            }

                            if (GoodData)
                                break;
                        }
                    }

                    Msg = "";
                    if (GoodData)
                    {
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 99   Cnt={0:0000}", MsgCnt);

                        // Order 1 reverses up to 16 characters in pairs, "A1B2C3" becoming
                        // "C3B2A1"; otherwise every byte above space is kept in order, so spaces
                        // and control characters vanish.
                        if (Global.COMPortCardReaderOrder == 1)
                        {
                            if (MsgCnt >= 16) { Msg += (char)m_CardReaderPuffer[14]; Msg += (char)m_CardReaderPuffer[15]; }
                            if (MsgCnt >= 14) { Msg += (char)m_CardReaderPuffer[12]; Msg += (char)m_CardReaderPuffer[13]; }
                            if (MsgCnt >= 12) { Msg += (char)m_CardReaderPuffer[10]; Msg += (char)m_CardReaderPuffer[11]; }
                            if (MsgCnt >= 10) { Msg += (char)m_CardReaderPuffer[8]; Msg += (char)m_CardReaderPuffer[9]; }
                            if (MsgCnt >= 8) { Msg += (char)m_CardReaderPuffer[6]; Msg += (char)m_CardReaderPuffer[7]; }
                            if (MsgCnt >= 6) { Msg += (char)m_CardReaderPuffer[4]; Msg += (char)m_CardReaderPuffer[5]; }
                            if (MsgCnt >= 4) { Msg += (char)m_CardReaderPuffer[2]; Msg += (char)m_CardReaderPuffer[3]; }
                            if (MsgCnt >= 2) { Msg += (char)m_CardReaderPuffer[0]; Msg += (char)m_CardReaderPuffer[1]; }
                        }
                        else
                        {
                            // This path keeps all MsgCnt bytes, while order 1 uses at most the
                            // first 16.
                            for (int i = 0; i < MsgCnt; i++)
                            {
                                byte ch = m_CardReaderPuffer[i];
                                if (ch > 32)
                                    Msg += ((char)ch).ToString();
                            }
                        }

                        // CardID converter
                        CIDStr = "";
                        // Common_CardID_Converter produces the final string and may set CID; a
                        // non-empty string is what the caller reports.
                        if (Msg.Length > 0)
                            CIDStr = Common_CardID_Converter(ref Msg, ref CID);

                        // Clearing also stores the raw dump under KEY_CARD_RAWLOG for this type.
                        ClearingCardReaderPuffer();
                    }

                    // Thirty-two or more buffered bytes without a complete frame are dropped.
                    if (m_CardReaderPufferPnt >= 32)
                        ClearingCardReaderPuffer();
                }
                catch (Exception ex)
                {
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
                    ClearingCardReaderPuffer();
                }
            }
            #endregion

            //8 chars received -> old unknown reader type
            else if (m_CardReaderPufferPnt > 8 && m_CardReaderPufferPnt <= 9)
            {
                // Any type without its own branch handles exactly 9 buffered bytes by reversing
                // the pairs of the first 8 characters and parsing them as hex; every other count
                // resets the buffer count.
                Msg = "";
                Msg += (char)m_CardReaderPuffer[6]; Msg += (char)m_CardReaderPuffer[7];
                Msg += (char)m_CardReaderPuffer[4]; Msg += (char)m_CardReaderPuffer[5];
                Msg += (char)m_CardReaderPuffer[2]; Msg += (char)m_CardReaderPuffer[3];
                Msg += (char)m_CardReaderPuffer[0]; Msg += (char)m_CardReaderPuffer[1];

                // get decimal code from hex code
                CID = Convert.ToUInt32(Msg, 16);
                m_CardReaderPufferPnt = 0;
            }
            else  //max 9 chars received -> wrong read -> deleting puffer
                m_CardReaderPufferPnt = 0;

            // Final step shared by all branches: when COMPortCardReaderConvFixN holds a positive
            // number, the result is left-padded with zeros to that width.
            int maxLen = -1;

            // An empty setting ends here; a non-numeric one becomes -1 and likewise changes
            // nothing.
            if (string.IsNullOrEmpty(Global.COMPortCardReaderConvFixN))
                return;

            try
            {
                maxLen = Convert.ToInt32(Global.COMPortCardReaderConvFixN);
            }
            catch
            {
                maxLen = -1;
            }

            if (maxLen > 0)
            {
                if (CIDStr.Length > 0)
                {
                    // PadLeft never shortens: with width 10, "12345" becomes "0000012345", while a
                    // 12-character code stays as it is.
                    CIDStr = CIDStr.PadLeft(maxLen, '0');
                    return;
                }
                else if (CID != 0)
                {
                    // A numeric result becomes a padded string here, and since the caller checks
                    // CIDStr first, type 6 hex formatting no longer applies once padding is
                    // configured: CID 12345 with width 8 gives "00012345".
                    CIDStr = CID.ToString(String.Format("D{0}", maxLen)); // 0000000000012345	// konvertuj pridej nuly
                    return;
                }

            }

            return;
        }

        /// <summary>
        /// Builds the final card string from text using the COMPortCardReader settings: keep the
        /// last N characters, parse as decimal or hex, optionally check a facility code, then
        /// shift, mask and format, and add the fixed prefix and suffix. CID is set as a side effect
        /// and is 0 when the card is rejected or parsing fails.
        /// </summary>
        private static string Common_CardID_Converter(ref string Msg, ref UInt64 CID)
        {
            string CIDStr = "";
            // Multi-chip handling depends on the length before the last-N trim: only a
            // 12-character text gets its value shifted right one extra bit.
            bool chipMulti = Global.COMPortIsMultiChip && Msg.Length == 12;

            // Example: LastNChar 6 turns "00A1B2C3D4" into "B2C3D4"; a setting longer than the
            // text keeps it whole.
            if (Global.COMPortCardReaderLastNChar > 0 && !string.IsNullOrEmpty(Msg))
                Msg = Msg.Substring(Math.Max(0, Msg.Length - Global.COMPortCardReaderLastNChar));

            // Conversion 0, or an empty text, skips all numeric work and returns the text as
            // received, still with prefix and suffix.
            if (!String.IsNullOrEmpty(Msg) && Global.COMPortCardReaderConv != 0)
            {
                // get initial CID from message (UInt64)
                try
                {
                    // Conversion 1 parses decimal, 2 parses hex, and any other non-zero value
                    // passes the text through unchanged.
                    if (Global.COMPortCardReaderConv == 1)                  // decimálny pôvodný tvar
                        CID = Convert.ToUInt64(Msg, 10);
                    else if (Global.COMPortCardReaderConv == 2)             // hexa pôvodný tvar
                        CID = Convert.ToUInt64(Msg, 16);
                    else                                                    // pass message string 
                        CIDStr = Msg;

                    // The numeric steps only run when the text was parsed into CID.
                    if (CIDStr.Length == 0)
                    {
                        // get CID by checking
                        if (Global.COMPortCardReaderFCID > 0)                   // ak to je nasa karta
                        {
                            // Some checking for FC/CC readers
                            UInt64 checkValue = CID;

                            // The facility check works on a copy: shift (negative values shift
                            // left), mask with the hex text COMPortCardReaderFCMASK, and compare
                            // the low 32 bits with COMPortCardReaderFCID. Example: CID 0x1A2B3C
                            // with FCSHR 16 gives 0x1A, which matches FCID 26.
                            if (Global.COMPortCardReaderFCSHR > 0)      // bitwise shift-right by several bits     - >> 
                                checkValue = checkValue >> Global.COMPortCardReaderFCSHR;
                            else if (Global.COMPortCardReaderFCSHR < 0) // bitwise shift-left by several bits      - <<
                                checkValue = checkValue << -Global.COMPortCardReaderFCSHR;

                            if (Global.COMPortCardReaderFCMASK != "")   // bitwise AND mask with number              - &
                            {
                                UInt64 nnn = Convert.ToUInt64(Global.COMPortCardReaderFCMASK, 16);
                                checkValue = checkValue & nnn;
                            }

                            // A divisor replaces the shifted and masked value: CID 1234567 with
                            // FCDIVD 100000 gives facility 12 and leaves card 34567 in CID.
                            if (Global.COMPortCardReaderFCDIVD > 0)     // divide mask with number                   - /
                            {
                                checkValue = CID / Convert.ToUInt32(Global.COMPortCardReaderFCDIVD);   // divide CID to get Card Code
                                CID = CID % Convert.ToUInt32(Global.COMPortCardReaderFCDIVD);          // remode of divide CID the get Card ID
                            }

                            // A mismatch rejects the card with CID 0 and an empty result.
                            if (Convert.ToInt32(checkValue & 0xFFFFFFFF) != Global.COMPortCardReaderFCID)
                            {
                                // not OUR card
                                CID = 0;
                                CIDStr = "";
                            }
                        }

                        // convert to final format
                        if (CID != 0)
                        {
                            // convert to CardID from CardCode
                            if (chipMulti)
                                CID = (CID >> 1);

                            // The same shift and mask settings, taken from COMPortCardReaderSHR
                            // and COMPortCardReaderMASK, are then applied to CID itself;
                            // continuing the example, CID 0x1A2B3C with mask FFFF gives 0x2B3C =
                            // 11068.
                            if (Global.COMPortCardReaderSHR > 0)        // bitwise shift-right by several bits     - >> 
                                CID = CID >> Global.COMPortCardReaderSHR;
                            else if (Global.COMPortCardReaderSHR < 0)   // bitwise shift-left by several bits      - <<
                                CID = CID << -Global.COMPortCardReaderSHR;

                            if (Global.COMPortCardReaderMASK != "")     // bitwise AND mask with number              - &
                            {
                                UInt64 nnn = Convert.ToUInt64(Global.COMPortCardReaderMASK, 16);
                                CID = CID & nnn;
                            }

                            // Output 1 is decimal, 2 is hex without leading zeros, 3 is hex padded
                            // to an even length with a trailing '0' ("ABC" becomes "ABC0");
                            // anything else returns the text as received.
                            if (Global.COMPortCardReaderConvTo == 1) // finálny je dec
                                CIDStr = CID.ToString();
                            else if (Global.COMPortCardReaderConvTo == 2) // finálny je hex
                            {
                                CIDStr = CID.ToString("X16");
                                CIDStr = CIDStr.TrimStart('0');
                            }
                            else if (Global.COMPortCardReaderConvTo == 3) // finálny je hex+parity
                            {
                                CIDStr = CID.ToString("X16");
                                CIDStr = CIDStr.TrimStart('0');

                                if (CIDStr.Length % 2 == 1)
                                    CIDStr = CIDStr + '0';
                            }
                            else                                        // pass message string
                                CIDStr = Msg;
                        }
                    }
                }
                catch
                {
                    // Invalid settings or text, such as a mask that is not hex, reject the card.
                    CID = 0;
                    CIDStr = "";
                }
            }
            else
                CIDStr = Msg;

            // Prefix and suffix only decorate a non-empty result: with FixB "X" and FixE "-1",
            // "11068" becomes "X11068-1".
            if (CIDStr != "")
            {
                if (Global.COMPortCardReaderConvFixB != "")
                    CIDStr = Global.COMPortCardReaderConvFixB + CIDStr;

                if (Global.COMPortCardReaderConvFixE != "")
                    CIDStr = CIDStr + Global.COMPortCardReaderConvFixE;
            }

            return CIDStr;
        }
        /// <summary>
        /// Periodic driver, to be called regularly after CardReaderInit: it drops a partial frame
        /// older than HWTimeOut ms, reports the link OK once a reply was seen, and runs the polling
        /// for types 13, 14 and 20.
        /// </summary>
        public static void Executing(int HWTimeOut)
        {
            if (CardReader_Inited)
            {
                CheckCardReaderPuffer(HWTimeOut);

                #region *************  Check Card Reader FIX Status            ********************
                // Only the type-14 and type-20 decoders in this class set CardReader_Received, and
                // their failure paths clear it again.
                if (CardReader_Received != "") // if received some command form cardreader
                {
                    DevBOARDs.ByVBACHN((Int32)FP_NAME.WINDOW, (Int32)DevSlots.DEV_CARD).SetState((Int32)DevConst.CONST_Port, (Int32)DevConst.CONST_Com,
                        (Int32)FIX_STATUS.OK, "COMM OK", false);
                }
                #endregion

                #region ****        ASIS initial code      ****
                if (Global.COMPortCardReaderType == 13)
                {
                    // The first call starts the timer and re-arms the first-code discard; after
                    // that, every time more than 1000 ms have passed, the buffer is cleared and a
                    // request is written.
                    if (!m_TMR_CardReader_ASIS.IsRunning)
                    {
                        m_TMR_CardReader_ASIS.Reset();
                        m_TMR_CardReader_ASIS.Start();
                        m_ASIS_FirstCardSink = true;
                    }
                    else if (m_TMR_CardReader_ASIS.ElapsedMilliseconds > 1000)
                    {
                        m_TMR_CardReader_ASIS.Reset();
                        ClearingCardReaderPuffer();

                        // reqest for read only - Normal ACK                 //  This module prepared for Normal ACK communication   //                    
                        Byte[] cmd = new Byte[] { 0x53, 0x00, 0x07, 0x00, 0x00, 0x60, 0x46 };     // 0x53 == 83      // C=60 -41h (‘A’): Activates 24Cxx device - 'SCAN Read loop else Proximity loop'
                        // The request goes out before the timer restarts, so the next one follows
                        // about a second later.
                        DeviceManager.ByID(Global.COMPortCardReader).Write(cmd, 0, cmd.Length);

                        m_TMR_CardReader_ASIS.Start();
                    }
                }
                else
                    m_TMR_CardReader_ASIS.Stop();
                #endregion

                #region ****        TWN4 communication      ****
                // Only type 14 is polled; type 15 shares the decoder but only receives.
                if (Global.COMPortCardReaderType == 14)    // TWN4, TWN4-BLE
                {
                    // Nothing happens until 2000 ms have passed since the last write.
                    if (CheckSendTimer())
                    {
                        //zisti ci nicaho nemame v poslanom, a teda sme neobdrzali odpoved z citacky
                        if (m_SentCommand != "")     // tak znova prikaz s citacky
                        {
                            // A pending command means the reader did not answer in time: it is
                            // resent unchanged, and on the fifth miss the link is marked FAIL, the
                            // identity strings are cleared and "Hello\r" becomes the pending
                            // command.
                            m_SentCommandCnt++;

                            // Resends do not reset the counter and nothing is sent at count 5, so
                            // the next check moves on to 6 and repeats "Hello\r" every 2000 ms
                            // until a reply clears the pending command.
                            if (m_SentCommandCnt == 5)
                            {
                                TraceLog.Log.InfoFormat("COMPortCardReader:          --> Card Reader in COM{0}  Communication Failed!!!!!!!!!!!!", Global.COMPortCardReader);
                                DevBOARDs.ByVBACHN((Int32)FP_NAME.WINDOW, (Int32)DevSlots.DEV_CARD).SetState((Int32)DevConst.CONST_Port, (Int32)DevConst.CONST_Com,
                                    (Int32)FIX_STATUS.FAIL, "COMM Failed!", false);
                                ClearCardReaderProperties();
                                m_SentCommand = "Hello\r";
                            }
                            else
                                SendCardReaderCommand_TWN4_BLE();
                        }
                        else
                        {
                            //vypytaj vlastnosti citacky
                            if (CardReader_Version == "")
                                SendCardReaderCommand_TWN4_BLE("V\r");
                            else if (CardReader_SerialNumber == "")
                                SendCardReaderCommand_TWN4_BLE("S\r");
                            else if (CardReader_RebootNumber == "")
                                SendCardReaderCommand_TWN4_BLE("R\r");
                            else if (CardReader_HostName == "")
                                SendCardReaderCommand_TWN4_BLE("N\r");
                            else if (CheckPingTimer_TWN4_BLE())
                            {    // posleme data len v pripade ze nemame co spracovat
                                // With nothing pending, missing identity values are requested one
                                // per cycle in the order version, serial number, reboot count,
                                // name; only when all are known does the keep-alive go out, after
                                // 2500 ms without traffic.
                                SendCardReaderCommand_TWN4_BLE("Hello\r");
                            }
                        }
                    }
                }
                #endregion

                #region ****        KYT communication      ****
                // Type 20: a pending command is retried with a growing delay; otherwise a status
                // request keeps the reader polled.
                if (Global.COMPortCardReaderType == 20)     // KYT
                {
                    if (m_SentCommand != "")
                    {
                        if (CheckSendTimer_KYT())
                        {

                            // Five misses in a row mark the link FAIL, clear the remembered codes,
                            // set status 0xFF so the next status reply counts as new, and drop the
                            // pending command so polling starts over.
                            m_SentCommandCnt++;
                            if (m_SentCommandCnt >= 5)
                            {
                                // The failure is logged only when SetState returns true.
                                if (DevBOARDs.ByVBACHN((Int32)FP_NAME.WINDOW, (Int32)DevSlots.DEV_CARD).SetState((Int32)DevConst.CONST_Port, (Int32)DevConst.CONST_Com,
                                    (Int32)FIX_STATUS.FAIL, "COMM Failed!", false))
                                {
                                    TraceLog.Log.InfoFormat("COMPortCardReader:          --> Card Reader in COM{0}  Communication Failed!!!!!!!!!!!!", Global.COMPortCardReader);
                                }
                                ClearCardReaderProperties_KYT();
                                CardReader_KYT_LastStatus = 0xFF;
                                m_SentCommand = "";
                                m_SentCommandCnt = 0;
                            }
                            else
                                SendCommand_KYT();
                        }

                    }
                    else
                    {
                        // While CardReader_KYT_GetSts is empty a status request goes out on every
                        // call with nothing pending; otherwise one is sent after 1500 ms since the
                        // last write.
                        if (CardReader_KYT_GetSts == "")    //init connection
                            SendCommand_KYT_GetStatus();
                        else
                        {   // double check - we can missing status signal in "bad" environment
                            if (CheckPingTimer_KYT())
                                SendCommand_KYT_GetStatus();
                        }
                    }

                }
                #endregion

            }
        }
        //---------------------------------------------------------------
        public static int const_TWN4_BLE_Ping_Time { get; } = 2500;
        /// <summary>
        /// Ping and send limits for type 14, in milliseconds; the timers are compared against them
        /// with a strict greater-than.
        /// </summary>
        public static int const_TWN4_BLE_Send_Time { get; } = 2000;
        /// <summary>
        /// Restarts the ping timer from zero; any write or decoded line calls it so keep-alives
        /// only follow silence.
        /// </summary>
        private static void RestartPingTimer()
        {
            m_TMR_CardReader_Ping.Stop();
            m_TMR_CardReader_Ping.Reset();
            m_TMR_CardReader_Ping.Start();
        }

        /// <summary>
        /// Timeout check on the shared send timer: 2000 ms for types 14 and 20, false for any other
        /// type; Executing uses it for type 14, while type 20 uses CheckSendTimer_KYT with its
        /// growing delay.
        /// </summary>
        private static bool CheckSendTimer()
        {
            if (Global.COMPortCardReaderType == 14)    // TWN4, TWN4-BLE
                return m_TMR_CardReader_Send.ElapsedMilliseconds > const_TWN4_BLE_Send_Time;
            else if (Global.COMPortCardReaderType == 20)     // KYT
                return m_TMR_CardReader_Send.ElapsedMilliseconds > const_KYT_Send_Time;

            return false;
        }

        private static void RestartSendTimer()
        {
            m_TMR_CardReader_Send.Stop();
            m_TMR_CardReader_Send.Reset();
            m_TMR_CardReader_Send.Start();
        }

        /// <summary>
        /// Called whenever a new command is sent so the failure limit counts only repeats of the
        /// same command.
        /// </summary>
        private static void ClearSentCommandCnt()
        {
            m_SentCommandCnt = 0;
        }

        private static void ClearSentPuffer()
        {
            m_SentCommand = "";
        }

        /// <summary>
        /// True only for type 14 once more than 2500 ms have passed since the last write or decoded
        /// line.
        /// </summary>
        private static bool CheckPingTimer_TWN4_BLE()
        {
            return Global.COMPortCardReaderType == 14       // TWN4, TWN4-BLE
                && m_TMR_CardReader_Ping.ElapsedMilliseconds > const_TWN4_BLE_Ping_Time;
        }

        /// <summary>
        /// Resends m_SentCommand without touching m_SentCommandCnt, so repeats keep counting toward
        /// the failure limit.
        /// </summary>
        private static void SendCardReaderCommand_TWN4_BLE()
        {
            Byte[] b = System.Text.Encoding.ASCII.GetBytes(m_SentCommand);

            DeviceManager.ByID(Global.COMPortCardReader).Write(b, 0, b.Length);
            RestartPingTimer();
            RestartSendTimer();

            // Keep-alives are logged only at debug level; other commands already at info level.
            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG ||
                (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO && !m_SentCommand.StartsWith("Hello")))
                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14  [TWN4, TWN4-BLE]  Send={0} ", m_SentCommand);
        }

        /// <summary>
        /// Sends a new command: writes its ASCII bytes, restarts both timers, makes it the pending
        /// command and resets the retry count.
        /// </summary>
        private static void SendCardReaderCommand_TWN4_BLE(string Command)
        {
            Byte[] b = System.Text.Encoding.ASCII.GetBytes(Command);
            DeviceManager.ByID(Global.COMPortCardReader).Write(b, 0, b.Length);
            RestartPingTimer();
            RestartSendTimer();
            m_SentCommand = Command;
            ClearSentCommandCnt();

            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG ||
                (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO && !m_SentCommand.StartsWith("Hello")))
                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14  [TWN4, TWN4-BLE]  Send={0} ", Command);
        }

        /// <summary>
        /// Parses one CR LF terminated line from a type-14 or type-15 reader. Returns 1 for
        /// recognised lines and -1 otherwise, including unknown lines and empty key codes, which
        /// are still discarded; msg carries a code for the caller, empty for status lines. Identity
        /// replies fill their properties and clear the pending command.
        /// </summary>
        private static int CheckCard_TWN4_BLE(ref int m_CardReaderPufferPnt, ref byte[] m_CardReaderPuffer, ref UInt64 cid, ref string msg, bool common_converter)
        {
            int rets = -1;  // no data

            msg = "";
            cid = 0;
            string s = "";

            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14  [TWN4, TWN4-BLE]  Count={0:0000}", m_CardReaderPufferPnt);

            try
            {
                bool GoodData = false;
                int MsgCnt;

                // The end of a line is a CR immediately followed by LF; MsgCnt stops at the CR and
                // so equals the length of the text.
                for (MsgCnt = 0; MsgCnt < m_CardReaderPufferPnt; MsgCnt++)
                {
                    // check last byte of card code = end of transmition
                    if (m_CardReaderPuffer[MsgCnt] == 0x0D && m_CardReaderPuffer[MsgCnt + 1] == 0x0A)
                    {
                        GoodData = true;
                        break;
                    }
                }

                if (GoodData)
                {
                    //zmazem nam konce
                    s = "";
                    // Bytes below space are dropped before matching.
                    for (int i = 0; i < MsgCnt; i++)
                    {
                        byte ch = m_CardReaderPuffer[i];
                        if (ch >= 32)
                            s += ((char)ch).ToString();
                    }

                    // Upper-casing makes the prefix checks case-insensitive and returns hex codes
                    // in capitals.
                    string  bigS = s.ToUpper(); 

                    CardReader_Received = bigS;
                    s = bigS;

                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14  [TWN4, TWN4-BLE]  Cnt={0:0000}   Msg={1}", MsgCnt, s);

                    // Key code: the text after the prefix goes to PassKeyDecoder, a decode failure
                    // yields an empty code, and the result is also stored under KEY_CARD_RAWLOG.
                    if (s.StartsWith("BLECODE="))
                    {
                        // BLE code
                        s = s.Remove(0, 8);

                        string BLE = "";
                        if (s.Length > 0)
                        {
                            try
                            {
                                BLE = new PassKeyDecoder().GetDecryptedCode(s);
                            }
                            catch
                            {
                                BLE = "";
                            }

                            rets = 1;
                        }
                        msg = BLE;

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14  [TWN4, TWN4-BLE]  BLECode={0} ", msg);

                        DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_RAWLOG, 1, DateTime.UtcNow, "BLECode=" + msg, false);
                    }
                    else if (s.StartsWith("CARDCODE="))
                    {
                        // Card code
                        s = s.Remove(0, 9);

                        // Card code: the text after the prefix is kept in msg; a type-14 reader
                        // then parses it as hex into cid, e.g. "00A1B2" gives 41394, and a non-hex
                        // code leaves cid 0 with msg still holding the text.
                        msg = s;
                        MsgCnt = msg.Length;

                        if (msg.Length > 0)
                        {
                            s = "";

                            // For type 15 with order 1, up to 16 characters are reversed in pairs
                            // before conversion; otherwise only characters above space are kept.
                            if (common_converter && Global.COMPortCardReaderOrder == 1)
                            {
                                if (MsgCnt >= 16) { s += msg[14]; s += msg[15]; }
                                if (MsgCnt >= 14) { s += msg[12]; s += msg[13]; }
                                if (MsgCnt >= 12) { s += msg[10]; s += msg[11]; }
                                if (MsgCnt >= 10) { s += msg[8]; s += msg[9]; }
                                if (MsgCnt >= 8) { s += msg[6]; s += msg[7]; }
                                if (MsgCnt >= 6) { s += msg[4]; s += msg[5]; }
                                if (MsgCnt >= 4) { s += msg[2]; s += msg[3]; }
                                if (MsgCnt >= 2) { s += msg[0]; s += msg[1]; }
                            }
                            else
                            {
                                for (int i = 0; i < MsgCnt; i++)
                                {
                                    byte ch = (byte)msg[i];
                                    if (ch > 32)
                                        s += ((char)ch).ToString();
                                }
                            }

                            // get decimal code from hex code
                            try
                            {
                                // Type 15 replaces msg with the converter's output, and the
                                // converter may also set cid.
                                if (common_converter)
                                    msg = Common_CardID_Converter(ref s, ref cid);
                                else
                                {
                                    cid = Convert.ToUInt64(msg, 16);
                                }
                            }
                            catch
                            {
                                cid = 0;
                            }
                        }

                        rets = 1;

                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14  [TWN4, TWN4-BLE]  CARDCode={0} ", msg);

                        DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_RAWLOG, 1, DateTime.UtcNow, "CARDCode="+msg, false);
                    }
                    else if (s.StartsWith("BLE="))
                    {
                        // rawCID - ignore this data
                        s = s.Remove(0, 4);
                        // msg receives the text after the prefix with result 1, so
                        // ProcessCardReadePuffer passes it on as CIDStr.
                        msg = s;
                        rets = 1;
                        if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                            TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 14  [TWN4, TWN4-BLE]  BLE={0} ", msg);
                    }
                    else if (s.StartsWith("TWN4-HELLO!"))
                    {
                        // hello
                        DevBOARDs.ByVBACHN((Int32)FP_NAME.WINDOW, (Int32)DevSlots.DEV_CARD).SetState((Int32)DevConst.CONST_Port, (Int32)DevConst.CONST_Com, 
                                (Int32)FIX_STATUS.OK, "COMM OK", false);
                        // The hello reply only confirms the link: communication state OK and
                        // pending command cleared.
                        msg = "";
                        rets = 1;
                        ClearSentPuffer();
                    }
                    else if (s.StartsWith("VERSION:"))
                    {
                        // Each identity reply stores its value in the matching property and
                        // database key, which stops Executing from asking for it again.
                        s = s.Remove(0, 8);
                        DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_VERSION, 1, DateTime.UtcNow, s, false);
                        CardReader_Version = s;

                        msg = "";
                        rets = 1;
                        ClearSentPuffer();
                    }
                    else if (s.StartsWith("SERIALNUM:"))
                    {
                        s = s.Remove(0, 10);
                        DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_SN, 1, DateTime.UtcNow, s, false);
                        CardReader_SerialNumber = s;

                        msg = "";
                        rets = 1;
                        ClearSentPuffer();
                    }
                    else if (s.StartsWith("TWN4-REBOOT NUMBER:"))
                    {
                        // převeď reboot number z hexa do decimálního zápisu
                        s = s.Remove(0,19);
                        int s_dec;
                        try
                        {
                            // The reboot count arrives in hex and is stored in the database in
                            // decimal, "1A" as 26, or -1 when unparsable.
                            s_dec = Convert.ToInt32(s, 16);
                        }
                        catch
                        {
                            s_dec = -1;
                        }
                        DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_REBOOTNUM, 1, DateTime.UtcNow, s_dec.ToString(), false);
                        // The property keeps the hex text as received.
                        CardReader_RebootNumber = s;

                        msg = "";
                        rets = 1;
                        ClearSentPuffer();
                    }
                    else if (s.StartsWith("NAME:"))
                    {
                        s = s.Remove(0, 5);
                        DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_HOSTNAME, 1, DateTime.UtcNow, s, false);
                        CardReader_HostName = s;

                        msg = "";
                        rets = 1;
                        ClearSentPuffer();

                        // When the reader's name differs from Global.SYS_MachineName, ignoring
                        // case, the command "N" plus that name and CR is sent at once and becomes
                        // the pending command.
                        if(String.Compare(CardReader_HostName, Global.SYS_MachineName, true) != 0)
                            SendCardReaderCommand_TWN4_BLE("N" + Global.SYS_MachineName + "\r");

                    }
                    // Every terminated line is consumed, recognised or not.
                    m_CardReaderPufferPnt = 0;      // return;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }

                // Fifty bytes without CR LF are dropped.
                if (m_CardReaderPufferPnt >= 50)
                {
                    m_CardReaderPufferPnt = 0;      // return;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
            }

            return rets;
        }

        /// <summary>
        /// Checks a buffered type-13 reply: -1 while fewer than 6 bytes or fewer than the length
        /// byte at index 2 announces, -2 when the first byte is not 0x53, 1 with the text payload
        /// of a reply whose byte 5 is 0x51, and 0 for anything else such as the 7-byte
        /// acknowledgement. The buffer is not cleared here.
        /// </summary>
        private static int CheckCard_ASIS(ref int PufferPnt, ref byte[] Puffer, ref UInt64 cid, ref string msg)
        {
            int rec = -1; int len; cid = 0; msg = "";

            if (PufferPnt >= 6)
            {
                // Index 2 holds the total reply length, used both for the wait and for the payload
                // size.
                len = Puffer[2];      // vlastný pocet znakov odpovede
                if (PufferPnt < len)
                    return rec;

                #region ******** start s citackou  - 0x53 ************
                if (Puffer[0] != C_ASIS_START)
                    return -2;

                // Normal Ack - Anti-collision : In the TCL: 01, In the PCD: 02, SW-RF mode : 03.

                if (len == 7)
                {
                    if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                        TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 13 [ASIS]    Msg=Normal ACK");

                    CardReader_RAWStr = "";
                }
                else if (len > 7 && Puffer[5] == 0x51)
                {
                    // The payload runs from index 6 to just before the final byte: a length of 11
                    // gives the 4 bytes at indexes 6 to 9, decoded as UTF-8.
                    int ismsg = len - 7;           // 1 - len of long message
                    msg = System.Text.UTF8Encoding.UTF8.GetString(Puffer, 6, ismsg);
                    // cid 1 only flags success; the caller replaces it with 0 and reports the
                    // text.
                    cid = 1;

                    CardReader_RAWStr = "";
                    return 1;
                }

                rec = 0;

                #endregion
            }

            return rec;
        }

        #region STP card reader protocol decoding
        // protocol is "STK"
        // version = 0x00
        // packetType = 0x02 - command / 0x03 - response
        // protocolType = 0x01
        // command = 0x04 - send data to card / 0x08 - result of convertion
        // []
        // ETX = 0x03
        public static int CheckCard_STP_Tiris(ref int PufferPnt, ref byte[] Puffer, ref UInt64 CID, ref string Msg)
        {
            // Returns -1 while waiting for 6 bytes or the announced length and after clearing a
            // bad start byte; 0 until the final byte is ETX; 1 for a ping; 2 with CID and 8-digit
            // hex Msg for a card; -2 to -5 for rejected frames, all cleared.
            int rec = -1; 
            int len;
            CID = 0;
            Msg = "";

            int i;

            #region *** check puffer and command for basic message parsing ***
            if (PufferPnt >= 6)
            {
                if (Puffer[0] != 0x02)      // STX is not OK
                {
                    PufferPnt = 0;      // clear
                    Array.Clear(Puffer, 0, Puffer.Length);
                    return rec;
                }

                // Index 1 holds the full frame length, start and end bytes included.
                len = Puffer[1];      // rename to length of complete packet
                if (PufferPnt < len)
                    return rec;

                rec = 0;

                // GetLastByte does not count escape bytes, so for an escaped frame the ETX check
                // lands on its real last byte.
                if (GetLastByte(0, ref Puffer, len) != 0x03)    // ETX is not OK
                    return rec;

                // Frames announcing more than 64 bytes are dropped with -5.
                if (Puffer[0] == 0x02 && Puffer[1] <= 64)           // some lenght checking
                {
                    // prepare working structure
                    byte LRC = 0;
                    len = Puffer[1];
                    byte[] MyPacket = new byte[len + 512];
                    // GetMessage copies len bytes with escapes resolved, each 0x01 plus the next
                    // byte turning into that byte masked to 7 bits.
                    GetMessage(0, ref Puffer, ref MyPacket, len);
                    i = 1;                              // exclude STX and ETX

                    // check puffer
                    if (PufferPnt >= len)
                    {
                        // LRC ok ?
                        if (MyPacket[0] == 0x02 && MyPacket[len - 1] == 0x03)
                        {
                            // The command byte at index 3 selects ping or card; any other value is
                            // rejected with -3.
                            if (MyPacket[3] == 0x90) // Ping
                            {
                                PufferPnt = 0;      // clear
                                Array.Clear(Puffer, 0, Puffer.Length);
                                rec = 1;
                            }
                            else if (MyPacket[3] == 0x91) // Card
                            {
                                // convert last 4 bytes
                                int CRCLen = len - 2;
                                // XOR over indexes 1 to len-2 must come to 0, so the check byte
                                // just before ETX has to cancel all bytes from the length on.
                                i = 1;
                                for (; CRCLen > 0; CRCLen--)
                                {
                                    LRC ^= MyPacket[i];
                                    i++;
                                }

                                // Data starts at index 4 and is len-6 bytes long, at least 4
                                // required; with len 10 the bytes at 4 to 7 are packed big-endian,
                                // 12 34 56 78 giving CID 0x12345678 and Msg "12345678".
                                int ConvLen = len - 4 - 2;
                                if (LRC == 0 && ConvLen >= 4)
                                {
                                    i = 0;
                                    CID = 0;
                                    UInt64 dmpCID = 0;
                                    for (; ConvLen > 0; ConvLen--)
                                    {
                                        dmpCID = MyPacket[4 + i];
                                        CID = CID << 8;
                                        CID |= dmpCID;
                                        i++;
                                    }

                                    Msg = CID.ToString("X8");
                                    TraceLog.Log.DebugFormat("STP Card ID:  [{0}] Hex    [{1}]", Msg, CID);

                                    PufferPnt = 0;      // clear
                                    Array.Clear(Puffer, 0, Puffer.Length);
                                    rec = 2;
                                }
                                else // CRC not ok
                                {
                                    // A failed check stores a hex dump of the buffer in Msg for
                                    // logging before the buffer is cleared.
                                    Msg = "Wrong CRC: ";
                                    i = 0;
                                    while (PufferPnt > 0)
                                    {
                                        byte BBB = Puffer[i];
                                        Msg += BBB.ToString("X2") + " ";
                                        i++;
                                        PufferPnt--;
                                    }

                                    // something wrong - clear
                                    PufferPnt = 0;
                                    Array.Clear(Puffer, 0, Puffer.Length);
                                    rec = -2;
                                }
                            }
                            else   // CMD is not OK
                            {
                                Msg = "Wrong CMD!! ";
                                // wrong packet - clear
                                PufferPnt = 0;
                                Array.Clear(Puffer, 0, Puffer.Length);
                                rec = -3;
                            }
                        }
                        else    // LRC is not OK
                        {
                            Msg = "Wrong Packet: ";
                            i = 0;
                            while (PufferPnt > 0)
                            {
                                byte BBB = Puffer[i];
                                Msg += BBB.ToString("X2") + " ";
                                i++;
                                PufferPnt--;
                            }

                            PufferPnt = 0;      // clear
                            Array.Clear(Puffer, 0, Puffer.Length);
                            rec = -4;
                        }
                    }   // Packet complete
                }
                else
                {
                    PufferPnt = 0;
                    Array.Clear(Puffer, 0, Puffer.Length);
                    rec = -5;
                }

            }
            #endregion

            return rec;
        }
        #endregion

        #region Caller Id Criterion 38400 protocol decoding
        // protocol is "STX + LENGTH + TYPE + COMMAND + DATA + ETX";
        public static int CheckCard_Criterion_38400(ref int PufferPnt, ref byte[] Puffer, ref UInt64 CID, ref string Msg)
        {
            // Returns -1 while waiting or after clearing a bad start byte, 0 until both end-byte
            // checks pass, 2 with a decimal CID for a complete frame of at least 4 payload bytes,
            // and -2, -4 or -5 for rejected frames, which are cleared.
            const byte STX = 0x02;

            int rec = -1;
            int len;
            CID = 0;
            Msg = "";

            #region *** check puffer and command for basic message parsing ***
            if (PufferPnt >= 6)
            {
                if (Puffer[0] != STX)      // STX is not OK
                {
                    PufferPnt = 0;      // clear
                    Array.Clear(Puffer, 0, Puffer.Length);
                    return rec;
                }

                // The wait compares the buffered count with the payload length n from index 3
                // only; the end-byte checks then look at the byte reached after walking n+5 bytes
                // and at index n+5 of the copied frame.
                len = Puffer[3];      // payload lenght is in [3]
                if (PufferPnt < len)
                    return rec;

                rec = 0;

                if (GetLastByte(0, ref Puffer, (len + 5)) != 0x03)    // ETX is not OK
                    return rec;

                // A value above 64 at index 1 rejects the frame with -5.
                if (Puffer[0] == 0x02 && Puffer[1] <= 64)           // some lenght checking
                {
                    // prepare working structure
                    byte LRC = 0;
                    len = Puffer[3] + 5;
                    byte[] MyPacket = new byte[len + 512];
                    // Copies n+6 bytes, indexes 0 through n+5.
                    Array.Copy(Puffer, MyPacket, len + 1);
                    int i = 1;                              // exclude STX and ETX

                    // check puffer
                    if (PufferPnt >= len)
                    {
                        //  ETX is ok
                        if (MyPacket[0] == 0x02 && MyPacket[len] == 0x03)
                        {
                            // convert last 4 bytes
                            int ConvLen = len - 5;
                                // Payload bytes from index 4 are packed big-endian and reported in
                                // decimal: 01 02 03 04 gives 16909060.
                                if (LRC == 0 && ConvLen >= 4)
                                {
                                    i = 0;
                                    CID = 0;
                                    UInt64 dmpCID = 0;
                                    for (; ConvLen > 0; ConvLen--)
                                    {
                                        dmpCID = MyPacket[4 + i];
                                        CID = CID << 8;
                                        CID |= dmpCID;
                                        i++;
                                    }

                                    Msg = CID.ToString();
                                    TraceLog.Log.DebugFormat("Desfire Card ID:  Msg=[{0}]   CID=[{1}]", Msg, CID);

                                    PufferPnt = 0;      // clear
                                    Array.Clear(Puffer, 0, Puffer.Length);
                                    rec = 2;
                                }
                                else // CRC not ok
                                {
                                    Msg = "Wrong CRC: ";
                                    i = 0;
                                    while (PufferPnt > 0)
                                    {
                                        byte BBB = Puffer[i];
                                        Msg += BBB.ToString("X2") + " ";
                                        i++;
                                        PufferPnt--;
                                    }

                                    // something wrong - clear
                                    PufferPnt = 0;
                                    Array.Clear(Puffer, 0, Puffer.Length);
                                    rec = -2;
                                }
                        }
                        else    // ETX is not OK
                        {
                            Msg = "Wrong Packet: ";
                            i = 0;
                            while (PufferPnt > 0)
                            {
                                byte BBB = Puffer[i];
                                Msg += BBB.ToString("X2") + " ";
                                i++;
                                PufferPnt--;
                            }

                            PufferPnt = 0;      // clear
                            Array.Clear(Puffer, 0, Puffer.Length);
                            rec = -4;
                        }
                    }   // Packet complete
                }
                else
                {
                    PufferPnt = 0;
                    Array.Clear(Puffer, 0, Puffer.Length);
                    rec = -5;
                }

            }
            #endregion

            return rec;
        }
        #endregion

        #region Legend - special with MSB / LSB changes
        /// <summary>
        /// Parses a framed reply for types 3 and 4: byte 0 is the frame length L, byte 1 must be
        /// 0x79, and byte L must equal the XOR of bytes 0 to L-1. A 24-bit data length in bytes 2
        /// to 4 decides how the code from byte 6 on is read. Returns the code as a number with its
        /// text in Msg, or 0, and resets the count once a complete frame was judged.
        /// </summary>
        public static UInt64 CheckCard_Legend(ref int PufferPnt, ref byte[] Puffer, ref string Msg)
        {
            UInt64 CID = 0;
            Msg = "";

            #region *** check puffer and command for basic message parsing ***
            if (PufferPnt >= 1)
            {
                int i = 0;

                // Nothing happens until at least L bytes are buffered.
                int CRCLen = Puffer[0];
                if (PufferPnt >= CRCLen)
                {
                    if (Puffer[1] == 0x79)
                    {
                        // LRC (toto by malo byt v poriadku protokolom XOR)
                        byte LRC = 0;
                        int PrimLen = CRCLen;
                        i = 0;
                        for (; PrimLen > 0; PrimLen--)
                        {
                            LRC ^= Puffer[i];
                            i++;
                        }

                        if (LRC == Puffer[CRCLen])   // is data valid?
                        {
                            int myLen = 0;
                            myLen |= (Puffer[2] << 16);
                            myLen |= (Puffer[3] << 8);
                            myLen |= Puffer[4];

                            // Data lengths outside 1 to 9 leave CID 0 and Msg empty, yet still
                            // consume the frame.
                            if (myLen > 0 && myLen <= 9)
                            {
                                // Lengths 1 to 5 mean binary bytes: length-1 bytes from index 6
                                // printed as hex, so 12 34 56 78 give "12345678" = 305419896.
                                if (myLen <= 5)
                                {
                                    myLen--;        // -> tolko k nam chodi
                                    i = 0;
                                    for (; myLen > 0; myLen--)
                                    {
                                        Msg += Puffer[6 + i].ToString("X2");
                                        i++;
                                    }
                                    CID = Convert.ToUInt32(Msg, 16);
                                }
                                else
                                {
                                    // Lengths 6 to 9 mean the code arrives as text: length-1
                                    // characters such as "0012ABCD", parsed as hex to 1223629.
                                    myLen--;        // -> tolko k nam chodi
                                    i = 0;
                                    for (; myLen > 0; myLen--)
                                    {
                                        Msg += (char)Puffer[6 + i];
                                        i++;
                                    }
                                    CID = Convert.ToUInt32(Msg, 16);
                                }
                            }

                            // Only the count is reset; the bytes stay in the array until
                            // overwritten.
                            PufferPnt = 0;      // clear
                        }
                        else    // clear all
                            PufferPnt = 0;
                    }
                    else
                        PufferPnt = 0;
                }
            }
            #endregion

            return CID;
        }
        #endregion

        // ------------------------------------------
        private static void CheckCardReaderPuffer(int TimeOut)
        {
            // check for timeout
            if (m_CardReaderPufferPnt > 0 &&
                m_TMR_CardReader_HW.ElapsedMilliseconds > TimeOut)
            {
                // Fires only with bytes pending and no new chunk for longer than TimeOut ms, so an
                // interrupted frame cannot merge with the next read.
                ClearingCardReaderPuffer();
                m_TMR_CardReader_HW.Stop(); m_TMR_CardReader_HW.Reset();
                TraceLog.Log.Info("Clearing CardReader puffer - because of hardware");
            }
        }

        /// <summary>
        /// Drops all buffered bytes and stops the hardware timer; for type 99 the raw dump of what
        /// was dropped or consumed is first stored under KEY_CARD_RAWLOG.
        /// </summary>
        private static void ClearingCardReaderPuffer()
        {
            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
            {
                if (CardReader_RAWStr.Length > 0 && m_CardReaderPufferPnt > 0)
                    TraceLog.Log.DebugFormat("COM_CARD Clearing: ========> Pnt={0}    RAW={1}", m_CardReaderPufferPnt, CardReader_RAWStr);
            }

            // Resetting the count before clearing the array keeps the state consistent for the
            // next chunk.
            m_CardReaderPufferPnt = 0;
            Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
            m_TMR_CardReader_HW.Stop(); m_TMR_CardReader_HW.Reset();

            // log only BT Scanner data
            if (Global.COMPortCardReaderType == 99 && CardReader_RAWStr != null && CardReader_RAWStr.Length>0)
                DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_RAWLOG, 1, DateTime.UtcNow, CardReader_RAWStr, false);

            CardReader_RAWStr = "";
        }

        /// <summary>
        /// Restarts the hardware gap timer from zero.
        /// </summary>
        private static void RestartCardReaderHWTimer()
        {
            m_TMR_CardReader_HW.Stop(); m_TMR_CardReader_HW.Reset();
            m_TMR_CardReader_HW.Start();
        }

        //---------------------------------------------------------------
        public static int const_KYT_Ping_Time { get; } = 1500;
        /// <summary>
        /// Ping and base send limits for type 20, in milliseconds.
        /// </summary>
        public static int const_KYT_Send_Time { get; } = 2000;

        /// <summary>
        /// True only for type 20 once more than 1500 ms have passed since the last write or decoded
        /// reply.
        /// </summary>
        private static bool CheckPingTimer_KYT()
        {
            return Global.COMPortCardReaderType == 20       // KYT
                && m_TMR_CardReader_Ping.ElapsedMilliseconds > const_KYT_Ping_Time;
        }

        private static bool CheckSendTimer_KYT()
        {
            // With count 4 the wait is 4000 ms; after that miss Executing reaches five and gives
            // up.
            int SendTime = const_KYT_Send_Time + (int)(500 * m_SentCommandCnt); //2000 ms just for first, then 2,5s, 3s and 3.5s
            return m_TMR_CardReader_Send.ElapsedMilliseconds > SendTime;
        }

        /// <summary>
        /// Same ping timer as RestartPingTimer; this name is used by the type-20 senders.
        /// </summary>
        private static void RestartPingTimer_KYT()
        {
            m_TMR_CardReader_Ping.Stop();
            m_TMR_CardReader_Ping.Reset();
            m_TMR_CardReader_Ping.Start();
        }

        private static void RestartSendTimer_KYT()
        {
            m_TMR_CardReader_Send.Stop();
            m_TMR_CardReader_Send.Reset();
            m_TMR_CardReader_Send.Start();
        }

        /// <summary>
        /// Resends the pending command by name; the count is saved and restored because the
        /// card-number and stripe senders reset it, so repeats still count toward the limit of
        /// five.
        /// </summary>
        private static void SendCommand_KYT()
        {
            TraceLog.Log.WarnFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT] Warning!! Repeat command => {0} ", m_SentCommand);
            int SentCnt = m_SentCommandCnt;
            switch (m_SentCommand)
            {

                case "GetSts":
                    SendCommand_KYT_GetStatus();
                    break;
                case "GetMifare":
                    SendCommand_KYT_GetMifare();
                    break;
                case "GetMS":
                    SendCommand_KYT_GetMS();
                    break;
                default:
                    // An unknown name is only logged; it stays pending and is retried until the
                    // limit.
                    TraceLog.Log.ErrorFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT] Error!! Unknown command => {0} ", m_SentCommand);
                    break;

            }
            m_SentCommandCnt = SentCnt;
        }

        /// <summary>
        /// Status request; unlike the other two senders it leaves the retry count unchanged.
        /// </summary>
        private static void SendCommand_KYT_GetStatus()
        {
            byte[] b = { 0x02, 0x00, 0x01, 0x53, 0x03, 0x51 };
            DeviceManager.ByID(Global.COMPortCardReader).Write(b, 0, b.Length);
            RestartPingTimer_KYT();
            RestartSendTimer_KYT();
            m_SentCommand = "GetSts";

            // Routine status polls are logged only at debug level.
            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG ||
                (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO && !m_SentCommand.StartsWith("GetSts")))
                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT]  Send => {0} ", m_SentCommand);
        }

        /// <summary>
        /// Card-number request, sent after a status reply shows both 0xC0 bits; resets the retry
        /// count.
        /// </summary>
        private static void SendCommand_KYT_GetMifare()
        {
            byte[] b = { 0x02, 0x00, 0x03, 0x46, 0x30, 0x35, 0x03, 0x43 };
            DeviceManager.ByID(Global.COMPortCardReader).Write(b, 0, b.Length);
            RestartPingTimer_KYT();
            RestartSendTimer_KYT();
            m_SentCommand = "GetMifare";
            ClearSentCommandCnt();

            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG ||
                (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO && !m_SentCommand.StartsWith("GetSts")))
                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT]  Send => {0} ", m_SentCommand);
        }

        /// <summary>
        /// Stripe request, sent after a status reply shows both 0x18 bits; resets the retry count.
        /// </summary>
        private static void SendCommand_KYT_GetMS()
        {
            byte[] b = { 0x02, 0x00, 0x01, 0x4D, 0x03, 0x4F };
            DeviceManager.ByID(Global.COMPortCardReader).Write(b, 0, b.Length);
            RestartPingTimer_KYT();
            RestartSendTimer_KYT();
            m_SentCommand = "GetMS";
            ClearSentCommandCnt();

            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG ||
                (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO && !m_SentCommand.StartsWith("GetSts")))
                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT]  Send => {0} ", m_SentCommand);
        }

        /// <summary>
        /// Clears the reply kind and remembered codes, so the same card is written again after a
        /// communication failure.
        /// </summary>
        private static void ClearCardReaderProperties_KYT()
        {
            CardReader_Received = "";
            CardReader_KYT_GetMifare = "";
            CardReader_KYT_GetMS = "";
        }

        /// <summary>
        /// Parses one reply frame from the start of a type-20 buffer. A frame needs 0x02 0x00, a
        /// non-zero length at index 2, 0x50 (data) or 0x4E (acknowledgement) at index 3, and 0x03
        /// as the second-to-last buffered byte. Returns 1 for status and stripe replies, 0 for
        /// card-number and other data replies, 2 for acknowledgements, -1 otherwise.
        /// </summary>
        private static int CheckCard_KYT(ref int m_CardReaderPufferPnt, ref byte[] m_CardReaderPuffer, ref UInt64 cid, ref string msg, bool common_converter)
        {
            int rets = -1;  // no data
            msg = "";
            cid = 0;

            byte[] donemsg = new byte[1];

            if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_DEBUG)
                TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT]  Count={0:0000}", m_CardReaderPufferPnt);

            try
            {
                bool GoodData = false;
                int Cnt = 0;
                if (m_CardReaderPufferPnt > 4 && m_CardReaderPuffer[0] == 0x02 && m_CardReaderPuffer[1] == 0x00 && 
                    m_CardReaderPuffer[2] > 0x00 && m_CardReaderPuffer[3] == 0x50 && m_CardReaderPuffer[m_CardReaderPufferPnt - 2] == 0x03)
                {
                    // The length byte counts from index 3 on, so donemsg[0] is 0x50 and the data
                    // begins at donemsg[1].
                    Cnt = m_CardReaderPuffer[2];
                    donemsg = new byte[Cnt];
                    Array.Copy(m_CardReaderPuffer, 3, donemsg, 0, Cnt);
                    GoodData = true;
                }
                else if (m_CardReaderPufferPnt > 4 && m_CardReaderPuffer[0] == 0x02 && m_CardReaderPuffer[1] == 0x00 &&
                    m_CardReaderPuffer[2] > 0x00 && m_CardReaderPuffer[3] == 0x4E && m_CardReaderPuffer[m_CardReaderPufferPnt - 2] == 0x03)
                {
                    // Normal response, remove all and keep going.
                    m_CardReaderPufferPnt = 0;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                    rets = 2;
                }

                if (GoodData)
                {
                    // Any data reply ends the wait for the pending command.
                    ClearSentCommandCnt();
                    ClearSentPuffer();
                    rets = 1; // valid data 
                    cid = 0;
                    msg = "";
                    switch (Cnt)
                    {

                        // Status reply; its byte is acted on only when it differs from the last
                        // one, so a card left on the reader is read once.
                        case 2:
                            CardReader_Received = "STS";
                            byte KYT_Status = donemsg[1];

                            if (CardReader_KYT_LastStatus != KYT_Status)
                            {
                                CardReader_KYT_LastStatus = KYT_Status;
                                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT]          GetSts=[0x{0:X2}]", donemsg[1]);
                                // Both 0xC0 bits request a card-number read, both 0x18 bits a
                                // stripe read, and neither 0xC0 bit clears the remembered codes;
                                // e.g. status 0xC4 asks for the card number.
                                if ((KYT_Status & 0xC0) == 0xC0)                     //Command +Tag ready
                                    SendCommand_KYT_GetMifare();
                                else if ((KYT_Status & 0x18) == 0x18)               //MS +Tag ready
                                    SendCommand_KYT_GetMS();
                                else if ((KYT_Status & 0xC0) == 0x00)               //NOTHING
                                {
                                    CardReader_KYT_LastMifare = "";
                                    CardReader_KYT_LastMS = "";
                                }
                            }
                            break;
                        case 6:
                            CardReader_Received = "MF";
                            msg = "0";
                            cid = 0;
                            // Data bytes donemsg[2] to donemsg[5] are packed with donemsg[5] most
                            // significant: 01 02 03 04 gives 0x04030201 = 67305985.
                            for (int ii = Cnt - 2; ii > 0; ii--)
                            {
                                cid = cid << 8;
                                byte dmpCID = donemsg[2 + ii - 1];
                                cid |= dmpCID;
                            }
                            msg = cid.ToString();
                            cid = 0;
                            if (CardReader_KYT_LastMifare != msg)
                            {
                                CardReader_KYT_LastMifare = msg;
                                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT]  Mifare Code=[{0}] ", msg);
                                // Card numbers go to KEY_CARD_LAST_READ only when they change;
                                // both paths return 0, so ProcessCardReadePuffer reports nothing
                                // under KEY_CARD_ID.
                                DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_LAST_READ,
                                    1, DateTime.UtcNow, msg, false);
                                rets = 0;
                            }
                            else
                                rets = 0;
                            break;
                        case 0x22:
                            CardReader_Received = "MS";
                            msg = "";
                            cid = 0;
                            // For a 34-byte reply this reads 24 characters from donemsg[6] and
                            // keeps the first 8 as the stripe code.
                            int ii_2 = Cnt - 2 - 4 - 4;  // posledné dva bajty sú kontra kód, potom ejectujeme 4 bajty, a končíme - takýchto pokusov môže byť niekoľko,
                                                         // kontrošitujeme zatiaľ len na prvé 4
                            int j = 0;
                            for (; ii_2 > 0; ii_2--)
                            {
                                char dmpCID = (char)donemsg[6 + j];
                                msg += dmpCID;
                                j++;
                            }
                            msg = msg.Substring(0, 8);
                            cid = 0;
                            if (CardReader_KYT_LastMS != msg)
                            {
                                CardReader_KYT_LastMS = msg;
                                if (TraceLog.LoggingLevel >= (int)TrcLvl.TRC_INFO)
                                    TraceLog.Log.DebugFormat("COM_CARD: <-- COMPortCardReaderType = 20  [KYT]  M/S Code=[{0}] ", msg);
                                // A changed code is written under KEY_CARD_ID here; result 1 also
                                // hands it to the caller, which reports it as CIDStr whether or
                                // not it changed.
                                DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_ID,
                                    1, DateTime.UtcNow, msg, false);
                            }
                            rets = 1;
                            break;
                        // Any other data length is consumed without a result.
                        default:
                            cid = 0;
                            msg = "";
                            rets = 0;
                            break;
                    }

                    // A recognised frame clears the whole buffer, including anything that arrived
                    // after it.
                    m_CardReaderPufferPnt = 0;      // return;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }

                // Fifty bytes without a recognised frame are dropped.
                if (m_CardReaderPufferPnt >= 50)
                {
                    m_CardReaderPufferPnt = 0;      // return;
                    Array.Clear(m_CardReaderPuffer, 0, m_CardReaderPuffer.Length);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("ERROR!!! COM_CARD: <-- Count={0:0000}  Exception:{1}", m_CardReaderPufferPnt, ex.Message);
            }

            return rets;
        }
        #region Tool methods
        /// <summary>
        /// Returns the byte reached after walking MsgLen bytes from Pnt, where an escape byte 0x01
        /// does not count toward the length. Example: 02 05 01 83 03 with MsgLen 4 returns 0x03.
        /// </summary>
        private static byte GetLastByte(int Pnt, ref byte[] Puffer, int MsgLen)
        {
            byte BBB = 0;

            // search the beginning
            while (MsgLen > 0)
            {
                // check last byte of card code
                BBB = Puffer[Pnt];

                // workout the control characters
                if (BBB == 0x01)
                    MsgLen++;

                MsgLen--;
                Pnt++;
            }

            return BBB;
        }

        /// <summary>
        /// Copies Len bytes from Puf starting at Pnt into MsgPuf, resolving escapes: 0x01 followed
        /// by 0x83 becomes one byte 0x03, so MsgPuf is shorter in the source than the bytes it
        /// reads.
        /// </summary>
        private static void GetMessage(int Pnt, ref byte[] Puf, ref byte[] MsgPuf, int Len)
        {
            // get message from puffer
            int i = Len;
            int j = Pnt;
            int k = 0;

            for (; i > 0; i--)
            {
                byte BBB = Puf[j];

                // workout the control characters
                if (BBB == 0x01)
                {
                    j++;
                    BBB = Puf[j];
                    BBB = (byte)(BBB & 0x7F);
                }

                MsgPuf[k] = BBB;
                j++;
                k++;
            }
        }
        #endregion

        //*******************************************
        //   UDP CARDREADER
        //*******************************************
        private static byte[] m_ByteData = new byte[8192];
        /// <summary>
        /// Endpoint object reused by each EndReceiveFrom call to receive the sender's address.
        /// </summary>
        private static EndPoint m_ReceivingEP = new IPEndPoint(IPAddress.Any, 0);
        /// <summary>
        /// Set only after a successful bind; every receive is issued on it.
        /// </summary>
        private static Socket m_CardReaderSocket;
        /// <summary>
        /// Sender of the latest datagram, passed to OnUDPReceivedData for the address filter.
        /// </summary>
        private static IPEndPoint m_ReceivedIP;

        /// <summary>
        /// Starts the UDP listener when enabled and a non-zero port is configured; all errors are
        /// logged here or in InitUDPListener, so the COM setup result does not depend on it.
        /// </summary>
        private static void InitUDPCardReader()
        {
            TraceLog.Log.Info("Init UDP Cardreader");

            try
            {
                if (Global.UDPCardReaderEnabled)
                {
                    if (Global.UDPCardReaderPort > 0)
                    {
                        InitUDPListener(Global.UDPCardReaderPort);
                    }
                    else
                    {
                        TraceLog.Log.Error("UDP Cardreader port = 0 !!!");
                    }
                }
                else
                {
                    TraceLog.Log.Info("UDP Cardreader disabled.");
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("Init UDP Cardreader ERROR! : " + ex.Message);
            }
        }

        private static void InitUDPListener(int LocalUDPPort)
        {
            TraceLog.Log.InfoFormat("UDP Cardreader init UDP listener port: {0}", LocalUDPPort);
            try
            {
                // Binds on all IPv4 addresses; a failed bind closes the socket and rethrows to the
                // catch below, so m_CardReaderSocket is only set on success.
                Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                EndPoint ServerEndpoint = new IPEndPoint(IPAddress.Any, LocalUDPPort);
                try { sock.Bind(ServerEndpoint); }
                catch { sock.Close(); throw; }
                m_CardReaderSocket = sock;

                // Start listening
                EndPoint epSender = new IPEndPoint(IPAddress.Any, 0);
                // Receiving runs asynchronously into m_ByteData; OnUDPReceive handles each
                // datagram and arms the next receive.
                m_CardReaderSocket.BeginReceiveFrom(m_ByteData, 0, m_ByteData.Length, SocketFlags.None, ref epSender,
                            new AsyncCallback(OnUDPReceive), null);

            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("UDP Cardreader InitUDPListener ERROR! : {0}", ex.Message);
            }
        }

        /// <summary>
        /// background thread method
        /// </summary>
        /// <param name="ar"></param>
        private static void OnUDPReceive(IAsyncResult ar)
        {
            try
            {
                EndPoint epSender = (EndPoint)m_ReceivingEP;
                int bytesReceivedLength = m_CardReaderSocket.EndReceiveFrom(ar, ref epSender);
                m_ReceivedIP = (IPEndPoint)epSender;
                // The datagram is processed before the next receive is armed, so m_ByteData is not
                // overwritten while it is read.
                OnUDPReceivedData(m_ReceivedIP, bytesReceivedLength, m_ByteData);

                // continue listening
                m_CardReaderSocket.BeginReceiveFrom(m_ByteData, 0, m_ByteData.Length, SocketFlags.None,
                    ref epSender, new AsyncCallback(OnUDPReceive), null);
            }
            catch (SocketException SocketEx)
            {
                // For any other socket error the receive is armed again so the listener keeps
                // running.
                if (SocketEx.ErrorCode != 995) // 995 = The I/O operation has been aborted because of either a thread exit or an application request
                {
                    TraceLog.Log.ErrorFormat("UDP Cardreader OnUDPReceive ERROR! : {0}   ErrorCode={1}", SocketEx.Message, SocketEx.ErrorCode);
                    try
                    {
                        EndPoint epSender = new IPEndPoint(IPAddress.Any, 0);
                        m_CardReaderSocket.BeginReceiveFrom(m_ByteData, 0, m_ByteData.Length, SocketFlags.None,
                            ref epSender, new AsyncCallback(OnUDPReceive), null);
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Log.ErrorFormat("UDP Cardreader OnUDPReceive ERROR! : {0}", ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("UDP Cardreader OnUDPReceive ERROR! : {0}", ex.Message);
            }
        }

        /// <summary>
        /// Treats each datagram as one card code after filtering by sender and content.
        /// </summary>
        private static void OnUDPReceivedData(IPEndPoint Sender, int BytesRec, byte[] Puffer)
        {

            if (TraceLog.LoggingLevel > 6)
                TraceLog.Log.Debug("UDP Cardreader ON UDP received data.");

            try
            {
                // Decoded as UTF-8, trimmed, and stripped of NUL characters, so zero padding is
                // removed.
                string strdata = System.Text.Encoding.UTF8.GetString(Puffer, 0, BytesRec).Trim();
                strdata = strdata.Replace("\0", ""); //remove null string!!!!!!!!!!!!!!!!!!!


                if (TraceLog.LoggingLevel > 6)
                {
                    TraceLog.Log.DebugFormat("UDP CR Received: {0}", strdata);
                    TraceLog.Log.DebugFormat("UDP Sender: {0} - {1}", Sender.Address.ToString(), Sender.Port);
                }

                // With Global.UDPCardReaderAllowedIP set, datagrams from any other sender address
                // are ignored; an empty setting accepts all senders.
                if (!string.IsNullOrEmpty(Global.UDPCardReaderAllowedIP) && Sender.Address.ToString() != Global.UDPCardReaderAllowedIP)
                {
                    TraceLog.Log.WarnFormat("UDP Cardreader: datagram from {0} ignored (allowed: {1}).", Sender.Address, Global.UDPCardReaderAllowedIP);
                }
                else if (strdata.StartsWith("CIR:") || strdata.Length == 0)
                {
                    // Text starting with "CIR:" and empty datagrams are not card codes and are
                    // only logged.
                    if (TraceLog.LoggingLevel > 6)
                        TraceLog.Log.Debug("Not cardcode.");
                }
                else
                {
                    string cardcode = strdata;
                    TraceLog.Log.Debug("UDP cardcode: " + cardcode);
                    // The text is reported unchanged under KEY_CARD_ID, without the COM converter
                    // or zero padding.
                    DBHelper.DevKEY_StateChanged(0, (int)DevSlots.DEV_CARD, (int)DevConst.CONST_Com, (int)KeyAddr.KEY_CARD_ID, 1, DateTime.UtcNow, cardcode, false);
                }

            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("UDP Cardreader OnUDPReceivedData ERROR! : " + ex.Message);
            }
        }
    }
}
