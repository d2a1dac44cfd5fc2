/*
 * Keeps a static registry of boards, looked up by VBA or DID, and drives them from repeated calls.
 * Executing runs a timed, staged refresh of the shared output bit sets and then runs each board's
 * own Executing. ExecuteReceiving empties the received CAN queue and routes each record to a board
 * by DID. Executing_Command reads a "NAME:params" string and either changes the shared bit sets or
 * passes the command to the boards. The output steps call ByVBACHN(0, 0) directly, so they expect
 * a registered board with VBA 0 that has a channel 0. DevKEY is the base type for one channel on a
 * board: it has virtual no-op hooks and a receive stopwatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

using GalveLor;

namespace DRASABEX.Devices
{
  [Serializable()]
  public class DevBOARDs
  {
    /// <summary>
    /// Times the output cycle. Initializing and resume reset and start it. Suspend resets and stops
    /// it, so its elapsed time stays 0 and the staged cycle cannot start while suspended.
    /// </summary>
    static Stopwatch        m_CheckOutputs_STP = new Stopwatch();
    /// <summary>
    /// Used only for the elapsed times written to the receive log lines.
    /// </summary>
    static Stopwatch        m_ExecuteReceiving_STP = new Stopwatch();

    /// <summary>
    /// Stage of the output cycle: 0, 1 and 2 do work, and any higher value restarts the cycle.
    /// </summary>
    static int              m_CheckOutputs_Cnt = 0;

    /// <summary>
    /// Index given to the next board added. Only the two-argument Initializing with VBA 0 resets
    /// it.
    /// </summary>
    static int              m_DevBoardIndex = 0;
    /// <summary>
    /// Boards are searched in the order they were added, and every lookup below returns the first
    /// match.
    /// </summary>
    public static List<DevBOARD> m_BOARDs = new List<DevBOARD>();

    /// <summary>
    /// Stage 2 turns an output on whenever its bit set is non-empty. Commands use bit 0 for login
    /// and remote opening, and bit 1 for manual on/off, so the two sources do not clear each other.
    /// </summary>
    public static SimpleFlipFlop OUT_ERR_Bits = new SimpleFlipFlop();
    public static SimpleFlipFlop OUT_WRN_Bits = new SimpleFlipFlop();
    public static SimpleFlipFlop OUT_LAM_Bits = new SimpleFlipFlop();
    /// <summary>
    /// The commands below give SetBit a duration for these sets. Stage 2 calls Check on them before
    /// it reads IsEmpty.
    /// </summary>
    public static MonoFlipFlop   OUT_DO1_Bits = new MonoFlipFlop();
    public static MonoFlipFlop   OUT_DO2_Bits = new MonoFlipFlop();
    /// <summary>
    /// Executing calls Check on this set on every pass. Its EventHandler is UV_LAMP_Timer_Handler.
    /// </summary>
    public static MonoFlipFlopExt UV_LAMP_Bits = new MonoFlipFlopExt();

    /// <summary>
    /// Calling with VBA 0 restarts registration: the list is cleared and the index returns to 0, so
    /// the VBA 0 board comes first. Calls for VBA 0, 5 and 7 give indices 0, 1 and 2. Every call
    /// also restarts the output stopwatch and clears the UV lamp bits.
    /// </summary>
    public static void Initializing(int pVBA, int pMaxKeyNum)
    { 
      if(pVBA == 0)
      {
        m_DevBoardIndex = 0;
        m_BOARDs.Clear();
      }
      m_BOARDs.Add(new DevBOARD(m_DevBoardIndex, pVBA, Global.COMPortCabinet, pVBA, pMaxKeyNum));
      m_DevBoardIndex++;

      m_CheckOutputs_STP.Reset();
      m_CheckOutputs_STP.Start();
      UV_LAMP_Bits.Clear();
      // Removing the handler before adding it keeps exactly one subscription, however many times
      // this runs.
      UV_LAMP_Bits.EventHandler -= UV_LAMP_Timer_Handler;
      UV_LAMP_Bits.EventHandler += UV_LAMP_Timer_Handler;
    }
    /// <summary>
    /// Takes an explicit COM port and never clears the list, even for VBA 0, so every call appends
    /// a board.
    /// </summary>
    public static void Initializing(int pVBA, int pMaxKeyNum, int pComPort)
    {
      m_BOARDs.Add(new DevBOARD(m_DevBoardIndex, pVBA, pComPort, pVBA, pMaxKeyNum));
      m_DevBoardIndex++;

      m_CheckOutputs_STP.Reset();
      m_CheckOutputs_STP.Start();
      UV_LAMP_Bits.Clear();
      UV_LAMP_Bits.EventHandler -= UV_LAMP_Timer_Handler;
      UV_LAMP_Bits.EventHandler += UV_LAMP_Timer_Handler;
    }
    public static bool IsInitialized()
    {
      if (m_BOARDs.Count > 0)
        return true;
      else
        return false;
    }
    /// <summary>
    /// Sends the UV-lamp-on command to every board except those with VBA 0 or below.
    /// </summary>
    public static void UV_LAMP_Timer_Handler(object sender)
    {
      foreach (var B in m_BOARDs)
      {
        if (B.VBA > 0)
        {
          CANProtocol.SendUVLampON(B.DevID, B.DID);
        }
      }
    }

    /// <summary>
    /// Linear search that returns null when no board has this VBA.
    /// </summary>
    public static DevBOARD ByVBA(int pVBA)
    {
      foreach (var B in m_BOARDs)
      {
        if (B.VBA == pVBA)
        {
          return B;
        }
      }
      return null;
    }
    public static DevBOARD ByDID(uint pDID)
    {
      foreach (var B in m_BOARDs)
      {
        if (B.DID == pDID)
        {
          return B;
        }
      }
      return null;
    }
    /// <summary>
    /// Only the first board with this VBA is asked for the channel. The result is null when no
    /// board matches.
    /// </summary>
    public static DevKEY ByVBACHN(int pVBA, int pCHN)
    {
      foreach (var B in m_BOARDs)
      {
        if (B.VBA == pVBA)
        {
          return B.CHNList.ByCHN(pCHN);
        }
      }
      return null;
    }
    /// <summary>
    /// Channel 0 counts as present on any registered VBA without checking that board's channel
    /// list.
    /// </summary>
    public static bool IsVBACHN(int pVBA, int pCHN)
    {
      foreach (var B in m_BOARDs)
      {
        if (B.VBA == pVBA)
        {
          if (pCHN == 0)
          {
            return true;
          }
          else
          {
            return B.CHNList.IsCHN(pCHN);
          }
        }
      }
      return false;
    }

    #region Low Power Mode

    /// <summary>
    /// The boards are suspended first. Then the output stopwatch is stopped at zero, which pauses
    /// the staged cycle.
    /// </summary>
    public static void DoPowerSuspendState()
    {
      foreach (var B in m_BOARDs)
      {
        B.DoPowerSuspendState();
      }
      m_CheckOutputs_STP.Reset();
      m_CheckOutputs_STP.Stop();
    }
    /// <summary>
    /// Restarting from zero means the first cycle after resume waits a full period.
    /// </summary>
    public static void DoPowerResumeState()
    {
      foreach (var B in m_BOARDs)
      {
        B.DoPowerResumeState();
      }
      m_CheckOutputs_STP.Reset();
      m_CheckOutputs_STP.Start();
    }
    public static void DoGoesToShutdownState()
    {
      foreach (var B in m_BOARDs)
      {
        B.DoGoesToShutdownState();
      }
    }

    #endregion    



    #region Tasks

    /// <summary>
    /// Milliseconds. The wait time from the licence check is added to this period.
    /// </summary>
    const int CHECK_OUTPUT_PERIOD = 300;

    /// <summary>
    /// The stopwatch is not reset during stages 0 to 2. So once the elapsed time passes the period
    /// plus the wait, the next calls run stages 0, 1 and 2 in turn, and the following call resets
    /// both counter and stopwatch. With a wait of 200 ms, after 500 ms four calls in a row run
    /// stage 0, stage 1, stage 2 and the reset. Then the cycle waits 500 ms again.
    /// </summary>
    public static void Executing()
    {
      bool tOut = false;
      long tElapsedCheckOutputs = m_CheckOutputs_STP.ElapsedMilliseconds;
      int tWaitTime = ServiceThread_Tools.CheckLicenceExpiredAndGetWaitTime();

      Stopwatch tTimeStampSTP = new Stopwatch(); tTimeStampSTP.Reset(); tTimeStampSTP.Start();
      if (TraceLog.LoggingLevel > 8)
      {
        TraceLog.Log.Debug("DevBOARDs.Executing()     ...................   Start   ...................");
      }

      UV_LAMP_Bits.Check();

      #region Output 

      // A negative wait time forces the Lampa, Error and Szabotazs outputs on at every call. It
      // skips the staged cycle and leaves the stage counter where it was.
      if (tWaitTime < 0)
      {
        ByVBACHN(0, 0).HW_CmdOut_Lampa(true);
        ByVBACHN(0, 0).HW_CmdOut_Error(true);
        ByVBACHN(0, 0).HW_CmdOut_Szabotazs(true);
      }
      else if (tElapsedCheckOutputs > (CHECK_OUTPUT_PERIOD + tWaitTime))
      {
        switch (m_CheckOutputs_Cnt)
        {
          case 0:
            foreach (var B in m_BOARDs)
            {
              B.CHNList.CheckAllStateForLampa();
            }
            m_CheckOutputs_Cnt++;
            if (TraceLog.LoggingLevel >= 8)
            {
              TraceLog.Log.DebugFormat(">>> DevBOARDs.Executing_CheckAllStateForLampa() Count=[{0}]    Finished={1} ms", m_BOARDs.Count, tTimeStampSTP.ElapsedMilliseconds);
            }
          break;

          // The break leaves only the foreach, so boards after the first one that returns true are
          // not checked in this pass. The counter advances either way.
          case 1:
            foreach (var B in m_BOARDs)
            {
              if (B.CHNList.CheckErrorStateForErrorLampa())
              {// Egy error állapotú panel jelzi az error ciklust.
                break;
              }
            }
            m_CheckOutputs_Cnt++;
            if (TraceLog.LoggingLevel >= 8)
            {
              TraceLog.Log.DebugFormat(">>> DevBOARDs.Executing_CheckErrorStateForErrorLampa() Count=[{0}]    Finished={1} ms", m_BOARDs.Count, tTimeStampSTP.ElapsedMilliseconds);
            }
          break;

          // Check runs first so that IsEmpty reflects the current state of the timed bits. Any set
          // bit keeps an output on: after LAMPON sets bit 1, USERLOGOUT clears only bit 0 and the
          // lamp stays on.
          case 2:
            OUT_DO1_Bits.Check();
            OUT_DO2_Bits.Check();
            tOut = (OUT_LAM_Bits.IsEmpty == false) ? true : false;
            ByVBACHN(0, 0).HW_CmdOut_Lampa(tOut);
            tOut = (OUT_DO1_Bits.IsEmpty == false) ? true : false;
            ByVBACHN(0, 0).HW_CmdOut_Door(1, tOut);
            tOut = (OUT_DO2_Bits.IsEmpty == false) ? true : false;
            ByVBACHN(0, 0).HW_CmdOut_Door(2, tOut);
            tOut = (OUT_ERR_Bits.IsEmpty == false) ? true : false;
            ByVBACHN(0, 0).HW_CmdOut_Error(tOut);
            tOut = (OUT_WRN_Bits.IsEmpty == false) ? true : false;
            ByVBACHN(0, 0).HW_CmdOut_Szabotazs(tOut);
            m_CheckOutputs_Cnt++;
            if (TraceLog.LoggingLevel >= 8)
            {
              TraceLog.Log.DebugFormat(">>> DevBOARDs.Executing_CheckDoors() Count=[{0}]    Finished={1} ms", 5, tTimeStampSTP.ElapsedMilliseconds);
            }
          break;

          // This stage writes no outputs. It only starts a new period.
          default:
            m_CheckOutputs_Cnt = 0;
            m_CheckOutputs_STP.Reset();
            m_CheckOutputs_STP.Start();
          break;
        }
      }
      #endregion

      // Boards run on every call, whatever stage the output cycle is in.
      foreach (var B in m_BOARDs)
      {
        B.Executing();
      }

      if (TraceLog.LoggingLevel > 8)
      {
        TraceLog.Log.DebugFormat("DevBOARDs.Executing()     ................................................. Finished={0} ms", tTimeStampSTP.ElapsedMilliseconds);
      }
    }

    /// <summary>
    /// Works out the interface mode once, from the VERSION_S of channel 0 on the DID 0 board: a
    /// "02" prefix selects 0, anything else selects 1. The mode stays negative while that version
    /// string is empty. After that, each record in the queue is dispatched.
    /// </summary>
    public static void ExecuteReceiving()
    {
      if (TraceLog.LoggingLevel > 8)
      {
        TraceLog.Log.Debug("   DevBOARDs.ExecuteReceiving()     ***************   Start   ***************");
      }
      m_ExecuteReceiving_STP.Reset();
      m_ExecuteReceiving_STP.Start();

      int nCycles = 0;
      if (Global.Main_Old_CAN_Interface < 0)
      {
        var B = DevBOARDs.ByDID(0x0000);
        if (B != null)
        {
          var C = B.CHNList.ByCHN(0);
          if (C != null)
          {
            if (C.VERSION_S.Length > 0)
            {
              if (C.VERSION_S.StartsWith("02"))
              {
                Global.Main_Old_CAN_Interface = 0;
              }
              else
              {
                Global.Main_Old_CAN_Interface = 1;
              }
            }
          }
        }
      }
      // One record object is reused, and GetReceived fills it for each queued item.
      CANRecord Rec = new CANRecord();
      while (Queues.GetReceived(ref Rec))
      {
        // While the mode is -1, only records with ToCMD 16 or 64 are delivered, and they go to DID
        // 0. All other records are dropped.
        if (Global.Main_Old_CAN_Interface == -1)
        {
          DevBOARD B = null;
          if (Rec.ToCMD == 16 || Rec.ToCMD == 64)
          {
            Rec.DID = 0x0000;
            B = DevBOARDs.ByDID(Rec.DID);
          }
          B?.ExecuteReceiving(Rec);
        }
        else if (Global.Main_Old_CAN_Interface == 0)
        {
          if (Rec.ToCMD == 16 || Rec.ToCMD == 64)
          {
            Rec.DID = 0x0000;
          }
          else
          {
            Rec.DID = 0x0001;
          }
          var B = DevBOARDs.ByDID(Rec.DID);
          B?.ExecuteReceiving(Rec);
        }
        else
        {
          // In any other mode the record's own DID chooses the board. A record with no matching
          // board is dropped.
          var B = DevBOARDs.ByDID(Rec.DID);
          B?.ExecuteReceiving(Rec);
        }
        nCycles++;
        // Writes a progress line after every 10 records: at 10, 20, and so on.
        if (nCycles > 0 && nCycles % 10 == 0)
        {
          if (TraceLog.LoggingLevel >= 8)
          {
            TraceLog.Log.DebugFormat("------- DevBOARDs.ExecuteReceiving() Count=[{0}]    Time-Stamp={1} ms", nCycles, m_ExecuteReceiving_STP.ElapsedMilliseconds);
          }
        }
      }

      // The count summary is logged only for passes of more than 100 records.
      if (TraceLog.LoggingLevel >= 8 && nCycles > 100)
      {
        TraceLog.Log.DebugFormat("------- DevBOARDs.ExecuteReceiving() Count=[{0}]    Finished={1} ms", nCycles, m_ExecuteReceiving_STP.ElapsedMilliseconds);
      }
      if (TraceLog.LoggingLevel >= 8)
      {
        TraceLog.Log.DebugFormat("   DevBOARDs.ExecuteReceiving()     ***************************************** Finished={0} ms", m_ExecuteReceiving_STP.ElapsedMilliseconds);
      }
    }
    #endregion

    #region Commands

    /// <summary>
    /// The command name is the text before the first ':', converted to upper case. The text after
    /// it holds the parameters and keeps its case. The method returns false on a parse exception
    /// and on a failed licence check. For commands passed to the boards, it returns false as soon
    /// as a board reports failure.
    /// </summary>
    public static bool Executing_Command(CMDRecord CmdObj)
    {
      bool Result = false;
      int tDoOnTime = 0;
      int tDoOnTimeExt = 0;
      string CMD_STR = CmdObj.VALUE_S;
      string SUB_CMD_STR = "";

      TraceLog.Log.InfoFormat("Command: CMD_DATE={0:yyyy.MM.dd HH:mm:ss}   ({1})", DateTime.Now, CMD_STR);

      SUB_CMD_STR = CMD_STR.Split(':')[0];
      SUB_CMD_STR = SUB_CMD_STR.ToUpper();
      switch (SUB_CMD_STR)
      {
        case "UPGRADE":
          Result = DBHelper.DoUpdateNextUpdateTime();
          break;

        #region Nyitási parancsok

        // The parameter must be "time,gid,oid", all three numeric, or an exception makes the
        // result false; a missing ':' does the same. A time above 0 replaces both configured
        // timers, and 8000 is used whenever a timer is not positive. For example,
        // "REMOTE_OPEN_DOOR:5000,3,7" opens both doors for 5000.
        case "REMOTE_OPEN_DOOR":
          try
          {
            int t_DoJmp = Global.DevKey_Open_Door_TIMER1; ;
            int t_DoJmpExt = Global.DevKey_Open_Door_TIMER2;
            if (CMD_STR.Split(':')[1].Length > 0)
            {
              string tParam = CMD_STR.Split(':')[1].Trim();
              if (tParam.Length > 0)
              {
                int tJmpTime = Convert.ToInt32(tParam.Split(',')[0]);
                int tUsrGID = Convert.ToInt32(tParam.Split(',')[1]);
                int tUsrOID = Convert.ToInt32(tParam.Split(',')[2]);
                if (tJmpTime > 0)
                {
                  t_DoJmp = tJmpTime;
                  t_DoJmpExt = tJmpTime;
                }
              }
            }
            // Bit 0 is shared with USERLOGIN and USERLOGOUT, so a logout clears a remote opening
            // that is still running.
            OUT_DO1_Bits.SetBit(0, (t_DoJmp > 0) ? t_DoJmp : 8000);
            OUT_DO2_Bits.SetBit(0, (t_DoJmpExt > 0) ? t_DoJmpExt : 8000);
            Result = true;
          }
          catch
          {
            Result = false;
          }
        break;
        #endregion

        #region Login-Logout parancsok

        // Stores the "gid,oid" pair as the logged user. Sets bit 0 on both doors using the
        // configured timers, and sets bit 0 on the lamp. The result stays false if the parameter
        // is empty after Trim.
        case "USERLOGIN":
          try
          {
            if (CMD_STR.Split(':')[1].Length > 0)
            {
              string tParam = CMD_STR.Split(':')[1].Trim();
              if (tParam.Length > 0)
              {
                int tUsrGID = Convert.ToInt32(tParam.Split(',')[0]);
                int tUsrOID = Convert.ToInt32(tParam.Split(',')[1]);
                Global.LOGGED_USER_GID = tUsrGID;
                Global.LOGGED_USER_OID = tUsrOID;
                DevBOARDs.OUT_DO1_Bits.SetBit(0, Global.DevKey_Open_Door_TIMER1);
                DevBOARDs.OUT_DO2_Bits.SetBit(0, Global.DevKey_Open_Door_TIMER2);
                DevBOARDs.OUT_LAM_Bits.SetBit(0);
                Result = true;
              }
            }
          }
          catch
          {
            Result = false;
          }
        break;
        // The user ids go back to -1 and bit 0 is cleared on every set. Manual bit 1 is left as it
        // is.
        case "USERLOGOUT":
          try
          {
            Global.LOGGED_USER_GID = -1;
            Global.LOGGED_USER_OID = -1;
            DevBOARDs.OUT_DO1_Bits.ClrBit(0);
            DevBOARDs.OUT_DO2_Bits.ClrBit(0);
            DevBOARDs.OUT_LAM_Bits.ClrBit(0);
            Result = true;
          }
          catch
          {
            Result = false;
          }
        break;
        // Only NONE, SLAVE or MASTER, compared after upper-casing, is passed to the database. Any
        // other value leaves the result false.
        case "SYNCMODE":
          try
          {
            if (CMD_STR.Split(':')[1].Length > 0)
            {
              string tParam = CMD_STR.Split(':')[1].Trim().ToUpper();
              if (tParam.Length > 0)
              {
                switch (tParam)
                {
                  case "NONE":
                  case "SLAVE":
                  case "MASTER":
                    Result = DBHelper.UpdateSyncMode(tParam);
                    break;
                  default:
                    break;
                }
              }
            }
          }
          catch
          {
            Result = false;
          }
        break;
        #endregion

        #region Parancsok

        // These manual switches all use bit 1, so they work independently of the login and
        // remote-open bit 0.
        case "LAMPON":
          DevBOARDs.OUT_LAM_Bits.SetBit((int)1);
          Result = true;
        break;
        case "LAMPOFF":
          DevBOARDs.OUT_LAM_Bits.ClrBit((int)1);
          Result = true;
        break;
        case "DOOR1ON":
          DevBOARDs.OUT_DO1_Bits.SetBit((int)1);
          Result = true;
        break;
        case "DOOR1OFF":
          DevBOARDs.OUT_DO1_Bits.ClrBit((int)1);
          Result = true;
        break;
        case "DOOR2ON":
          DevBOARDs.OUT_DO2_Bits.SetBit((int)1);
          Result = true;
        break;
        case "DOOR2OFF":
          DevBOARDs.OUT_DO2_Bits.ClrBit((int)1);
          Result = true;
        break;
        case "ERROUTON":
          DevBOARDs.OUT_ERR_Bits.SetBit((int)1);
          Result = true;
        break;
        case "ERROUTOFF":
          DevBOARDs.OUT_ERR_Bits.ClrBit((int)1);
          Result = true;
        break;
        case "WARNOUTON":
          DevBOARDs.OUT_WRN_Bits.SetBit((int)1);
          Result = true;
        break;
        case "WARNOUTOFF":
          DevBOARDs.OUT_WRN_Bits.ClrBit((int)1);
          Result = true;
        break;

        #endregion

        #region DEBUG

        // Each TEST case writes state 1 to DCT 6, bit 1 of the VBA 0 channel 0 key, with data
        // value 1, 2 or 3. With both times set to 1, the other two data fields are written as 0,
        // and then a refresh is requested.
        case "TEST1":
          tDoOnTime = 1;
          tDoOnTimeExt = 1;
          ByVBACHN(0, 0).SetState(6, 1,    1);
          ByVBACHN(0, 0).SetData(6, 1,  1, "0");
          ByVBACHN(0, 0).SetData(6, 2,  tDoOnTime - 1, "0");
          ByVBACHN(0, 0).SetData(6, 3,  tDoOnTimeExt - 1, "0");
          ByVBACHN(0, 0).SetRefresh(6, 1);
          Result = true;
        break;
        case "TEST2":
          tDoOnTime = 1;
          tDoOnTimeExt = 1;
          ByVBACHN(0, 0).SetState(6, 1,    1);
          ByVBACHN(0, 0).SetData(6, 1,  2, "0");
          ByVBACHN(0, 0).SetData(6, 2,  tDoOnTime - 1, "0");
          ByVBACHN(0, 0).SetData(6, 3,  tDoOnTimeExt - 1, "0");
          ByVBACHN(0, 0).SetRefresh(6, 1);
          Result = true;
        break;
        case "TEST3":
          tDoOnTime = 1;
          tDoOnTimeExt = 1;
          ByVBACHN(0, 0).SetState(6, 1,    1);
          ByVBACHN(0, 0).SetData(6, 1,  3, "0");
          ByVBACHN(0, 0).SetData(6, 2,  tDoOnTime - 1, "0");
          ByVBACHN(0, 0).SetData(6, 3,  tDoOnTimeExt - 1, "0");
          ByVBACHN(0, 0).SetRefresh(6, 1);
          Result = true;
        break;
        // Sets the same state and data back to 0, without requesting a refresh.
        case "TESTSTOP":
          ByVBACHN(0, 0).SetState(6, 1,    0);
          ByVBACHN(0, 0).SetData(6, 1, 0, "0");
          Result = true;
        break;
        #endregion

        // The parameter is parsed as a 64-bit code. The result of the first board whose VBA equals
        // the command's VBA is returned directly. A code of 0 or below, or no matching board,
        // returns true. A failed licence check returns false.
        case "KEYRF":
          if (ServiceThread_Tools.CheckLicenceExpiredAndWait() == false)
          {
            Result = true;
            if (CMD_STR.Split(':')[1].Length > 0)
            {
              long tKeyRfidCode = Convert.ToInt64(CMD_STR.Split(':')[1]);
              if (TraceLog.LoggingLevel >= 5)
              {
                TraceLog.Log.InfoFormat("KEYRF Command: ({0})", tKeyRfidCode);
              }
              if (tKeyRfidCode > 0)
              {
                foreach (var B in m_BOARDs)
                {
                  if (CmdObj.VBA == B.VBA)
                  {
                    return B.Executing_Command(CmdObj);
                  }
                }
              }
            }
          }
          else
          {
            TraceLog.Log.InfoFormat("!!!! Licence Expired !!!! Command: ({0})", SUB_CMD_STR);
          }
          break;

        // VBA 0 sends the command to every board; any other VBA sends it only to the matching one.
        // Processing stops at the first board that reports false. Boards that do not match keep
        // the previous result, which starts as true.
        case "GETSTS0":
        case "PARAM":
        case "CLEAR ALL FULL":
        case "TARA":
        case "MRLH":
        case "MRLL":
        case "CLEAR ALL UNK":
        case "GETSTS0PURGE":
        if (ServiceThread_Tools.CheckLicenceExpiredAndWait() == false)
          {
            Result = true;
            foreach (var B in m_BOARDs)
            {
              if (CmdObj.VBA == 0 || CmdObj.VBA == B.VBA)
              {
                Result = B.Executing_Command(CmdObj);
              }
              if (Result == false)
              {
                return Result;
              }
            }
          }
          else
          {
            TraceLog.Log.InfoFormat("!!!! Licence Expired !!!! Command: ({0})", SUB_CMD_STR);
          }
        break;

        // Sent to every board whatever VBA the command carries, and processing stops at the first
        // failure.
        case "PARAMS FACTORY":
          if (ServiceThread_Tools.CheckLicenceExpiredAndWait() == false)
          {
            Result = true;
            foreach (var B in m_BOARDs)
            {
              Result = B.Executing_Command(CmdObj);
              if (Result == false)
              {
                return Result;
              }
            }
          }
          else
          {
            TraceLog.Log.InfoFormat("!!!! Licence Expired !!!! Command: ({0})", SUB_CMD_STR);
          }
          break;

        // Only the board whose VBA matches is called, so VBA 0 reaches only the VBA 0 board and
        // does not broadcast.
        case "FIXKEY2":
        case "FIXKEY":
        case "CLEAR":
        case "SETUP":
          if (ServiceThread_Tools.CheckLicenceExpiredAndWait() == false)
          {
            Result = true;
            foreach (var B in m_BOARDs)
            {
              if (CmdObj.VBA == B.VBA)
              {
                Result = B.Executing_Command(CmdObj);
              }
              if (Result == false)
              {
                return Result;
              }
            }
          }
          else
          {
            TraceLog.Log.InfoFormat("!!!! Licence Expired !!!! Command: ({0})", SUB_CMD_STR);
          }
          break;

        // Unknown names are handled like the broadcast group, so each board's own
        // Executing_Command decides whether to act on them.
        default:
          if (ServiceThread_Tools.CheckLicenceExpiredAndWait() == false)
          {
            Result = true;
            foreach (var B in m_BOARDs)
            {
              if (CmdObj.VBA == 0 || CmdObj.VBA == B.VBA)
              {
                Result = B.Executing_Command(CmdObj);
              }
              if (Result == false)
              {
                return Result;
              }
            }
          }
          else
          {
            TraceLog.Log.InfoFormat("!!!! Licence Expired !!!! Command: ({0})", SUB_CMD_STR);
          }
          break;
      }
      return Result;
    }
    #endregion

    #region Load - Save

    /// <summary>
    /// Overwrites the file on each call. A failure is logged with its message and is not rethrown.
    /// </summary>
    public static void Save(string pFilepath)
    {
      try
      {
        // Create an XmlSerializer for the board list.
        System.Xml.Serialization.XmlSerializer ser =
        new System.Xml.Serialization.XmlSerializer(typeof(List<DevBOARD>));

        // Write the boards to the file.
        using (TextWriter writer = new StreamWriter(pFilepath, false))
        {
          ser.Serialize(writer, m_BOARDs);
        }

        TraceLog.Log.DebugFormat("BOARD - State file is written. [{0}]", pFilepath);
      }
      catch (Exception ex)
      {
        TraceLog.Log.ErrorFormat("BOARD - State File write error!!! [{0}]   [{1}]", pFilepath, ex.Message);
      }
    }

    /// <summary>
    /// A missing file is logged at info level. Any exception is caught and logged as a read error,
    /// without the exception text.
    /// </summary>
    public static void Load(string pFilepath)
    {
      try
      {
        if (File.Exists(pFilepath))
        {
          System.Xml.Serialization.XmlSerializer ser =
          new System.Xml.Serialization.XmlSerializer(typeof(List<DevBOARD>));
          using (Stream reader = new FileStream(pFilepath, FileMode.Open))
          {
            // Call the Deserialize method to restore the object's state.
            List<DevBOARD> tBOARDs = ser.Deserialize(reader) as List<DevBOARD>;
            foreach (var tB in tBOARDs)
            {
              var B = DevBOARDs.ByVBA(tB.VBA);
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

    #endregion
  }

  /// <summary>
  /// Base type for one channel of a board. Its address and identity come from Parent. The hooks
  /// below do nothing or return false or 0 until a derived type overrides them.
  /// </summary>
  [Serializable()]
  public class DevKEY : BitList
  {
    public DevBOARD Parent { get; set; }
    public int      Index { get; set; }
    public int      CHN { get; set; }
    /// <summary>
    /// CHN cast to ushort, so values outside 0 to 65535 wrap around.
    /// </summary>
    public ushort   LogAddr
    {
      get
      {
        return (ushort)CHN;
      }
    }
    /// <summary>
    /// VBA, DevID and DID all read through Parent. The parameterless constructor leaves Parent
    /// null, so Parent must be set before these are used.
    /// </summary>
    public int      VBA
    {
      get
      {
        return Parent.VBA;
      }
    }
    public int      DevID
    {
      get
      {
        return this.Parent.DevID;
      }
    }
    public int      DID
    {
      get
      {
        return this.Parent.DID;
      }
    }

    /// <summary>
    /// Both version strings default to empty. DevBOARDs.ExecuteReceiving reads VERSION_S of channel
    /// 0 to choose the interface mode.
    /// </summary>
    private string         m_VERSION_S = "";
    public string          VERSION_S { get { return m_VERSION_S; } set { m_VERSION_S = value; } }
    private string         m_VERSION_U = "";
    public string          VERSION_U { get { return m_VERSION_U; } set { m_VERSION_U = value; } }

    protected IDictionaryEnumerator m_ExecBitEntry;
    /// <summary>
    /// Created already running by both constructors. Suspend and resume go through the timer
    /// helpers below.
    /// </summary>
    protected Stopwatch m_STP_ReceivePacket;
    protected int m_FirstRunningTest;
    public bool AfterLifeError { get; set; }


    /// <summary>
    /// The VBA is padded to five digits and CHN to three, so VBA 12 with CHN 3 gives "00012/003".
    /// </summary>
    public string ToStrAddr()
    {
      return (Parent.VBA.ToString("00000") + "/" + CHN.ToString("000"));
    }
    /// <summary>
    /// Adds the CONST.DCT entry for DCT and a three-digit bit number, for example "00012/003-…-007"
    /// for bit 7.
    /// </summary>
    public string ToStrAddr(int DCT, int BIT)
    {
      return (Parent.VBA.ToString("00000") + "/" + CHN.ToString("000") + "-" + CONST.DCT[DCT] + "-" + BIT.ToString("000"));
    }

    #region StopWatch
    protected void ReceiveTimerStart()
    {
      m_STP_ReceivePacket.Reset();
      m_STP_ReceivePacket.Start();
    }
    /// <summary>
    /// Reset comes before Stop, so the elapsed time reads 0 until the timer is started again.
    /// </summary>
    protected void ReceiveTimerStop()
    {
      m_STP_ReceivePacket.Reset();
      m_STP_ReceivePacket.Stop();
    }
    protected long ReceiveTimerElapsed()
    {
      return m_STP_ReceivePacket.ElapsedMilliseconds;
    }
    #endregion

    /// <summary>
    /// Setting ParentKey to the key itself comes before the other fields. The receive timer starts
    /// counting at construction.
    /// </summary>
    public DevKEY(DevBOARD pParent, int pIndex, int pCHN)
    {
      ParentKey = this;

      Parent = pParent;
      Index = pIndex;
      CHN = pCHN;
      m_VERSION_S = "";
      m_VERSION_U = "";
      AfterLifeError = false;

      m_STP_ReceivePacket = new Stopwatch();
      m_STP_ReceivePacket.Start();
    }
    /// <summary>
    /// Leaves Parent unset and the version strings at their empty defaults.
    /// </summary>
    public DevKEY()
    {
      ParentKey = this;
      Index = 0;
      CHN = 0;
      AfterLifeError = false;      

      m_STP_ReceivePacket = new Stopwatch();
      m_STP_ReceivePacket.Start();
    }

    #region Commands

    /// <summary>
    /// Default command hooks: they do nothing, and the ones that return a value return false or 0.
    /// </summary>
    virtual public void SendClearAddress()
    {
    }
    virtual public void SendGetSts()
    {

    }
    virtual public void SendSetupAddress()
    {

    }
    virtual public bool SendClearAddressIfUnknown()
    {
      return false;
    }
    virtual public void PurgeParamsInfo()
    {
    }
    virtual public void HW_CmdOut_Lampa(bool pState)
    {
    }
    virtual public void HW_CmdOut_Szabotazs(bool pState)
    {
    }
    virtual public void HW_CmdOut_Error(bool pState)
    {
    }

    #endregion

    #region Parancsok
    virtual public void HW_CmdOut_Door(int pDoor, bool pState)
    {
    }
    virtual public void SetParameter(int pParam, int pValue, bool pForced)
    {
    }
    virtual public ulong GetParameter(int pParam)
    {
      return 0;
    }
    virtual public void SetFixKey(long RFIDCode, Boolean Setting)
    {
    }
    #endregion

    #region LOW_POWER_MODE

    /// <summary>
    /// Called for each key on suspend, and leaves the receive timer stopped at zero.
    /// </summary>
    public void DoPowerSuspendState()
    {
      ReceiveTimerStop();
      if (TraceLog.LoggingLevel >= 8)
      {
        TraceLog.Log.DebugFormat("DoPowerSuspendState: {0}", ToStrAddr());
      }
    }
    /// <summary>
    /// Stopping and then starting makes the receive timer count again from zero after resume.
    /// </summary>
    public void DoPowerResumeState()
    {
      ReceiveTimerStop();
      ReceiveTimerStart();
      if (TraceLog.LoggingLevel >= 8)
      {
        TraceLog.Log.DebugFormat("DoPowerResumeState: {0}", ToStrAddr());
      }
    }

    #endregion    

    virtual public void Executing()
    {
    }
    virtual public void ExecuteReceiving(CANRecord Rec)
    {
    }
    virtual public void ExecuteErrorCheck()
    {

    }

    /// <summary>
    /// The base type reports false for every output state request.
    /// </summary>
    virtual public bool Output_StateData(int pDCT, int pBIT, int pState, long pData)
    {
      return false;
    }
  }
}
