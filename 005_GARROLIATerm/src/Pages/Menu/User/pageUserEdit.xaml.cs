/*
 * Edits the user object held in App.EditUser, which must be set before the page loads. Each
 * field's tap handler opens a modal input through frmMain.GetData and writes the result both to
 * its text box and to the matching App.EditUser property, so the object changes in place while the
 * database is written only by Save. Page_Loaded checks rights and fills the controls through
 * ShowValues and ShowPswControls. Save validates and stores the user, then may link resource
 * groups and push the name to a face recognition device. Save, Access Code and Fingerprint go on
 * only when Save succeeds, while Back and Cancel leave without storing, though App.EditUser still
 * holds the edits.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EVLELOR.DataContexts;
using EVLELOR.Common;
using GARROLIA_Term.Common;
using GARROLIA_Term.Pages.Menu.AccessControl;

namespace GARROLIA_Term.Pages.Menu.User
{
    public partial class pageUserEdit : Page
    {
        // line break
        private string LBR = System.Environment.NewLine;

        public pageUserEdit()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Rights come from the logged-in user's right set; without the edit right the frame is
            // sent back to the user list.
            if (!App.LoggedUser.UserRights.R_Owners_EDIT)
            {
                App.Debug("pageUserEdit - No permission for Edit User. " + App.LoggedUser.FULLNAME);
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserList);
            }

            // Every handler and ShowValues dereference App.EditUser, so a null object ends loading
            // here.
            if (App.EditUser == null)
            {
                App.Debug("pageUserEdit - App.EditUser is null.");
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserList);
                return;
            }

            
            // The fingerprint button is shown only when the fingerprint feature is enabled in the
            // global settings.
            btnFingerPrint.Visibility = frmMain.BoolToVisibility(EVLELOR.GS.FPrint_Enabled);
     
            ShowValues();
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
           
        }

        private void tbName_prefix_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // GetData fills data by reference, and data.Value is taken as the new value without
            // any cancel check, so whatever the dialog leaves in Value replaces both the text box
            // and the property.
            InputData data = new InputData(App.GlbStr.Enternameprefix, tbName_prefix.Text, tbName_prefix.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbName_prefix.Text = data.Value;
            App.EditUser.NAME_PREFIX = data.Value;

        }
        private void tbFirstname_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same pattern as the prefix handler, except that the fourth InputData argument is
            // "1", shared only with the last-name handler.
            InputData data = new InputData(App.GlbStr.Enterfirstname, tbFirstname.Text, tbFirstname.Text, "1", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbFirstname.Text = data.Value;
            App.EditUser.FIRSTNAME = data.Value;

        }
        private void tbMidname_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.Enteryourmidname, tbMidname.Text, tbMidname.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbMidname.Text = data.Value;
            App.EditUser.MIDNAME = data.Value;

        }
        private void tbLastname_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.Enterlastname, tbLastname.Text, tbLastname.Text, "1", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbLastname.Text = data.Value;
            App.EditUser.LASTNAME = data.Value;

        }
        private void tbAddress_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.Enteryouraddress, tbAddress.Text, tbAddress.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbAddress.Text = data.Value;
            App.EditUser.OWN_ADDR = data.Value;

        }
        private void tbPhone1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.Enterphonenumber, tbPhone1.Text, tbPhone1.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbPhone1.Text = data.Value;
            App.EditUser.TEL_NUM1 = data.Value;

        }
        private void tbPhone2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.Enterphonenumber, tbPhone2.Text, tbPhone2.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbPhone2.Text = data.Value;
            App.EditUser.TEL_NUM2 = data.Value;

        }
        private void tbxExtrInfo1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.ExtraInfo1, tbxExtrInfo1.Text, tbxExtrInfo1.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbxExtrInfo1.Text = data.Value;
            App.EditUser.EXTR_INFO1 = data.Value;

        }
        private void tbxExtrInfo2_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.ExtraInfo2, tbxExtrInfo2.Text, tbxExtrInfo2.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbxExtrInfo2.Text = data.Value;
            App.EditUser.EXTR_INFO2 = data.Value;

        }
        private void tbxExtrInfo3_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.ExtraInfo3, tbxExtrInfo3.Text, tbxExtrInfo3.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbxExtrInfo3.Text = data.Value;
            App.EditUser.EXTR_INFO3 = data.Value;

        }

        private void tbxExtrInfo4_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InputData data = new InputData(App.GlbStr.ExtraInfo4, tbxExtrInfo4.Text, tbxExtrInfo4.Text, "", "", InputDataType.tString, "", true);
            frmMain.GetData(ref data);
            tbxExtrInfo4.Text = data.Value;
            App.EditUser.EXTR_INFO4 = data.Value;

        }

        private void tbxUsername_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool noName = false;
            string uname = tbxUsername.Text;
            // Loops until the entered name passes both checks; on each retry the dialog is
            // prefilled with the last attempt (uname), not the stored name.
            while (!noName)
            { 
                InputData data = new InputData(App.GlbStr.Username, tbxUsername.Text, uname, "", "", InputDataType.tString, "", true);
                frmMain.GetData(ref data);
                // Input is trimmed before checking, so " bob " is tested and stored as "bob"; if
                // "bob" is taken, an error is shown and the next prompt starts with "bob".
                uname = data.Value.Trim();
                if (EVLELOR.GARROLIA_User.CheckUsernameValid(uname))
                {
                    // The existence check is given the edited user's GID and OID along with the
                    // name.
                    if (!EVLELOR.GARROLIA_User.CheckUserNameExists(App.EditUser.GID, App.EditUser.OID, uname))
                    {
                        noName = true;
                    }
                    else 
                    {
                        frmMain.GetConfirmation(App.GlbStr.UserNameTaken, DialogType.tOk, MessageType.tError);
                    }
                }
                else
                {
                    // The error names the minimum and maximum length from the global settings,
                    // each on its own line through LBR.
                    frmMain.GetConfirmation(App.GlbStr.UsernameInvalid + LBR + App.GlbStr.UsernameMinLen + ": " + EVLELOR.GS.Username_Min_Len.ToString() +
                                            LBR + App.GlbStr.UsernameMaxLen + ": " + EVLELOR.GS.Username_Max_Len.ToString()
                                            , DialogType.tOk, MessageType.tError);
                }
            }

            // Reached only after a name that is both valid and not taken.
            tbxUsername.Text = uname;
            App.EditUser.USERNAME = uname;

        }

        private void btnSetPassword_Click(object sender, RoutedEventArgs e)
        {
            // Repeats until the entered password passes IsValid; the dialog is prefilled with the
            // current password, or "" when the user has none.
            bool pswOk = false;
            while (!pswOk)
            {
                // don't allow empty password!
                InputData data = new InputData(App.GlbStr.SetPassword, App.EditUser.PASSWORD != null ? App.EditUser.PASSWORD.Password : "", "", "", "", InputDataType.tString, "", true, false);
                frmMain.GetData(ref data);
                // Builds a new password object each round, stamped with the UTC time and the
                // current checkbox states, so the checkboxes carry over into a new password.
                EVLELOR.GARROLIA_Password psw = new EVLELOR.GARROLIA_Password();

                psw.Password = data.Value;
                psw.Date = DateTime.UtcNow;
                // IsChecked is a nullable bool, and .Value throws if a checkbox is ever left in
                // the indeterminate state.
                psw.NeverExpire = cbxPswNeverExpire.IsChecked.Value;
                psw.ChangeNextLogin = cbxPswChangeNextLogin.IsChecked.Value;

                // Validation runs in the current language, so ValidErrors holds messages ready for
                // display.
                if (psw.IsValid(EVLELOR.GS.AktLanguage))
                {
                    App.EditUser.PASSWORD = psw;
                    pswOk = true;
                    // Refreshes the "password exists" text and the checkbox visibility now that a
                    // password is set.
                    ShowPswControls();
                }
                else
                {
                    string errMsg = App.GlbStr.PswInvalid + LBR;
                    // With two errors the text becomes PswInvalid, then each error, each followed
                    // by a line break.
                    foreach (string s in psw.ValidErrors)
                        errMsg += s + LBR;

                    frmMain.GetConfirmation(errMsg, DialogType.tOk, MessageType.tError);
                }
            }
        }

        private void cbxPswChangeNextLogin_Checked(object sender, RoutedEventArgs e)
        {
            // These handlers change only an existing password object; with no password the change
            // is kept only in the checkbox, which btnSetPassword reads later.
            if (App.EditUser.PASSWORD != null)
                App.EditUser.PASSWORD.ChangeNextLogin = true;
        }
        private void cbxPswChangeNextLogin_Unchecked(object sender, RoutedEventArgs e)
        {
            if (App.EditUser.PASSWORD != null)
                App.EditUser.PASSWORD.ChangeNextLogin = false;
        }
        private void cbxPswNeverExpire_Checked(object sender, RoutedEventArgs e)
        {
            if (App.EditUser.PASSWORD != null)
                App.EditUser.PASSWORD.NeverExpire = true;
        }
        private void cbxPswNeverExpire_Unchecked(object sender, RoutedEventArgs e)
        {
            if (App.EditUser.PASSWORD != null)
                App.EditUser.PASSWORD.NeverExpire = false;
        }

        private void tbxStartDate_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // GetDateNull is given the current value as its start; a null result clears the date,
            // so the dialog can also remove a date.
            DateTime? dt = frmMain.GetDateNull(App.EditUser.DATE_START, App.GlbStr.StartDate);
            if (dt.HasValue)
            {
                App.EditUser.DATE_START = dt;
                tbxStartDate.Text = CU.GetShortDateTimeStr(dt);
            }
            else
            {
                App.EditUser.DATE_START = null;
                tbxStartDate.Text = "";
            }
        }
        private void tbxEndDate_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Start and end dates are not checked against each other here.
            DateTime? dt = frmMain.GetDateNull(App.EditUser.DATE_EXPIRED, App.GlbStr.EndDate);
            if (dt.HasValue)
            {
                App.EditUser.DATE_EXPIRED = dt;
                tbxEndDate.Text = CU.GetShortDateTimeStr(dt);
            }
            else
            {
                App.EditUser.DATE_EXPIRED = null;
                tbxEndDate.Text = "";
            }
        }

        /// <summary>
        /// The clear buttons set the date to null without opening a dialog.
        /// </summary>
        private void btnClearStartDate_Click(object sender, RoutedEventArgs e)
        {
            App.EditUser.DATE_START = null;
            tbxStartDate.Text = "";
        }
        private void btnClearEndDate_Click(object sender, RoutedEventArgs e)
        {
            App.EditUser.DATE_EXPIRED = null;
            tbxEndDate.Text = "";
        }

        private void tbxMaxLoginCnt_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                InputData data = new InputData(App.GlbStr.MaxLoginCnt, tbxMaxLoginCnt.Text, tbxMaxLoginCnt.Text, "", "3", InputDataType.tInteger, "", true);
                frmMain.GetData(ref data);
                // Convert.ToInt32 throws on non-numeric or out-of-range text such as
                // "99999999999", and the catch below then stores 0.
                int intVal = System.Convert.ToInt32(data.Value);
                tbxMaxLoginCnt.Text = intVal.ToString();
                App.EditUser.ENT_MAX_CNT = intVal;
            }
            catch
            {
                // Any failure, including one inside GetData, resets both the box and the property
                // to 0.
                tbxMaxLoginCnt.Text = "0";
                App.EditUser.ENT_MAX_CNT = 0;
            }
        }
        private void btnActClearLoginCnt_Click(object sender, RoutedEventArgs e)
        {
            // Resets the stored actual login count; this value is shown only and never typed in.
            tbxActLoginCnt.Text = "0";
            App.EditUser.ENT_AKT_CNT = 0;
        }

        private void tbxMaxPickUpKeyCnt_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                InputData data = new InputData(App.GlbStr.MaxPckUpKeyCnt, tbxMaxPickUpKeyCnt.Text, tbxMaxPickUpKeyCnt.Text, "", "3", InputDataType.tInteger, "", true);
                frmMain.GetData(ref data);
                // Same conversion and fallback to 0 as the max-login handler.
                int intVal = System.Convert.ToInt32(data.Value);
                tbxMaxPickUpKeyCnt.Text = intVal.ToString();
                App.EditUser.MAX_PCK_UP_KEY_CNT = intVal;
            }
            catch
            {
                tbxMaxPickUpKeyCnt.Text = "0";
                App.EditUser.MAX_PCK_UP_KEY_CNT = 0;
            }
        }

        private void cbxSuspended_Checked(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked in ShowValues can raise these handlers, which then write the same
            // value back.
            App.EditUser.Suspended = true;
        }
        private void cbxSuspended_Unchecked(object sender, RoutedEventArgs e)
        {
            App.EditUser.Suspended = false;
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserList);
        }

        /// <summary>
        /// Returns false when IsValid fails, with no message shown here; callers then stay on the
        /// page.
        /// </summary>
        private bool Save()
        {
            bool OK = false;
            if (App.EditUser.IsValid())
            {
                // Stores the user first, so the group links and device record below use
                // App.EditUser.GID and OID as they are after Save.
                App.EditUser.Save(App.LoggedUser);
                // 1. get all resource groups for the owner's access center, which are for right to 
                // *edit_selected_owners* - 3
                // 2. rgid, gid, oid: given/created owner, rdelstat: "A"
                if (App.LoggedUser.UserRights.R_Sel_Owners_EDT)
                {
                    var lstResGrps = EVLELOR.DAL.P_TRM_RESOURCE_GRP_GETALL_FOR_AC(App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID, 3);
                    foreach (P_TRM_RESOURCE_GRP_GETALL_FOR_ACResult r in lstResGrps)
                    {
                        // Only groups with DEL_STAT "A" that are not factory right groups get a
                        // link; each link is written with the logged-in user as creator and status
                        // "A".
                        if (r.DEL_STAT == "A" && !EVLELOR.Common.GARROLIA_Util.IsFactoryRightGroup(r.GROUP_NAME))
                        {
                            EVLELOR.DAL.P_TBL_L_RES_GRP_OWNER_ADD(r.GID.Value, r.RGID.Value, App.EditUser.GID, App.EditUser.OID, App.LoggedUser.GID, App.LoggedUser.OID, "A");
                        }
                    }
                }

                // The device record is written only when face recognition is both enabled and
                // initialized.
                if (EVLELOR.GS.FaceRecog_Enabled && EVLELOR.GS.FaceRecog_Inited)
                {
                    // Reuses the device record for this OID if one exists, otherwise creates one,
                    // and then refreshes the name.
                    ZKTech_User zku = frmMain.FaceRecog.GetUser(App.EditUser.OID);
                    if (zku == null)
                    {
                        zku = new ZKTech_User(App.EditUser.OID);
                    }
                    zku.Name = App.EditUser.FULLNAME;
                    // The user with OID 1 is marked as admin on the device.
                    if (App.EditUser.OID == 1)
                        zku.SetAdmin();
                    // A device failure shows only a warning; the user is already stored and Save
                    // still returns true.
                    if (!frmMain.FaceRecog.SetUser(zku))
                        frmMain.GetConfirmation("Can't save the user information in face recognition device!", DialogType.tOk, MessageType.tWarning);
                }

                OK = true;
            }
            return OK;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Leaves the page only on a successful save, so validation failures keep the edits on
            // screen.
            if (Save())
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserList);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserList);
        }

        private void btnAccessCode_Click(object sender, RoutedEventArgs e)
        {
            // The user is stored before moving to the access code or fingerprint page, so those
            // pages work on the saved record.
            if (Save())
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserAC);
            }
        }

        private void btnFingerPrint_Click(object sender, RoutedEventArgs e)
        {
            if (Save())
            {
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserFPrint);
            }
        }

        /// <summary>
        /// Copies App.EditUser into the controls; called once from Page_Loaded after the null
        /// check.
        /// </summary>
        private void ShowValues()
        {
            tbAddress.Text = App.EditUser.OWN_ADDR;
            tbFirstname.Text = App.EditUser.FIRSTNAME;
            tbLastname.Text = App.EditUser.LASTNAME;
            tbMidname.Text = App.EditUser.MIDNAME;
            tbName_prefix.Text = App.EditUser.NAME_PREFIX;
            tbPhone1.Text = App.EditUser.TEL_NUM1;
            tbPhone2.Text = App.EditUser.TEL_NUM2;
            tbxExtrInfo1.Text = App.EditUser.EXTR_INFO1;
            tbxExtrInfo2.Text = App.EditUser.EXTR_INFO2;
            tbxExtrInfo3.Text = App.EditUser.EXTR_INFO3;
            tbxExtrInfo4.Text = App.EditUser.EXTR_INFO4;
            tbxUsername.Text = App.EditUser.USERNAME;

            // Defaults first, so the date boxes stay empty when the user has no dates; the counts
            // are overwritten just below.
            tbxStartDate.Text = "";
            tbxEndDate.Text = "";
            tbxActLoginCnt.Text = "0";
            tbxMaxLoginCnt.Text = "0";

            tbxMaxPickUpKeyCnt.Text = "0";

            cbxSuspended.IsChecked = App.EditUser.Suspended;

            // Password controls are refreshed before the dates are filled; the order has no effect
            // on either.
            ShowPswControls();

            // Dates are shown through CU.GetShortDateTimeStr only when set.
            if (App.EditUser.DATE_START != null)
                tbxStartDate.Text = CU.GetShortDateTimeStr(App.EditUser.DATE_START);
            if (App.EditUser.DATE_EXPIRED != null)
                tbxEndDate.Text = CU.GetShortDateTimeStr(App.EditUser.DATE_EXPIRED);
            tbxMaxLoginCnt.Text = App.EditUser.ENT_MAX_CNT.ToString();
            tbxActLoginCnt.Text = App.EditUser.ENT_AKT_CNT.ToString();
            tbxMaxPickUpKeyCnt.Text = App.EditUser.MAX_PCK_UP_KEY_CNT.ToString();

            // If user is admin, can't edit expire date, max login cnt
            tbxStartDate.IsEnabled = App.EditUser.OID != 1;
            // The same OID 1 rule also locks the pick-up key count and the suspended checkbox.
            tbxEndDate.IsEnabled = App.EditUser.OID != 1;
            tbxMaxLoginCnt.IsEnabled = App.EditUser.OID != 1;
            tbxMaxPickUpKeyCnt.IsEnabled = App.EditUser.OID != 1;
            cbxSuspended.IsEnabled = App.EditUser.OID != 1;
        }

        /// <summary>
        /// show password controls:
        ///    a. password exists y/n
        ///    b. "change password next login" checkbox: visible if password exists and selected
        ///    c. "password never expires" checkbox: visible if password exists and never expiring passwords are allowed
        /// </summary>
        private void ShowPswControls()
        {
            // With no password object nothing here changes, so the text and checkboxes keep their
            // current state.
            if (App.EditUser.PASSWORD != null)
            {
                bool isPsw = false;
                // An empty password string counts as no password; the checkboxes are then hidden.
                if (App.EditUser.PASSWORD.Password != "")
                {
                    tbkPasswordExists.Text = App.GlbStr.Yes;
                    isPsw = true;
                }
                else
                {
                    tbkPasswordExists.Text = App.GlbStr.No;
                }
                cbxPswChangeNextLogin.Visibility = frmMain.BoolToVisibility(isPsw);
                // "Never expires" needs both a password and the global setting that allows
                // passwords that never expire.
                cbxPswNeverExpire.Visibility = frmMain.BoolToVisibility(isPsw & EVLELOR.GS.User_Psw_Can_Never_Expire);
                if (isPsw)
                {
                    // Setting IsChecked can raise the checkbox handlers, which write the same
                    // values back to the password object.
                    cbxPswChangeNextLogin.IsChecked = App.EditUser.PASSWORD.ChangeNextLogin; ;
                    cbxPswNeverExpire.IsChecked = App.EditUser.PASSWORD.NeverExpire;
                }
            }
        }
    }
}
