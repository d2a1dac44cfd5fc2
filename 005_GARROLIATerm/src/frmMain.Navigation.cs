/*
 * Static helpers shared by the terminal's pages: per-language MBTN_FS and CBTN_FS values in
 * App.GlbStr, reflection lookup of properties on that same object, one-time seeding of language
 * character sets into program parameters, sound playback and page navigation. LoadSoundEffects
 * reads three wave files into memory once, and PlayEffect then takes one of those streams through
 * GetSoundEffect and plays it on the shared EffectPlayer. ChangeFrameSrc tracks the current page
 * in ActFrameName and a back history in LastFrames, and swaps the content of
 * MainWindow.frmContent. All state is static, so every caller shares one player, one history and
 * one current-page marker.
 */
using EVLELOR;
using GalveLor;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Windows.Threading;
using System.Media;
using GARROLIA;
using System.Data.Linq;
using System.Reactive.Subjects;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for frmMain.xaml
    /// </summary>
    public partial class frmMain : Window
    {
        /// <summary>
        /// Resets both values to 24 and 30 first, then lets the branch for the given code override
        /// them. The reset keeps the values of a previously chosen language from carrying over.
        /// Codes are compared case-sensitively and are all distinct, so at most one branch applies.
        /// Null, lower-case or unlisted codes keep the defaults. Example: "FR" gives 18 and 26,
        /// while "HU" sets MBTN_FS to 18 and leaves CBTN_FS at 30.
        /// </summary>
        public static void SetButtonFontSize(string Language)
        {
            #region Font size
            App.GlbStr.MBTN_FS = 24;
            App.GlbStr.CBTN_FS = 30;

			// HU, DE, SV and IT only lower MBTN_FS to 18, so CBTN_FS keeps its default of 30 for
			// them.
			if (Language == "HU")
            {
                App.GlbStr.MBTN_FS = 18;
            }

            if (Language == "DE")
            {
                App.GlbStr.MBTN_FS = 18;
            }

            if (Language == "SV")
            {
                App.GlbStr.MBTN_FS = 18;
            }

            if (Language == "IT")
            {
                App.GlbStr.MBTN_FS = 18;
            }

            // FR is the only code that sets CBTN_FS to 26 rather than 24.
            if (Language == "FR")
            {
                App.GlbStr.MBTN_FS = 18;
                App.GlbStr.CBTN_FS = 26;
            }

            // From here on most codes use the pair 16 and 24. AR below is the one exception, with
            // MBTN_FS at 20.
            if (Language == "NL")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            if (Language == "PL")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            if (Language == "RU")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            if (Language == "TR")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            if (Language == "SR")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            if (Language == "ES")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

			// AR keeps MBTN_FS at 20, larger than the other codes in this group, while CBTN_FS
			// drops to 24 like theirs.
			if (Language == "AR")
            {
                App.GlbStr.MBTN_FS = 20;
                App.GlbStr.CBTN_FS = 24;
            }
			
            if (Language == "HR")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            if (Language == "RO")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            // DK and CZ are matched only against these exact strings, so any other spelling falls
            // back to the defaults of 24 and 30.
            if (Language == "DK")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            if (Language == "CZ")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }

            if (Language == "SL")
            {
                App.GlbStr.MBTN_FS = 16;
                App.GlbStr.CBTN_FS = 24;
            }
            #endregion
        }

        /// <summary>
        /// Looks up a public property of App.GlbStr by the given name through reflection and
        /// returns its value as text. The name must match an existing property exactly; otherwise
        /// GetProperty returns null and the chained GetValue call throws. When the property exists
        /// but holds null, the name itself is returned. Example: GetGARROLIAStr("X") yields "X" if
        /// property X is null.
        /// </summary>
        public static string GetGARROLIAStr(string propName)
        {
            var res = App.GlbStr.GetType().GetProperty(propName).GetValue(App.GlbStr, null);
            if (res == null)
                return propName;
            return res.ToString();
        }

        /// <summary>
        /// Seeds the language character sets only once. It reads program parameter 2015 for
        /// GS.SYSGID, which is the last id SetLangChars writes, and runs the seeding only when no
        /// row comes back. If the row exists, nothing is written, so the existing rows are not
        /// rewritten on later starts.
        /// </summary>
        public static void CheckLangChars()
        {
            // FirstOrDefault yields null when the query returns no rows. Only the presence of a
            // row is tested, not its content.
            var prgParam = EVLELOR.DAL.P_TBL_PRG_PARAMS_GET(GS.SYSGID, 2015).FirstOrDefault();
            if (prgParam == null)
            {
                SetLangChars();
            }
        }

        /// <summary>
        /// Writes one SYSCHARS parameter per language under GS.SYSGID, taking the text from the
        /// matching GARROLIA_Layout property and stamping each row with the current time. Ids run from
        /// 2001 to 2015, and 2008 is not written here. CheckLangChars looks only at 2015, so that
        /// id must stay the last one written. If any call throws, the remaining ones are skipped
        /// and 2015 stays absent, so the next CheckLangChars call runs the whole sequence again.
        /// </summary>
        public static void SetLangChars()
        {
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2001, "SYSCHARS", GARROLIA_Layout.HungarianChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2002, "SYSCHARS", GARROLIA_Layout.SwedishChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2003, "SYSCHARS", GARROLIA_Layout.GermanChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2004, "SYSCHARS", GARROLIA_Layout.PolishChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2005, "SYSCHARS", GARROLIA_Layout.TurkishChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2006, "SYSCHARS", GARROLIA_Layout.SerbianChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2007, "SYSCHARS", GARROLIA_Layout.RussianChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2009, "SYSCHARS", GARROLIA_Layout.EnglishChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2010, "SYSCHARS", GARROLIA_Layout.SpanishChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2011, "SYSCHARS", GARROLIA_Layout.CroatianChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2012, "SYSCHARS", GARROLIA_Layout.RomanianChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2013, "SYSCHARS", GARROLIA_Layout.FrenchChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2014, "SYSCHARS", GARROLIA_Layout.CzechChars, 0, 0, 0, DateTime.Now);
            EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2015, "SYSCHARS", GARROLIA_Layout.SlovenianChars, 0, 0, 0, DateTime.Now);
        }

        /// <summary>
        /// Plays asynchronously, so the call returns without waiting for the sound to end.
        /// </summary>
        public static void PlayEffect(SND_Effect_Name EffectName)
        {
            PlayEffect(EffectName, false);
        }

        /// <summary>
        /// Stops whatever is playing and switches the player's stream only when a different effect
        /// than last time is requested. It then applies SND_Volume and plays from the start. With
        /// PlaySync true the calling thread waits until the sound ends, which blocks the UI when
        /// called from it; otherwise Play returns at once. Any exception is logged through
        /// App.Error and swallowed, so a sound problem never reaches the caller.
        /// </summary>
        public static void PlayEffect(SND_Effect_Name EffectName, bool PlaySync)
        {
            App.Debug("PlayEffect EffectName: " + EffectName.ToString(), 7);

            try
            {
                // The null and length checks skip Stop when no effect data has been assigned yet,
                // for example before LoadSoundEffects ran or after it failed.
                if (EffectPlayer.Stream != null && EffectPlayer.Stream.Length > 0)
                    EffectPlayer.Stop();

                // Reassigning the stream only on change keeps the already loaded sound for
                // repeated requests of the same effect, such as a run of Button sounds.
                if (LastEffect != EffectName)
                {
                    EffectPlayer.Stream = GetSoundEffect(EffectName);
                    LastEffect = EffectName;
                }

                // A null or empty stream, from a file that did not load or an effect
                // GetSoundEffect does not map, means nothing plays and no exception is raised.
                if (EffectPlayer.Stream != null && EffectPlayer.Stream.Length > 0)
                {
                    VolumeControl.SetVolume(SND_Volume);
                    // The same MemoryStream is reused for every play of an effect, so it is
                    // rewound here before each play.
                    EffectPlayer.Stream.Position = 0;

                    if (PlaySync)
                        EffectPlayer.PlaySync();
                    else
                        EffectPlayer.Play();
                }
            }
            catch (Exception ex)
            {
                App.Error("Exception! PlayEffect: " + ex.Message);
            }
        }

        /// <summary>
        /// Stops playback only when the player holds non-empty data, so a call before any effect
        /// was loaded does nothing.
        /// </summary>
        public static void StopEffect()
        {
            App.Debug("StopEffect",8);
            if (EffectPlayer.Stream != null && EffectPlayer.Stream.Length > 0)
                EffectPlayer.Stop();
        }

        /// <summary>
        /// Reads BUTTON.wav, ENTER.wav and ERROR.wav from the Resources folder under AppPath fully
        /// into memory, so later plays never touch the disk. AppPath is joined by plain
        /// concatenation and must therefore end with a path separator. This must run before
        /// PlayEffect can produce sound; until then GetSoundEffect returns null streams and nothing
        /// plays.
        /// </summary>
        public static void LoadSoundEffects()
        {
            App.Debug("LoadSoundEffects", 8);

            // Files are read in the order Button, Enter, Error. If one fails, the streams assigned
            // before it keep their new data and the rest keep their previous value. Example: a
            // missing ENTER.wav leaves ButtonStream loaded and EnterStream and ErrorStream
            // unchanged, with only a log line recording the failure.
            try
            {
                ButtonStream = new MemoryStream(System.IO.File.ReadAllBytes(AppPath + @"Resources\BUTTON.wav"));
                EnterStream = new MemoryStream(System.IO.File.ReadAllBytes(AppPath + @"Resources\ENTER.wav"));
                ErrorStream = new MemoryStream(System.IO.File.ReadAllBytes(AppPath + @"Resources\ERROR.wav"));
            }
            catch (Exception ex)
            {
                App.Error("Exception! LoadSoundEffects: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps an effect name to its preloaded stream and returns the shared field instance, not a
        /// copy, so the rewinding in PlayEffect affects every later play of that effect. Enum
        /// values without a case return null.
        /// </summary>
        private static MemoryStream GetSoundEffect(SND_Effect_Name EffectName)
        {
            App.Debug("GetSoundEffect EffectName: " + EffectName.ToString(), 7);

            MemoryStream Stream = null;

            switch (EffectName)
            {
                case SND_Effect_Name.Enter:
                    Stream = EnterStream;
                    break;
                case SND_Effect_Name.Error:
                    Stream = ErrorStream;
                    break;
                case SND_Effect_Name.Button:
                    Stream = ButtonStream;
                    break;
            }

            return Stream;
        }

        /// <summary>
        /// Shows the page for the requested frame in MainWindow.frmContent and maintains the back
        /// history. BackToPrevious pops the newest entry of LastFrames and shows that page, while
        /// any other request first pushes the current ActFrameName. Example: going from MainMenu to
        /// Setup pushes MainMenu, and going on to SystemSetup pushes Setup. BackToPrevious then
        /// pops Setup and shows it, leaving MainMenu on top. Calls made before MainWindow is set do
        /// nothing, not even a history change.
        /// </summary>
        public static void ChangeFrameSrc(GARROLIAFrame FrameName)
        {
            App.Debug("ChangeFrameSrc FrameName: " + FrameName.ToString(), 7);

            if (MainWindow == null) return;

            // With a null or empty history there is nothing to go back to, so the page stays as it is.
            if (FrameName == GARROLIAFrame.BackToPrevious)
            {
                //Previous page
                if (LastFrames != null && LastFrames.Count > 0)
                {
                    // The last entry is read and then removed, so the list works as a stack.
                    FrameName = LastFrames[LastFrames.Count - 1];
                    LastFrames.RemoveAt(LastFrames.Count - 1);
                }
                else
                    return;
            }
            else
            {
                //Save page to Back navigation....
                LastFrames.Add(ActFrameName);
            }

            // The push above happens before this check, so a request for the page already shown
            // still adds a history entry while the view stays as it is.
            if (ActFrameName != FrameName)
            {
                ActFrameName = FrameName;
                // A new Frame is built on every navigation, so each page is loaded fresh and keeps
                // no state from an earlier visit. The AccessCode case does not use it.
                Frame frmSource = new Frame();
                switch (FrameName)
                {
                    case GARROLIAFrame.AccessCode:
                        // AccessCode reuses the existing pageAccess_code instance instead of
                        // loading a new page. Clearing LastFrames makes it the root, so back
                        // navigation never goes past it.
                        MainWindow.frmContent.Content = MainWindow.pageAccess_code;
                        LastFrames.Clear();
                        break;
                    case GARROLIAFrame.SelectKeyBox:
                        // Each remaining case points the new frame at a XAML page through a
                        // relative Uri. The enum names and file names do not always match, so
                        // check the path when adding or renaming a page.
                        frmSource.Source = new Uri("Pages\\Login\\pageSelectKeyBox.xaml", UriKind.Relative);
                        break;
					case GARROLIAFrame.SelectResGroup:
						frmSource.Source = new Uri("Pages\\Login\\pageSelectResGroup.xaml", UriKind.Relative);
						break;
					case GARROLIAFrame.InvalidAccess:
                        frmSource.Source = new Uri("Pages\\Login\\pageInvalid_Access.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.ErrorWarnStatistics:
                        frmSource.Source = new Uri("Pages\\Login\\pageErrorWarnStatistics.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.OpenSelKeyBoxStatus:
                        frmSource.Source = new Uri("Pages\\Login\\pageOpenSelKeyBoxStatus.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.WorkTime:
                        frmSource.Source = new Uri("Pages\\Login\\pageWorkTime.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.DoubleAuthentication:
                        frmSource.Source = new Uri("Pages\\Login\\pageDoubleAuthentication.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.AlcoholTest:
                        frmSource.Source = new Uri("Pages\\Login\\pageAlcoholTest.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.ShowPickedUpKeys:
                        frmSource.Source = new Uri("Pages\\Login\\pageShowPickedUpKeys.xaml", UriKind.Relative);
                        break;
                    // Pages under the Menu folder start here. Login-folder pages still appear
                    // further down, for example ChangeTempAccess_code, KeyManager and
                    // UserVehicleLog.
                    case GARROLIAFrame.Owner_Property:
                        frmSource.Source = new Uri("Pages\\Menu\\Owner\\pageOwner.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.LockUp:
                        frmSource.Source = new Uri("Pages\\Menu\\Lockup\\pageLockup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.Setup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\pageSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.CabinetSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Cabinet\\pageCabinetSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.DatabaseSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Database\\pageDatabaseSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.DBConfigSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Database\\pageDBConfigSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SystemInfo:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Info\\pageSystemInfo.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SystemSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageSystemSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.LogSelector:
                        frmSource.Source = new Uri("Pages\\Menu\\Log\\pageLogSelector.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.Log:
                        frmSource.Source = new Uri("Pages\\Menu\\Log\\pageLog.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.AdminOperLog:
                        frmSource.Source = new Uri("Pages\\Menu\\Log\\pageAdminOperLog.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.Reports:
                        frmSource.Source = new Uri("Pages\\Menu\\Report\\pageReports.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SendCommands:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Command\\pageSendCommands.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.Keys:
                        frmSource.Source = new Uri("Pages\\Menu\\Key\\pageKeys.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.KeyOptions:
                        frmSource.Source = new Uri("Pages\\Menu\\Key\\pageKeyOptions.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SetDoubleAuthRes:
                        // The page file is spelled pageSetdoubleAuthRes, with a lower-case d, and
                        // the relative Uri must match that name.
                        frmSource.Source = new Uri("Pages\\Menu\\Key\\pageSetdoubleAuthRes.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SetValueStorageBoxes:
                        frmSource.Source = new Uri("Pages\\Menu\\Key\\pageSetValueStorageBoxes.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SetKeyPickupAlarm:
                        frmSource.Source = new Uri("Pages\\Menu\\Key\\pageSetKeyPickupAlarm.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.ChangeTempAccess_code:
                        frmSource.Source = new Uri("Pages\\Login\\pageChangeTempAccess_code.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SyncSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Sync\\pageSyncSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SyncStatus:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Sync\\pageSyncStatus.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SyncMachineEdit:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Sync\\pageSyncMachineEdit.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SyncUserSetup:
                        // SyncUserSetup loads pageSetSyncUser, whose file name orders its words
                        // differently from the enum name.
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Sync\\pageSetSyncUser.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.LanguageSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Language\\pageLanguageSetup.xaml", UriKind.Relative);
                        break;

                    case GARROLIAFrame.KeyManager:
                        frmSource.Source = new Uri("Pages\\Login\\pageKeyManager.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.MainMenu:
                        frmSource.Source = new Uri("Pages\\Menu\\pageMainMenu.xaml", UriKind.Relative);
                        break;

                    case GARROLIAFrame.Groups:
                        frmSource.Source = new Uri("Pages\\Menu\\Group\\pageGroups.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.Booking:
                        frmSource.Source = new Uri("Pages\\Menu\\Booking\\pageBooking.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.ValueStorage:
                        // ValueStorage opens the selection page pageSelectValueStorageBox, while
                        // OpenValueStorage below opens pageOpenValueStorageBox.
                        frmSource.Source = new Uri("Pages\\Login\\pageSelectValueStorageBox.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.OpenValueStorage:
                        frmSource.Source = new Uri("Pages\\Login\\pageOpenValueStorageBox.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.TimeRestrictions:
                        frmSource.Source = new Uri("Pages\\Menu\\TimeRest\\pageTimeRestrictions.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.RightGroups:
                        frmSource.Source = new Uri("Pages\\Menu\\RightGroup\\pageRightGroups.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.RightGroupList:
                        frmSource.Source = new Uri("Pages\\Menu\\RightGroup\\pageRightGroupList.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.RightGroupEdit:
                        frmSource.Source = new Uri("Pages\\Menu\\RightGroup\\pageRightGroupEdit.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.RightGroupRights:
                        frmSource.Source = new Uri("Pages\\Menu\\RightGroup\\pageRightGroupRights.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.RightGroupMembers:
                        frmSource.Source = new Uri("Pages\\Menu\\RightGroup\\pageRightGroupMembers.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.RightGroupEditableUsers:
                        frmSource.Source = new Uri("Pages\\Menu\\RightGroup\\pageRightGroupEditableUsers.xaml", UriKind.Relative);
                        break;
                    // Lenel, TraceView and Collation load pages from the Setup\Command folder,
                    // next to SendCommands.
                    case GARROLIAFrame.Lenel:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Command\\pageLenel.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.TraceView:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Command\\pageTraceView.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.Collation:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Command\\pageCollation.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.GroupList:
                        frmSource.Source = new Uri("Pages\\Menu\\Group\\pageGroupList.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.GroupEdit:
                        frmSource.Source = new Uri("Pages\\Menu\\Group\\pageGroupEdit.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.GroupMembers:
                        frmSource.Source = new Uri("Pages\\Menu\\Group\\pageGroupMembers.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.GroupKeys:
                        frmSource.Source = new Uri("Pages\\Menu\\Group\\pageGroupKeys.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserList:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserList.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserEdit:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserEdit.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserFPrint:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserFPrint.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserAC:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserAC.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserAC_Edit:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserAC_Edit.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserAC_Settings:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserAC_Settings.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserAC_Group:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserAC_Group.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserAC_RightGroup:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserAC_RightGroup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserAC_Resource:
                        frmSource.Source = new Uri("Pages\\Menu\\User\\pageUserAC_Resource.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.VoiceFeedBack:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageVoiceFeedBack.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.DailyReport:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageDailyReport.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.GDPR:
                        // GDPR loads pageGDPRSetup from the Setup\System folder.
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageGDPRSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.LockupSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageLockupSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.BookingSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageBookingSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.XMLITFSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageXMLITFSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.DateTimeSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageDateTimeSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.TimingSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageTimingSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SecuritySetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageSecuritySetup.xaml", UriKind.Relative);
                        break;
                    // SystemMenu and SystemSetup are distinct frames that load distinct pages from
                    // the same Setup\System folder.
                    case GARROLIAFrame.SystemMenu:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageSystemMenu.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SMTPSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageSMTPSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.EmailAlarmSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageEmailAlarmSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.PCSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pagePCSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.LoginSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageLoginSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.GeneralSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageGeneralSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.FleetSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\System\\pageFleetSetup.xaml", UriKind.Relative);
                        break;
                    // The hardware setup pages from here on live under Setup\Hardware.
                    case GARROLIAFrame.HardwareMenu:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageHardwareMenu.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.NetworkSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageNetworkSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.FPReaderSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageFPReaderSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.AlcSensorSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageAlcSensorSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.CardReaderSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageCardReaderSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.WEBCardReaderSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageWEBCardReaderSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.CANBusSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageCANBusSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.InputOutputSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageInputOutputSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.CameraSetup:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageCameraSetup.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.CameraHWConfig:
                        frmSource.Source = new Uri("Pages\\Menu\\Setup\\Hardware\\pageCameraHWConfig.xaml", UriKind.Relative);
                        break;
                    // Fleet pages are split across the Fleet, Fleet\ParkPlace, Fleet\Vehicle and
                    // Fleet\VehicleLog folders.
                    case GARROLIAFrame.Fleet:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\pageFleet.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.ParkPlaceList:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\ParkPlace\\pageParkPlaceList.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.ParkPlaceEdit:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\ParkPlace\\pageParkPlaceEdit.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.VehicleList:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\Vehicle\\pageVehicleList.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.VehicleEdit:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\Vehicle\\pageVehicleEdit.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SetVehicleParkPlace:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\Vehicle\\pageSetVehicleParkPlace.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.SetVehicleKey:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\Vehicle\\pageSetVehicleKey.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.VehicleLog:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\VehicleLog\\pageVehicleLog.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.VehicleLogEdit:
                        frmSource.Source = new Uri("Pages\\Menu\\Fleet\\VehicleLog\\pageVehicleLogEdit.xaml", UriKind.Relative);
                        break;
                    case GARROLIAFrame.UserVehicleLog:
                        // UserVehicleLog lives in the Login folder, unlike VehicleLog and
                        // VehicleLogEdit in Fleet\VehicleLog.
                        frmSource.Source = new Uri("Pages\\Login\\pageUserVehicleLog.xaml", UriKind.Relative);
                        break;
                }

                // The AccessCode case has already set the content, so replacing it with the unused
                // frame is skipped.
                if (FrameName != GARROLIAFrame.AccessCode)
                    MainWindow.frmContent.Content = frmSource;
            
                // Drops the outer frame's newest journal entry for the replaced content, because
                // back navigation is handled through LastFrames. Without this, the frame's own
                // back stack would grow with every page change.
                MainWindow.frmContent.NavigationService.RemoveBackEntry();
                // Requests a garbage collection on every page change, right after the old content
                // was detached.
                GC.Collect();
            }
        }
    }
}
