/*
 * Runs the CAN device for the master box panel (CHN 0). It keeps the panel's inputs, outputs and
 * key/selection values as BitState entries, addressed by a DCT group and a bit number. Outputs go
 * out in two steps: the HW_CmdOut_* methods only store a new state and flag it for refresh, and a
 * later Executing pass packs all seven outputs into one word and sends it in a single CAN call.
 * ExecuteReceiving handles incoming data and dispatches on the record's command (0x10, 0x40,
 * 0x42). From the reply it updates input bits, the firmware version, temperatures, voltages and
 * door-open alarms, which live in shared Global and DevBOARDs state. The firmware version stored
 * from a 0x40 reply decides how later 0x40 replies are decoded.
 */
using System;
using System.Threading;
using DRASABEX;
using GalveLor;

namespace DRASABEX.Devices
{
    /// <summary>
    /// MasterBox Panel - CHN = 0
    /// </summary>
    public class DevKEY_M : DevKEY
    {
        /// <summary>
        /// Builds the bit table from three constant lists. Each entry of VBA_0_CHN_0_MIs becomes a
        /// DCT 1 bit, each of MOs a DCT 2 bit and each of VOs a DCT 6 bit, all stamped with the
        /// current UTC time. ExecuteReceiving writes the DCT 1 inputs, Executing sends the DCT 2
        /// outputs, and Executing's key section reads and writes DCT 6 bits 1 to 3.
        /// </summary>
        public DevKEY_M(DevBOARD pParent, int pIndex, int pCHN)
            : base(pParent, pIndex, pCHN)
        {
            #region Create Bits

            foreach (int BIT in CONST.VBA_0_CHN_0_MIs)
            {
                CreateBit(1, BIT, 0, DateTime.UtcNow, 1);
            }

            foreach (int BIT in CONST.VBA_0_CHN_0_MOs)
            {
                CreateBit(2, BIT, 0, DateTime.UtcNow, 1);
            }

            foreach (int BIT in CONST.VBA_0_CHN_0_VOs)
            {
                CreateBit(6, BIT, 0, DateTime.UtcNow, 0);
            }

            // Flagging output 111 means the first Executing pass that reaches that bit sends the
            // packed output word, so the board gets an initial value for all seven outputs without
            // any HW_CmdOut call.
            SetRefresh(2, 111);
            #endregion
        }

        #region  Send CMD 

        /// <summary>
        /// Empty: this panel sends nothing to clear an address.
        /// </summary>
        public override void SendClearAddress()
        {
        }

        public override void SendGetSts()
        {
            // Asks the board for status with command byte 0x1C addressed to this device's DID; all
            // other payload values are zero.
            CANProtocol.SendPacket(DevID, DID, (byte)0x1C, (byte)0, (byte)0, (byte)0, 0, 0, true);
        }

        /// <summary>
        /// Empty: this panel sends no address setup.
        /// </summary>
        public override void SendSetupAddress()
        {
        }

        #endregion


        #region Hardware Ouput to Kontroll pyhsical boards

