/*
 * Runs the key pickup and key return logging flows. Each flow asks the user through the view
 * manager whether to add a special log entry, collects a description text, and writes one log
 * record per key through the data access adapter. The IsKeyDescriptionActive flag is shared by
 * both flows and stops a second flow from starting while one is running. Setting the flag true
 * takes effect at once, but clearing it happens only after a one second delay on a separate
 * thread. Nothing is written unless key description is enabled in settings, the user confirms, a
 * user is logged in and the entered text is not empty.
 */
using EVLELOR.DataContexts;
using EVLELOR.DTOs;
using GARROLIA_Term.Interfaces;
using GARROLIA_Term.Locators;
using GARROLIA_Term.ViewModels;
using GARROLIA_Term.ViewModels.Pages.Login;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace GARROLIA_Term.Services
{
    /// <summary>
    /// MVVM - Anpassung
    /// • Domain Service Layer Implementation
    /// • Enthaelt die gesamte Business-Logik
    /// </summary>
    public class GARROLIA_TermDomainService : IAKCS_TermDomainService
    {
        /// <summary>
        /// This busy flag is also cleared from outside, by the select key box view model when a
        /// dialog is applied or closed on logout, and by the text input dialog's close callback.
        /// </summary>
        public bool IsKeyDescriptionActive
        {
            get { return this.isKeyDescriptionActive; }
            set
            {
                var _value = value;
                if (_value)
                {
                    this.isKeyDescriptionActive = true;
                }
                else
                {                    
                    // A false value lands only after a one second pause on a new thread, so if the
                    // flag was true, a flow started within that second still finds it set and
                    // returns at once.
                    new Thread(() => { 
                        Thread.Sleep(1000);
                        isKeyDescriptionActive = false;
                    }).Start();
                }
            }
        }

        private bool isKeyDescriptionActive = false;
        private IViewManager viewManager;
        private IFrmMainAdapter frmMainAdapter;
        private IAppAdapter appAdapter;
        private IDALAdapter dalAdapter;
        private IGSAdapter gsAdapter;
        private IInputDataAdapter inputDataAdapter;

        public GARROLIA_TermDomainService(IViewManager viewManager, IFrmMainAdapter frmMainAdapter, IAppAdapter appAdapter, IDALAdapter dalAdapter, IGSAdapter gsAdapter, IInputDataAdapter inputDataAdapter)
        {
            this.viewManager = viewManager;
            this.frmMainAdapter = frmMainAdapter;
            this.appAdapter = appAdapter;
            this.dalAdapter = dalAdapter;
            this.gsAdapter = gsAdapter;
            this.inputDataAdapter = inputDataAdapter;
        }

        public string GetLoginLicenseTittleText(string currentTittle)
        {
            // Returns an empty string for an unlimited licence; otherwise the warning text is
            // followed by the adapter's DaysLeft label and the number of days until expiration.
            return frmMainAdapter.IsUnlimitedLicence() ? "" : $"Licence Warning!   {appAdapter.DaysLeft}: {frmMainAdapter.GetExpirationLicenceDays()}";
        }

        public void KeyPickUp(List<LogDescriptionDTO> keyLogList)
        {
            // Returns at once while another description flow holds the flag.
            if (IsKeyDescriptionActive)
                return;

            // The flag is taken before the settings check so that it covers the whole flow; each
            // return below clears it again.
            IsKeyDescriptionActive = true;
            var IsKeyDescriptionEnable = gsAdapter.IsKeyDescriptionEnable;
            if (!IsKeyDescriptionEnable)
            {
                IsKeyDescriptionActive = false;
                return;
            }

            if (GetSpecialLogInsertionQuestion())
            {
                if (!appAdapter.IsLoggedUserIn)
                {
                    IsKeyDescriptionActive = false;
                    return;
                }

                string description = GetTextInputDialog();
                if (!string.IsNullOrEmpty(description))
                {
                    // The same description is copied onto every key in the list, and then each key
                    // is written as its own log entry.
                    keyLogList.ForEach(key => key.Description = description);
                    InsertSpecialLogForKey(keyLogList);
                }
            }

            IsKeyDescriptionActive = false;
        }        

        public void KeyReturn(LogDescriptionDTO returnedKey)
        {
            // Acts only while the select key box view is active.
            if (!appAdapter.IsSelectKeyBoxViewActive)
                return;

            if (IsKeyDescriptionActive)
                return;

            IsKeyDescriptionActive = true;
            var IsKeyDescriptionEnable = gsAdapter.IsKeyDescriptionEnable;
            if (!IsKeyDescriptionEnable)
            {
                IsKeyDescriptionActive = false;
                return;
            }
            if (GetSpecialLogInsertionQuestion())
            {
                // Shows the key selection dialog; only the keys the user ticked are logged, and
                // the returned key supplies only the log type.
                var selectedItems = GetKeySelectDialog().Where(key => key.Selected == true);
                if (selectedItems.Count() > 0)
                {
                    if (!appAdapter.IsLoggedUserIn)
                    {
                        IsKeyDescriptionActive = false;
                        return;
                    }
                    string description = GetTextInputDialog();
                    if (!string.IsNullOrEmpty(description))
                    {
                        List<LogDescriptionDTO> keyLogList = new List<LogDescriptionDTO>();
                        // Items must be KeyViewModel instances; each one's LogDescription object
                        // is changed in place and then added to the list.
                        foreach (KeyViewModel key in selectedItems.ToList())
                        {
                            var logEntry = key.LogDescription;
                            logEntry.Description = description;
                            logEntry.LogType = returnedKey.LogType;
                            keyLogList.Add(logEntry);
                        }
                        InsertSpecialLogForKey(keyLogList);
                    }
                }
            }

            IsKeyDescriptionActive = false;
        }     

        public bool GetSpecialLogInsertionQuestion()
        {
            return viewManager.ShowYesNoConfirmationDialog(appAdapter.SpecLogQuest);
        }

        /// <summary>
        /// Writes one record per entry in list order; an empty list writes nothing.
        /// </summary>
        public void InsertSpecialLogForKey(List<LogDescriptionDTO> keyLogList)
        {
            foreach (var log in keyLogList)
            {
                dalAdapter.WriteLog(log);
            }
        }

        public string GetTextInputDialog()
        {
            return viewManager.ShowTextInputDialog();
        }

        public List<EVLELOR.ISelectable> GetKeySelectDialog()
        {
            // Reading this view manager property opens the modal dialog and returns the whole
            // list, whether ticked or not.
            return viewManager.ShowKeySelectDialog;
        }

        public string GetInputData(string title, string text, int logoutTime, Action timeOutExtension, Action closeAction)
        {
            return  inputDataAdapter.GetInputData(title, text, logoutTime, timeOutExtension, closeAction);
        }
    }
}
