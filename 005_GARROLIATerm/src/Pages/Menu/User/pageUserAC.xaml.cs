/*
 * Lists the access codes of the user in App.EditUser and lets the operator create, rename, delete
 * or open one, and it also reacts to card reads. Pages pass state through App: App.EditUser must
 * be set before this page loads, and App.EditAC carries the chosen code to the edit and
 * rights-settings frames and back. GetSelectedAC copies the selected item into App.EditAC, and
 * each onward navigation calls it first. Card reads arrive through frmMain.OnCARD_READ, which is
 * subscribed only while the page is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR;

namespace GARROLIA_Term.Pages.Menu.User {
    /// <summary>
    /// Interaction logic for pageUserAC.xaml
    /// </summary>
    public partial class pageUserAC : Page {
        private string LBR = Environment.NewLine;
        /// <summary>
        /// Cleared while OnCardEvent runs, so a card event raised before the previous one finishes
        /// is dropped instead of being handled twice; the finally block restores it.
        /// </summary>
        private bool CardReadEnabled = true;
        public pageUserAC() {
            InitializeComponent();
        }

        /// <summary>
        /// Without an edited user there is nothing to list, so the page logs and returns to the
        /// UserEdit frame before subscribing to card events.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e) {
            if(App.EditUser == null) {
                App.Debug("pageUserAC - App.EditUser is null");
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserEdit);
                return;
            }
            ShowUserInfo();
            ShowACs();
            frmMain.OnCARD_READ += OnCardEvent;
            // App.EditAC is still set when coming back from the edit or settings frames, so that
            // code is marked again; ShowACs must run first because SelectAC_ByID walks the freshly
            // loaded App.EditUser.AccessCodes.
            if(App.EditAC != null) {
                SelectAC_ByID(App.EditAC.GID, App.EditAC.CID);
            }
        }
        private void Page_Unloaded(object sender, RoutedEventArgs e) {
            frmMain.OnCARD_READ -= OnCardEvent;
        }

        private void lbAC_SelectionChanged(object sender, SelectionChangedEventArgs e) {

        }

        private void lbAC_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e) {
            GoToRightsSettingSelector();
        }

        /// <summary>
        /// Builds an unsaved code and passes it through App.EditAC to the edit frame, whose Save
        /// attaches it to the user.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e) {
            GARROLIA_AccessCode AC = GARROLIA_AccessCode.CreateNew();
            AC.CODE_TYPE = 1; // access_code
            App.EditAC = AC;
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Edit);
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e) {
            DeleteSelectedAC();
        }

        private void btnSetNameActAC_Click(object sender, RoutedEventArgs e) {
            GARROLIA_AccessCode AC = GetSelectedAC();
            if(AC == null) {
                frmMain.GetConfirmation(App.GlbStr.Noaccodeselected, DialogType.tOk, MessageType.tWarning);
                return;
            }
            InputData id = new InputData(App.GlbStr.Enternewname, AC.CODENAME, AC.CODENAME, "1", "", InputDataType.tString, "", true);
            frmMain.GetData(ref id);
            // Saves only a non-empty name that differs from the current one, then reloads the list
            // and marks the renamed code again by its GID and CID.
            if(id.Value != "" && id.Value != AC.CODENAME) {
                AC.CODENAME = id.Value;
                AC.Save(App.LoggedUser);
                ShowACs();
                SelectAC_ByID(AC.GID, AC.CID);
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e) {
            // GetSelectedAC is called for its side effect: it stores the selection in App.EditAC,
            // which the edit frame reads on load.
            if(GetSelectedAC() != null) {
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Edit);
            } else {
                frmMain.GetConfirmation(App.GlbStr.Noaccodeselected, DialogType.tOk, MessageType.tWarning);
            }
        }

        private void btnGoToRightsSettingSelector_Click(object sender, RoutedEventArgs e) {
            GoToRightsSettingSelector();
        }

        private void GoToRightsSettingSelector() {
            if(GetSelectedAC() != null) {
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Settings);
            } else {
                frmMain.GetConfirmation(App.GlbStr.Noaccodeselected, DialogType.tOk, MessageType.tWarning);
            }
        }

        private void btnBack_Click(object sender, RoutedEventArgs e) {
            // Cleared so the next visit to this page starts without a preselected code.
            App.EditAC = null;
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserEdit);
        }

        private void ShowUserInfo() {
            tbUserName.Text = App.EditUser.FULLNAME;
        }

        /// <summary>
        /// Reloads the user's codes and rebinds the list through its DataContext, so it runs after
        /// every change that must appear in the list.
        /// </summary>
        private void ShowACs() {
            App.EditUser.LoadACs();
            this.lbAC.DataContext = App.EditUser.AccessCodes;
        }

        private void DeleteSelectedAC() {
            try {
                GARROLIA_AccessCode AC = GetSelectedAC();
                if(AC != null) {
                    if(AC.CID == 1) { // first access code can't be deleted
                        frmMain.GetConfirmation(App.GlbStr.Cantchangecode, DialogType.tOk, MessageType.tError);
                    } else {
                        // Deletes only on an explicit Yes and then reloads the list; exceptions
                        // from lookup or deletion are shown as an error message.
                        if(frmMain.GetConfirmation(App.GlbStr.DeleteAccessCode + LBR + App.GlbStr.Areyousure, DialogType.tYesNo, MessageType.tWarning) == MyDialogResult.tYes) {
                            AC.Delete(App.LoggedUser);
                            ShowACs();
                        }
                    }

                } else {
                    frmMain.GetConfirmation(App.GlbStr.Noaccodeselected, DialogType.tOk, MessageType.tWarning);
                }
            } catch(Exception e) {
                frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
        }
        /// <summary>
        /// Returns the selected code or null, and on a hit also writes it to App.EditAC; with no
        /// selection App.EditAC keeps its previous value.
        /// </summary>
        private GARROLIA_AccessCode GetSelectedAC() {
            GARROLIA_AccessCode AC = null;
            var o = lbAC.SelectedItem;
            if(o != null) {
                AC = App.EditAC = (GARROLIA_AccessCode)o;
            }
            return AC;
        }

        private void OnCardEvent() {
            if(!CardReadEnabled) { return; }
            CardReadEnabled = false;
            try {
                String Card = DAL.GetLastReadCard();
                // An empty string means no card value, so nothing happens.
                if(Card != "") {
                    SaveCardForOwner(Card);
                }
            } finally {
                CardReadEnabled = true;
            }
        }
        /// <summary>
        /// Looks up the read card across all codes. If the card is one of this user's codes, that
        /// code is selected. If another owner is found, an info message names that owner. If no
        /// code matches, the operator may start a new card code for this user.
        /// </summary>
        private void SaveCardForOwner(String Card) {
            try {
                GARROLIA_AccessCode thisAC = GARROLIA_AccessCode.GetByCode(Card, GARROLIA_AC_Type.Card);
                if(thisAC != null) { // The Card already used by Someone
                                     // if it's belongs to him, select it
                    bool CardBelongsToHim = false;
                    // Matches both the value and the card type, so a typed code with the same
                    // value does not count.
                    foreach(GARROLIA_AccessCode ac in lbAC.Items) {
                        if(ac.CODE == Card && ac.CODE_TYPE == (int)GARROLIA_AC_Type.Card) {
                            CardBelongsToHim = true;
                            lbAC.SelectedItem = ac;
                        }
                    }
                    if(CardBelongsToHim) { return; } // select it and return
                                                     // the card is used by someone else
                    GARROLIA_User user = GARROLIA_User.GetUserByAccessCode(Card, GARROLIA_AC_Type.Card);
                    if(user != null) {
                        String Msg = App.GlbStr.Cardisalreadused + LBR;
                        Msg = Msg + "GID: " + thisAC.GID.ToString() + " - CID: " + thisAC.CID.ToString() + LBR;
                        Msg = Msg + App.GlbStr.Username + ": " + user.FULLNAME + LBR;
                        Msg = Msg + App.GlbStr.Card + ": " + thisAC.CODENAME + LBR;
                        // The raw card value is added only when GS.Show_CardID is on, the same
                        // switch the edit page uses to show or mask the code.
                        if(GS.Show_CardID) {
                            Msg = Msg + App.GlbStr.Code + ": " + thisAC.CODE;
                        }
                        frmMain.GetConfirmation(Msg, DialogType.tOk, MessageType.tInfo);
                    }
                } else {
                    // Card does not found onc database
                    if(frmMain.GetConfirmation(App.GlbStr.Foundnewcard + App.GlbStr.LBR + App.GlbStr.Wanttosaveit, DialogType.tYesNo, MessageType.tInfo) != MyDialogResult.tNo) {
                        GARROLIA_AccessCode AC = GARROLIA_AccessCode.CreateNew();
                        AC.CODE = Card;
                        AC.CODE_TYPE = (int)GARROLIA_AC_Type.Card;
                        App.EditAC = AC;
                        frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC_Edit);
                    }
                }
            } catch(Exception e) {
                frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
        }
        /// <summary>
        /// Marks the match through each item's Selected property and clears the flag on all others,
        /// instead of setting lbAC.SelectedItem; returns whether the GID and CID pair exists.
        /// </summary>
        private bool SelectAC_ByID(int GID, int CID) {
            bool FWasFound = false;
            foreach(GARROLIA_AccessCode AC in App.EditUser.AccessCodes) {
                if(AC.GID == GID && AC.CID == CID) {
                    FWasFound = true;
                    AC.Selected = true;
                } else {
                    AC.Selected = false;
                }
            }
            return FWasFound;
        }
    }
}