        /// <summary>
        /// A lampa kimenetének beállítása
        /// </summary>
        /// <param name="pState"></param>
        public override void HW_CmdOut_Lampa(bool pState)
        {
            // Nothing goes on the bus here. The lamp is output bit 113 in DCT 2, and Executing
            // packs it into bit 6 of the output word on its next pass.
            int value = (pState ? 1 : 0);

            try
            {
                // The refresh flag and the debug log are only set when SetState returns true. When
                // it returns false, the bit's refresh flag is not touched here.
                if (SetState(2, 113, value))
                {
                    SetRefresh(2, 113);
                    
                    string Sz1 = (pState ? "ON" : "Off");

                    if (TraceLog.LoggingLevel >= 5) TraceLog.Log.DebugFormat("OUTPUT - HW_CmdOut_Lampa [{0}] = {1}   [{2}]", ToStrAddr(2, 113), Sz1, value);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so a failed lamp update never reaches the caller.
                TraceLog.Log.ErrorFormat("!!ERROR!! HW_CmdOut_Lampa: {0}", ex.Message);
            }
        }

        /// <summary>
        /// A Szabotazs LED kimenet beállítása
        /// </summary>
        /// <param name="pState"></param>
        public override void HW_CmdOut_Szabotazs(bool pState)
        {
            // The tamper LED is output bit 112, which Executing packs into word bit 4. There is no
            // try/catch here, so exceptions from SetState or SetRefresh reach the caller.
            int value = (pState ? 1 : 0);

            if (SetState(2, 112, value))
            {
                SetRefresh(2, 112);

                string Sz1 = (pState ? "ON" : "Off");

                if (TraceLog.LoggingLevel >= 5) TraceLog.Log.DebugFormat("OUTPUT - HW_CmdOut_Szabotazs [{0}] = {1}   [{2}]", ToStrAddr(2, 112), Sz1, value);
            }
        }

        /// <summary>
        /// A Hiba LED kimenet beállítása
        /// </summary>
        /// <param name="pState"></param>
        public override void HW_CmdOut_Error(bool pState)
        {
            // The error LED is output bit 111, which Executing packs into word bit 5. As with the
            // tamper LED, exceptions are not caught here.
            int value = (pState ? 1 : 0);

            if (SetState(2, 111, value))
            {
                SetRefresh(2, 111);

                string Sz1 = (pState ? "ON" : "Off");

                if (TraceLog.LoggingLevel >= 5) TraceLog.Log.DebugFormat("OUTPUT - HW_CmdOut_Error [{0}] = {1}   [{2}]", ToStrAddr(2, 111), Sz1, value);
            }
        }

        /// <summary>
        /// A Fedlap kimenet beállítása
        /// </summary>
        /// <param name="pDoor">1 /2</param>
        /// <param name="pState">be false/ki true</param>
        public override void HW_CmdOut_Door(int pDoor, bool pState)
        {
            int value = (pState ? 1 : 0);
            int BIT = 0;
            // Door 1 maps to output bit 118 (word bit 12) and door 2 to 119 (word bit 13). Any
            // other door number returns at once and changes nothing.
            switch (pDoor)
            {
                case 1:
                    BIT = 118;
                    break;
                case 2:
                    BIT = 119;
                    break;
                default:
                    //--- Tobbi nem vezerelheto ----
                    return;
            }

            try
            {
                if (SetState(2, BIT, value))
                {
                    SetRefresh(2, BIT);

                    string Sz1 = (pState ? "ON" : "Off");

                    // The last log argument is the bool pState, so this line prints True/False
                    // rather than the 1/0 stored in the bit.
                    if (TraceLog.LoggingLevel >= 5) TraceLog.Log.DebugFormat("OUTPUT - HW_CmdOut_Door{1} [{0}] = {2}   [{3}]", ToStrAddr(2, BIT), pDoor, Sz1, pState);
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.ErrorFormat("!!ERROR!! HW_CmdOut_Door: {0}", ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// KIM cserehez folyamat
        /// </summary>
        public override void Executing()
        {
            // Walks BITs as non-generic DictionaryEntry items, so each value is cast to BitState.
            // Only entries with Refresh set are handled. A refreshed output causes the whole
            // output word to be sent, and refreshed DCT 6 bit 1 runs one key step.
            foreach (System.Collections.DictionaryEntry entry in BITs)
            {
                BitState BS = (BitState)entry.Value;

                if (BS.Refresh)
                {
                    #region ++++++   /Kimenetek beallitasa/ ++++++
                    // Any refreshed bit among the seven packed outputs causes all seven to be
                    // re-read and sent together. A single changed LED therefore rewrites the whole
                    // word, including the door drives.
                    if (BS.DCT == 2)
                    {
                        // Ezek valamelyikenek valtozas volt
                        if (BS.BIT == 111 || BS.BIT == 112 || BS.BIT == 113 || BS.BIT == 115 || BS.BIT == 118 || BS.BIT == 119 || BS.BIT == 120)
                        {
                            // Outputs:
                            // bit:   3:     UV lamp off      -   UV lamp off        115
                            // bit:   4:     SZABAOTAZS LED   -   LED-szabotazs L    112
                            // bit:   5:     Error LED        -   LED. hiba          111
                            // bit:   6:     BELSO LAMPA      -   belso lampa        113
                            // bit:   12:    DOOR1_LOCK_DRIVE -   DOOR1_LOCK_DRIVE   118
                            // bit:   13:    DOOR2_LOCK_DRIVE -   DOOR2_LOCK_DRIVE   119
                            // bit:   15:    Remote Alarm OUT -   Remote Alarm OUT   120 

                            // MS0
                            ushort pData0 = 0;
                            // Each stored state is masked to its lowest bit, so only 0 or 1
                            // reaches the shifts below, even if a larger value was stored.
                            ushort pHW_MO = Convert.ToByte(GetState(2, 111) & 0x01);
                            ushort pHW_SZ = Convert.ToByte(GetState(2, 112) & 0x01);
                            ushort pHW_BL = Convert.ToByte(GetState(2, 113) & 0x01);
                            ushort pHW_UV = Convert.ToByte(GetState(2, 115) & 0x01);
                            ushort pHW_D1 = Convert.ToByte(GetState(2, 118) & 0x01);
                            ushort pHW_D2 = Convert.ToByte(GetState(2, 119) & 0x01);
                            ushort pHW_RL = Convert.ToByte(GetState(2, 120) & 0x01);

                            // Worked example: error LED (111) = 1 and door 1 (118) = 1, all others
                            // 0, gives 1<<5 = 0x0020 and 1<<12 = 0x1000, so pData0 = 0x1020. Word
                            // bits 0–2, 7–11 and 14 are always zero.
                            pData0 |= (ushort)(pHW_UV << 3);
                            pData0 |= (ushort)(pHW_SZ << 4);
                            pData0 |= (ushort)(pHW_MO << 5);
                            pData0 |= (ushort)(pHW_BL << 6);

                            pData0 |= (ushort)(pHW_D1 << 12);
                            pData0 |= (ushort)(pHW_D2 << 13);
                            pData0 |= (ushort)(pHW_RL << 15);

                            // Out...
                            UInt64 pVal = 0;
                            // The top four bits (60–63) carry a mask of enabled VBAs: 1 board
                            // gives 0x1, 2 give 0x3, 3 give 0x7, 4 give 0xF, and any other
                            // Main_MaxVBA gives 0. For 3 boards and pData0 = 0x1020, pVal =
                            // 0x7000000000001020.
                            pVal = (UInt64)((UInt64)(Global.Main_MaxVBA == 1 ? 1 : Global.Main_MaxVBA == 2 ? 3 : Global.Main_MaxVBA == 3 ? 7 : Global.Main_MaxVBA == 4 ? 15: 0) << 60);                 // VBA1-4 enabled bits 
                            // Only the low 16 bits carry outputs; bits 16–59 stay zero.
                            pVal |= (UInt64)(pData0 & 0xFFFF);

                            //*** Send IO-packets ***********
                            if (CANProtocol.SendIOBitsDW(DevID, DID, pVal, false))
                            {
                                // After a successful send, the command state of the bit that
                                // triggered the pass is reset.
                                BS.SendCmd_Reset();

                                if (TraceLog.LoggingLevel >= 7) TraceLog.Log.DebugFormat("Sending IO Output: MS0={0:X4} ", pData0);

                                // All seven refresh flags are cleared, not just the triggering
                                // one, because the word just sent already holds every output's
                                // current state.
                                ClrRefresh(2, 111);
                                ClrRefresh(2, 112);
                                ClrRefresh(2, 113);
                                ClrRefresh(2, 115);
                                ClrRefresh(2, 118);
                                ClrRefresh(2, 119);
                                ClrRefresh(2, 120);
                            }
                            else
                            {
                                if (TraceLog.LoggingLevel >= 3) TraceLog.Log.DebugFormat("Sending IO Output Error: MS0={0:X4} ", pData0);
                                // On a failed send the whole Executing call ends. The refresh
                                // flags stay set, so a later call sends again. The remaining
                                // entries, including a pending key, are skipped in this pass.
                                return;
                            }
                        }
                    }
                    #endregion

                    #region ++++++   /Billentyuzes User Input Keys/ ++++++

                    // DCT 6 bit 1 is the key input. DATAi holds the key code and State shows
                    // whether it is pressed. It is only handled once its command timer reports
                    // expiry, which limits how often a held key repeats.
                    if (BS.DCT == 6 && BS.BIT == 1 && BS.SendCmd_Expired())
                    {
                        int iMaxKey = 5;
                        int iVBA = 0;
                        int iCHN = 0;

                        // Refresh is cleared before the key is checked. A released key (State not
                        // 1) is therefore dropped. Cases 1–3 set Refresh again to keep a held key
                        // active.
                        ClrRefresh(6, 1);

                        if (BS.State == 1)
                        {
                            // The current selection is kept in DCT 6 bits 2 (VBA) and 3 (CHN). It
                            // is read here and written back after the step, so the next key press
                            // continues from the new position.
                            BitState VBABS = GetBitState(6, 2);
                            BitState CHNBS = GetBitState(6, 3);
                            iVBA = Convert.ToInt32(VBABS.DATAi);
                            iCHN = Convert.ToInt32(CHNBS.DATAi);

                            switch (Convert.ToInt32(BS.DATAi))
                            {
                                case 1:
                                    // Vissza
                                    iMaxKey = 5;

                                    // Steps back five channels, sending command 0x18 to the
                                    // selected board after each step. Going below channel 1 moves
                                    // to the previous VBA, wrapping from 1 to Main_MaxVBA, at that
                                    // board's last key. Example: VBA 1, CHN 1 with 2 boards goes
                                    // to VBA 2, CHN equal to board 2's KeyCount.
                                    for (int i1 = 0; i1 < iMaxKey; i1++)
                                    {
                                        iCHN--;
                                        if (iCHN < 1)
                                        {
                                            iVBA--;
                                            if (iVBA < 1) iVBA = Global.Main_MaxVBA;
                                            iCHN = DevBOARDs.ByVBA(iVBA).CHNList.KeyCount;
                                        }

                                        if (TraceLog.LoggingLevel >= 6) TraceLog.Log.DebugFormat("TEST1: VBA={0}  CHN={1}", iVBA, iCHN);

                                        CANProtocol.SendPacket(DevID, DevBOARDs.ByVBA(iVBA).DID, (byte)0x18, (byte)2, (byte)2, (byte)1, (UInt16)iCHN);
                                        // Blocks the calling thread 200 ms per step, so one press
                                        // of this key holds Executing for about one second.
                                        Thread.Sleep(200);
                                    }

                                    // Keeps the key pending and starts a 2500 ms timer. While the
                                    // key stays at State 1, another step happens on the first pass
                                    // after SendCmd_Expired returns true.
                                    BS.Refresh = true;
                                    BS.SendCmd_TimerStart(2500);

                                    break;

                                case 2:
                                    // Elore
                                    {
                                        // Steps forward one channel. The limit is the KeyCount of
                                        // the VBA before it changes. Example with 2 boards: VBA 2,
                                        // CHN = KeyCount 8 gives CHN 9 > 8, so CHN becomes 1 and
                                        // VBA 3 > 2 wraps to 1.
                                        iCHN++;
                                        if (iCHN > DevBOARDs.ByVBA(iVBA).CHNList.KeyCount)
                                        {
                                            iCHN = 1;
                                            iVBA++;
                                            if (iVBA > Global.Main_MaxVBA) iVBA = 1;
                                        }
                                        CANProtocol.SendPacket(DevID, DevBOARDs.ByVBA(iVBA).DID, (byte)0x18, (byte)2, (byte)2, (byte)1, (UInt16)iCHN);
                                    }

                                    // A held forward key repeats every 1200 ms timer period
                                    // instead of the 2500 ms used for stepping back.
                                    BS.Refresh = true;
                                    BS.SendCmd_TimerStart(1200);
                                    break;

                                case 3:
                                    // Elore - 10x
                                    iMaxKey = 10;

                                    // Steps forward ten channels with the same wrap as case 2,
                                    // sending command 0x18 after each step. The 100 ms pause per
                                    // step blocks the thread for about one second in total.
                                    for (int i1 = 0; i1 < iMaxKey; i1++)
                                    {
                                        iCHN++;
                                        if (iCHN > DevBOARDs.ByVBA(iVBA).CHNList.KeyCount)
                                        {
                                            iCHN = 1;
                                            iVBA++;
                                            if (iVBA > Global.Main_MaxVBA) iVBA = 1;
                                        }
                                        CANProtocol.SendPacket(DevID, DevBOARDs.ByVBA(iVBA).DID, (byte)0x18, (byte)2, (byte)2, (byte)1, (UInt16)iCHN);
                                        Thread.Sleep(100);
                                    }

                                    // Restarts the key with a 1500 ms timer so a held key repeats
                                    // in blocks of ten.
                                    BS.Refresh = true;
                                    BS.SendCmd_TimerStart(1500);
                                    break;


                            }

                            // Stores the selection back into the DCT 6 bits. For a key code other
                            // than 1–3, the values read above are written back unchanged and no
                            // packet is sent.
                            VBABS.DATAi = Convert.ToInt64(iVBA);
                            CHNBS.DATAi = Convert.ToInt64(iCHN);
                        }
                    }

                    #endregion
                }
            }
        }

        /// <summary>
        /// Beerkezo adatok kezelese
        /// </summary>
        /// <param name="Rec"></param>
        public override void ExecuteReceiving(CANRecord Rec)
        {
            #region ++++ BYTE-ok lekerdezese ++++++
            // Adatok lekerdezese
            ushort c0 = 0;
            // Only the 0x40 branch fills c0 and the three words. c0 holds input flags, w1 a tagged
            // measurement, w2 the firmware version and w3 the legacy supply value. d1–d3 hold how
            // long the main door and doors 1 and 2 have been open, in seconds; they stay 0 when a
            // door does not apply.
            ushort w1 = 0;
            ushort w2 = 0;
            ushort w3 = 0;

            // Feszultsegek
            double V=0, A=0, mA=0;

            // Ajtok nyitva tartasi ideje [sec]
            double d1 = 0, d2 = 0, d3 = 0;
            #endregion

            #region /*** KEY Board I/O ***/
            // KEY Board I/O tabla visszavalaszkent
            if (Rec.ToCMD == ( 0x10))
            {
                // RFID olvaso, nem tudja mert negatav a jel erossege

                // KEY Board I/O tabla visszavalaszkent
                if (TraceLog.LoggingLevel >= 5) TraceLog.Log.DebugFormat("Receiving FixKey Error: RFID=[{0}]", Rec.DATAToRFIDCode);

            }
            else if (Rec.ToCMD == 64)
            {
                #region /*** KEY Board  BYTE-0..=1 ≈ Value ***/

                // Unpacks the 0x40 payload into c0 and the three words. Everything below depends
                // on this order.
                Rec.DATAToWWWW(ref c0, ref w1, ref w2, ref w3);

                // KEY Board I/O tabla visszavalaszkent

                #region ...... Board firmware comparison ......
                SetNewData(1, 101, w2, "X4");

                // w2 is formatted as four upper-case hex digits, for example 0x0431 becomes
                // "0431". This string is stored in VERSION_S and drives the prefix checks below.
                string new_ver = w2.ToString("X4");
                if (VERSION_S != new_ver)
                {
                    // Version changed
                    TraceLog.Log.DebugFormat("------ Receiving BOARD VERSION: [{0}] ------", new_ver);

                    // Main_OLD_CAN_Interface is set to -1 only when the received version differs
                    // from VERSION_S, including the first reply whose version differs from the
                    // starting VERSION_S.
                    Global.Main_Old_CAN_Interface = -1;
                }
                VERSION_S = new_ver;
                #endregion

                #region   /** New INPUT-OUTPUT CAN Interface **/
                // These prefixes select the new tagged-measurement decoding. "0431" matches "043",
                // but "0411" matches none of them, because the 041x family only accepts "0410".
                if (VERSION_S.StartsWith("0410") || VERSION_S.StartsWith("042") || VERSION_S.StartsWith("043") || 
                    VERSION_S.StartsWith("044") || VERSION_S.StartsWith("045"))
                {
                    // The top four bits of w1 choose the measurement and the low twelve bits hold
                    // the raw value. Example: w1 = 0x34B0 gives iCMD 3 and iHW 0x4B0 = 1200, which
                    // case 3 turns into 12.00 V.
                    int iCMD = (w1 & 0xF000) >> 12;
                    int iHW = w1 & 0x0FFF;
                    double dHW = Convert.ToDouble(iHW);
                    double dA = 0;

                    // The limits are written only when they differ, so switching between new and
                    // legacy boards changes them, while repeated replies leave them alone and log
                    // nothing.
                    if (CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[0] != 1250 * 10)
                    {
                        CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[0] = 1250 * 10;
                        CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[1] = 1100 * 10;

                        TraceLog.Log.DebugFormat("SYSTEM_VOLTAGE_LIMITS: {0}  /  {1}", CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[0], CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[1]);
                    }


                    // iCMD can only be 0–15 after the shift. Codes 1–10 are decoded, 11–15 are
                    // ignored, and only 0 reaches the default branch.
                    switch (iCMD)
                    {
                        case 1:
                            #region ++ New Board Temperature ++
                            // degC
                            Global.MainHW_TMP1 = Convert.ToDouble(dHW);
                            // The raw value is used directly as the temperature, with no scaling.
                            V = Convert.ToDouble(Global.MainHW_TMP1);
                            Global.Update_SystemTemperature(Global.MainHW_TMP1);

                            // Each measurement's number (here 100) is used both as the
                            // PowerWatcher key and as the DCT 1 bit that SetNewData writes. The
                            // bit and the global statistics are only updated when
                            // Update_PowerValues returns true.
                            if (PowerFunctions.PowerWatcher.Update_PowerValues(100, V, 2.0, "[1] Board Temp:{0:0.0} °C"))
                            {
                                SetNewData(1, 100, iHW, V, "0 °C");

                                DBHelper.DoUpdateGlobalStatistics();
                            }
                            #endregion
                            break;

                        case 2:
                            #region ++ New 5V Power Temperature ++
                            // degC
                            Global.MainHW_TMP5 = Convert.ToDouble(dHW);
                            V = Convert.ToDouble(Global.MainHW_TMP5);
                            Global.Update_5VPowerTemperature(Global.MainHW_TMP5);

                            if (PowerFunctions.PowerWatcher.Update_PowerValues(300, V, 2.0, "[2] Power Temp:{0:0.0} °C"))
                            {
                                SetNewData(1, 300, iHW, V, "0 °C");

                                DBHelper.DoUpdateGlobalStatistics();
                            }
                            #endregion
                            break;

                        case 3:
                            #region ++ New Voltage CN1-CN2 ++
                            // mV 
                            Global.MainHW_CN12 = Convert.ToDouble(dHW) / 100.0;
                            V = Convert.ToDouble(Global.MainHW_CN12);
                            // The watcher gets the value in volts (1200 becomes 12.00), but
                            // Update_Voltage gets the unscaled raw value (1200).
                            Global.Update_Voltage(Convert.ToDouble(dHW));

                            if (PowerFunctions.PowerWatcher.Update_PowerValues(301, V, 0.1, "[3] CAN1-CAN2={0:0.00} V"))
                            {
                                SetNewData(1, 301, iHW, V, "0.000 V");

                                TraceLog.Log.DebugFormat("Main System Voltage = {0} mV", Global.Main_SystemVoltage);

                                DBHelper.DoUpdateGlobalStatistics();
                            }
                            #endregion
                            break;

                        case 4:
                            #region ++ New Voltage CN3-CN4 ++
                            // mV
                            Global.MainHW_CN34 = Convert.ToDouble(dHW) / 100.0;
                            V = Convert.ToDouble(Global.MainHW_CN34);

                            if (PowerFunctions.PowerWatcher.Update_PowerValues(302, V, 0.1, "[4] CAN3-CAN4={0:0.00} V"))
                            {
                                SetNewData(1, 302, iHW, V, "0.000 V");
                            }
                            #endregion
                            break;

                        case 5:
                            #region ++ New PC 5V ++
                            // mV
                            Global.MainHW_PC5V = Convert.ToDouble(dHW) / 100.0;
                            V = Convert.ToDouble(Global.MainHW_PC5V);

                            if (PowerFunctions.PowerWatcher.Update_PowerValues(303, V, 0.1, "[5] PC-PWR={0:0.00} V"))
                            {
                                SetNewData(1, 303, iHW, V, "0.000 V");
                            }
                            #endregion
                            break;

                        case 6:
                            #region ++ New PC mA ++
                            // mA
                            Global.MainHW_PC5A = Convert.ToDouble(dHW) * 10.0;
                            V = Convert.ToDouble(Global.MainHW_PC5A);

                            // Current is the raw value times ten, so a raw 25 is stored and
                            // compared as 250 mA.
                            if (PowerFunctions.PowerWatcher.Update_PowerValues(304, V, 100.0, "[6] PC-PWR={0} mA"))
                            {
                                SetNewData(1, 304, iHW, V, "0 mA");
                            }
                            #endregion
                            break;

                        case 7:
                            #region ++ New ACCU V ++
                            // mV
                            Global.MainHW_ACUV = Convert.ToDouble(dHW) / 100.0; 
                            V = Convert.ToDouble(Global.MainHW_ACUV);
                            if (PowerFunctions.PowerWatcher.Update_PowerValues(305, V, 0.1, "[7] ACCU={0:0.00} V"))
                            {
                                SetNewData(1, 305, iHW, V, "0.000 V");
                            }
                            #endregion
                            break;

                        case 8:
                            #region ++ New ACCU-2 V ++
                            // mV
                            Global.MainHW_ACU2 = Convert.ToDouble(dHW) / 100.0;
                            V = Convert.ToDouble(Global.MainHW_ACU2);
                            if (PowerFunctions.PowerWatcher.Update_PowerValues(306, V, 0.1, "[8] ACCU-1A={0:0.00} V"))
                            {
                                SetNewData(1, 306, iHW, V, "0.000 V");
                            }
                            #endregion
                            break;

                        case 9:
                            #region ++ New ACCU A ++
                            // mA
                            Global.MainHW_ACUA = Convert.ToInt16( (Int16)Convert.ToUInt16(Convert.ToInt32(dHW) << 4) >> 4) * 10;
                            // The 12-bit raw value is treated as signed. Shifting it left by four
                            // into a ushort, reading that as Int16 and shifting right by four
                            // copies the sign bit. Examples: raw 0xFFE becomes 0xFFE0 = -32, then
                            // -2, then -20 mA; raw 0x064 becomes 1600, then 100, then 1000 mA.
                            A = Convert.ToDouble(Global.MainHW_ACUA);
                            mA = Convert.ToDouble(A);

                            if (PowerFunctions.PowerWatcher.Update_PowerValues(307, mA, 20.0, "[9] ACCU={0} mA"))
                            {
                                SetNewData(1, 307, iHW, A, "0 mA");
                            }
                            #endregion
                            break;

                        case 10:
                            #region ++ New ACCU-2 A ++
                            // mA
                            Global.MainHW_AC2A = Convert.ToInt16((Int16)Convert.ToUInt16(Convert.ToInt32(dHW) << 4) >> 4) * 10;
                            // Same signed 12-bit decoding and ×10 scaling as case 9, stored under
                            // bit 308.
                            A = Convert.ToDouble(Global.MainHW_AC2A);
                            mA = Convert.ToDouble(A);

                            if (PowerFunctions.PowerWatcher.Update_PowerValues(308, mA, 20.0, "[10]ACCU-2={0} mA"))
                            {
                                SetNewData(1, 308, iHW, A, "0 mA");
                            }
                            #endregion
                            break;

                        // These measurement codes are accepted and ignored.
                        case 11:
                        case 12:
                        case 13:
                        case 14:
                        case 15:
                            break;

                        default:
                            // Reached only for code 0, which is logged as an error with its raw
                            // value.
                            TraceLog.Log.ErrorFormat("----  {0}. param  = {1}", iCMD, dHW);
                            break;
                    }
                }

                #endregion
                #region   /** Legacy INPUT-OUTPUT CAN Interface **/
                else
                {
                    // 12.00 volt
                    double t1 = Rec.Temperature;

                    // Legacy boards use their own pair of limits, again written only when they
                    // differ.
                    if (CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[0] != 1200 * 10)
                    {
                        CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[0] = 1200 * 10;
                        CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[1] = 1030 * 10;

                        TraceLog.Log.DebugFormat("SYSTEM_VOLTAGE_LIMITS: {0}  /  {1}", CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[0], CONST.MAIN_SYSTEM_VOLTAGE_LIMITS[1]);
                    }

                    #region /** BOARD Temperature ed %=[0..100]  Fem hoc = 0-25 fokig  **/
                    // The record's temperature is truncated to an int for bit 100. When SetNewData
                    // returns true, the 5V power temperature is set to 0 and the system
                    // temperature is updated from the untruncated value.
                    if (SetNewData(1, 100, (Int32)Rec.Temperature, ""))
                    {
                        Global.Update_5VPowerTemperature(0);
                        Global.Update_SystemTemperature(t1);

                        if (TraceLog.LoggingLevel >= 8) TraceLog.Log.DebugFormat("Receiving IO/Temp: W1={0}", t1);
                    }
                    #endregion

                    #region /** MainPower V                         **/
                    int iBoardVolt = 0;
                    // For firmware starting with these prefixes, the fixed value 1222 replaces w3
                    // before it is passed to Update_Voltage.
                    if (VERSION_S.StartsWith("0000") || VERSION_S.StartsWith("0700") || VERSION_S.StartsWith("0211") || VERSION_S.StartsWith("0402") )
                    {
                        w3 = 1222;
                    }
                    iBoardVolt = w3;
                    if (Global.Update_Voltage(Convert.ToDouble(iBoardVolt)))
                    {
                        if (TraceLog.LoggingLevel >= 6) TraceLog.Log.DebugFormat("Main System Voltage = {0} mV", Global.Main_SystemVoltage);

                        DBHelper.DoUpdateGlobalStatistics();
                    }
                    #endregion
                }

                #endregion
            
                // This trace shows w3 after that replacement, not as received.
                if (TraceLog.LoggingLevel >= 8) TraceLog.Log.DebugFormat("Receiving IO/Temp: W1={0:X4} W2={1:X4} W3={2:X4} W4={3:X4} ", c0, w1, w2, w3);
                #endregion

                #region /*** KEY Board  BYTE-2  INState  = [BIT0..BIT-5]  ***/

                // The changed flags of the inputs handled below are cleared first, so after this
                // reply only the inputs it actually changes count as changed.
                ClrChanged(1, 111);
                ClrChanged(1, 112);
                ClrChanged(1, 113);
                ClrChanged(1, 114);
                ClrChanged(1, 115);
                ClrChanged(1, 117);
                ClrChanged(1, 118);
                ClrChanged(1, 119);
                ClrChanged(1, 200);
                ClrChanged(1, 201);
                ClrChanged(1, 500);


                #region /** Emergency Switch = IN_EMERGENCY  **/
                int pval = 0;

                // IN_EMERGENCY     111     = HW_In_Emergency   
                pval = 0;
                // Bit 0x01 of c0 is the emergency switch. A change is logged, and each direction
                // adds its own service-log code.
                pval = (c0 & 0x01) == 0x01 ? 1 : 0;

                if (SetState(/*dct*/1, /*bit*/ 111, pval))
                {
                    if (pval == 0)
                    {
                        TraceLog.Log.DebugFormat("Receiving EMERGENCY goes off!!");
                        DBHelper.SRV_LogAdd("HW_EMGK_0", Parent.VBA, CHN, 1, 111, System.DateTime.UtcNow);
                    }
                    else
                    {
                        TraceLog.Log.DebugFormat("Receiving EMERGENCY WARNING!!");
                        DBHelper.SRV_LogAdd("HW_EMGK_1", Parent.VBA, CHN, 1, 111, System.DateTime.UtcNow);
                    }
                }



                // IN_TAMPER        112     = HW_In_Tamper
                pval = 0;

                // Tamper polarity depends on two settings: the bit is inverted once for SYS_GID 51
                // or higher and once more for a non-zero DevBoard_Tamper_Invert. Example: with GID
                // 52 and invert 0, a set 0x02 bit gives 0, while with GID 40 and invert 0 it gives
                // 1.
                if (Global.SYS_GID >= 51)
                {
                    // Uj - 5.2. gyartastol (visszafele logika)
                    pval = Convert.ToByte(Global.DevBoard_Tamper_Invert == 0 ? ((c0 & 0x02) == 0x02 ? 0 : 1) : ((c0 & 0x02) == 0x02 ? 1 : 0));
                }
                else
                {
                    // Regi logika
                    pval = Convert.ToByte(Global.DevBoard_Tamper_Invert==0 ? ((c0 & 0x02) == 0x02 ? 1 : 0) : ((c0 & 0x02) == 0x02 ? 0 : 1));
                }

                if (SetState(/*dct*/1, /*bit*/ 112, pval))
                {
                    if (pval == 0)
                    {
                        TraceLog.Log.DebugFormat("Receiving TAMPER goes off!!");
                        DBHelper.SRV_LogAdd("HW_SZIN_0", Parent.VBA, CHN, 1, 112, System.DateTime.UtcNow);
                    }
                    else
                    {
                        TraceLog.Log.DebugFormat("Receiving TAMPER WARNING!!");
                        DBHelper.SRV_LogAdd("HW_SZIN_1", Parent.VBA, CHN, 1, 112, System.DateTime.UtcNow);
                    }
                }


                // IN_ENAI          113      = HW_In_EnableIn    
                pval = (c0 & 0x04) == 0x04 ? 1 : 0;
                // Bit 0x04 is the enable input. Its changes are only traced, not written to the
                // service log.
                if (SetState(/*dct*/1, /*bit*/ 113, pval))
                {
                    if (pval == 0)
                    {
                        TraceLog.Log.DebugFormat("Receiving ENAI off");
                    }
                    else
                    {
                        TraceLog.Log.DebugFormat("Receiving ENAI ON");
                    }
                }

                //UV_LAMP_STATE resp.->EXTPWR_VALID   115     = HW_In_ExtPowerValid
                pval = (c0 & 0x08) == 0x08 ? 1 : 0;
                // Bit 0x08 is stored as input 115, and only a trace line marks a change.
                if (SetState(/*dct*/1, /*bit*/ 115, pval))
                {
                    if (TraceLog.LoggingLevel >= 5) TraceLog.Log.DebugFormat("Receiving EXT-POWER State={0}", pval);
                }

                //IN_FEDDOOR     114     = HW_In_DoorM      
                pval = Convert.ToByte(Global.DevBoard_DOORM_Invert == 0 ? ((c0 & 0x80) == 0x80 ? 1 : 0) : ((c0 & 0x80) == 0x00 ? 1 : 0));

                // The main door uses bit 0x80, inverted when DevBoard_DOORM_Invert is non-zero. A
                // state of 0 is logged as opened and 1 as closed.
                if (SetState(/*dct*/1, /*bit*/ 114, pval))
                {
                    if (pval == 0)
                    {
                        TraceLog.Log.DebugFormat("Receiving Main Door opened!!");
                        DBHelper.SRV_LogAdd("HW_DOOR_0", Parent.VBA, CHN, 1, 114, System.DateTime.UtcNow);
                    }
                    else
                    {
                        TraceLog.Log.DebugFormat("Receiving Main Door closed!!");
                        DBHelper.SRV_LogAdd("HW_DOOR_1", Parent.VBA, CHN, 1, 114, System.DateTime.UtcNow);
                    }
                }


                // Door Open timeout counter
                if (pval == 0)
                {
                    // While the main door reads 0 (open) and its stored state is 0, d1 becomes the
                    // seconds since that bit's LastStateDate. This value feeds the Door 0 alarm
                    // check below.
                    BitState BSt = GetBitState(1, 114);
                    if (BSt != null)
                    {
                        if (BSt.State == 0) d1 = (double)(DateTime.UtcNow - BSt.LastStateDate).TotalSeconds;
                    }
                }

                // Ha lehet merni a feszultsegeket...
                if (Global.PowerMonitor > 0)
                {
                    // bit-9   :  ACCU_OK       500      = HW_In_AccuOK       --------------  
                    if (VERSION_S.StartsWith("0429") || VERSION_S.StartsWith("043") || VERSION_S.StartsWith("044") || VERSION_S.StartsWith("045"))
                    {
                        // The accumulator bit is read only when power monitoring is enabled and
                        // the firmware starts with 0429 or 043–045. Bit 0x0100 is active low: a
                        // clear bit gives 1, which is logged as "not OK".
                        pval = (c0 & 0x0100) == 0x0000 ? 1 : 0;
                        if (SetState(/*dct*/1, /*bit*/ 500, pval))
                        {
                            if (pval == 0)
                            {
                                TraceLog.Log.DebugFormat("!!!!! ------ !!!!!!! ------ Receiving ACCU OK!!");
                            }
                            else
                            {
                                TraceLog.Log.DebugFormat("!!!!! ------ !!!!!!! ------ Receiving ACCU not OK!!");
                            }
                        }
                    }
                    else
                    {
                        // With monitoring on but a firmware version that does not report this bit,
                        // input 500 is forced to 0.
                        SetState(/*dct*/1, /*bit*/ 500, 0);
                    }
                }
                else
                {
                    // With power monitoring off, input 500 is always held at 0.
                    SetState(/*dct*/1, /*bit*/ 500, 0);
                }

                // bit-10  :  IN_EMERGENCY-REMOTE    117     = HW_In_Emergency_Remote     --------------  
                pval = (c0 & 0x0200) == 0x0200 ? 1 : 0;
                // Bit 0x0200 is the remote emergency input, logged and recorded like the local
                // emergency input but under its own codes.
                if (SetState(/*dct*/1, /*bit*/ 117, pval))
                {
                    if (pval == 0)
                    {
                        TraceLog.Log.DebugFormat("Receiving Remote EMERGENCY goes off!!");
                        DBHelper.SRV_LogAdd("HW_EMGR_0", Parent.VBA, CHN, 1, 117, System.DateTime.UtcNow);
                    }
                    else
                    {
                        TraceLog.Log.DebugFormat("Receiving Remote EMERGENCY WARNING!!");
                        DBHelper.SRV_LogAdd("HW_EMGR_1", Parent.VBA, CHN, 1, 117, System.DateTime.UtcNow);
                    }
                }



                // bit-11  :  IN_DOOR1_LOCK   118     = HW_in_Door1_Lock     --------------  
                pval = System.Convert.ToByte(Global.DevBoard_DOOR1_Invert == 0 ? ((c0 & 0x0400) == 0x0400 ? 1 : 0) : ((c0 & 0x0400) == 0x0000 ? 1 : 0));
                // Door 1 uses bit 0x0400, with optional inversion. Here 1 means opened and 0 means
                // closed, the opposite of the main door.
                if (SetState(/*dct*/1, /*bit*/ 118, pval))
                {
                    if (pval == 0)
                    {
                        TraceLog.Log.DebugFormat("Receiving Door-1 closed");
                        DBHelper.SRV_LogAdd("HW_DOO1_0", Parent.VBA, CHN, 1, 118, System.DateTime.UtcNow);

                        DevBOARDs.UV_LAMP_Bits.ClrBit(2);
                    }
                    else
                    {
                        TraceLog.Log.DebugFormat("Receiving Door-1 opened");
                        DBHelper.SRV_LogAdd("HW_DOO1_1", Parent.VBA, CHN, 1, 118, System.DateTime.UtcNow);

                        // Opening door 1 sets UV lamp flag 2 (with 1000 as a second argument) and
                        // immediately sends a UV lamp off command to this board. Closing it clears
                        // that flag.
                        DevBOARDs.UV_LAMP_Bits.SetBit(2, 1000);
                        CANProtocol.SendUVLampOff(DevID, DID);
                    }
                }

                if (pval == 1)
                {
                    BitState BSt = GetBitState(1, 118);
                    if (BSt != null)
                    {
                        // d2 is the time since door 1's LastStateDate whenever door 1 reads 1.
                        // There is no stored-state check here, unlike the main door.
                        d2 = (double)(DateTime.UtcNow - BSt.LastStateDate).TotalSeconds;
                    }
                }

                // bit-12  :  IN_DOOR2_LOCK   119     = HW_In_Door2_Lock     --------------  
                pval = Convert.ToByte(Global.DevBoard_DOOR2_Invert == 0 ? (((c0 & 0x0800) == 0x0800) ? 1 : 0) : (((c0 & 0x0800) == 0x0000) ? 1 : 0));
                // Door 2 uses bit 0x0800 and UV lamp flag 3, and otherwise mirrors door 1.
                if (SetState(/*dct*/1, /*bit*/ 119, pval))
                {
                    if (pval == 0)
                    {
                        TraceLog.Log.DebugFormat("Receiving Door-2 closed");
                        DBHelper.SRV_LogAdd("HW_DOO2_0", Parent.VBA, CHN, 1, 119, System.DateTime.UtcNow);
                        DevBOARDs.UV_LAMP_Bits.ClrBit(3);
                    }
                    else
                    {
                        TraceLog.Log.DebugFormat("Receiving Door-2 opened");
                        DBHelper.SRV_LogAdd("HW_DOO2_1", Parent.VBA, CHN, 1, 119, System.DateTime.UtcNow);

                        DevBOARDs.UV_LAMP_Bits.SetBit(3, 1000);
                        CANProtocol.SendUVLampOff(DevID, DID);
                    }
                }

                if (pval == 1)
                {
                    BitState BSt = GetBitState(1, 119);
                    if (BSt != null)
                    {
                        d3 = (double)(DateTime.UtcNow - BSt.LastStateDate).TotalSeconds;
                    }
                }

                //IN_DOOR_ALARM  200     = HW_In_DoorAlarm  
                pval = 0;

                // A limit of 0 disables that door's check and clears its warning bit. Example:
                // Door1 limit 60 with door 1 open for 75 s gives d2 = 75 > 60, which sets warning
                // bit 3 and pval 1.
                if (Global.DevKey_Open_Door0_ALARM > 0 && d1 > Global.DevKey_Open_Door0_ALARM)
                {
                    // Nyitva tartas ALARM a Kulsoben...
                    DevBOARDs.OUT_WRN_Bits.SetBit(2);
                    pval = 1;
                }
                else
                {
                    DevBOARDs.OUT_WRN_Bits.ClrBit(2);
                }

                if (Global.DevKey_Open_Door1_ALARM > 0 && d2 > Global.DevKey_Open_Door1_ALARM)
                {
                    // Nyitva tartas ALARM CHN1-ben
                    DevBOARDs.OUT_WRN_Bits.SetBit(3);
                    pval = 1;
                }
                else
                {
                    DevBOARDs.OUT_WRN_Bits.ClrBit(3);
                }

                if (Global.DevKey_Open_Door2_ALARM > 0 && d3 > Global.DevKey_Open_Door2_ALARM)
                {
                    // Nyitva tartas ALARM CHN2-ben
                    DevBOARDs.OUT_WRN_Bits.SetBit(4);
                    pval = 1;
                }
                else
                {
                    DevBOARDs.OUT_WRN_Bits.ClrBit(4);
                }



                // Input 200 is 1 when any of the three door timers is over its limit. Its log
                // entry is written only when this combined state changes.
                if (SetState(/*dct*/1, /*bit*/ 200, pval))
                {
                    if (pval == 0)
                    {
                        TraceLog.Log.DebugFormat("Receiving Door Alarm restored");
                        DBHelper.SRV_LogAdd("HW_DOOR_ALARM_0", Parent.VBA, CHN, 1, 200, System.DateTime.UtcNow);
                    }
                    else
                    {
                        TraceLog.Log.DebugFormat("Receiving Door Alarm!!!");
                        DBHelper.SRV_LogAdd("HW_DOOR_ALARM_1", Parent.VBA, CHN, 1, 200, System.DateTime.UtcNow);
                    }
                }
                #endregion
                #endregion
            }

            #endregion
            #region /*** KEY Board Power MEASURE [CMD = 0x42] ***/
            // KEY Board Power CMD = 0x42
            // KEY Board Power CMD = 0x42 -- PowerDisplay.exe + CAN-IO tablatol kerdesere valaszol
            else if (Rec.ToCMD == 66)
            {
                // KEY Board Power BYTE-0..=1 ≈ Value
                ushort p0 = 0;
                ushort p1 = 0;
                // A 0x42 reply carries two values: p0 in hundredths of a volt and p1 in tens of
                // milliamps.
                Rec.DATAToParamValue(ref p0, ref p1);
                // The sender's DID picks the channel. Example: DID 3 gives iPWID 2, so bits 334
                // (volts) and 335 (mA) are used; p0 = 905 becomes 9.05 V and p1 = 42 becomes 420
                // mA.
                int iPWID = Rec.DID - 1;

                #region /** 9V mV Power Value **/
                V = Convert.ToDouble(p0) / 100.0;
                A = Convert.ToDouble(p1)*10; 
                string cLog = string.Format("CHN-{0}=",iPWID+1);

                // Both watcher updates run before their results are combined, so the voltage and
                // current entries are always refreshed. The two bits are written when either one
                // returns true.
                bool WV = PowerFunctions.PowerWatcher.Update_PowerValues(330 + iPWID * 2, V, 0.2, cLog + "{0:0.00} V");
                bool WA = PowerFunctions.PowerWatcher.Update_PowerValues(330 + iPWID * 2 + 1, A, 30.0, cLog + "{0} mA");

                if (WV | WA)
                {
                    SetNewData(1, 330 + iPWID * 2, (int)p0, V, "0.000 V");
                    SetNewData(1, 330 + iPWID * 2 + 1, (int)p1, A, "0 mA");

                    if (Global.PowerLog > 0) TraceLog.Log.DebugFormat("*** POWER-CHN={0}  {1}V  {2}mA",Rec.DID, V, A);
                    
                }
                #endregion

            }
            #endregion

            else
            {
                // Any other command is only traced, with the device address and the command in
                // hex.
                TraceLog.Log.DebugFormat("Receiving:  ??????????????????? - ADDR={0}  CMD={1:X}", ToStrAddr(), Rec.ToCMD);
            }
        }

        /// <summary>
        /// Empty: this panel has no error check of its own.
        /// </summary>
        public override void ExecuteErrorCheck()
        {
        }

        /// <summary>
        /// Always returns false and ignores its arguments.
        /// </summary>
        public override bool Output_StateData(int pDCT, int pBIT, int pState, long pData)
        {
            return false;
        }
    }
}
