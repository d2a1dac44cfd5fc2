/*
 * Holds the checklist of keys shown in the key select dialog, together with the dialog's OK
 * result. The list is loaded from the data access adapter when the view model is built. Each
 * assignment to the list resets the select key box timeout counter to the key description time.
 * The OK command records tOK and raises OnApply, which the view manager uses to close the dialog.
 * DialogResult starts as tCancel, so any other close counts as a cancel.
 */
using EVLELOR;
using GARROLIA_Term.Common;
using GARROLIA_Term.Interfaces;
using GARROLIA_Term.Locators;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace GARROLIA_Term.ViewModels
{
    /// <summary>
    /// MVVM:
    ///• Enthaelt Business-Logik fuer das Dialog
    ///• Verantwortlich fuer die Prefilling des Dialogs mit Daten
    ///• Verantwortlich fuer die Auswerten der Dialog-spezifischen Daten
    /// </summary>
    public class KeySelectDialogViewModel : NotificationObject
    {
        public ObservableCollection<ISelectable> keyCheckList;
        public ObservableCollection<ISelectable> KeyCheckList
        {
            get { return keyCheckList; }
            set
            {
                keyCheckList = value;
                ViewModelLocator.CurrentSelectKeyBoxViewModel.SetTimeOutCounterToKeyDescriptionTime();
                this.NotifyPropertyChanged(nameof(KeyCheckList));
            }
        }
        public MyDialogResult DialogResult { get; private set; } = MyDialogResult.tCancel;
        public EventHandler OnApply { get; set; }

        private readonly IAKCS_TermDomainService domainService;
        private readonly IDALAdapter dALAdapter;

        public KeySelectDialogViewModel(IAKCS_TermDomainService domainService, IDALAdapter dALAdapter)
        {
            this.domainService = domainService;
            this.dALAdapter = dALAdapter;
            // Going through the property setter means construction already resets the timeout
            // counter, which requires the current select key box view model to be available.
            KeyCheckList = new ObservableCollection<ISelectable>(dALAdapter.GeKeyList());
        }

        private RelayCommand okCommand;
        public ICommand OkCommand
        {
            get
            {
                return this.okCommand
                    ?? (this.okCommand = new RelayCommand(
                    () =>
                    {
                        this.DialogResult = MyDialogResult.tOK;
                        this.OnApply?.Invoke(this, null);
                    },
                    () => { return true; }
                  ));
            }
        }
    }
}
