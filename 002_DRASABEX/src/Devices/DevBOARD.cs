/*
 * Models one board reached over CAN: it holds the board's addressing numbers, its channel list of
 * DevKEY objects and a few state flags, and it drives the board from a polling loop. Executing is
 * called repeatedly and sends at most one thing per call: a pending suspend-state request, then a
 * pending status request, and otherwise the channel list's own work. ExecuteReceiving hands each
 * incoming CANRecord to the channel with its logical address and treats addresses 1001–1023 as UV
 * controller reports. Executing_Command turns "NAME:args" text commands into CAN packets or
 * channel calls, and the power methods suspend or resume the board; m_Suspended gates both
 * Executing and ExecuteReceiving.
 */
using System;
using GalveLor;

namespace DRASABEX.Devices
{
    /// <summary>
    /// Binary serialization skips the NonSerialized fields (DevID, DID, the channel list). Those
    /// fields come back at their type defaults and are not restored by the constructors, because
    /// BinaryFormatter does not run constructors.
    /// </summary>
    [Serializable()]
    public class DevBOARD
    {
        /// <summary>
        /// Set by STP_PO_OK and cleared by STP_PO_Start and STP_PO_Stop; STP_PO_IsOK reads it
        /// together with the m_STP_PO stopwatch.
        /// </summary>
        private bool m_STP_PO_OK = false;

        public int m_Index;
        int m_VBA;

        [System.NonSerialized]
        int m_DevID;
        [System.NonSerialized]
        int m_DID;

        [System.NonSerialized]
        [System.Xml.Serialization.XmlIgnore]
        private DevKEYs m_CHNList;

        /// <summary>
        /// Set to true only by DoPowerSuspendState and back to false only by DoPowerResumeState,
        /// which is why the property has no setter. While it is true, Executing and
        /// ExecuteReceiving return at once.
        /// </summary>
        bool m_Suspended;

        // Send RQ Suspend State
        bool m_RequestStatus1;
        /// <summary>
        /// Both flags fire once: Executing clears each flag as it sends its packet. Setting
        /// RequestStatus1 or RequestStatus2 back to true from outside queues that packet again for
        /// the next calls.
        /// </summary>
        bool m_RequestStatus2;

        SimpleFlipFlop m_BOARD_LAM_Bits;

