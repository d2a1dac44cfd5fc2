/*
 * Edits the access code held in App.EditAC, whether new or existing, for the user in App.EditUser,
 * and saves it before returning to the code list or moving on to its rights settings. ShowParams
 * redraws every field from App.EditAC and fills in a default name for an unsaved code, so each
 * handler changes App.EditAC first and then calls it. There are two kinds of code. Typed access
 * codes take their value from frmMain.GetNewValidAccessCode and have their PIN cleared on save.
 * Cards take a PIN and can be filled from a card read. The type can be switched only while CID is
 * below zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EVLELOR;


namespace GARROLIA_Term.Pages.Menu.User {
    /// <summary>
    /// Interaction logic for pageUserAC_Edit.xaml
    /// </summary>
    public partial class pageUserAC_Edit : Page {
        private List<GARROLIA_SelectOption> AC_Type_List = new List<GARROLIA_SelectOption>();
        private bool CardReadEnabled = true;
        private String LBR = Environment.NewLine;
        public pageUserAC_Edit() {
            InitializeComponent();
        }

        /// <summary>
        /// With no code to edit the page returns to the list at once, and because the return comes
        /// first, card events are not subscribed in that case.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e) {
            if(App.EditAC == null) {
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC);
                return;
            } else {
                tbUserName.Text = App.EditUser.FULLNAME;
                tbACName.Text = App.EditAC.CODENAME;
                FillAC_Type_list();
            }
            frmMain.OnCARD_READ += OnCardEvent;
            ShowParams();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e) {
            frmMain.OnCARD_READ -= OnCardEvent;
        }

        private void OnCardEvent() {
            if(!CardReadEnabled) { return; }
            CardReadEnabled = false;
            try {
                // Card reads are applied only while the code's type is card; for a typed access
                // code they are ignored.
                if(App.EditAC.CODE_TYPE == (int)GARROLIA_AC_Type.Card) {
                    String Card = DAL.GetLastReadCard();
                    if(Card != "") {
                        App.EditAC.CODE = Card;
                        ShowParams();
                    }
                }
            } finally {
                CardReadEnabled = true;
            }
        }
        /// <summary>
        /// Rebuilds the two-entry list offered by the type selector and marks the entry whose value
        /// equals the current CODE_TYPE.
        /// </summary>
        private void FillAC_Type_list() {
            AC_Type_List = new List<GARROLIA_SelectOption>();
            AC_Type_List.Add(new GARROLIA_SelectOption { Selected = false, Name = App.GlbStr.AccessCode, Value = (int)GARROLIA_AC_Type.Code });
            AC_Type_List.Add(new GARROLIA_SelectOption { Selected = false, Name = App.GlbStr.Card, Value = (int)GARROLIA_AC_Type.Card });
            foreach(GARROLIA_SelectOption so in AC_Type_List) { // mark the actual state
                if(so.Value == App.EditAC.CODE_TYPE) {
                    so.Selected = true;
                }
            }
        }
        private void ShowParams() {
            lblGID.Text = App.EditAC.GID.ToString();
            lblCID.Text = App.EditAC.CID.ToString();
            if(App.EditAC.CODE_TYPE == (int)GARROLIA_AC_Type.Card) {
                tbACType.Text = App.GlbStr.Card;
                pnlPIN.Visibility = Visibility.Visible;
                pnlNeverExpire.Visibility = Visibility.Collapsed;
                tbPIN.Text = "";
                // Shows one WildChar per PIN character, so a four-digit PIN appears as four mask
                // characters and the PIN itself never reaches the box.
                tbPIN.Text = tbPIN.Text.PadRight(App.EditAC.PINCODE.Length, App.GlbStr.WildChar);
                if(EVLELOR.GS.Show_CardID) {
                    tbCode.Text = App.EditAC.CODE;
                } else {
                    tbCode.Text = CU.GetWildStr(App.EditAC.CODE, App.GlbStr.WildChar);
                }
                // Default name for an unsaved, unnamed card is the full name plus " card",
                // followed by one more than the user's existing card count. With two cards
                // already, it ends in " card 3". With none, no number is added.
                if(App.EditAC.CID < 0 && App.EditAC.CODENAME == "") {
                    App.EditAC.CODENAME = App.EditUser.FULLNAME + " card";
                    int i = App.EditUser.AccessCodes.Count(a => a.CODE_TYPE == (int)GARROLIA_AC_Type.Card);
                    if(i > 0) {
                        i++;
                        App.EditAC.CODENAME = App.EditAC.CODENAME + " " + i.ToString();
                    }
                }
            } else {
                tbACType.Text = App.GlbStr.AccessCode;
                pnlPIN.Visibility = Visibility.Collapsed;
                // Never-expire appears only for typed access codes and only when
                // GS.Access_Code_Can_Never_Expire allows it.
                pnlNeverExpire.Visibility = frmMain.BoolToVisibility(GS.Access_Code_Can_Never_Expire);
                tbPIN.Text = "";
                tbCode.Text = CU.GetWildStr(App.EditAC.CODE, App.GlbStr.WildChar);
                cbxNeverExpire.IsChecked = App.EditAC.NeverExpire;
                if(App.EditAC.CID < 0 && App.EditAC.CODENAME == "") {
                    App.EditAC.CODENAME = App.EditUser.FULLNAME + " code";
                    int i = App.EditUser.AccessCodes.Count(a => a.CODE_TYPE == (int)GARROLIA_AC_Type.Code);
                    if(i > 0) {
                        i++;
                        App.EditAC.CODENAME = App.EditAC.CODENAME + " " + i.ToString();
                    }
                }
            }
            tbName.Text = App.EditAC.CODENAME;
            // The type box is enabled only for unsaved codes, and
            // tbACType_PreviewMouseLeftButtonDown repeats the CID check itself.
            tbACType.IsEnabled = (App.EditAC.CID < 0);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e) {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e) {
            if(Save()) {
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC);
            }
        }

        private void btnGoToRightsSettingSelector_Click(object sender, RoutedEventArgs e) {
            if(Save()) {
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Settings);
            }
        }
        /// <summary>
        /// Clears the PIN of a typed code, validates in the current language, then saves. IsNew is
        /// read before Save so that a newly saved code is still added to the user through AddNewAC.
        /// Validation errors are joined into one message, and any exception is shown; both return
        /// false, so callers stay on the page.
        /// </summary>
        private bool Save() {
            bool Result = false;
            try {
                if(App.EditAC.CODE_TYPE == (int)GARROLIA_AC_Type.Code) { App.EditAC.PINCODE = ""; }
                bool FWasNewAC = App.EditAC.IsNew;
                if(App.EditAC.IsValid(GS.AktLanguage)) {
                    App.EditAC.Save(App.LoggedUser);
                    if(FWasNewAC) {
                        App.EditUser.AddNewAC(App.EditAC, App.LoggedUser);
                    }
                    Result = true;
                } else {
                    frmMain.GetConfirmation(CU.StrListToStr(App.EditAC.ValidErrors), DialogType.tOk, MessageType.tError);
                }
            } catch(Exception e) {
                Result = false;
                frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
            return Result;
        }

        private void tbName_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            try {
                InputData id = new InputData(App.GlbStr.Enternewname, App.EditAC.CODENAME, App.EditAC.CODENAME, "1", "", InputDataType.tString, "", true);
                frmMain.GetData(ref id);
                // An empty result leaves the name unchanged.
                if(id.Value != "") {
                    App.EditAC.CODENAME = id.Value;
                    ShowParams();
                }
            } catch(Exception ex) {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void tbCode_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            // For typed codes an empty result from GetNewValidAccessCode means none was chosen;
            // for cards whatever the input dialog returns is stored.
            if(App.EditAC.CODE_TYPE == (int)GARROLIA_AC_Type.Code) {
                String new_ac = frmMain.GetNewValidAccessCode();
                if(new_ac != "") {
                    App.EditAC.CODE = new_ac;
                    ShowParams();
                }
            } else {
                InputData id = new InputData(App.GlbStr.Code, App.EditAC.CODE, App.EditAC.CODE, "1", "64", InputDataType.tString, "", true);
                frmMain.GetData(ref id);
                App.EditAC.CODE = id.Value;
                ShowParams();
            }
        }

        private void tbPIN_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if(App.EditAC.CODE_TYPE == (int)GARROLIA_AC_Type.Card) {
                // The PIN dialog starts empty rather than showing the current PIN, and its result
                // is stored as returned.
                InputData id = new InputData(App.GlbStr.EnternewPINcode, App.EditAC.PINCODE, "", "", "8", InputDataType.tPIN, "", true);
                frmMain.GetData(ref id);
                App.EditAC.PINCODE = id.Value;
                ShowParams();
            }
        }

        private void tbACType_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
            if(App.EditAC.CID >= 0) { return; }
            ISelectable sel = frmMain.SelectItem2(App.GlbStr.Typ, AC_Type_List, ItemSelectionMode.One);
            if(sel != null) {
                GARROLIA_SelectOption so = sel as GARROLIA_SelectOption;
                // On a real type change the code, PIN and name are emptied so no value of the old
                // type is kept, and ShowParams then builds a default name for the new type.
                if(so.Value != App.EditAC.CODE_TYPE) {
                    App.EditAC.CODE_TYPE = so.Value;
                    App.EditAC.CODE = "";
                    App.EditAC.PINCODE = "";
                    App.EditAC.CODENAME = "";
                    ShowParams();
                }
            }
        }

        private void cbxNeverExpire_Checked(object sender, RoutedEventArgs e) {
            // Written straight into App.EditAC; it reaches storage only when Save runs.
            App.EditAC.NeverExpire = true;
        }

        private void cbxNeverExpire_Unchecked(object sender, RoutedEventArgs e) {
            App.EditAC.NeverExpire = false;
        }
    }
}
