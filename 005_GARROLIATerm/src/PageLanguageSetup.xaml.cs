/*
 * A WPF page where the operator picks the program language, the keyboard layout and up to
 * MaxLoginLangCnt languages offered at login, then saves them through DAL program parameters.
 * LoadLangs builds the enabled language IDs, their display names and the login-language objects,
 * and LoadLayouts builds the layouts and their names from the "SYSCHARS" rows. Each method also
 * sets an index (AktLanguageID, AktLayoutID) that the Show methods, the click handlers and
 * btnSave_Click all read. Any change hides the menu panel and shows the save panel. Save and
 * Cancel both reload the lists, so the page again reflects what is stored.
 */
using EVLELOR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term
{
    public partial class pageLanguageSetup : Page
    {
        /// <summary>
        /// Index shared by Langs and Langnames, which are filled together, so one index gives both
        /// a language ID and its display name.
        /// </summary>
        private int AktLanguageID;
        private List<String> Langnames;
        private List<String> Langs;
        /// <summary>
        /// Index shared by Layouts and LayoutNames, which are filled together. It keeps its value
        /// across reloads unless LoadLayouts overwrites it.
        /// </summary>
        private int AktLayoutID;
        private List<GARROLIA_Layout> Layouts;
        private List<String> LayoutNames;

        // Bejelentkezési nyelvek
        private List<GARROLIA_Language> Login_Langs = frmMain.GetAllLanguages();

        /// <summary>
        /// Flag_OnClick and LangCheckBox_Checked undo any selection that would push the number of
        /// selected login languages above this.
        /// </summary>
        private int MaxLoginLangCnt = 4;

        private String LBR = Environment.NewLine;

        public pageLanguageSetup()
        {
            InitializeComponent();

            LoadLangs();
            LoadLayouts();
        }

        private void LoadLangs()
        {
            Langs = new List<String>();
            Langnames = new List<String>();

            var TempLangs = frmMain.GetAllLanguages();

            // Rebuilt on every load so it holds only languages that the decoder reports as
            // enabled. This replaces the list from the field initializer.
            Login_Langs = new List<GARROLIA_Language>();
            foreach (var item in TempLangs)
            {
                CheckandAddLang(item);
            }
            // Must run after the loop, because it resets and sets Selected on the rebuilt
            // Login_Langs.
            LoadAktLoginLanguages();
            // The fallback keeps Langnames non-empty so ShowAktLanguage can index it. Login_Langs
            // gets no entry for it.
            if (Langs.Count == 0)
            {
                Langs.Add("EN");
                Langnames.Add(App.GlbStr.English);
            }

            // With fewer than two enabled languages there is nothing to choose at login, so the
            // panel and selector are hidden.
            if (Login_Langs.Count < 2)
            {
                pnlLoginLangs.Visibility = Visibility.Collapsed;
                lbLangSelector.Visibility = Visibility.Collapsed;
            }
            else
            {
                pnlLoginLangs.Visibility = Visibility.Visible;
                lbLangSelector.Visibility = Visibility.Visible;
                lbLangSelector.DataContext = Login_Langs;
            }
            // IndexOf gives -1 when the current language is not among the enabled ones, so the
            // first entry is shown instead.
            AktLanguageID = Langs.IndexOf(GS.AktLanguage);
            if (AktLanguageID < 0)
            {
                AktLanguageID = 0;
            }
            ShowAktLanguage();
        }

        /// <summary>
        /// Adds to all three lists only together, keeping Langs and Langnames aligned by index.
        /// </summary>
        private void CheckandAddLang(GARROLIA_Language lang)
        {
            if (frmMain.LangDecoder.IsLangEnabled(lang.LangID))
            {
                Langs.Add(lang.LangID);
                Langnames.Add(lang.FullName);
                Login_Langs.Add(lang);
            }
        }

        private void LoadLayouts()
        {
            Layouts = new List<GARROLIA_Layout>();
            LayoutNames = new List<String>();

            // Each SYSCHARS row becomes one layout, built from PAR_NUM and PROP2, plus a display
            // name taken from GetLayoutName of PROP2.
            var Res = DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, null, "SYSCHARS", null, null, null, null, null);

            if (Res.Count > 0)
            {
                foreach (var item in Res)
                {
                    Layouts.Add(new GARROLIA_Layout(item.PAR_NUM, item.PROP2));
                    LayoutNames.Add(GARROLIA_Layout.GetLayoutName(item.PROP2));
                }
            }
            else
            {
                // With no rows, a single built-in layout under number 2009 keeps both lists
                // non-empty so index 0 is valid.
                Layouts.Add(new GARROLIA_Layout(2009, "English", "English-(Q,W,E,R,T,Y,U,I,O,P,A,S,D,F,G,H,J,K,L,Z,X,C,V,B,N,M)-(q,w,e,r,t,y,u,i,o,p,a,s,d,f,g,h,j,k,l,z,x,c,v,b,n,m)"));
                LayoutNames.Add(Layouts[0].Name);
            }

            // Parameter 2000 holds the active layout. Its PROP2 is rewritten as GetLayoutName's
            // result and then looked up by that name. If no layout matches, Find returns null and
            // IndexOf gives -1. If the row is missing, AktLayoutID keeps its value from the
            // previous load.
            var res2 = DAL.P_TBL_PRG_PARAMS_GETALL(GS.SYSGID, 2000, null, null, null, null, null, null).FirstOrDefault();
            if (res2 != null)
            {
                DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2000, res2.PROP1, GARROLIA_Layout.GetLayoutName(res2.PROP2), res2.PROP3, res2.PROP4, res2.PROP5, DateTime.Now);
                AktLayoutID = Layouts.IndexOf(Layouts.Find(l => l.Name == GARROLIA_Layout.GetLayoutName(res2.PROP2)));
            }
            if (AktLayoutID < 0)
            {
                AktLayoutID = 0;
            }
            ShowAktLayout();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.Setup);
        }

        private void ShowAktLanguage()
        {
            tbActLanguage.Text = Langnames[AktLanguageID];
        }

        private void ShowAktLayout()
        {
            GARROLIA_Layout layout = Layouts[AktLayoutID];
            tbActLayout.Text = layout.Name;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The layout name goes into parameter 2000, which LoadLayouts reads back to find the
            // active layout.
            GARROLIA_Layout KeybLayout = Layouts[AktLayoutID];
            DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2000, "ACT_SYSCHARS", KeybLayout.Name, 0, 0, 0, DateTime.Now);
            frmMain.SetLanguage(Langs[AktLanguageID]);

            // An empty string here means fewer than two login languages were selected.
            String sLoginLangs = GetLoginLangs();
            DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 77, "LOGIN_LANGUAGES", sLoginLangs, 0, 0, 0, DateTime.Now);

            if (GS.AdminOperLog)
            {
                String Msg = "Language: " + Langs[AktLanguageID] + " - Keyb. layout: " + KeybLayout.Name + " - Login lang.: " + sLoginLangs;
                GARROLIA_AOL.Add(GARROLIA_Object_Type.LanguageSetting, null, null, null, AOL_Operation_Type.Modify, Msg, App.LoggedUser);
            }

            // Form újraolvasása
            LoadLangs();
            LoadLayouts();

            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Reloading discards unsaved changes, including Selected flags that were toggled on the
        /// login languages.
        /// </summary>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;

            LoadLangs();
            LoadLayouts();
        }

        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }

        private void tbActLanguage_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The chosen name is mapped back by IndexOf. A missing or unchanged choice leaves
            // everything as it was. With duplicate names, the first match wins.
            String NewLang = frmMain.SelectItem(App.GlbStr.Programlanguage, Langnames, Langnames[AktLanguageID], ItemSelectionMode.One);
            int id = Langnames.IndexOf(NewLang);
            if (id >= 0 && id != AktLanguageID)
            {
                AktLanguageID = id;
                tbActLanguage.Text = NewLang;
                ShowSaveMenu();
            }
        }

        private void tbActLayout_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Same pattern as the language picker, using LayoutNames.
            String NewLayout = frmMain.SelectItem(App.GlbStr.Keyboardlayout, LayoutNames, LayoutNames[AktLayoutID], ItemSelectionMode.One);
            int id = LayoutNames.IndexOf(NewLayout);
            if (id >= 0 && id != AktLayoutID)
            {
                AktLayoutID = id;
                ShowAktLayout();
                ShowSaveMenu();
            }
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.LanguageSetup);
        }

        /// <summary>
        /// Toggles Selected on the language bound to the clicked image, then reverts it if the
        /// count exceeds the limit. For example, with four selected, clicking a fifth sets it, the
        /// count becomes 5 &gt; 4, and it is cleared again. The save panel is shown either way.
        /// </summary>
        private void Flag_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            try
            {
                GARROLIA_Language l = (GARROLIA_Language)((Image)sender).DataContext;
                if (l != null)
                {
                    l.Selected = !l.Selected;
                }

                if (GetSelectedLoginLangCnt() > MaxLoginLangCnt)
                {
                    l.Selected = false;
                }
            }
            catch (Exception ex)
            {
                GalveLor.TraceLog.Log.Error("ERROR : Flag_Onclick", ex);
            }

            ShowSaveMenu();
        }

        /// <summary>
        /// When the limit is exceeded, Selected is cleared on the bound language and the handler
        /// returns before showing the save panel.
        /// </summary>
        private void LangCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            GARROLIA_Language l = (GARROLIA_Language)((CheckBox)sender).DataContext;
            if (GetSelectedLoginLangCnt() > MaxLoginLangCnt)
            {
                l.Selected = false;
                return;
            }
            ShowSaveMenu();
        }

        private void LangCheckBox_UnChecked(object sender, RoutedEventArgs e)
        {
            ShowSaveMenu();
        }

        /// <summary>
        /// Clears every flag, then selects each enabled language whose ID appears in the
        /// comma-separated LOGIN_LANGUAGES value. For example, "EN,DE" selects those two, and
        /// unknown IDs are ignored.
        /// </summary>
        private void LoadAktLoginLanguages()
        {
            foreach (var item in Login_Langs)
            {
                item.Selected = false;
            }
            String sParam = DAL.GetPrgParamPROP2("LOGIN_LANGUAGES", "");
            // A blank or whitespace-only value leaves every flag cleared.
            if (sParam.Trim() != "")
            {
                String[] Langs = sParam.Split(',');
                for (int i = 0; i < Langs.Length; i++)
                {
                    String l = Langs[i];
                    GARROLIA_Language al = Login_Langs.FirstOrDefault(x => x.LangID == l);
                    if (al != null)
                    {
                        al.Selected = true;
                    }
                }
            }
        }

        private int GetSelectedLoginLangCnt()
        {
            return Login_Langs.Count(x => x.Selected == true);
        }

        /// <summary>
        /// Joins the selected IDs in Login_Langs order. For example, EN and DE give "EN,DE". A
        /// single selection gives "", the same as none. On an exception it shows an error dialog
        /// and returns "".
        /// </summary>
        private String GetLoginLangs()
        {
            String sLoginLangs = "";
            try
            {
                string LangStr = "";
                int cnt = 0;
                for (int i = 0; i < Login_Langs.Count; i++)
                {
                    if (Login_Langs[i].Selected)
                    {
                        LangStr += Login_Langs[i].LangID + ",";
                        cnt++;
                    }
                }
                // Removes the comma left after the last ID.
                if (LangStr.EndsWith(","))
                {
                    LangStr = LangStr.TrimEnd(',');
                }
                if (cnt == 1)
                {
                    LangStr = "";
                }
                sLoginLangs = LangStr;
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return sLoginLangs;
        }
    }
}
