/*
 * Backs the description input dialog. Every change of InputText resets the select key box timeout
 * to the key description time. OK sets DialogResult to tOK and raises OnApply, so the view manager
 * closes the dialog and returns the text. Clicking the text field opens the domain service's input
 * data dialog, seeded with the current text and the current countdown value.
 */
using GARROLIA_Term.Common;
using GARROLIA_Term.Interfaces;
using GARROLIA_Term.Locators;
using System;
using System.Windows.Input;

namespace GARROLIA_Term.ViewModels
{
    public class TextInputDialogViewModel : NotificationObject
    {
        private string inputText = string.Empty;

        public string InputText
        {
            get { return inputText; }
            set
            {
                inputText = value;
                ViewModelLocator.CurrentSelectKeyBoxViewModel.SetTimeOutCounterToKeyDescriptionTime();
                NotifyPropertyChanged(nameof(InputText));
            }
        }

        /// <summary>
        /// Starts as tCancel, so closing the dialog without OK makes the view manager return an
        /// empty string.
        /// </summary>
        public MyDialogResult DialogResult { get; private set; } = MyDialogResult.tCancel;
        public EventHandler OnApply { get; set; }

        private readonly IAKCS_TermDomainService domainService;
        private readonly IAppAdapter appAdapter;

        public TextInputDialogViewModel(IAKCS_TermDomainService domainService, IAppAdapter appAdapter)
        {
            this.domainService = domainService;
            this.appAdapter = appAdapter;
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

        private RelayCommand textClickCommand;
        public ICommand TextClickCommand
        {
            get
            {
                return this.textClickCommand
                    ?? (this.textClickCommand = new RelayCommand(
                    () =>
                    {
                        ViewModelLocator.CurrentSelectKeyBoxViewModel.SetTimeOutCounterToKeyDescriptionTime();

                        // The returned text replaces InputText, which resets the counter again.
                        // The extension callback resets the counter while input is in progress,
                        // and the close callback clears the domain service busy flag.
                        InputText = domainService.GetInputData(appAdapter.SpecLogEdit, InputText,
                            ViewModelLocator.CurrentSelectKeyBoxViewModel.LogoutCnt,
                            () => { ViewModelLocator.CurrentSelectKeyBoxViewModel.SetTimeOutCounterToKeyDescriptionTime(); },
                            () => { domainService.IsKeyDescriptionActive = false; });                       

                    },
                        () => { return true; }
                  ));
            }
        }
    }
}
