/*
 * Lets the logged-in user replace their access code, either with a new typed code or with a card
 * shown to the reader, and then asks them to log in again. Pressing the card button arms a flag,
 * and the card-read event, which is subscribed on load and removed on unload, consumes that flag
 * once. Both paths update the user's access-code record and save it. Which buttons are enabled
 * comes from the record's ChangeToCard and ChangeToCode flags.
 */
using EVLELOR;
using GalveLor;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageChangeTempAccess_code.xaml
    /// </summary>
    public partial class pageChangeTempAccess_code : Page
    {
        /// <summary>
        /// Set by the card button and cleared on the first card event, so only one read is acted on
        /// per button press.
        /// </summary>
        bool CardReadEnabled;
        string LBR = Environment.NewLine;

        /// <summary>
        /// Fades a control in from 0 to 1 over 500 ms; ShowInfo restarts it for every new message.
        /// </summary>
        DoubleAnimation ShowAnim = new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500)));

        public pageChangeTempAccess_code()
        {
            InitializeComponent();
        }

        private void btnLogout_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            App.Logout();
        }

        private void btnCard_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            CardReadEnabled = true;
            btnAccessCode.IsEnabled = false;
            btnCard.IsEnabled = false;
            ShowInfo(App.GlbStr.Showcardtoreader);
        }

        private void btnAccessCode_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // An empty result means no valid code was supplied, and the record stays unchanged.
            string sNewAC = frmMain.GetNewValidAccessCode();
            if (sNewAC != "")
            {
                App.LoggedUser.LoggedAC.Temporary = false;
                App.LoggedUser.LoggedAC.CODE = sNewAC;
                App.LoggedUser.LoggedAC.Save(App.LoggedUser);
                frmMain.GetConfirmation(App.GlbStr.Accodechanged + LBR + App.GlbStr.Pleaseloginagain, DialogType.tOk, MessageType.tInfo);
                // After a typed code the page returns to the access-code frame, whereas the card
                // path calls App.Logout.
                frmMain.ChangeFrameSrc(GARROLIAFrame.AccessCode);
            }
        }

        private void Page_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // This subscribes before the null check, so the handler is attached even when the page
            // logs out at once; Page_Unloaded detaches it.
            frmMain.OnCARD_READ += new delDB_EventHandler(OnCardEvent);
            if (App.LoggedUser.LoggedAC == null)
            {
                App.Logout();
                return;
            }
            btnCard.IsEnabled = App.LoggedUser.LoggedAC.ChangeToCard;
            btnAccessCode.IsEnabled = App.LoggedUser.LoggedAC.ChangeToCode;
        }

        private void Page_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            frmMain.OnCARD_READ -= new delDB_EventHandler(OnCardEvent);
        }

        private void OnCardEvent()
        {
            // Card reads that arrive while the flag is off are ignored.
            if (!CardReadEnabled) { return; }
            CardReadEnabled = false;
            try
            {
                string _Card = DAL.GetLastReadCard();

                if (_Card != "")
                {
                    // A card already in use, or a failed lookup, is rejected, and the current code
                    // is kept.
                    if (CheckCardIsExists(_Card))
                    {
                        frmMain.GetConfirmation(App.GlbStr.Cardisalreadused, DialogType.tOk, MessageType.tWarning);// kártya már használatban
                    }
                    else
                    {
                        App.LoggedUser.LoggedAC.CODE = _Card;
                        App.LoggedUser.LoggedAC.Temporary = false;
                        App.LoggedUser.LoggedAC.CODE_TYPE = (int)GARROLIA_AC_Type.Card;
                        App.LoggedUser.LoggedAC.Save(App.LoggedUser);
                        frmMain.GetConfirmation(App.GlbStr.Accodechanged + LBR + App.GlbStr.Pleaseloginagain, DialogType.tOk, MessageType.tInfo);
                        App.Logout();
                    }
                }
            }
            finally
            {
                // This always runs and re-enables the buttons from the record's flags, and the
                // null checks cover a user or code that is absent at this point, such as after the
                // logout above.
                btnCard.IsEnabled = App.LoggedUser != null && App.LoggedUser.LoggedAC != null && App.LoggedUser.LoggedAC.ChangeToCard;
                btnAccessCode.IsEnabled = App.LoggedUser != null && App.LoggedUser.LoggedAC != null && App.LoggedUser.LoggedAC.ChangeToCode;
                ShowInfo(App.GlbStr.Wantcardoraccode);
            }
        }

        private bool CheckCardIsExists(string Card)
        {
            // Starts as true, so if the lookup throws, the card counts as used and is not
            // assigned.
            bool R = true;
            try
            {
                R = GARROLIA_AccessCode.GetByCode(Card, GARROLIA_AC_Type.Card) != null;
            }
            catch (Exception e)
            {
                R = true;
                frmMain.GetConfirmation(e.Message, DialogType.tOk, MessageType.tError);
            }
            return R;
        }

        private void ShowInfo(string Message)
        {
            lblInfo.Content = Message;
            lblInfo.BeginAnimation(Page.OpacityProperty, ShowAnim);
        }

    }
}
