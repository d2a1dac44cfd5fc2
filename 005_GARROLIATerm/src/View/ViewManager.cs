/*
 * Opens the modal dialogs the domain service needs and reports their results back. Each dialog is
 * built and shown on the WPF dispatcher thread and is owned by the main window. While it is open
 * it is kept in a field so that a logout can close it. Opening a dialog marks key description
 * active on the current select key box view model, which switches its timeout counter to the key
 * description time. Apply or logout marks it inactive again, which restores the logout time and
 * clears the domain service's busy flag.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EVLELOR;
using GARROLIA_Term.Interfaces;
using GARROLIA_Term.Locators;
using GARROLIA_Term.View;
using GARROLIA_Term.ViewModels;

namespace GARROLIA_Term.View
{
    /// <summary>
    /// MVVM - Anpassungen. 
    ///• Das ist ein Layer fuer Messages, welche keinen Einfluss auf Business-Logik haben;
    /// • Kommuniziert mit dem UI. 
    /// – MessageBox
    /// – Custom Dialogs
    /// – Alle Message-Dialoge, welche wichtig sind fuer View aber nicht fuer BL, gehen auch ueber die Service Schnittstelle
    /// </summary>  
    public class ViewManager : IViewManager
    {
        private readonly IAppAdapter appAdapter;
        private readonly IGlobalSettingsAdapter globalSettingsAdapter;
        private readonly IFrmMainAdapter frmMainAdapter;
        private TextInputDialogView openTextInputDialog;
        private KeySelectDialogView openKeySelectDialog;

        public ViewManager(IAppAdapter appAdapter, IGlobalSettingsAdapter globalSettingsAdapter, IFrmMainAdapter frmMainAdapter)
        {
            this.appAdapter = appAdapter;
            this.globalSettingsAdapter = globalSettingsAdapter;
            this.frmMainAdapter = frmMainAdapter;
            // On logout, each open dialog is closed after key description is deactivated; the
            // field is copied to a local before the null check.
            this.appAdapter.OnLogOut += (a, b) =>
            {
                var textDialog = openTextInputDialog;
                if (textDialog != null)
                {
                    ViewModelLocator.CurrentSelectKeyBoxViewModel.SetKeyDescriptionDeActive();
                    textDialog.Close();
                }
                var keyDialog = openKeySelectDialog;
                if (keyDialog != null)
                {
                    ViewModelLocator.CurrentSelectKeyBoxViewModel.SetKeyDescriptionDeActive();
                    keyDialog.Close();
                }
            };
        }

        public bool ShowYesNoConfirmationDialog(string message)
        {
            return frmMainAdapter.GetYesNoConfirmation(message, appAdapter);
        }

        public string ShowTextInputDialog()
        {
            var vm = ViewModelLocator.GetTextInputDialogViewModel;

            // Dispatcher.Invoke blocks the caller until the modal dialog closes, so the view model
            // result read afterwards is final.
            Application.Current.Dispatcher.Invoke(new System.Action(() =>
           {
               TextInputDialogView dialog = new TextInputDialogView();

               dialog.Owner = frmMain.MainWindow;
               dialog.DataContext = vm;
               // The view model's OK command sets DialogResult to tOK before raising OnApply, and
               // this handler then deactivates key description and closes the dialog.
               vm.OnApply += (a, b) =>
               {
                   ViewModelLocator.CurrentSelectKeyBoxViewModel.SetKeyDescriptionDeActive();
                   dialog.Close();
               };
               openTextInputDialog = dialog;
               ViewModelLocator.CurrentSelectKeyBoxViewModel.SetKeyDescriptionActive();
               dialog.ShowDialog();
               openTextInputDialog = null;
           }));

            // Any result other than tOK, such as a close caused by logout, yields an empty string,
            // which the domain service treats as no description.
            return vm.DialogResult == MyDialogResult.tOK ? vm.InputText : string.Empty;

        }

        public List<ISelectable> ShowKeySelectDialog
        {
            get
            {                
                var vm = ViewModelLocator.GetKeySelectDialogViewModel;

                Application.Current.Dispatcher.Invoke(new System.Action(() =>
                {
                    KeySelectDialogView dialog = new KeySelectDialogView();
                    // The dialog is sized to the client screen size from the global settings.
                    dialog.Width = globalSettingsAdapter.ClientScreenSize.X;
                    dialog.Height = globalSettingsAdapter.ClientScreenSize.Y;
                    dialog.Owner = frmMain.MainWindow;
                    dialog.DataContext = vm;
                    vm.OnApply += (a, b) =>
                    {
                        ViewModelLocator.CurrentSelectKeyBoxViewModel.SetKeyDescriptionDeActive();                      
                        dialog.Close();
                    };
                    openKeySelectDialog = dialog;
                    ViewModelLocator.CurrentSelectKeyBoxViewModel.SetKeyDescriptionActive();
                    dialog.ShowDialog();
                    openKeySelectDialog = null;
                }));

                // Returns every key in the checklist; the caller filters for the Selected ones.
                return ((KeySelectDialogViewModel)vm).KeyCheckList.ToList<ISelectable>();
            } 
        }
    }
}
