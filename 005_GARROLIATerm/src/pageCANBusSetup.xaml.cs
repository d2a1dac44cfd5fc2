/*
 * Lets an operator set how many CAN blocks (1 to 4) a cabinet uses, how many keys each block has
 * and, when continuous numbering is on, where each block's key numbering starts. Values are read
 * from program parameters into text boxes, edited through the main frame's numeric input dialog,
 * and held only in those text boxes until Save. Any edit swaps the menu panel for the save panel.
 * Cancel reloads everything from the database, while Save first checks that block ranges do not
 * overlap, then writes parameters, removes ALLDEVSTS rows above each block's key count, updates
 * the shared GS values, restarts a service and may write an admin log entry. The text boxes are
 * the page's only working state, so every calculation parses them back to integers.
 */
using EVLELOR;
using EVLELOR.DataContexts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageCANBusSetup.xaml
    /// </summary>
    public partial class pageCANBusSetup : Page
    {
        public pageCANBusSetup()
        {
            // InitializeComponent must run first so the named controls exist before
            // LoadCabinetConfig fills them.
            InitializeComponent();
            LoadCabinetConfig();
        }

        #region Main Menu
        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            // Leaves without saving; unsaved edits in the text boxes are simply dropped with the
            // page.
            frmMain.ChangeFrameSrc(GARROLIAFrame.HardwareMenu);
        }

        #endregion
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // The header text comes from the main frame, keyed by this page's frame id.
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.CANBusSetup);
        }
        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        #region Cabinet config
        private void LoadCabinetConfig()
        {
            // The block count is read before anything is shown, and it is passed on rather than
            // read back from tbCANChannelNum, which still holds old text at this point.
            int CANChannelNum = GetCANChannelNum();
            // The checkbox is set here, before ShowCabinetconfig, because ShowCabinetconfig reads
            // IsChecked to decide whether start-number rows are shown; the 0 passed with the
            // parameter id is handed to the DAL call alongside it.
            cbxCont_Numbering.IsChecked = Convert.ToBoolean(DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.CONT_NUMBERING, 0));

            ShowCabinetconfig(CANChannelNum);
        }
        private void ShowCabinetconfig(int CANChannelNum)
        {
            // The checkbox state is read once, so every block below uses the same setting.
            bool Cont_Numbering = cbxCont_Numbering.IsChecked.Value;
            // The count box is editable only when IsMultiChannelCabinet finds a matching device
            // status row; otherwise the stored count is shown read-only.
            tbCANChannelNum.IsEnabled = IsMultiChannelCabinet();
            tbCANChannelNum.Text = CANChannelNum.ToString();

            tb1BlockKeyNumber.Text = GetChannelKeyNumberFromDB(1).ToString();
            tb1BlockStartNum.Text = GetChannelStartNumberFromDB(1).ToString();

            // Blocks 2 to 4 are hidden first and re-shown below up to CANChannelNum, so lowering
            // the count hides rows left visible from an earlier, higher count.
            sp2BlockKeyNumber.Visibility = Visibility.Hidden;
            tb2BlockKeyNumber.Visibility = Visibility.Hidden;
            sp2BlockStartNum.Visibility = Visibility.Hidden;

            sp3BlockKeyNumber.Visibility = Visibility.Hidden;
            tb3BlockKeyNumber.Visibility = Visibility.Hidden;
            sp3BlockStartNum.Visibility = Visibility.Hidden;
 
            sp4BlockKeyNumber.Visibility = Visibility.Hidden;
            tb4BlockKeyNumber.Visibility = Visibility.Hidden;
            sp4BlockStartNum.Visibility = Visibility.Hidden;

            if (CANChannelNum >= 1)
            {
                spCont_Numbering.Visibility = Visibility.Visible;
                cbxCont_Numbering.Visibility = Visibility.Visible;

                tb1BlockStartNum.Text = GetChannelStartNumberFromDB(1).ToString();
                if (Cont_Numbering)
                {
                    sp1BlockStartNum.Visibility = Visibility.Visible;
                }
            }
            if (CANChannelNum >= 2)
            {
                sp2BlockKeyNumber.Visibility = Visibility.Visible;
                tb2BlockKeyNumber.Visibility = Visibility.Visible;
                tb2BlockKeyNumber.Text = GetChannelKeyNumberFromDB(2).ToString();
                tb2BlockStartNum.Text = GetChannelStartNumberFromDB(2).ToString();
                if (Cont_Numbering)
                {
                    sp2BlockStartNum.Visibility = Visibility.Visible;
                }
                
            }
            else
            {
                // Blocks beyond the count get "0" for both keys and start, so later sums, range
                // checks and the save all treat them as empty blocks. For example, with a count of
                // 2, blocks 3 and 4 are saved with 0 keys.
                tb2BlockKeyNumber.Text = "0";
                tb2BlockStartNum.Text = "0";
            }
            if (CANChannelNum >= 3)
            {
                sp3BlockKeyNumber.Visibility = Visibility.Visible;
                tb3BlockKeyNumber.Visibility = Visibility.Visible;
                tb3BlockKeyNumber.Text = GetChannelKeyNumberFromDB(3).ToString();
                tb3BlockStartNum.Text = GetChannelStartNumberFromDB(3).ToString();
                if (Cont_Numbering)
                {
                    sp3BlockStartNum.Visibility = Visibility.Visible;
                }
            }
            else
            {
                tb3BlockKeyNumber.Text = "0";
                tb3BlockStartNum.Text = "0";
            }

            if (CANChannelNum >= 4)
            {
                sp4BlockKeyNumber.Visibility = Visibility.Visible;
                tb4BlockKeyNumber.Visibility = Visibility.Visible;
                tb4BlockKeyNumber.Text = GetChannelKeyNumberFromDB(4).ToString();
                tb4BlockStartNum.Text = GetChannelStartNumberFromDB(4).ToString();
                if (Cont_Numbering)
                {
                    sp4BlockStartNum.Visibility = Visibility.Visible;
                }
            }
            else
            {
                tb4BlockKeyNumber.Text = "0";
                tb4BlockStartNum.Text = "0";
            }
        }
        private bool IsMultiChannelCabinet()
        {
            // Takes the first row returned for these query arguments; no row means the cabinet
            // counts as single-channel.
            P_TBL_ALLDEVSTS_GETResult CBIN;
            CBIN = DAL.P_TBL_ALLDEVSTS_GET(DAL.SYSGID, 0, 0, 1, 101).FirstOrDefault();
            if (CBIN != null)
            {
                // The check is a plain prefix match on the DATA string of that first row.
                if (CBIN.DATA.StartsWith("07") || CBIN.DATA.StartsWith("04"))
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }
        private int GetCANChannelNum()
        {
            P_TBL_PRG_PARAMS_GETResult Params;
            // The block count is stored in PROP3 of the SYS_VBA parameter, and a missing row
            // defaults to one block.
            Params = DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, (int)PRG_PARAMS_Enum.SYS_VBA).FirstOrDefault();
            if (Params == null) return 1;
            else return Params.PROP3.Value;
        }
        /// <summary>
        /// Despite its name, this writes the key count of one block (CANChannelNum is the block
        /// index) into parameter id block + 2, then deletes the device rows that count no longer
        /// covers.
        /// </summary>
        private void SetCANChannelNum(int CANChannelNum, int Keynum)
        {
            // PROP3 receives Keynum, which is the field GetChannelKeyNumberFromDB reads back.
            DAL.P_TBL_PRG_PARAMS_ADDMOD(DAL.SYSGID, CANChannelNum + 2, "SYS_KEYNUM", "", Keynum, 0, 0, DateTime.Now);
            // Order matters: the parameter is written first, and rows above the new count are then
            // removed even if the deletion fails, since failures are only shown in a dialog.
            DeleteNotUsedChannel(CANChannelNum, Keynum);
        }
        private int GetChannelKeyNumberFromDB(int ChannelNum)
        {
            P_TBL_PRG_PARAMS_GETResult Params;
            // Key counts live at parameter id channel + 2, so block 1 reads id 3 and block 4 reads
            // id 6; a missing row gives 0 keys.
            Params = DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, ChannelNum + 2).FirstOrDefault();
            if (Params == null) return 0;
            else return Params.PROP3.Value;
        }
        private int GetChannelStartNumberFromDB(int ChannelNum)
        {
            P_TBL_PRG_PARAMS_GETResult Params;
            // Start numbers are read from parameter id channel + 140, so block 1 reads id 141; a
            // missing row gives 0.
            Params = DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, ChannelNum + 140).FirstOrDefault();
            if (Params == null) return 0;
            else return Params.PROP3.Value;
        }
        private void tbCANChannelNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The current text is passed as both the shown and the default value of the input
            // dialog.
            InputData Data = new InputData(App.GlbStr.Enterblocksnum, tbCANChannelNum.Text, tbCANChannelNum.Text, "1", "1", InputDataType.tInteger);
            frmMain.GetData(ref Data);
            int Value = 0;
            try
            {
                Value = Convert.ToInt32(Data.Value);
                // The entry is clamped to 1 to 4, for example 7 becomes 4 and 0 becomes 1. The
                // form is redrawn only for a parsed value, so on bad input the text becomes 1
                // without redrawing the blocks.
                if (Value < 1) Value = 1;
                if (Value > 4) Value = 4;

                ShowCabinetconfig(Value);
            }
            catch
            {
                Value = 1;
            }
            tbCANChannelNum.Text = Value.ToString();
            // The save panel is shown even when the value did not change.
            ShowSaveMenu();
        }
        /// <summary>
        /// VBA here is the block index and ChannelCnt is that block's key count, so rows for that
        /// block whose CHN is above the count and below 1000 are removed. A block saved with 0 keys
        /// loses all of its rows with CHN from 1 to 999.
        /// </summary>
        private void DeleteNotUsedChannel(int VBA, int ChannelCnt)
        {
            try
            {
                // Rows are first flagged with DEL_STAT = 'T' and then deleted with the same
                // filter.
                string SQLCommand = "update ALLDEVSTS set ALLDEVSTS.DEL_STAT = 'T' " +
                                    "where ALLDEVSTS.GID = {0} and ALLDEVSTS.VBA = {1} and ALLDEVSTS.CHN > {2} and ALLDEVSTS.CHN < 1000";
                DAL.ExecuteCommand(SQLCommand, GS.SYSGID, VBA, ChannelCnt);

                SQLCommand = "delete from ALLDEVSTS " +
                             "where ALLDEVSTS.GID = {0} and ALLDEVSTS.VBA = {1} and ALLDEVSTS.CHN > {2} and ALLDEVSTS.CHN < 1000";
                DAL.ExecuteCommand(SQLCommand, GS.SYSGID, VBA, ChannelCnt);
            }
            catch (Exception exc)
            {
                // Errors are reported in a dialog and not rethrown, so SaveBlocksPanel carries on
                // with the remaining blocks.
                frmMain.GetConfirmation(exc.Message, DialogType.tOk, MessageType.tError);
            }

        }

        #region Key numbers
        private void tb1BlockKeyNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Each key-count handler prompts for its own block, then recomputes the later start
            // numbers so they follow the new count before the save panel is shown.
            GetCANChannelKeyNumber(1, tb1BlockKeyNumber);
            CalcChannelStartNums();
            ShowSaveMenu();
        }

        private void tb2BlockKeyNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetCANChannelKeyNumber(2, tb2BlockKeyNumber);
            CalcChannelStartNums();
            ShowSaveMenu();
        }

        private void tb3BlockKeyNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetCANChannelKeyNumber(3, tb3BlockKeyNumber);
            CalcChannelStartNums();
            ShowSaveMenu();
        }

        private void tb4BlockKeyNumber_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            GetCANChannelKeyNumber(4, tb4BlockKeyNumber);
            CalcChannelStartNums();
            ShowSaveMenu();
        }
        private void GetCANChannelKeyNumber(int CANChannelNumber, TextBox TBox)
        {
            // Sums the key counts of the other three blocks so the licence limit can be applied to
            // the whole cabinet.
            int SumCanChannelKeyNum = 0;
            try
            {
                // Each box is skipped only when it is the block being edited, so the old value of
                // that block does not count against the new one.
                if (CANChannelNumber != 1) SumCanChannelKeyNum = SumCanChannelKeyNum + GetKeyNumberfromTBox(tb1BlockKeyNumber);
                if (CANChannelNumber != 2) SumCanChannelKeyNum = SumCanChannelKeyNum + GetKeyNumberfromTBox(tb2BlockKeyNumber);
                if (CANChannelNumber != 3) SumCanChannelKeyNum = SumCanChannelKeyNum + GetKeyNumberfromTBox(tb3BlockKeyNumber);
                if (CANChannelNumber != 4) SumCanChannelKeyNum = SumCanChannelKeyNum + GetKeyNumberfromTBox(tb4BlockKeyNumber);
            }
            catch (Exception exc)
            {
                frmMain.GetConfirmation(exc.Message, DialogType.tOk, MessageType.tError);
            }
            // The prompt title puts the block number in front of the localized label, for example
            // "2. " plus that label.
            InputData Data = new InputData((CANChannelNumber).ToString() + ". " + App.GlbStr.Blockkeynumber, TBox.Text, TBox.Text, "1", "3", InputDataType.tInteger);
            frmMain.GetData(ref Data);
            int KeyNumber = 0;
            try
            {
                KeyNumber = Convert.ToInt32(Data.Value);
                // The entry is clamped to 0 to 200 and then cut so all four blocks together stay
                // within frmMain.Main_LicMaxKey. For example, with 150 keys in the other blocks, a
                // limit of 180 and an entry of 50, the block gets 30.
                if (KeyNumber < 0) KeyNumber = 0;
                if (KeyNumber > 200) KeyNumber = 200;

                if ((SumCanChannelKeyNum + KeyNumber) > frmMain.Main_LicMaxKey) KeyNumber = frmMain.Main_LicMaxKey - SumCanChannelKeyNum;
            }
            catch
            {
                // Input that does not parse sets the block to 0 keys rather than keeping the old
                // value.
                KeyNumber = 0;
            }
            TBox.Text = KeyNumber.ToString();
        }
        /// <summary>
        /// Reads a block's key count, treating text that does not parse as 0 so the licence sum can
        /// still be built.
        /// </summary>
        private int GetKeyNumberfromTBox(TextBox TBox)
        {
            try
            {
                return Convert.ToInt32(TBox.Text);
            }
            catch (Exception) { return 0; }
        }
        #endregion
        #region StartNumbers
        private void tb1BlockStartNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only block 1's start number drives the others, so only this handler recomputes the
            // later start numbers; edits to blocks 2 to 4 are kept as typed.
            this.GetChannelStartNum(1, tb1BlockStartNum);
            CalcChannelStartNums();
        }

        private void tb2BlockStartNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.GetChannelStartNum(2, tb2BlockStartNum);
        }
        private void tb3BlockStartNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.GetChannelStartNum(3, tb3BlockStartNum);
        }
        private void tb4BlockStartNum_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.GetChannelStartNum(4, tb4BlockStartNum);
        }
        /// <summary>
        /// Prompts for one block's start number and stores it unclamped; text that does not parse
        /// becomes 0. Showing the save panel happens here, so the handlers above do not call it
        /// again.
        /// </summary>
        private int GetChannelStartNum(int ChannelNum, TextBox tb)
        {
            int StartNum = 0;
            InputData Data = new InputData(App.GlbStr.Startnum + " (" + ChannelNum.ToString() + ". " + App.GlbStr.Block + ")" , tb.Text, tb.Text, "1", "3", InputDataType.tInteger);
            frmMain.GetData(ref Data, WriteType.Upper);
            try
            {
                StartNum = Convert.ToInt32(Data.Value);
            }
            catch (Exception)
            {
                StartNum = 0;
            }
            tb.Text = StartNum.ToString();
            ShowSaveMenu();
            return StartNum;
        }

        /// <summary>
        /// With continuous numbering, each later block starts right after the keys of the blocks
        /// before it, counted from block 1's start. For example, with block 1 starting at 1 and key
        /// counts 20, 15, 0 and 10, block 2 starts at 21, block 3 gets 0 and block 4 starts at 36.
        /// </summary>
        private void CalcChannelStartNums()
        {
            bool Cont_Numbering = cbxCont_Numbering.IsChecked.Value;
            // The count is parsed before the early return, so a count box that does not hold a
            // number throws even when continuous numbering is off.
            int CANChannelNum = Convert.ToInt32(tbCANChannelNum.Text);

            if (Cont_Numbering == false) return;

            int Block1KeyNum = Convert.ToInt32(tb1BlockKeyNumber.Text);
            int Block1StartNum = Convert.ToInt32(tb1BlockStartNum.Text);
            int Block2KeyNum = Convert.ToInt32(tb2BlockKeyNumber.Text);
            int Block3KeyNum = Convert.ToInt32(tb3BlockKeyNumber.Text);
            int Block4KeyNum = Convert.ToInt32(tb4BlockKeyNumber.Text);

            if (CANChannelNum >= 2)
            {
                // A block with no keys gets start 0 instead of a computed position.
                if (Block2KeyNum == 0)
                {
                    tb2BlockStartNum.Text = "0";
                }
                else
                {
                    tb2BlockStartNum.Text = Convert.ToString(Block1StartNum + Block1KeyNum);
                }
            }
            if (CANChannelNum >= 3)
            {
                if (Block3KeyNum == 0)
                {
                    tb3BlockStartNum.Text = "0";
                }
                else
                {
                    // A zero-key block 2 adds nothing here, so block 3 then starts directly after
                    // block 1.
                    tb3BlockStartNum.Text = Convert.ToString(Block1StartNum + Block1KeyNum + Block2KeyNum);
                }

            }
            if (CANChannelNum >= 4)
            {
                if (Block4KeyNum == 0)
                {
                    tb4BlockStartNum.Text = "0";
                }
                else
                {
                    tb4BlockStartNum.Text = Convert.ToString(Block1StartNum + Block1KeyNum + Block2KeyNum + Block3KeyNum);
                }
            }
        }
        /// <summary>
        /// Returns true when continuous numbering is off. Otherwise it checks that each used block
        /// starts after the end of the block before it, where end = start + keys - 1, and lists
        /// every range in an error dialog when one overlaps.
        /// </summary>
        private bool CheckStartNums()
        {

            bool Cont_Numbering = cbxCont_Numbering.IsChecked.Value;
            int CANChannelNum = Convert.ToInt32(tbCANChannelNum.Text);

            bool ok = true;

            if (Cont_Numbering == false) return true;

            int Block1StartNum = Convert.ToInt32(tb1BlockStartNum.Text);
            int Block1KeyNum = Convert.ToInt32(tb1BlockKeyNumber.Text);
            // For example, start 1 with 20 keys ends at 20, so block 2 must start at 21 or later.
            int Block1EndNum = Block1StartNum + Block1KeyNum - 1;

            int Block2StartNum = Convert.ToInt32(tb2BlockStartNum.Text);
            int Block2KeyNum = Convert.ToInt32(tb2BlockKeyNumber.Text);
            int Block2EndNum = Block2StartNum + Block2KeyNum - 1;

            int Block3StartNum = Convert.ToInt32(tb3BlockStartNum.Text);
            int Block3KeyNum = Convert.ToInt32(tb3BlockKeyNumber.Text);
            int Block3EndNum = Block3StartNum + Block3KeyNum - 1;

            int Block4StartNum = Convert.ToInt32(tb4BlockStartNum.Text);
            int Block4KeyNum = Convert.ToInt32(tb4BlockKeyNumber.Text);
            int Block4EndNum = Block4StartNum + Block4KeyNum - 1;

            // Only the block just before is compared. A zero-key block with start 0 has end -1, so
            // it never limits the block after it.
            if (CANChannelNum >= 2 && Block2KeyNum > 0 && Block2StartNum <= Block1EndNum) ok = false;
            if (CANChannelNum >= 3 && Block3KeyNum > 0 && Block3StartNum <= Block2EndNum) ok = false;
            if (CANChannelNum >= 4 && Block4KeyNum > 0 && Block4StartNum <= Block3EndNum) ok = false;

            if (!ok)
            {
                // The "1. ", "2. " prefixes keep the dictionary keys distinct, so the Add calls
                // cannot collide.
                Dictionary<string, string> Conf = new Dictionary<string, string>();
                Conf.Add("1. "+App.GlbStr.Block + ": ", Block1StartNum.ToString() + " - " + Block1EndNum.ToString());
                if (CANChannelNum >= 2 && Block2KeyNum > 0) Conf.Add("2. " + App.GlbStr.Block + ": ", Block2StartNum.ToString() + " - " + Block2EndNum.ToString());
                if (CANChannelNum >= 3 && Block3KeyNum > 0) Conf.Add("3. " + App.GlbStr.Block + ": ", Block3StartNum.ToString() + " - " + Block3EndNum.ToString());
                if (CANChannelNum >= 4 && Block4KeyNum > 0) Conf.Add("4. " + App.GlbStr.Block + ": ", Block4StartNum.ToString() + " - " + Block4EndNum.ToString());

                frmMain.GetConfirmation(Conf, DialogType.tOk, MessageType.tError);
            }

            return ok;
        }
        #endregion
        #endregion
        #region SaveMenu
        /// <summary>
        /// Any edit calls this to swap the normal menu for the save and cancel panel, which marks
        /// the page as holding unsaved changes.
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Hidden;
            pnlSave.Visibility = Visibility.Visible;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel discards the edits by reloading every value from the database before
            // restoring the menu.
            LoadCabinetConfig();
            pnlSave.Visibility = Visibility.Hidden;
            pnlMenu.Visibility = Visibility.Visible;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The save panel stays open when validation fails, so the operator can correct the
            // start numbers.
            bool Done = SaveBlocksPanel();
            if (Done)
            {
                pnlSave.Visibility = Visibility.Hidden;
                pnlMenu.Visibility = Visibility.Visible;
            }
        }
        private bool SaveBlocksPanel()
        {
            // Nothing is written unless the start-number ranges pass; on failure CheckStartNums
            // has already shown its dialog.
            bool OK = CheckStartNums();
            if (OK)
            {
                int VBANum = Convert.ToInt32(tbCANChannelNum.Text);
                DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, (int)PRG_PARAMS_Enum.SYS_VBA, "SYS_VBA", "", VBANum, 0, 0, DateTime.Now);
                // The new block count is stored in the database and in the shared GS value so
                // other code sees it without rereading.
                GS.AllVBANums = VBANum;
                // All four blocks are written even when the count is lower; unused blocks carry 0
                // keys, so their device rows are removed.
                SetCANChannelNum(1, Convert.ToInt32(tb1BlockKeyNumber.Text));
                SetCANChannelNum(2, Convert.ToInt32(tb2BlockKeyNumber.Text));
                SetCANChannelNum(3, Convert.ToInt32(tb3BlockKeyNumber.Text));
                SetCANChannelNum(4, Convert.ToInt32(tb4BlockKeyNumber.Text));

                GS.Cont_Numbering = cbxCont_Numbering.IsChecked.Value;
                GS.Channel_A_KP_Cnt = Convert.ToInt32(tb1BlockKeyNumber.Text);
                GS.Channel_B_KP_Cnt = Convert.ToInt32(tb2BlockKeyNumber.Text);
                GS.Channel_C_KP_Cnt = Convert.ToInt32(tb3BlockKeyNumber.Text);
                GS.Channel_D_KP_Cnt = Convert.ToInt32(tb4BlockKeyNumber.Text);

                // The checkbox state is written as 1 or 0, the same PROP3 value LoadCabinetConfig
                // converts back to a boolean.
                DAL.SetPrgParamPROP3(PRG_PARAMS_Enum.CONT_NUMBERING, Convert.ToInt32(cbxCont_Numbering.IsChecked.Value));

                // Each start number goes both to its parameter and to the matching GS field,
                // following the same pattern as the key counts.
                DAL.SetPrgParamPROP3(PRG_PARAMS_Enum.CFG_CAN_A_START_POS, Convert.ToInt32(tb1BlockStartNum.Text));
                GS.Channel_A_Start_Pos = Convert.ToInt32(tb1BlockStartNum.Text);

                DAL.SetPrgParamPROP3(PRG_PARAMS_Enum.CFG_CAN_B_START_POS, Convert.ToInt32(tb2BlockStartNum.Text));
                GS.Channel_B_Start_Pos = Convert.ToInt32(tb2BlockStartNum.Text);

                DAL.SetPrgParamPROP3(PRG_PARAMS_Enum.CFG_CAN_C_START_POS, Convert.ToInt32(tb3BlockStartNum.Text));
                GS.Channel_C_Start_Pos = Convert.ToInt32(tb3BlockStartNum.Text);

                DAL.SetPrgParamPROP3(PRG_PARAMS_Enum.CFG_CAN_D_START_POS, Convert.ToInt32(tb4BlockStartNum.Text));
                GS.Channel_D_Start_Pos = Convert.ToInt32(tb4BlockStartNum.Text);

                // The service is restarted after all parameters are written, so it starts with the
                // complete new configuration.
                frmMain.RestartService("DRASABEXService");

                #region Log
                if (GS.AdminOperLog)
                {
                    // Builds one " - " separated line in which blocks above the count are left out
                    // and start numbers appear only with continuous numbering. It reads the GS
                    // values just saved rather than the text boxes.
                    StringBuilder Log = new StringBuilder();
                    int CANChannelNum = Convert.ToInt32(tbCANChannelNum.Text);
                    Log.Append("Number of block: " + tbCANChannelNum.Text + " - ");
                    Log.Append("1. block number of keys: " + GS.Channel_A_KP_Cnt.ToString() + " - ");
                    if (GS.Cont_Numbering) Log.Append("1. block start number: " + GS.Channel_A_Start_Pos.ToString() + " - ");
                    if (CANChannelNum >= 2)
                    {
                        Log.Append("2. block number of keys: " + GS.Channel_B_KP_Cnt.ToString() + " - ");
                        if (GS.Cont_Numbering) Log.Append("2. block start number: " + GS.Channel_B_Start_Pos.ToString() + " - ");
                    }
                    if (CANChannelNum >= 3)
                    {
                        Log.Append("3. block number of keys: " + GS.Channel_C_KP_Cnt.ToString() + " - ");
                        if (GS.Cont_Numbering) Log.Append("3. block start number: " + GS.Channel_C_Start_Pos.ToString() + " - ");
                    }
                    if (CANChannelNum >= 4)
                    {
                        Log.Append("4. block number of keys: " + GS.Channel_D_KP_Cnt.ToString() + " - ");
                        if (GS.Cont_Numbering) Log.Append("4. block start number: " + GS.Channel_D_Start_Pos.ToString() + " - ");
                    }
                    Log.Append("Continuos numbering: " + GS.Cont_Numbering.BoolToStr());

                    // The entry is filed as a BlockSetting modification by the logged-in user.
                    GARROLIA_AOL.Add(GARROLIA_Object_Type.BlockSetting, isOp: AOL_Operation_Type.Modify, Details: Log.ToString(), User: App.LoggedUser);
                }
                #endregion
            }
            // This result controls whether btnSave_Click returns the page to the menu.
            return OK;
        }
        #endregion

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // A checkbox click only marks the page as changed; it does not recompute the start
            // numbers.
            ShowSaveMenu();
        }

        private void cbxCont_Numbering_Click(object sender, RoutedEventArgs e)
        {
            // Shows or collapses the start-number rows for blocks up to the current count. Rows
            // above the count keep the state ShowCabinetconfig gave them, and start numbers are
            // recalculated only on the next key-count edit.
            int CANChannelNum = Convert.ToInt32(tbCANChannelNum.Text);
            Visibility StartNumVis;
            if (cbxCont_Numbering.IsChecked.Value) StartNumVis = Visibility.Visible;
            else StartNumVis = Visibility.Collapsed;

            if (CANChannelNum >= 1) sp1BlockStartNum.Visibility = StartNumVis;
            if (CANChannelNum >= 2) sp2BlockStartNum.Visibility = StartNumVis;
            if (CANChannelNum >= 3) sp3BlockStartNum.Visibility = StartNumVis;
            if (CANChannelNum >= 4) sp4BlockStartNum.Visibility = StartNumVis;

            ShowSaveMenu();
        }
    }
}
