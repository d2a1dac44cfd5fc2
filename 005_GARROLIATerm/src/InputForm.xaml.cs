/*
 * Runs a full-screen on-screen keyboard and date picker dialog that edits one value or steps
 * through a list of InputData items. Callers use one of the GetData, GetDataList, GetDate,
 * GetDateNull, InputString or InputNumber entry points. Each entry point sets the shared fields
 * (AktInputData, InputDataList, AktDate, tbInfo), shows the dialog modally, and after ShowDialog
 * returns reads the result back or falls back to defaults. Key presses become synthetic text input
 * or Backspace events on tbInfo, and the shift state in ActWriteType decides which character list
 * labels the keys. CheckInputData validates the current item before Enter, OK or an arrow move
 * accepts it, and a one-second timer cancels the dialog after the configured idle time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using EVLELOR;
using System.Windows.Threading;
using EVLELOR.DataContexts;

namespace GARROLIA_Term
{
    public partial class InputForm : Window
    {
        #region Variable declaration
        /// <summary>
        /// String of actual charactersets ( Russian, English, Macedonian... )
        /// </summary>
        string AktSysChars = GARROLIA_Layout.EnglishChars;
        /// <summary>
        /// The item being edited now; AddChar, CheckInputData and ShowInputData all read its
        /// DataType, limits and messages, so it must be set before the dialog is shown.
        /// </summary>
        InputData AktInputData;
        /// <summary>
        /// The list being stepped through; only GetDataList sets it, and the Next, Prev and OK
        /// handlers write the edited item back into it.
        /// </summary>
        List<InputData> InputDataList;
        /// <summary>
        /// Index of AktInputData inside InputDataList; ShowNextData and ShowPrevData wrap it around
        /// at both ends.
        /// </summary>
        int AktInputDataNum;
        /// <summary>
        /// Seconds counted by LogoutTimer since the last mouse press or move; the mouse handlers
        /// and Window_Closing reset it to 0.
        /// </summary>
        int TickCnt = 0;
        /// <summary>
        /// Idle seconds before the dialog cancels itself; 0 or a negative value turns the auto
        /// logout off, because LogoutTimer_Tick only acts when it is above 0.
        /// </summary>
        int AutoLogouttime = 0;
        /// <summary>
        /// Current shift mode; Shift_Click cycles it, and AddChar and ClearLastChar read it to flip
        /// between the upper and lower key labels.
        /// </summary>
        WriteType ActWriteType = WriteType.Upper;
        /// <summary>
        /// Digits that never switch FirstIsUpper mode to lower case, so typing a number at the
        /// start of a word keeps the next letter capital.
        /// </summary>
        string NumString = "0123456789";
        /// <summary>
        /// UpperCase character collection
        /// </summary>
        List<string> UpperChars = new List<string>();
        /// <summary>
        /// LowerCase character collection
        /// </summary>
        List<string> LowerChars = new List<string>();
        /// <summary>
        /// Logout timer ( if no operation in alloted time, then the detail data form is shut )
        /// </summary>
        DispatcherTimer LogoutTimer = new DispatcherTimer();
        /// <summary>
        /// Repeated char delete
        /// </summary>
        DispatcherTimer RepeatTimer = new DispatcherTimer();
        /// <summary>
        /// Number of RepeatTimer ticks since the key was pressed; DelTimer_Tick uses it to shorten
        /// the repeat interval, and Button_MouseUp resets it.
        /// </summary>
        int RepeatTimerTickCnt = 0;
        /// <summary>
        /// Text that a held key keeps sending; the backspace key label "←" makes DelTimer_Tick
        /// delete instead of insert.
        /// </summary>
        string RepeatedChar = "";
        #endregion
        #region Time variables
        /// <summary>
        /// Optional callback invoked on every keyboard button click, so the caller can extend its
        /// own timeout while the user types.
        /// </summary>
        public Action TimeOutExtensionAction;
        /// <summary>
        /// Month number (1 to 12) mapped to its localised name; SetMonthNames refills it, and
        /// ShowAktDate looks the month up here.
        /// </summary>
        Dictionary<int, string> MonthList = new Dictionary<int, string>();
        /// <summary>
        /// Date being edited by the date panel and by GetDate and GetDateNull; null means the user
        /// pressed the clear button.
        /// </summary>
        DateTime? AktDate;
        /// <summary>
        /// Is the date and time in 24 hour format or not
        /// </summary>
        bool Is24Format = true;
        /// <summary>
        /// Closing action
        /// </summary>
        public Action CloseAction;
        #endregion
        /// <summary>
        /// Constructor without arguments
        /// </summary>
        public InputForm()
        {
            // InitializeComponent must run first, because every later step touches named controls
            // from the XAML.
            InitializeComponent();
            //full screen
            Height = GlobalSettings.ScrHeight;
            Width = GlobalSettings.ScrWidth;
            // LoadChars relabels the keys, so the keyboard shows the configured character set
            // before any entry point is called.
            LoadChars();
            // Determine whether time 24 or 12 hour format
            // Because we set in tbDate: ShortDate and  LongTime .... , so we discard time form the data and add our own part
            Is24Format = !GS.ShortDateTimeFormatStr.EndsWith( "tt" );
            // RepeatTimer is only wired here; Button_MouseDown starts it and Button_MouseUp stops
            // it, so it ticks only while a key is held.
            RepeatTimer.Tick += DelTimer_Tick;
            // The one-second interval makes TickCnt a count of seconds, which LogoutTimer_Tick
            // compares with AutoLogouttime.
            LogoutTimer.Interval = new TimeSpan(0, 0, 1);
            LogoutTimer.Tick += LogoutTimer_Tick;
            // The idle clock starts as soon as the form is built, before ShowDialog, so
            // AutoLogouttime counts from construction unless the mouse handlers reset TickCnt.
            LogoutTimer.Start();
            // The default idle limit comes from the global settings; the GetData overload with a
            // LogoutTime parameter replaces it.
            AutoLogouttime = GS.AutoLogoutTime;
            frmMain.HideMouse();
        }
        #region Input char management
        /// <summary>
        /// Load chars and character sets ( Russian, English etc. .... )
        /// </summary>
        void LoadChars()
        {
            // Any database or parsing error is shown to the user in an OK dialog, and the keys
            // keep the labels they had, since CharsToUpper is then not reached.
            try
            {
                // The ACT_SYSCHARS row names the active layout in PROP2; when no such row exists,
                // AktSysChars keeps its English default.
                P_TBL_PRG_PARAMS_GETResult ParamRow = DAL.P_TBL_PRG_PARAMS_GETALL( GS.SYSGID , null , "ACT_SYSCHARS" , null , null , null , null , null ).FirstOrDefault();
                if (ParamRow != null)
                {
                    string AktLayoutName = GARROLIA_Layout.GetLayoutName(ParamRow.PROP2);
                    // The full character string is the SYSCHARS row whose PROP2 starts with the
                    // active layout name; when no row matches, the previous AktSysChars value
                    // stays.
                    var AktRow = DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, null, "SYSCHARS", null, null, null, null, null).Find(s => s.PROP2.StartsWith(AktLayoutName));
                    if (AktRow != null)
                    {
                        AktSysChars = AktRow.PROP2;
                    }
                }
                // Guards against a matching row whose PROP2 is empty, so ProcessSyschars always
                // gets a non-empty layout string.
                if (string.IsNullOrEmpty(AktSysChars))
                {
                    AktSysChars = GARROLIA_Layout.EnglishChars;
                }
                // ProcessSyschars has to fill the lists before CharsToUpper reads them through
                // GetUpperChar.
                ProcessSyschars();
                CharsToUpper();
            }
            catch (Exception except)
            {
                frmMain.GetConfirmation(except.Message, DialogType.tOk, MessageType.tError);
            }
        }
        /// <summary>
        /// Process the syschars and split them
        /// </summary>
        void ProcessSyschars()
        {
            // The layout string must have at least three dash-separated parts, or indexing [2]
            // throws; parts 1 and 2 are parenthesised, comma-separated lists, so "(a,b)" becomes
            // "a,b" and then the items "a" and "b".
            var AktAL = AktSysChars.Split('-');
            string LowCharStr = AktAL[1];
            string UpperCharStr = AktAL[2];
            LowCharStr = LowCharStr.Replace("(", "").Replace(")", "");
            UpperCharStr = UpperCharStr.Replace("(", "").Replace(")", "");
            string[] LowChars = LowCharStr.Split(',');
            string[] UpperChars = UpperCharStr.Split(',');
            // Both lists are cleared before refilling, because ProcessSyschars runs again whenever
            // GetData switches to the English layout.
            this.UpperChars.Clear();
            foreach (var item in LowChars)
            {
                this.UpperChars.Add(item);
            }
            LowerChars.Clear();
            foreach (var item in UpperChars)
            {
                this.LowerChars.Add(item);
            }
        }
        #endregion
        #region Logout from Datailform
        /// <summary>
        /// User logout from detail data form
        /// We make a check after every second and if the number of tick counts is equal to logout seconds, the detail data form closes itself
        /// </summary>
        private void LogoutTimer_Tick(object sender, EventArgs e)
        {
            // Each tick adds one second. The test uses equality, so Cancel fires exactly once when
            // the count reaches the limit; for example, AutoLogouttime 60 closes the dialog on the
            // 60th idle tick.
            TickCnt++;
            if ((AutoLogouttime > 0) && AutoLogouttime == TickCnt)
            {
                Cancel();
            }
        }
        #endregion
        #region Button functions
        #region SetButtons
        /// <summary>
        /// Set the special button characters ( first line )
        /// </summary>
        /// <param name="Chars">Character string</param>
        void SetSpecialButtons(string Chars)
        {
            Chars = Chars.PadRight(9, ' ');
            btnSpecialChar_1.Content = Chars[0];
            btnSpecialChar_2.Content = Chars[1];
            btnSpecialChar_3.Content = Chars[2];
            btnSpecialChar_4.Content = Chars[3];
            btnSpecialChar_5.Content = Chars[4];
            btnSpecialChar_6.Content = Chars[5];
            btnSpecialChar_7.Content = Chars[6];
            btnSpecialChar_8.Content = Chars[7];
            btnSpecialChar_9.Content = Chars[8];
            if (btnSpecialChar_1.Content.ToString() == " ") btnSpecialChar_1.Content = "";
            if (btnSpecialChar_2.Content.ToString() == " ") btnSpecialChar_2.Content = "";
            if (btnSpecialChar_3.Content.ToString() == " ") btnSpecialChar_3.Content = "";
            if (btnSpecialChar_4.Content.ToString() == " ") btnSpecialChar_4.Content = "";
            if (btnSpecialChar_5.Content.ToString() == " ") btnSpecialChar_5.Content = "";
            if (btnSpecialChar_6.Content.ToString() == " ") btnSpecialChar_6.Content = "";
            if (btnSpecialChar_7.Content.ToString() == " ") btnSpecialChar_7.Content = "";
            if (btnSpecialChar_8.Content.ToString() == " ") btnSpecialChar_8.Content = "";
            if (btnSpecialChar_9.Content.ToString() == " ") btnSpecialChar_9.Content = "";
        }
        /// <summary>
        /// Set Main Alpha Buttons
        /// </summary>
        /// <param name="Chars">Chars</param>
        void SetAlphaButtons(string Chars)
        {
            btnQ.Content = Chars[0];
            btnW.Content = Chars[1];
            btnE.Content = Chars[2];
            btnR.Content = Chars[3];
            btnT.Content = Chars[4];
            btnY.Content = Chars[5];
            btnU.Content = Chars[6];
            btnI.Content = Chars[7];
            btnO.Content = Chars[8];
            btnP.Content = Chars[9];
            btnA.Content = Chars[10];
            btnS.Content = Chars[11];
            btnD.Content = Chars[12];
            btnF.Content = Chars[13];
            btnG.Content = Chars[14];
            btnH.Content = Chars[15];
            btnJ.Content = Chars[16];
            btnK.Content = Chars[17];
            btnL.Content = Chars[18];
            btnZ.Content = Chars[19];
            btnX.Content = Chars[20];
            btnC.Content = Chars[21];
            btnV.Content = Chars[22];
            btnB.Content = Chars[23];
            btnN.Content = Chars[24];
            btnM.Content = Chars[25];
        }
        #endregion
        #region Timer action
        private void DelTimer_Tick( object sender , EventArgs e )
        {
            // A held backspace key deletes one character per tick; any other held key repeats its
            // text through AddChar, so length limits and shift switching still apply.
            if (RepeatedChar == "←")
            {
                ClearLastChar();
            }
            else
            {
                AddChar(RepeatedChar);
            }
            // Each new interval applies to the following tick. Holding a key therefore gives ticks
            // at about 300 and 600 ms, then every 200 ms until tick 5, every 100 ms until tick 8,
            // and every 50 ms after that.
            RepeatTimerTickCnt++;
            if (RepeatTimerTickCnt == 1)
            {
                RepeatTimer.Interval = new TimeSpan( 0 , 0 , 0 , 0 , 300 );
            }
            if (RepeatTimerTickCnt == 2)
            {
                RepeatTimer.Interval = new TimeSpan( 0 , 0 , 0 , 0 , 200 );
            }
            if (RepeatTimerTickCnt == 5)
            {
                RepeatTimer.Interval = new TimeSpan( 0 , 0 , 0 , 0 , 100 );
            }
            if (RepeatTimerTickCnt == 8 )
            {
                RepeatTimer.Interval = new TimeSpan( 0 , 0 , 0 , 0 , 50 );
            }
        }
        #endregion
        #region Button events
        private void Button_MouseUp( object sender , MouseButtonEventArgs e )
        {
            // Releasing any key stops repeating and restores the first-repeat delay and counter,
            // so the next press starts slowly again.
            RepeatTimer.IsEnabled = false;
            RepeatTimer.Interval = new TimeSpan( 0 , 0 , 0 , 0 , 300 );
            RepeatTimerTickCnt = 0;
        }
        private void Button_MouseDown( object sender , MouseButtonEventArgs e )
        {
            // Only letter, digit and backspace buttons (by Uid or name) record what to repeat; the
            // timer below is enabled for any button that raises this event.
            if (sender is Button)
            {
                if ((sender as Button).Uid == "AlphaButton" || (sender as Button).Uid == "NumButton")
                {
                    RepeatedChar = (sender as Button).Content.ToString();
                }
                if ( (sender as Button).Name == "btnBackSpace" )
                {
                    RepeatedChar = (sender as Button).Content.ToString();
                }
            }
            // The first repeat comes 300 ms after the press, so a short tap inserts only the
            // single character from Button_Click.
            RepeatTimer.Interval = new TimeSpan( 0 , 0 , 0 , 0 , 300 );
            RepeatTimer.IsEnabled = true;
        }
        private void Button_Click( object sender , RoutedEventArgs e )
        {
            // Every key click tells the caller the user is active, through the optional
            // TimeOutExtensionAction callback.
            if (TimeOutExtensionAction != null) TimeOutExtensionAction();
            if (sender is Button)
            {
                // The button's current label is inserted, so the same button types upper, lower or
                // symbol text depending on the last CharsToUpper or CharsToLower call.
                AddChar((sender as Button).Content.ToString());
                tbInfo.Focus();
            }
        }
        /// <summary>
        /// Add new character to end of tbInfo textbox and prepare shift state
        /// </summary>
        /// <param name="Char">Character to be added</param>
        void AddChar( string Char )
        {
            // For string, integer and PIN fields, MaxValue is a maximum length, so with MaxValue
            // "4" and text "1234" the key is ignored; a non-numeric MaxValue makes int.Parse
            // throw.
            if ((AktInputData.DataType == InputDataType.tString)||(AktInputData.DataType == InputDataType.tInteger)||(AktInputData.DataType == InputDataType.tPIN))
            {
                if (AktInputData.MaxValue != "")
                {
                    int MaxValue = int.Parse(AktInputData.MaxValue);
                    if (tbInfo.Text.Length >= MaxValue) return;
                }
            }
            #region RaiseEvent
            // Raising TextInput on tbInfo lets the TextBox insert the text at its caret as if it
            // had been typed, instead of appending to Text directly.
            RoutedEvent TextInputEvent = TextCompositionManager.TextInputEvent;
            TextCompositionEventArgs args = new TextCompositionEventArgs(InputManager.Current.PrimaryKeyboardDevice, new TextComposition(InputManager.Current, tbInfo, Char));
            args.RoutedEvent = TextInputEvent;
            tbInfo.RaiseEvent(args);
            #endregion
            // In FirstIsUpper mode the first letter of a string word switches the keys to lower
            // case, and RepeatedChar is lowered too, so a held key continues in the new case.
            if (ActWriteType == WriteType.FirstIsUpper && (Char != " ") && (AktInputData.DataType == InputDataType.tString) && !NumString.Contains(Char) )
            {
                CharsToLower();
                RepeatedChar = RepeatedChar.ToLower();
            }
            // A space starts a new word, so the keys go back to upper case for its first letter.
            if (ActWriteType == WriteType.FirstIsUpper && (Char == " ") )
            {
                CharsToUpper();
                RepeatedChar = RepeatedChar.ToUpper();
            }
            frmMain.PlayEffect( SND_Effect_Name.Button );
        }
        /// <summary>
        /// Clear the last typed character
        /// </summary>
        void ClearLastChar()
        {
            if (tbInfo.Text.Length > 0) 
            {
                #region RaiseEvent
                // Sends a Backspace key press to tbInfo, so the TextBox deletes the character
                // before the caret the same way a real keyboard would.
                Key wpfKey = System.Windows.Input.Key.Back;
                RoutedEvent eventType = Keyboard.KeyDownEvent;
                tbInfo.RaiseEvent(new KeyEventArgs(Keyboard.PrimaryDevice, PresentationSource.FromVisual(tbInfo), 0, wpfKey) { RoutedEvent = eventType });
                #endregion
            }
            //remove the forbidden shift state
            if ((tbInfo.Text == "") && (ActWriteType == WriteType.FirstIsUpper))
            {
                CharsToUpper();
            }
            if (tbInfo.Text.EndsWith( " " ) && (ActWriteType == WriteType.FirstIsUpper))
            {
                CharsToUpper();
            }
            if ((tbInfo.Text.Length > 0)&& !tbInfo.Text.EndsWith(" ") && (ActWriteType == WriteType.FirstIsUpper) && (AktInputData.DataType == InputDataType.tString))
            {
                CharsToLower();
            }
            tbInfo.Focus();
            frmMain.PlayEffect( SND_Effect_Name.Button );
        }
        private void Backspace_Click( object sender , RoutedEventArgs e )
        {
            ClearLastChar();
        }
        private void Enter_Click( object sender , RoutedEventArgs e )
        {
            EnterButton_Clicked();
        }
        /// <summary>
        /// The Enter key and the Enter button share this path. With hidden arrows (single value) a
        /// valid entry closes the dialog with true; in list mode it stores the value and moves to
        /// the next item instead.
        /// </summary>
        private void EnterButton_Clicked() {
            frmMain.PlayEffect(SND_Effect_Name.Enter);
            if (CheckInputData())
            {
                // Storing tbInfo.Text here still matters in single-value mode, because GetData
                // re-reads tbInfo.Text anyway after the dialog closes.
                AktInputData.Value = tbInfo.Text;
                if (btnNext.Visibility == Visibility.Hidden)
                {
                    DialogResult = true;
                }
                else
                {
                    ShowNextData();
                }
            }
        }
        private void Shift_Click( object sender , RoutedEventArgs e )
        {
            // Shift cycles FirstIsUpper → Upper → Lower → FirstIsUpper, and each step relabels the
            // keys through SetWriteType.
            switch (ActWriteType)
            {
            case WriteType.FirstIsUpper:
                ActWriteType = WriteType.Upper;
                SetWriteType(ActWriteType);
                break;
            case WriteType.Upper:
                ActWriteType = WriteType.Lower;
                SetWriteType(ActWriteType);
                break;
            case WriteType.Lower:
                ActWriteType = WriteType.FirstIsUpper;
                SetWriteType(ActWriteType);
                break;
            }
            // Focus goes back to tbInfo, so the caret stays visible and the TextBox keeps
            // receiving the synthetic input.
            tbInfo.Focus();
        }
        /// <summary>
        /// Set the state of charcter sets
        /// </summary>
        /// <param name="WType">New character set</param>
        void SetWriteType( WriteType WType )
        {
            // Besides relabelling the keys, the shift button shows the mode as "A", "a" or "Aa".
            switch (WType)
            {
            case WriteType.Upper:
                btnShift.Content = "A";
                CharsToUpper();
                break;
            case WriteType.Lower:
                btnShift.Content = "a";
                CharsToLower();
                break;
            case WriteType.FirstIsUpper:
                btnShift.Content = "Aa";
                // FirstIsUpper picks capitals only at the start of the text or after a space;
                // otherwise it shows lower case, matching what AddChar would have set.
                if ((tbInfo.Text == "") || tbInfo.Text.EndsWith(" "))
                {
                    CharsToUpper();
                }
                else
                {
                    CharsToLower();
                }
                break;
            }
        }
        /// <summary>
        /// Function to display chars in lower char set
        /// </summary>
        void CharsToLower()
        {
            //Alphabetics
            this.btnQ.Content = GetLowerChar(0);
            // Letter keys take LowerChars items 0 to 25 and the nine special keys take items 26 to
            // 34; GetLowerChar returns "" past the end of the list, so a short layout leaves keys
            // blank.
            this.btnW.Content = GetLowerChar(1);
            this.btnE.Content = GetLowerChar(2);
            this.btnR.Content = GetLowerChar(3);
            this.btnT.Content = GetLowerChar(4);
            this.btnY.Content = GetLowerChar(5);
            this.btnU.Content = GetLowerChar(6);
            this.btnI.Content = GetLowerChar(7);
            this.btnO.Content = GetLowerChar(8);
            this.btnP.Content = GetLowerChar(9);
            this.btnA.Content = GetLowerChar(10);
            this.btnS.Content = GetLowerChar(11);
            this.btnD.Content = GetLowerChar(12);
            this.btnF.Content = GetLowerChar(13);
            this.btnG.Content = GetLowerChar(14);
            this.btnH.Content = GetLowerChar(15);
            this.btnJ.Content = GetLowerChar(16);
            this.btnK.Content = GetLowerChar(17);
            this.btnL.Content = GetLowerChar(18);
            this.btnZ.Content = GetLowerChar(19);
            this.btnX.Content = GetLowerChar(20);
            this.btnC.Content = GetLowerChar(21);
            this.btnV.Content = GetLowerChar(22);
            this.btnB.Content = GetLowerChar(23);
            this.btnN.Content = GetLowerChar(24);
            this.btnM.Content = GetLowerChar(25);
            //Specials
            this.btnSpecialChar_1.Content = GetLowerChar(26);
            this.btnSpecialChar_2.Content = GetLowerChar(27);
            this.btnSpecialChar_3.Content = GetLowerChar(28);
            this.btnSpecialChar_4.Content = GetLowerChar(29);
            this.btnSpecialChar_5.Content = GetLowerChar(30);
            this.btnSpecialChar_6.Content = GetLowerChar(31);
            this.btnSpecialChar_7.Content = GetLowerChar(32);
            this.btnSpecialChar_8.Content = GetLowerChar(33);
            this.btnSpecialChar_9.Content = GetLowerChar(34);
            //Symbols
            this.btn1.Content = "/";
            this.btn2.Content = "-";
            this.btn3.Content = "*";
            this.btn4.Content = "(";
            this.btn5.Content = ")";
            this.btn6.Content = "<";
            this.btn7.Content = ">";
            this.btn8.Content = "'";
            this.btn9.Content = "@";
            this.btn0.Content = "#";
            this.btnComma.Content = ":";
            this.btnDot.Content = ".";
        }
        string GetUpperChar( int ID )
        {
            // An index past the end of the list gives an empty label instead of throwing.
            if (ID < UpperChars.Count)
            {
                return UpperChars[ID];
            }
            return "";
        }
        /// <summary>
        /// Function to display chars in Upper char set
        /// </summary>
        void CharsToUpper()
        {
            //Alphabetics
            this.btnQ.Content = GetUpperChar(0);
            // Upper mode labels the keys from UpperChars by the same index layout as CharsToLower:
            // 0 to 25 for letters and 26 to 34 for the special row.
            this.btnW.Content = GetUpperChar(1);
            this.btnE.Content = GetUpperChar(2);
            this.btnR.Content = GetUpperChar(3);
            this.btnT.Content = GetUpperChar(4);
            this.btnY.Content = GetUpperChar(5);
            this.btnU.Content = GetUpperChar(6);
            this.btnI.Content = GetUpperChar(7);
            this.btnO.Content = GetUpperChar(8);
            this.btnP.Content = GetUpperChar(9);
            this.btnA.Content = GetUpperChar(10);
            this.btnS.Content = GetUpperChar(11);
            this.btnD.Content = GetUpperChar(12);
            this.btnF.Content = GetUpperChar(13);
            this.btnG.Content = GetUpperChar(14);
            this.btnH.Content = GetUpperChar(15);
            this.btnJ.Content = GetUpperChar(16);
            this.btnK.Content = GetUpperChar(17);
            this.btnL.Content = GetUpperChar(18);
            this.btnZ.Content = GetUpperChar(19);
            this.btnX.Content = GetUpperChar(20);
            this.btnC.Content = GetUpperChar(21);
            this.btnV.Content = GetUpperChar(22);
            this.btnB.Content = GetUpperChar(23);
            this.btnN.Content = GetUpperChar(24);
            this.btnM.Content = GetUpperChar(25);
            //Specials
            this.btnSpecialChar_1.Content = GetUpperChar(26);
            this.btnSpecialChar_2.Content = GetUpperChar(27);
            this.btnSpecialChar_3.Content = GetUpperChar(28);
            this.btnSpecialChar_4.Content = GetUpperChar(29);
            this.btnSpecialChar_5.Content = GetUpperChar(30);
            this.btnSpecialChar_6.Content = GetUpperChar(31);
            this.btnSpecialChar_7.Content = GetUpperChar(32);
            this.btnSpecialChar_8.Content = GetUpperChar(33);
            this.btnSpecialChar_9.Content = GetUpperChar(34);
            //Symbols
            this.btn1.Content = "1";
            this.btn2.Content = "2";
            this.btn3.Content = "3";
            this.btn4.Content = "4";
            this.btn5.Content = "5";
            this.btn6.Content = "6";
            this.btn7.Content = "7";
            this.btn8.Content = "8";
            this.btn9.Content = "9";
            this.btn0.Content = "0";
            this.btnComma.Content = ",";
            this.btnDot.Content = ".";
        }
        /// <summary>
        /// get Special chars
        /// </summary>
        /// <param name="ID">index of the char</param>
        /// <returns>Requested char, if there is no char then empy string</returns>
        string GetLowerChar( int ID )
        {
            // Same bounds rule as GetUpperChar: indexes past the end give "".
            if (ID < LowerChars.Count)
            {
                return LowerChars[ID];
            }
            return "";
        }
        #endregion
        /// <summary>
        /// Set the buttons ( if we use string or integer o data time to be inputted )
        /// </summary>
        /// <param name="DType">Input data type</param>
        void ShowControls( InputDataType DType )
        {
            // The 500 ms fade from transparent to opaque is used only when the keyboard panel was
            // hidden, for example after a date item in list mode.
            DoubleAnimation DA = new DoubleAnimation( 0 , 1 , new Duration( TimeSpan.FromMilliseconds( 500 ) ) );
            // Resets the keys to upper labels, so numeric fields see digits rather than the
            // punctuation row from lower mode.
            CharsToUpper();
            // Date items swap the keyboard and text box for the date panel; every other type
            // brings the keyboard back and fades it in.
            if (DType == InputDataType.tDateTime)
            {
                if (pnlDate.Visibility != Visibility.Visible)
                {
                    pnlButtons.Visibility = Visibility.Collapsed;
                    brdInfo.Visibility = Visibility.Collapsed;
                    pnlDate.Visibility = Visibility.Visible;
                }
            }
            else
            {
                if (pnlButtons.Visibility != Visibility.Visible)
                {
                    pnlDate.Visibility = Visibility.Collapsed;
                    pnlButtons.Opacity = 0;
                    brdInfo.Opacity = 0;
                    pnlButtons.Visibility = Visibility.Visible;
                    brdInfo.Visibility = Visibility.Visible;
                    pnlButtons.BeginAnimation( Button.OpacityProperty , DA );
                    brdInfo.BeginAnimation( Button.OpacityProperty , DA );
                }
            }
            // Only string fields may use letters, the other keys and shift; every other type
            // disables them and leaves the digit keys working.
            if (DType == InputDataType.tString)
            {
                foreach (UIElement item in pnlButtons.Children)
                {
                    if (item.Uid == "AlphaButton" || item.Uid == "OtherButton" || (item as Button).Name == "btnShift")
                    {
                        (item as Button).IsEnabled = true;
                    }
                }
                
            }
            else
            {
                CharsToUpper();
                foreach (UIElement item in pnlButtons.Children)
                {
                    if (item.Uid == "AlphaButton" || item.Uid == "OtherButton" || (item as Button).Name == "btnShift")
                    {
                        (item as Button).IsEnabled = false;
                    }
                }
                if (DType == InputDataType.tDouble || DType == InputDataType.tIP)
                {
                    btnDot.IsEnabled = true;
                }
            }
        }
        /// <summary>
        /// Hide arrows ( because inputform is started to change only one value not whole collection )
        /// </summary>
        void HideArrows()
        {
            // Hidden arrows mark single-value mode: EnterButton_Clicked and btnOk_Click test
            // btnNext's visibility to decide whether to close or to navigate.
            btnPrev.Visibility = Visibility.Hidden;
            btnNext.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// Show arrows ( for collection management )
        /// </summary>
        void ShowArrows()
        {
            btnPrev.Visibility = Visibility.Visible;
            btnNext.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Event function to store changes and close the form with a positive result
        /// </summary>
        private void btnOk_Click( object sender , RoutedEventArgs e )
        {
            // In list mode the current item is validated and stored before closing; an invalid
            // entry keeps the dialog open. In single-value mode the caller reads tbInfo or AktDate
            // after the dialog closes.
            if (btnNext.Visibility == Visibility.Visible)
            {
                if (!CheckInputData()) return;
                // Date items keep their value as text in the global short date-time format; all
                // other types take tbInfo's text.
                AktInputData.Value = AktInputData.DataType == InputDataType.tDateTime ? AktDate.Value.ToString( GS.ShortDateTimeFormatStr ) : tbInfo.Text;
                InputDataList[AktInputDataNum] = AktInputData;
            }
            DialogResult = true;
        }
        /// <summary>
        /// Event function to cancel changes and close the form with a negative result
        /// </summary>
        private void btnCancel_Click( object sender , RoutedEventArgs e )
        {
            Cancel();
        }
        /// <summary>
        /// Cancel the data input and close the form
        /// </summary>
        private void Cancel()
        {
            // Setting DialogResult closes the modal dialog; callers then restore default values.
            DialogResult = false;
        }
        /// <summary>
        /// function to display next collection item
        /// </summary>
        private void btnNext_Click( object sender , RoutedEventArgs e )
        {
            ShowNextData();
        }
        /// <summary>
        /// function to actualize collection item ... not only move but he process the inputted values and set our next active item
        /// </summary>
        void ShowNextData()
        {
            // Nothing moves when validation fails, so the error stays on screen for the item being
            // edited.
            if (CheckInputData())
            {
                AktInputData.Value = AktInputData.DataType == InputDataType.tDateTime ? AktDate.Value.ToString( GS.ShortDateTimeFormatStr ) : tbInfo.Text;
                // The edited item is written back into its list slot, so the list holds the new
                // Value.
                InputDataList[AktInputDataNum] = AktInputData;
                // Wraps around: with three items, Next from index 2 returns to index 0.
                if (AktInputDataNum < ( InputDataList.Count - 1 ))
                {
                    AktInputDataNum++;
                }
                else
                {
                    AktInputDataNum = 0;
                }
                AktInputData = InputDataList[AktInputDataNum];
                ShowInputData();
            }
        }
        /// <summary>
        /// function to display previous collection item
        /// </summary>
        private void btnPrev_Click( object sender , RoutedEventArgs e )
        {
            ShowPrevData();
            
        }
        /// <summary>
        /// function to actualize collection item ... not only move but he process the inputted values and set our previous active item
        /// </summary>
        void ShowPrevData()
        {
            if (CheckInputData())
            {
                AktInputData.Value = AktInputData.DataType == InputDataType.tDateTime ? AktDate.Value.ToString( GS.ShortDateTimeFormatStr ) : tbInfo.Text;
                InputDataList[AktInputDataNum] = AktInputData;
                // Wraps backwards: with three items, Prev from index 0 goes to index 2.
                if (AktInputDataNum == 0)
                {
                    AktInputDataNum = InputDataList.Count - 1;
                }
                else
                {
                    AktInputDataNum--;
                }
                AktInputData = InputDataList[AktInputDataNum];
                ShowInputData();
            }
        }
        #endregion
        #region Check and Show
        /// <summary>
        /// Show input data in Geometric animation
        /// </summary>
        void ShowInputData()
        {
            DoubleAnimation DA = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));
            // A date item starts from its stored Value, then DefValue, then the current time;
            // Convert.ToDateTime parses with the current culture.
            if (AktInputData.DataType == InputDataType.tDateTime)
            {
                // Month names must be loaded before ShowAktDate looks up MonthList.
                SetMonthNames();
                // The clear button is offered only when the item allows null, that is when
                // IsNotNull is false.
                if (AktInputData.IsNotNull)
                {
                    btnClearDate.Visibility = Visibility.Collapsed;
                }
                else
                {
                    btnClearDate.Visibility = Visibility.Visible;
                }
                if (AktInputData.Value != "")
                {
                    AktDate = Convert.ToDateTime(AktInputData.Value);
                }
                else
                {
                    if (AktInputData.DefValue != "")
                    {
                        AktDate = Convert.ToDateTime(AktInputData.DefValue);
                    }
                    else
                    {
                        AktDate = DateTime.Now;
                    }
                }
                // The AM/PM controls appear only for a 12-hour format, as decided in the
                // constructor.
                if (Is24Format)
                {
                    btnPrevAMPM.Visibility = Visibility.Collapsed;
                    btnNextAMPM.Visibility = Visibility.Collapsed;
                    tbAMPM.Visibility = Visibility.Collapsed;
                }
                else
                {
                    btnPrevAMPM.Visibility = Visibility.Visible;
                    btnNextAMPM.Visibility = Visibility.Visible;
                    tbAMPM.Visibility = Visibility.Visible;
                }
                ShowAktDate();
            }
            else if (AktInputData.DataType == InputDataType.tPIN)
            {
                // A PIN field shows only its stored Value and never DefValue.
                tbInfo.Text = AktInputData.Value;
            }
            else
            {
                if (AktInputData.Value !="")
                {
                    tbInfo.Text = AktInputData.Value;
                }
                else
                {
                    // An empty value shows DefValue only when ShowDefValue is set.
                    if (AktInputData.ShowDefValue)
                    {
                        tbInfo.Text = AktInputData.DefValue;
                    }
                }
                tbInfo.Focus();
                // The caret goes to the end, so new keys append to the shown value.
                tbInfo.CaretIndex = tbInfo.Text.Length;
            }
            tbMessage.Content = AktInputData.Message;
            tbMessage.BeginAnimation(Button.OpacityProperty, DA);
            // ShowControls runs last, so the right panel and enabled keys match the item just
            // loaded.
            ShowControls(AktInputData.DataType);
        }
        /// <summary>
        /// Show the date data in Geometric animation
        /// </summary>
        /// <param name="ShowClear">True is we should show the clear date button false otherwise</param>
        void ShowInputDate(bool ShowClear)
        {
            // Same date-panel setup as ShowInputData, but for GetDate and GetDateNull, which have
            // no InputData item; the caller decides whether clearing is allowed.
            SetMonthNames();
            if (ShowClear)
            {
                btnClearDate.Visibility = Visibility.Visible;
            }
            else
            {
                btnClearDate.Visibility = Visibility.Collapsed;
            }
            // A null AktDate would make ShowAktDate show nothing and the arrow buttons throw, so
            // it falls back to the current time.
            if (AktDate == null)
            {
                AktDate = DateTime.Now;
            }
            if (Is24Format)
            {
                btnPrevAMPM.Visibility = Visibility.Collapsed;
                btnNextAMPM.Visibility = Visibility.Collapsed;
                tbAMPM.Visibility = Visibility.Collapsed;
            }
            else
            {
                btnPrevAMPM.Visibility = Visibility.Visible;
                btnNextAMPM.Visibility = Visibility.Visible;
                tbAMPM.Visibility = Visibility.Visible;
            }
            ShowAktDate();
            ShowControls(InputDataType.tDateTime);
        }
        /// <summary>
        /// Format data
        /// </summary>
        bool CheckInputData()
        {
            // Each failed check shows its message through ShowError and returns false at once;
            // only a value that passes every check for its type returns true.
            bool Result = false;
            switch (AktInputData.DataType)
            {
            case InputDataType.tString:
                // String limits count characters of the trimmed text: with MinValue "3", the input
                // " ab " trims to length 2 and is rejected as too short.
                if ((AktInputData.MinValue != "") && (tbInfo.Text.Trim().Length < Convert.ToInt32( AktInputData.MinValue )))
                {
                    ShowError("Data is too short!");
                    return Result;
                }
                if ((AktInputData.MaxValue != "") && (tbInfo.Text.Trim().Length > Convert.ToInt32( AktInputData.MaxValue )))
                {
                    ShowError( "Data is too long!" );
                    return Result;
                }
                Result = true;
                break;
            case InputDataType.tInteger:
            case InputDataType.tPIN:
                // Integer and PIN limits are also lengths, not numeric bounds, matching the length
                // cut in AddChar; a PIN with MinValue "4" needs at least four characters.
                if ((AktInputData.MinValue != "") && (tbInfo.Text.Trim().Length < Convert.ToInt32( AktInputData.MinValue )))
                {
                    ShowError("Data is too short!");
                    return Result;
                }
                if ((AktInputData.MaxValue != "") && (tbInfo.Text.Trim().Length > Convert.ToInt32( AktInputData.MaxValue )))
                {
                    ShowError("Data is too long!");
                    return Result;
                }
                Result = true;
                break;
            case InputDataType.tDouble:
                Double AktValue;
                try
                {
                    // Text that CU.GetDoubleFromStr cannot turn into a number raises an exception,
                    // which is reported as an invalid value.
                    AktValue = CU.GetDoubleFromStr(tbInfo.Text.Trim());
                }
                catch
                {
                    ShowError("Value is not a valid!");
                    return Result;
                }
                // Decimal limits are numeric: with MinValue "0.5", the value 0.25 is rejected as
                // too small.
                if ((AktInputData.MinValue != "") && (AktValue < CU.GetDoubleFromStr( AktInputData.MinValue )))
                {
                    ShowError("Data is too small!");
                    return Result;
                }
                if ((AktInputData.MaxValue != "") && (AktValue > CU.GetDoubleFromStr( AktInputData.MaxValue )))
                {
                    ShowError("Data is too big!");
                    return Result;
                }
                Result = true;
                break;
            case InputDataType.tDateTime:
                DateTime AktDate;
                try
                {
                    // Reading .Value of a null AktDate throws InvalidOperationException, which is
                    // caught here and reported as invalid.
                    AktDate = this.AktDate.Value;
                }
                catch
                {
                    ShowError("Value is not a valid!");
                    return Result;
                }
                // Date limits are parsed with Convert.ToDateTime, so MinValue and MaxValue must be
                // in a format the current culture accepts.
                if ((AktInputData.MinValue != "") && (AktDate < Convert.ToDateTime( AktInputData.MinValue )))
                {
                    ShowError("Date is too small!");
                    return Result;
                }
                if ((AktInputData.MaxValue != "") && (AktDate > Convert.ToDateTime( AktInputData.MaxValue )))
                {
                    ShowError("Date is too big!");
                    return Result;
                }
                Result = true;
                break;
            case InputDataType.tIP:
                IPAddress IP;
                // An empty IP field is accepted; otherwise IPAddress.TryParse must accept the
                // text, and it takes both IPv4 and IPv6 forms.
                if (tbInfo.Text != "")
                {
                    if (!IPAddress.TryParse(tbInfo.Text, out IP))
                    {
                        ShowError("IP Address not valid");
                        return Result;
                    }
                }
                Result = true;
                break;
            }
            return Result;
        }
        /// <summary>
        /// Show error messages
        /// </summary>
        /// <param name="ErrorMessage">Error message to be shown</param>
        void ShowError( string ErrorMessage )
        {
            // The error is appended to the item's prompt, so the user still sees what is being
            // asked.
            tbMessage.Content = AktInputData.Message + " | " + ErrorMessage;
        }
        #endregion
        #region Interfaces
        /// <summary>
        /// Get data from the form with WType ( Main character set )
        /// </summary>
        /// <param name="WType"></param>
        public void GetData( ref InputData Data , WriteType WType )
        {
            // The shift mode is applied before the shared GetData, so the keys show the requested
            // case when the dialog opens.
            ActWriteType = WType;
            SetWriteType( ActWriteType );
            GetData( ref Data );
        }
        /// <summary>
        /// Get data from the form with WType ( Main character set ) and Keyboard Language
        /// </summary>
        /// <param name="WType"></param>
        public void GetData( ref InputData Data , WriteType WType , KeyboardLanguage KLang)
        {
            // Only English reloads the character set; every other language keeps the layout that
            // LoadChars read from the database.
            if (KLang == KeyboardLanguage.English)
            {
                AktSysChars = GARROLIA_Layout.EnglishChars;
                ProcessSyschars();
                CharsToUpper();
            }
            ActWriteType = WType;
            SetWriteType( ActWriteType );
            GetData( ref Data );
        }
        /// <summary>
        /// Set the automatic logout time
        /// </summary>
        /// <param name="LogoutTime">The new automatic logout time</param>
        public void GetData( ref InputData Data, int LogoutTime)
        {
            // Overrides the idle limit read in the constructor before the dialog is shown.
            AutoLogouttime = LogoutTime;
            GetData( ref Data );
        }
        /// <summary>
        /// Get data from inputform in special situation ... outside the collection management ( server update, restart etc .... )
        /// </summary>
        /// <param name="Data">Original point, or display data</param>
        public void GetData( ref InputData Data )
        {
            // Anchors the full-screen window at the top-left corner.
            Top = 0;
            Left = 0;
            AktInputData = Data;
            // The item is shown before ShowDialog, because ShowDialog blocks until the dialog
            // closes.
            ShowInputData();
            HideArrows();
            ShowDialog();
            // After the dialog closes, a confirmed date is stored as text in the global short
            // date-time format, a cleared date as "", and any other outcome restores DefValue.
            if (Data.DataType == InputDataType.tDate || Data.DataType == InputDataType.tDateTime)
            {
                if (DialogResult.HasValue)
                {
                    if (DialogResult.Value)
                    {
                        if (AktDate.HasValue)
                        {
                            Data.Value = AktDate.Value.ToString( GS.ShortDateTimeFormatStr );
                        }
                        else
                        {
                            Data.Value = "";
                        }
                    }
                    else
                    {
                        Data.Value = Data.DefValue;
                    }
                }
                else
                {
                    Data.Value = Data.DefValue;
                }
            }
            else
            {
                // For non-date items a confirmed dialog copies tbInfo.Text; cancel, timeout or a
                // missing result restores DefValue.
                if (DialogResult.HasValue)
                {
                    if (DialogResult.Value)
                    {
                        Data.Value = tbInfo.Text;
                    }
                    else
                    {
                        Data.Value = Data.DefValue;
                    }
                }
                else
                {
                    Data.Value = Data.DefValue;
                }
            }
        }
        /// <summary>
        /// Get metod for full screen date processing
        /// </summary>
        /// <param name="DefValue">default value</param>
        /// <param name="Message">message to be shown in the tbMessage textblock</param>
        /// <returns>Actuaál data</returns>
        public DateTime GetDate( DateTime DefValue , string Message )
        {
            // Shows a date-only dialog with no InputData item. The clear button stays hidden, so a
            // confirmed result is normally AktDate, and cancel or timeout returns DefValue.
            DoubleAnimation DA = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));
            Top = 0;
            Left = 0;
            AktDate = DefValue;
            tbMessage.Content = Message;
            tbMessage.BeginAnimation(Button.OpacityProperty, DA);
            ShowInputDate(false);
            HideArrows();
            ShowDialog();
            if (DialogResult.HasValue)
            {
                if (DialogResult.Value)
                {
                    if (AktDate.HasValue)
                    {
                        return AktDate.Value;
                    }
                    return DefValue;
                }
                return DefValue;
            }
            return DefValue;
        }
        /// <summary>
        /// Get date metod where clear button enabled ( NULL IS POSSIBLE FROM THE USER )
        /// </summary>
        /// <param name="DefValue">Defalut date where NULL IS POSSIBLE</param>
        /// <param name="StartValue">Start date value</param>
        /// <param name="Message">message to be shown in tbMessage textblock</param>
        /// <returns>Actual NULLABLE date</returns>
        public DateTime? GetDateNull( DateTime? DefValue, DateTime StartValue , string Message )
        {
            DoubleAnimation DA = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));
            Top = 0;
            Left = 0;
            // StartValue is what the user sees first, while DefValue is only what cancel or
            // timeout returns; the two may differ, and DefValue may be null.
            AktDate = StartValue;
            tbMessage.Content = Message;
            tbMessage.BeginAnimation(Button.OpacityProperty, DA);
            ShowInputDate(true);
            HideArrows();
            ShowDialog();
            if (DialogResult.HasValue)
            {
                if (DialogResult.Value)
                {
                    // The clear button sets AktDate to null and confirms, so null is returned only
                    // when the user chose to clear.
                    if (AktDate.HasValue)
                    {
                        return AktDate.Value;
                    }
                    return null;
                }
                return DefValue;
            }
            return DefValue;
        }
        /// <summary>
        /// Get collection of data and form collection management
        /// </summary>
        /// <param name="DataList">Input / Output collection</param>
        public void GetDataList( ref List<InputData> DataList )
        {
            Top = 0;
            Left = 0;
            // The caller's list object itself is edited in place by the Next, Prev and OK
            // handlers, so values change in it while the dialog is open.
            InputDataList = DataList;
            // An empty list throws ArgumentOutOfRangeException here; the first item is always
            // shown first.
            AktInputData = InputDataList[0];
            // The arrows are not hidden here, so navigation and Enter-to-next work as long as the
            // XAML shows btnNext.
            ShowInputData();
            ShowDialog();
            if (DialogResult.HasValue)
            {
                if (DialogResult.Value)
                {
                    DataList = InputDataList;
                }
                else
                {
                    // Because the list was edited in place, cancel resets every item's Value to
                    // its DefValue and writes each item back to its slot.
                    for (int i = 0; i < DataList.Count; i++)
                    {
                        InputData AktData = DataList[i];
                        AktData.Value = AktData.DefValue;
                        DataList[i] = AktData;
                    }
                }
            }
            else
            {
                for (int i = 0; i < DataList.Count; i++)
                {
                    InputData AktData = DataList[i];
                    AktData.Value = AktData.DefValue;
                    DataList[i] = AktData;
                }
            }
        }
        /// <summary>
        /// Get simple string metod ( for full screen )
        /// </summary>
        /// <param name="ParamName">message to be shown in tbMessage textblock</param>
        /// <param name="DefValue">The text string to work with ( default value )</param>
        /// <param name="Value">Output value</param>
        public void InputString( string ParamName , string DefValue , ref string Value )
        {
            // Edits free text without an InputData item: tbInfo is filled directly, and confirm
            // returns its text while cancel returns DefValue.
            Top = 0;
            Left = 0;
            tbMessage.Content = ParamName;
            tbInfo.Text = DefValue;
            HideArrows();
            ShowDialog();
            if (DialogResult.HasValue)
            {
                if (DialogResult.Value)
                {
                    Value = tbInfo.Text;
                }
                else
                {
                    Value = DefValue;
                }
            }
            else
            {
                Value = DefValue;
            }
        }
        /// <summary>
        /// Get number metod ( comar ) ( for full screen )
        /// </summary>
        /// <param name="ParamName">message to be shown in tbMessage textblock</param>
        /// <param name="DefValue">The number to work with ( default value )</param>
        /// <param name="Value">Output value</param>
        public void InputNumber( string ParamName , int DefValue , ref int Value )
        {
            Top = 0;
            Left = 0;
            tbMessage.Content = ParamName;
            tbInfo.Text = DefValue.ToString();
            HideArrows();
            // Letters, the other keys and shift are disabled, so only the digit row and the
            // remaining keys can type.
            foreach (UIElement item in pnlButtons.Children)
            {
                if (item.Uid == "AlphaButton" || item.Uid == "OtherButton" || (item as Button).Name == "btnShift")
                {
                    (item as Button).IsEnabled = false;
                }
            }
            ShowDialog();
            if (DialogResult.HasValue)
            {
                if (DialogResult.Value)
                {
                    // Confirmed text that is empty or not a valid int leaves Value as the caller
                    // passed it, not DefValue; for example "12a" changes nothing.
                    if (tbInfo.Text.Trim() != "")
                    {
                        int ParsedValue;
                        if (int.TryParse(tbInfo.Text.Trim(), out ParsedValue))
                        {
                            Value = ParsedValue;
                        }
                    }
                }
                else
                {
                    Value = DefValue;
                }
            }
            else
            {
                Value = DefValue;
            }
        }
        #endregion
        #region Enter checker
        private void tbInfo_PreviewKeyDown( object sender , KeyEventArgs e )
        {
            if (e.Key == Key.Return)
            {
                // Marking Return handled stops tbInfo from acting on it, so the hardware Enter key
                // takes the same validate-and-close path as the on-screen Enter button.
                e.Handled = true;
                EnterButton_Clicked();
            }
        }
        private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Any press anywhere in the window resets this form's idle count and the main form's
            // TickCnt.
            TickCnt = 0;
            frmMain.TickCnt = 0;
        }
        #endregion

        private void Window_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Mouse movement also counts as activity and resets both idle counters.
            TickCnt = 0;
            frmMain.TickCnt = 0;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            TickCnt = 0;
            // Stopping the timer keeps it from calling Cancel on a closed window; CloseAction then
            // lets the owner react to the close.
            LogoutTimer.Stop();
            if (CloseAction != null) CloseAction();
        }

        private void btnPrevYear_Click( object sender , RoutedEventArgs e )
        {
            // These arrows read AktDate.Value, so AktDate must be non-null; AddYears turns 29
            // February into 28 February in a non-leap year.
            AktDate = AktDate.Value.AddYears(-1);
            ShowAktDate();
        }

        private void btnNextYear_Click( object sender , RoutedEventArgs e )
        {
            AktDate = AktDate.Value.AddYears(1);
            ShowAktDate();
        }

        private void btnPrevMonth_Click( object sender , RoutedEventArgs e )
        {
            // AddMonths clamps the day to the target month, so 31 January plus one month gives the
            // last day of February.
            AktDate = AktDate.Value.AddMonths(-1);
            ShowAktDate();
        }

        private void btnNextMonth_Click( object sender , RoutedEventArgs e )
        {
            AktDate = AktDate.Value.AddMonths(1);
            ShowAktDate();
        }

        private void btnPrevDay_Click( object sender , RoutedEventArgs e )
        {
            // Days, hours and minutes roll over into the larger units, so 31 December 23:59 plus
            // one minute is 1 January of the next year.
            AktDate = AktDate.Value.AddDays(-1);
            ShowAktDate();
        }

        private void btnNextDay_Click( object sender , RoutedEventArgs e )
        {
            AktDate = AktDate.Value.AddDays(1);
            ShowAktDate();
        }

        private void btnPrevHour_Click( object sender , RoutedEventArgs e )
        {
            // Changing the hour can cross midnight and change the day shown.
            AktDate = AktDate.Value.AddHours(-1);
            ShowAktDate();
        }

        private void btnNextHour_Click( object sender , RoutedEventArgs e )
        {
            AktDate = AktDate.Value.AddHours(1);
            ShowAktDate();
        }

        private void btnPrevMinute_Click( object sender , RoutedEventArgs e )
        {
            // Minute arrows move one minute per click.
            AktDate = AktDate.Value.AddMinutes(-1);
            ShowAktDate();
        }

        private void btnNextMinute_Click(object sender, RoutedEventArgs e)
        {
            AktDate = AktDate.Value.AddMinutes(1);
            ShowAktDate();
        }
        /// <summary>
        /// Actual date to text allocation
        /// </summary>
        void ShowAktDate()
        {
            if (AktDate != null)
            {
                // MonthList must already be filled by SetMonthNames, or this lookup throws
                // KeyNotFoundException.
                string ActualMonth = MonthList[AktDate.Value.Month];
                tbYear.Text = AktDate.Value.Year.ToString();
                tbMonth.Text = ActualMonth;
                tbDay.Text = AktDate.Value.Day.ToString();
                int ActualHour = AktDate.Value.Hour;
                // In 12-hour format hour 0 shows as 12 and hours 13 to 23 drop by 12, so 00:05
                // shows 12:05 AM and 15:30 shows 3:30 PM; 12 stays 12.
                if (!Is24Format)
                {
                    if (ActualHour == 0)
                    {
                        ActualHour = 12;
                    }
                    else if (ActualHour > 12)
                    {
                        ActualHour = ActualHour - 12;
                    }
                }
                tbHour.Text = ActualHour.ToString();
                // Minutes are padded to two digits, so 7 shows as "07".
                tbMinute.Text = AktDate.Value.Minute.ToString().PadLeft( 2 , '0' );
                if (!Is24Format)
                {
                    if (AktDate.Value.Hour < 12)
                    {
                        tbAMPM.Text = "AM";
                    }
                    else
                    {
                        tbAMPM.Text = "PM";
                    }
                }
                // tbDate shows the whole value formatted by CU.GetShortDateTimeStr, alongside the
                // separate fields.
                tbDate.Text = CU.GetShortDateTimeStr(AktDate);
            }
        }
        /// <summary>
        /// Return true if actual date is the last dly of month
        /// </summary>
        /// <returns></returns>
        bool IsLastDayOfMonth()
        {
            if (DateTime.DaysInMonth( AktDate.Value.Year , AktDate.Value.Month ) == AktDate.Value.Day)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Set actual Month naming
        /// </summary>
        void SetMonthNames()
        {
            // Cleared first because Dictionary.Add throws on an existing key, and this runs every
            // time a date is shown.
            MonthList.Clear();
            MonthList.Add(1, App.GlbStr.Januar);
            MonthList.Add(2, App.GlbStr.February);
            MonthList.Add(3, App.GlbStr.March);
            MonthList.Add(4, App.GlbStr.April);
            MonthList.Add(5, App.GlbStr.May);
            MonthList.Add(6, App.GlbStr.June);
            MonthList.Add(7, App.GlbStr.July);
            MonthList.Add(8, App.GlbStr.August);
            MonthList.Add(9, App.GlbStr.September);
            MonthList.Add(10, App.GlbStr.October);
            MonthList.Add(11, App.GlbStr.November);
            MonthList.Add(12, App.GlbStr.December);
        }
        /// <summary>
        /// Clear button clicked
        /// </summary>
        private void btnClearDate_Click(object sender, RoutedEventArgs e)
        {
            // A null date with a positive result means "no date": GetData stores "" and
            // GetDateNull returns null.
            AktDate = null;
            DialogResult = true;
        }

        private void btnPrevAMPM_Click( object sender , RoutedEventArgs e )
        {
            // Toggles AM and PM on the same day: 09:00 becomes 21:00, and 21:00 becomes 09:00.
            if (AktDate != null)
            {
                if (AktDate.Value.Hour < 12)
                {
                    AktDate = AktDate.Value.AddHours( 12 );
                }
                else
                {
                    AktDate = AktDate.Value.AddHours( -12 );
                }
                ShowAktDate();
            }
        }
    }
}