        //- Property Part -
        [System.Xml.Serialization.XmlAttribute()]
        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int VBA
        {
            get { return m_VBA; }
            set { m_VBA = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int DevID
        {
            get { return m_DevID; }
            set { m_DevID = value; }
        }
        [System.Xml.Serialization.XmlIgnore()]
        public int DID
        {
            get { return m_DID; }
            set { m_DID = value; }
        }
        public DevKEYs CHNList
        {
            get { return m_CHNList; }
            set { m_CHNList = value; }
        }

        /// <summary>
        /// Only the main constructor creates this key (channel 0, owned by this board); the
        /// parameterless constructor leaves it null.
        /// </summary>
        public DevKEY UV_LAMPA_Bit { get; set; }

        public bool Suspended
        {
            get { return m_Suspended; }
        }
        public bool RequestStatus1
        {
            get { return m_RequestStatus1; }
            set { m_RequestStatus1 = value; }
        }
        public bool RequestStatus2
        {
            get { return m_RequestStatus2; }
            set { m_RequestStatus2 = value; }
        }
        public SimpleFlipFlop BOARD_LAM_Bits
        {
            get { return m_BOARD_LAM_Bits; }
            set { m_BOARD_LAM_Bits = value; }
        }

        /// <summary>
        /// Starts as true so that the first UV controller report is logged. ExecuteReceiving sets
        /// it again on an alarm and clears it on the first report without an alarm.
        /// </summary>
        private bool UVLampNeedLog { get; set; }

        //-- Method Part --
        public void STP_PO_Start()
        {
            // Stop and Reset come before Start so the measurement begins at zero even when the
            // stopwatch is already running; a bare Start on a running stopwatch would keep adding
            // to the old time.
            m_STP_PO_OK = false;
            m_STP_PO.Stop();
            m_STP_PO.Reset();
            m_STP_PO.Start();
        }
        public void STP_PO_Stop()
        {
            // After this call the stopwatch stays at zero and stopped, so STP_PO_IsOK returns
            // false until STP_PO_OK is called or the timer is started again.
            m_STP_PO_OK = false;
            m_STP_PO.Stop();
            m_STP_PO.Reset();
        }
        public bool STP_PO_IsOK()
        {
            // Returns true as soon as STP_PO_OK has been called since the last start, or otherwise
            // once more than 70 ms have passed. For example, 50 ms without confirmation gives
            // false and 71 ms gives true.
            return m_STP_PO_OK || m_STP_PO.ElapsedMilliseconds > 70;
        }
        public void STP_PO_OK()
        {
            m_STP_PO_OK = true;
        }
        /// <summary>
        /// Instance field initializers run before constructor bodies, so the stopwatch already
        /// exists when both constructors call STP_PO_Start.
        /// </summary>
        private System.Diagnostics.Stopwatch m_STP_PO = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Both request flags start as true, so the first Executing call sends the suspend-state
        /// request and the second sends the status packet; channel polling only begins on the third
        /// call.
        /// </summary>
        public DevBOARD(int pIndex, int pVBA, int pDevID, int pDID, int pMaxKeyNum)
        {
            m_Index = pIndex;
            m_VBA = pVBA;
            m_DevID = pDevID;
            m_DID = pDID;
            m_Suspended = false;
            m_RequestStatus1 = true;
            m_RequestStatus2 = true;

            m_CHNList = new DevKEYs(this, pMaxKeyNum);
            m_BOARD_LAM_Bits = new SimpleFlipFlop();

            UV_LAMPA_Bit = new DevKEY(this, 0, 0);

            // STP_PO_Start
            STP_PO_Start();

            // UVLampNeedLog
            UVLampNeedLog = true;
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances. Here DID is
        /// -1, the channel list is created with 0 as its size argument, both request flags are
        /// false (RequestStatus2 by default) and UV_LAMPA_Bit stays null, so Executing goes
        /// straight to the channel list.
        /// </summary>
        public DevBOARD()
        {
            m_Index = 0;
            m_VBA = 0;
            m_DevID = 0;
            m_DID = -1;
            m_Suspended = false;
            m_RequestStatus1 = false;

            m_CHNList = new DevKEYs(this, 0);
            m_BOARD_LAM_Bits = new SimpleFlipFlop();

            // STP_PO_Start
            STP_PO_Start();

            // UVLampNeedLog
            UVLampNeedLog = true;
        }

        /// <summary>
        /// The branches are exclusive, so each call does one step. Traced after the main
        /// constructor: call 1 sends the suspend state with value 1, call 2 sends packet 28 with an
        /// all-zero payload, and call 3 and every later call run m_CHNList.Executing. Debug lines
        /// are written only when LoggingLevel is 7 or higher.
        /// </summary>
        public void Executing()
        {
            if (m_Suspended) return;

            if (m_RequestStatus1)
            {
                // Send 1000 , RQ Suspend State
                m_RequestStatus1 = false;
                CANProtocol.SendSuspendState(DevID, DID, 1);

                if (TraceLog.LoggingLevel >= 7)
                    TraceLog.Log.Debug(string.Format("DevBOARD.CANProtocol.SendSuspendState"));
            }
            else if (m_RequestStatus2)
            {
                // Send Status 0
                m_RequestStatus2 = false;
                // This is the same packet that the GETSTS0 command sends, except that the last
                // argument is false here and true there.
                CANProtocol.SendPacket(DevID, DID, (byte)28, (byte)0, (byte)0, (byte)0, (ushort)0, (long)0, false);

                if (TraceLog.LoggingLevel >= 7)
                    TraceLog.Log.Debug(string.Format("DevBOARD.CANProtocol.SendStatus_0"));
            }

            else
                m_CHNList.Executing();
        }

        /// <summary>
        /// Routing rule: address 0 is accepted only by a key whose CHN is 0, and any other address
        /// only by a key whose CHN is greater than 0. For example, a record for address 5 goes to
        /// channel 5 if this board has it. A record that no channel takes falls through to the UV
        /// controller range or to the warning log.
        /// </summary>
        public void ExecuteReceiving(CANRecord Rec)
        {
            if (m_Suspended) return;

            // Executed Result
            bool executed = false;

            //== Receive Packet of Board or KEY ==
            if (Rec.ToLogAddr == 0)
            {
                DevKEY DevChnObj = m_CHNList.ByCHN(Rec.ToLogAddr);
                if (DevChnObj != null)
                {
                    if (DevChnObj.CHN == 0)
                    {
                        DevChnObj.ExecuteReceiving(Rec);
                        executed = true;
                    }
                }
                else
                {
                    // When this board has no entry for address 0, the channel list of the board
                    // with VBA 0 is searched instead.
                    DevChnObj = DevBOARDs.ByVBA(0).CHNList.ByCHN(Rec.ToLogAddr);
                    if (DevChnObj != null)
                        if (DevChnObj.CHN == 0)
                        {
                            DevChnObj.ExecuteReceiving(Rec);
                            executed = true;
                        }
                }
            }
            else
            {
                DevKEY DevChnObj = m_CHNList.ByCHN(Rec.ToLogAddr);
                if (DevChnObj != null)
                    if (DevChnObj.CHN > 0)
                    {
                        DevChnObj.ExecuteReceiving(Rec);
                        executed = true;
                    }
            }

            // Once a channel has handled the record, it is finished here. Address 1000 is then
            // dropped without any log.
            if (executed || Rec.ToLogAddr == 1000) return;

            if (Rec.ToLogAddr >= 1001 && Rec.ToLogAddr <= 1023)
            {
                ushort tDATAHH = 0, tDATAHL = 0;
                uint tDW = 0;
                Rec.DATAToWWDW(ref tDATAHH, ref tDATAHL, ref tDW);

                //UVLampA Status
                bool BBL = ((Rec.LEDSts & 0x0001) == 0x0001);

                // Reports are logged whenever the bit-0 alarm is set, or while a log is still
                // pending. Example sequence: alarm, alarm, clear logs all three reports, and later
                // clear reports are not logged until the next alarm.
                if (BBL || UVLampNeedLog)
                    TraceLog.Log.WarnFormat("- UV Controller Receiving: CMD={0}  LA={1}  Sts={2:X4}"
                        , Rec.ToCMD, Rec.ToLogAddr, Rec.LEDSts);

                //UVLampA Alarm
                if (BBL)
                    UVLampNeedLog = true;

                // Only on the first clear report after an alarm, or after construction, the flag
                // drops and, in UV lamp test mode, a single UV-lamp-on packet is sent.
                if (!BBL && UVLampNeedLog)
                {
                    UVLampNeedLog = false;
                    if (CONST.UV_LAMP_TEST) CANProtocol.SendUVLampON(DevID, DID);
                }
            }
            else
            {
                ushort tDATAHH = 0, tDATAHL = 0;
                uint tDW = 0;
                Rec.DATAToWWDW(ref tDATAHH, ref tDATAHL, ref tDW);

                // Any other address is logged as a warning, with both decoded words and the double
                // word shown in hex.
                TraceLog.Log.WarnFormat("- WARNING !!!!- Receiving ????: CMD={0}  LA={1}   W1={2:X4} W2={3:X4}  DW={4:X8}"
                        , Rec.ToCMD, Rec.ToLogAddr, tDATAHH, tDATAHL, tDW);
            }
        }

        /// <summary>
        /// The command name is the text before the first ':', uppercased; the arguments after it
        /// are used as given. For example, "setup:12" runs SETUP on channel 12. Unknown names match
        /// no case and return false. Channel arguments must lie between 1 and CHNList.LastKeyChn.
        /// </summary>
        public bool Executing_Command(CMDRecord CmdObj)
        {
            bool executed = false;
            long FIX_KEY_VALUE = 0;

            // Parse
            string VALUE_S = CmdObj.VALUE_S;
            int TARGET_CHN = 0;
            string p_cmd = VALUE_S.Split(':')[0].ToUpper();

            switch (p_cmd)
            {
                // Takes at least 999 × 10 ms, about 10 s, on the calling thread: the list-wide
                // clear and packet 3 go first, then addresses 1 to 999 are cleared one by one.
                case "CLEAR ALL FULL":
                    CHNList.SendClearAddress();
                    CANProtocol.SendPacket(DevID, DID, 3, 0, 0, 0, 0, 0, false);
                    // Clear All
                    for (int j = 1; j < 1000; j++)
                    {
                        CANProtocol.SendClearAddress(DevID, DID, (ushort)j, true);
                        System.Threading.Thread.Sleep(10);
                    }
                    executed = true;
                    break;

                // Known channels are cleared only when SendClearAddressIfUnknown reports that it
                // sent, and then there is a 30 ms pause. Addresses with no channel are cleared
                // directly, with a 10 ms pause.
                case "CLEAR ALL UNK":
                    for (int j = 1; j < 1000; j++)
                    {
                        var DevChnObj = CHNList.ByCHN(j);
                        if (DevChnObj != null)
                        {
                            if (DevChnObj.SendClearAddressIfUnknown())
                                System.Threading.Thread.Sleep(30);
                        }
                        else
                        {
                            CANProtocol.SendClearAddress(DevID, DID, (ushort)j, true);
                            System.Threading.Thread.Sleep(10);
                        }
                    }
                    executed = true;
                    break;

                case "CLEAR":
                    try
                    {
                        // With no ':' the index [1] throws, and text that is not a number makes
                        // Convert throw; both are caught and the result is false.
                        TARGET_CHN = Convert.ToInt32(VALUE_S.Split(':')[1]);
                        if (TARGET_CHN > 0 && TARGET_CHN <= CHNList.LastKeyChn)
                        {
                            CHNList.SendClearAddress(TARGET_CHN);
                            executed = true;
                        }
                    }
                    catch { executed = false; }
                    break;

                case "SETUP":
                    try
                    {
                        TARGET_CHN = Convert.ToInt32(VALUE_S.Split(':')[1]);
                        if (TARGET_CHN > 0 && TARGET_CHN <= CHNList.LastKeyChn)
                        {
                            // The address is cleared before it is set up again; the same channel
                            // range check applies.
                            CHNList.SendClearAddress(TARGET_CHN);
                            CHNList.SendSetupAddress(TARGET_CHN);
                            executed = true;
                        }
                    }
                    catch { executed = false; }
                    break;

                case "GETSTS0":
                    executed = CANProtocol.SendPacket(DevID, DID, 28, 0, 0, 0, 0, 0, true);
                    break;

                case "GETSTS0PURGE":
                    // The stored device states and the in-memory channel states are reset to
                    // unknown first, so the status replies to the following request fill them in
                    // again.
                    DBHelper.SRV_ClearALLDEVSTS(VBA);
                    CHNList.PurgeAllStateToUnknown();
                    executed = CANProtocol.SendPacket(DevID, DID, 28, 0, 0, 0, 0, 0, true);
                    break;

                // KEYRF:value needs a positive key value. When CmdObj.VBA is 0, packet 24 is
                // always sent. When it equals this board's VBA, the target channel's VERSION_U
                // decides what happens. Any other VBA sends nothing and returns false.
                case "KEYRF":
                    try
                    {
                        if (VALUE_S.Split(':')[1].Length > 0)
                        {
                            FIX_KEY_VALUE = Convert.ToInt64(VALUE_S.Split(':')[1]);
                            if (FIX_KEY_VALUE > 0)
                            {
                                if (CmdObj.VBA == 0)
                                {
                                    executed = CANProtocol.SendPacket(DevID, DID, 24, Global.DevKey_Open_Cmd_PLED
                                                , Global.DevKey_Open_Cmd_ZLED, Global.DevKey_Open_Cmd_RELE, 0, FIX_KEY_VALUE, true);
                                }
                                else if (CmdObj.VBA == VBA)
                                {
                                    DevKEY tarcc = DevBOARDs.ByVBACHN(VBA, CmdObj.CHN);
                                    if (tarcc != null)
                                    {
                                        // For the "0222" prefix, the two Output_StateData calls go
                                        // to the channel itself and no packet is sent, so the
                                        // result stays false.
                                        if (tarcc.VERSION_U.StartsWith("0222"))
                                        {
                                            DevBOARDs.ByVBACHN(CmdObj.VBA, CmdObj.CHN).Output_StateData(4, 1, Global.DevKey_Open_Cmd_RELE, 0);
                                            DevBOARDs.ByVBACHN(CmdObj.VBA, CmdObj.CHN).Output_StateData(4, 2, Global.DevKey_Open_Cmd_ZLED, 0);
                                        }
                                        else if (tarcc.VERSION_U.StartsWith("053A"))
                                        {
                                            // For the "053A" prefix, the packet is sent only if
                                            // bit state 3/8 holds a positive DATAi; otherwise the
                                            // channel outputs are set, as for "0222". If that bit
                                            // state is missing, nothing is done.
                                            var cbSts = DevBOARDs.ByVBACHN(CmdObj.VBA, CmdObj.CHN).GetBitState(3, 8);
                                            if (cbSts != null)
                                            {
                                                if (cbSts.DATAi > 0)
                                                {
                                                    executed = CANProtocol.SendPacket(DevID, DID, 24, Global.DevKey_Open_Cmd_PLED
                                                        , Global.DevKey_Open_Cmd_ZLED, Global.DevKey_Open_Cmd_RELE, 0, FIX_KEY_VALUE, true);
                                                }
                                                else
                                                {
                                                    DevBOARDs.ByVBACHN(CmdObj.VBA, CmdObj.CHN).Output_StateData(4, 1, Global.DevKey_Open_Cmd_RELE, 0);
                                                    DevBOARDs.ByVBACHN(CmdObj.VBA, CmdObj.CHN).Output_StateData(4, 2, Global.DevKey_Open_Cmd_ZLED, 0);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            executed = CANProtocol.SendPacket(DevID, DID, 24, Global.DevKey_Open_Cmd_PLED
                                            , Global.DevKey_Open_Cmd_ZLED, Global.DevKey_Open_Cmd_RELE, 0, FIX_KEY_VALUE, true);
                                        }
                                    }
                                    else
                                        executed = CANProtocol.SendPacket(DevID, DID, 24, Global.DevKey_Open_Cmd_PLED
                                            , Global.DevKey_Open_Cmd_ZLED, Global.DevKey_Open_Cmd_RELE, 0, FIX_KEY_VALUE, true);

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Log.ErrorFormat("!!ERROR!! KEYRF: {0}", ex.Message);
                        executed = false;
                    }
                    break;

                case "FIXKEY":
                    try
                    {
                        if (VALUE_S.Split(':')[1].Length > 0)
                        {
                            TARGET_CHN = Convert.ToInt32(VALUE_S.Split(':')[1]);
                            if (TARGET_CHN > 0 && TARGET_CHN <= CHNList.LastKeyChn)
                            {
                                // The key value is read from the channel's bit state 3/8, not from
                                // the command. A missing state or a value of 0 clears the fixed
                                // key; any other value sets it. A missing channel throws here, and
                                // the exception is caught and logged.
                                var cbSts = DevBOARDs.ByVBACHN(VBA, TARGET_CHN).GetBitState(3, 8);
                                if (cbSts != null)
                                    FIX_KEY_VALUE = cbSts.DATAi;
                                if (FIX_KEY_VALUE == 0)
                                    DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetFixKey(0, false);
                                else
                                    DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetFixKey(FIX_KEY_VALUE, true);
                                executed = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Log.ErrorFormat("!!ERROR!! FIXKEY: {0}", ex.Message);
                        executed = false;
                    }
                    break;

                case "FIXKEY2":
                    try
                    {
                        if (VALUE_S.Split(':')[1].Length > 0)
                        {
                            string ST = VALUE_S.Split(':')[1].Trim();
                            if (ST.Length > 0)
                            {
                                // Example: "FIXKEY2:7,4242" gives channel 7 and value 4242, so
                                // SetFixKey(4242, true) is called; a value of 0 clears the key
                                // instead. If the comma is missing, the index [1] throws and the
                                // exception is caught and logged.
                                TARGET_CHN = Convert.ToInt32(ST.Split(',')[0]);
                                FIX_KEY_VALUE = Convert.ToInt64(ST.Split(',')[1]);
                                if (TARGET_CHN > 0 && TARGET_CHN <= CHNList.LastKeyChn)
                                {
                                    if (FIX_KEY_VALUE == 0)
                                        DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetFixKey(0, false);
                                    else
                                        DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetFixKey(FIX_KEY_VALUE, true);
                                    executed = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        TraceLog.Log.ErrorFormat("!!ERROR!! FIXKEY2: {0}", ex.Message);
                        executed = false;
                    }
                    break;

                case "TARA":
                    try
                    {
                        TARGET_CHN = Convert.ToInt32(VALUE_S.Split(':')[1]);
                        if (TARGET_CHN > 0 && TARGET_CHN <= CHNList.LastKeyChn)
                        {
                            // The refresh of bit state 4/20 happens only if that state exists, but
                            // any channel in range returns true.
                            if (DevBOARDs.ByVBACHN(VBA, TARGET_CHN).GetBitState(4, 20) != null)
                                DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetRefresh(4, 20);
                            executed = true;
                        }
                    }
                    catch { executed = false; }
                    break;

                case "MRLL":
                    try
                    {
                        if (VALUE_S.Split(':')[1].Length > 0)
                        {
                            string ST = VALUE_S.Split(':')[1].Trim();
                            if (ST.Length > 0)
                            {
                                // Example: "MRLL:3,500" writes 500 into state 4/21 of channel 3
                                // and marks it for refresh. A value outside 0–65535, or a missing
                                // state, skips the write. The result is true for every channel in
                                // range.
                                TARGET_CHN = Convert.ToInt32(ST.Split(',')[0]);
                                int AD_Value = Convert.ToInt32(ST.Split(',')[1]);
                                if (TARGET_CHN > 0 && TARGET_CHN <= CHNList.LastKeyChn)
                                {
                                    if (AD_Value >= 0 && AD_Value <= 65535)
                                    {
                                        if (DevBOARDs.ByVBACHN(VBA, TARGET_CHN).GetBitState(4, 21) != null)
                                        {
                                            DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetData(4, 21, Convert.ToInt64(AD_Value), "");
                                            DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetRefresh(4, 21);
                                            executed = true;
                                        }
                                    }
                                    executed = true;
                                }
                            }
                        }
                    }
                    catch { executed = false; }
                    break;

                case "MRLH":
                    try
                    {
                        if (VALUE_S.Split(':')[1].Length > 0)
                        {
                            string ST = VALUE_S.Split(':')[1].Trim();
                            if (ST.Length > 0)
                            {
                                // Works like MRLL but on bit state 4/22, with the same range check
                                // and the same result rule.
                                TARGET_CHN = Convert.ToInt32(ST.Split(',')[0]);
                                int AD_Value = Convert.ToInt32(ST.Split(',')[1]);
                                if (TARGET_CHN > 0 && TARGET_CHN <= CHNList.LastKeyChn)
                                {
                                    if (AD_Value >= 0 && AD_Value <= 65535)
                                    {
                                        if (DevBOARDs.ByVBACHN(VBA, TARGET_CHN).GetBitState(4, 22) != null)
                                        {
                                            DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetData(4, 22, Convert.ToInt64(AD_Value), "");
                                            DevBOARDs.ByVBACHN(VBA, TARGET_CHN).SetRefresh(4, 22);
                                            executed = true;
                                        }
                                    }
                                    executed = true;
                                }
                            }
                        }
                    }
                    catch { executed = false; }
                    break;

                case "PARAM":
                    try
                    {
                        if (VALUE_S.Split(':')[1].Length > 0)
                        {
                            string ST = VALUE_S.Split(':')[1].Trim();
                            if (ST.Length > 0)
                            {
                                // Example: "PARAM:25,800" calls SetParameter(25, 800, true). Only
                                // the value is range-checked (0–65535); the first number is passed
                                // on without a check.
                                int PARAM_CHN = Convert.ToInt32(ST.Split(',')[0]);
                                int PARAM_VALUE = Convert.ToInt32(ST.Split(',')[1]);
                                {
                                    if (PARAM_VALUE >= 0 && PARAM_VALUE <= 65535)
                                    {
                                        CHNList.SetParameter(PARAM_CHN, PARAM_VALUE, true);
                                        executed = true;
                                    }
                                }
                            }
                        }
                    }
                    catch { executed = false; }
                    break;

                case "PARAMS FACTORY":
                    try
                    {
                        // Nine fixed parameter/value pairs are written in this order; an exception
                        // from any call stops the rest and returns false.
                        CHNList.SetParameter(5, 100, true);
                        CHNList.SetParameter(6, 700, true);
                        CHNList.SetParameter(13, 200, true);
                        CHNList.SetParameter(19, 200, true);
                        CHNList.SetParameter(21, 150, true);
                        CHNList.SetParameter(22, 150, true);
                        CHNList.SetParameter(25, 800, true);
                        CHNList.SetParameter(76, 100, true);
                        CHNList.SetParameter(77, 3000, true);

                        executed = true;
                    }
                    catch { executed = false; }
                    break;
            }
            return executed;
        }

        public void DoPowerSuspendState()
        {
            // The UV lamp is switched off and its off-parameter is sent as 120, or as 1200 in UV
            // lamp test mode.
            CANProtocol.SendUVLampOff(DevID, DID);
            ushort dvalue = 120;
            if (CONST.UV_LAMP_TEST) dvalue = 1200;
            CANProtocol.SendUVLampOffParamValue(DevID, DID, dvalue);
            // The suspend state with value 0 is sent three times, 50 ms apart, so the call blocks
            // for at least 150 ms.
            for (int i = 0; i < 3; i++)
            {
                CANProtocol.SendSuspendState(DevID, DID, 0);
                System.Threading.Thread.Sleep(50);
            }
            m_CHNList.DoPowerSuspendState();
            TraceLog.Log.DebugFormat("CHNList.DoPowerSuspendState: {0:00000}", VBA);
            // The flag is set only after all the packets and the channel-list suspend have run.
            m_Suspended = true;
        }

        /// <summary>
        /// The UV lamp off steps and the channel-list resume always run. The wake-up sequence below
        /// runs only if the board was suspended, so calling this on an active board leaves the
        /// suspend state alone.
        /// </summary>
        public void DoPowerResumeState()
        {
            CANProtocol.SendUVLampOff(DevID, DID);
            ushort dvalue = 120;
            if (CONST.UV_LAMP_TEST) dvalue = 1200;
            CANProtocol.SendUVLampOffParamValue(DevID, DID, dvalue);

            // Request States Again
            m_CHNList.DoPowerResumeState();
            TraceLog.Log.DebugFormat("CHNList.DoPowerResumeState:  {0:00000}", VBA);

            if (m_Suspended)
            {
                // Three suspend-state packets with value 1, 100 ms apart, are followed by a status
                // request; only after that is the board treated as active again.
                for (int i = 0; i < 3; i++)
                {
                    CANProtocol.SendSuspendState(DevID, DID, 1);
                    System.Threading.Thread.Sleep(100);
                }
                CANProtocol.SendPacket(DevID, DID, (byte)28, (byte)0, (byte)0, (byte)0, (ushort)0, 0, true);
                m_Suspended = false;
            }
        }

        public void DoGoesToShutdownState()
        {
            // Only the UV lamp is switched off here; m_Suspended and the channels are left
            // unchanged.
            CANProtocol.SendUVLampOff(DevID, DID);
        }
    }
}
