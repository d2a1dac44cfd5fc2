/*
 * Manages the fingerprint templates of the user in App.EditUser: shows the template count against
 * a limit of 10, and enrolls, deletes or identifies prints. Page_Loaded returns to the user edit
 * page when fingerprints are disabled or no user is selected. Enrolling scans a template through
 * frmMain, checks its quality against GS.FPrint_Img_Min_Quality, stores it through DAL and writes
 * an audit entry. Deleting removes the user's templates from frmMain's device side and marks the
 * DAL rows, and identifying matches a scan against the user. CheckOwnerFPrints re-reads the stored
 * count after enroll and delete, so the Enroll button tracks the limit.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using EVLELOR;
using LanlezaWPF;

namespace GARROLIA_Term.Pages.Menu.User
{
    /// <summary>
    /// Interaction logic for pageUserFPrint.xaml
    /// </summary>
    public partial class pageUserFPrint : Page
    {
        /// <summary>
        /// Count from the most recent CheckOwnerFPrints call; it controls whether enrolling is
        /// allowed.
        /// </summary>
        int AktOwnerFPrintCnt;

        string LBR = Environment.NewLine;

        public pageUserFPrint()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Both guards must pass before any DAL call, because the later code dereferences
            // App.EditUser.
            if (!GS.FPrint_Enabled)
            {
                App.Debug("pageUserFPrint - FingerPrint is disabled");
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserEdit);
                return;
            }
            if (App.EditUser == null)
            {
                App.Debug("pageUserFPrint - App.EditUser is null.");
                frmMain.ChangeFrameSrc(GARROLIAFrame.UserEdit);
                return;
            }
            
            CheckOwnerFPrints();
        }


        #region Buttons Click

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.UserEdit);
        }

        #endregion



        private void CheckOwnerFPrints()
        {
            AktOwnerFPrintCnt = GetOwnerFPrintTemplateCnt();
            tbFPrintTemplateCnt.Text = "Count of templates: " + AktOwnerFPrintCnt.ToString() + " / 10";
            // The limit of 10 is fixed in both the label and this check; for example, a count of
            // 10 disables Enroll and a count of 9 enables it.
            if (AktOwnerFPrintCnt >= 10)
            {
                btnFP_Enroll.IsEnabled = false;
            }
            else
            {
                btnFP_Enroll.IsEnabled = true;
            }
        }

        private int GetOwnerFPrintTemplateCnt()
        {
            // The count is the number of rows returned for this user with the "FPRINT" and "A"
            // arguments.
            return DAL.P_TBL_OWNER_BIO_ID_GETALL(App.EditUser.GID, App.EditUser.OID, "FPRINT", null, "A").Count;
        }

        private void btnFP_Enroll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                imgFPrint.Source = null;
                Byte Qty = 0;
                // The buffer is sized by frmMain.FPrintDefTemplateSize and filled through the ref
                // call together with the quality value.
                Byte[] ImageBytes = new Byte[frmMain.FPrintDefTemplateSize];
                UInt32 ImageError = 0;
                if(frmMain.FP_ScanTemplate(ref ImageBytes, ref ImageError, ref Qty))
                {
                    // A low-quality scan is rejected and nothing is stored; for example, with a
                    // minimum of 60 a quality of 45 only shows a warning.
                    if(Qty < GS.FPrint_Img_Min_Quality)
                    {
                        frmMain.GetConfirmation("Enroll fail!" + LBR + "Image quality is too low! : " + Qty.ToString() + "%" + LBR + "Please try again.", DialogType.tOk, MessageType.tWarning, 5);
                    }
                    else
                    {
                        DAL.P_TBL_OWNER_BIO_ID_ADDMOD(App.EditUser.GID, App.EditUser.OID, "FPRINT", -1, ImageBytes, "", App.LoggedUser.GID, App.LoggedUser.OID, "A");
                        frmMain.GetConfirmation("Enroll success!" + LBR + "Image quality: " + Qty.ToString() + "%", DialogType.tOk, MessageType.tWarning, 5);
                        // The audit text re-queries the count after the insert, so it already
                        // includes the new template.
                        GARROLIA_AOL.Add(GARROLIA_Object_Type.User, App.EditUser.GID, App.EditUser.OID, App.EditUser.FULLNAME, AOL_Operation_Type.Modify, "Enroll fingerprint. Templates count: " + GetOwnerFPrintTemplateCnt().ToString(), App.LoggedUser);
                    }
                    // The pause comes before the image is fetched and blocks the UI thread. The
                    // image is shown even when the scan was rejected for quality.
                    System.Threading.Thread.Sleep(500);
                    BitmapSource bmp = frmMain.FP_GetLastImage();
                    imgFPrint.Source = bmp;
                }
                else
                {
                    frmMain.GetConfirmation("Enroll failed!!!", DialogType.tOk, MessageType.tWarning, 5);
                }

                // The count and button state are refreshed after every scan attempt, whether it
                // succeeded or failed.
                CheckOwnerFPrints();
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation("Enroll failed!!!" + LBR + ex.Message, DialogType.tOk, MessageType.tWarning, 5);
            }
        }

        private void btnFP_Delete_Click(object sender, RoutedEventArgs e)
        {
            if(frmMain.GetConfirmation("All templates will be deleted!" + LBR + "Are you sure?", DialogType.tYesNo, MessageType.tWarning, 5) == MyDialogResult.tYes)
            {
                imgFPrint.Source = null;
                // Deletes in this order: frmMain first, then the DAL rows are marked with "T",
                // then the count is refreshed and the audit entry is written.
                frmMain.FP_DeleteOwner(Convert.ToUInt32(App.EditUser.OID));
                DAL.P_TBL_OWNER_BIO_ID_SET_DEL_STAT(App.EditUser.GID, App.EditUser.OID, "FPRINT", null, "T");
                CheckOwnerFPrints();
                GARROLIA_AOL.Add(GARROLIA_Object_Type.User, App.EditUser.GID, App.EditUser.OID, App.EditUser.FULLNAME, AOL_Operation_Type.Modify, "Delete fingerprint templates.", App.LoggedUser);
            }
        }

        private void btnFP_Identify_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                imgFPrint.Source = null;
                // Checks the template count that frmMain reports for the user, not the DAL count.
                if (frmMain.FP_GetTemplateCntOfOwner(App.EditUser) > 0)
                {
                    if (frmMain.FP_IdentifyOwner(App.EditUser))
                    {
                        // The pause comes before the scanned image is fetched for display.
                        System.Threading.Thread.Sleep(500);
                        string rzlt;
                        BitmapSource bmp = frmMain.FP_GetLastImage();
                        rzlt = "Identify OK!";
                        imgFPrint.Source = bmp;
                        frmMain.GetConfirmation(rzlt, DialogType.tOk, MessageType.tInfo, 5);
                    }
                    else
                    {
                        imgFPrint.Source = null;
                        frmMain.GetConfirmation("Identify failed!", DialogType.tOk, MessageType.tWarning, 5);
                    }
                }
                else
                {
                    frmMain.GetConfirmation("This user has no fingerprint templates!", DialogType.tOk, MessageType.tWarning, 5);
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError, 5);
            }
        }
    }
}
