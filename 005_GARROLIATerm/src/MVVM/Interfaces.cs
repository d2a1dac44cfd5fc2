using System;
using System.Collections.Generic;
using EVLELOR;
using EVLELOR.DTOs;

namespace GARROLIA_Term.Interfaces
{
    /// <summary>The terminal's business logic the view models call (key descriptions, licence title).</summary>
    public interface IAKCS_TermDomainService
    {
        bool IsKeyDescriptionActive { get; set; }
        string GetLoginLicenseTittleText(string currentTittle);
        void KeyPickUp(List<LogDescriptionDTO> keyLogList);
        void KeyReturn(LogDescriptionDTO returnedKey);
        bool GetSpecialLogInsertionQuestion();
        void InsertSpecialLogForKey(List<LogDescriptionDTO> keyLogList);
        string GetTextInputDialog();
        List<ISelectable> GetKeySelectDialog();
        string GetInputData(string title, string text, int logoutTime, Action timeOutExtension, Action closeAction);
    }

    /// <summary>The terminal's module services (none are called yet).</summary>
    public interface IAKCS_TermModuleService
    {
    }

    /// <summary>The dialogs the business logic opens.</summary>
    public interface IViewManager
    {
        bool ShowYesNoConfirmationDialog(string message);
        string ShowTextInputDialog();
        List<ISelectable> ShowKeySelectDialog { get; }
    }

    /// <summary>frmMain's static members the logic uses.</summary>
    public interface IFrmMainAdapter
    {
        bool IsUnlimitedLicence();
        int GetExpirationLicenceDays();
        bool GetYesNoConfirmation(string message, IAppAdapter appAdapter);
    }

    /// <summary>App's state and texts the logic uses.</summary>
    public interface IAppAdapter
    {
        string DaysLeft { get; }
        string SpecLogQuest { get; }
        string SpecLogEdit { get; }
        bool IsLoggedUserIn { get; }
        bool IsSelectKeyBoxViewActive { get; }
        event EventHandler OnLogOut;
    }

    /// <summary>The data the key-description dialogs read and write.</summary>
    public interface IDALAdapter
    {
        List<ISelectable> GeKeyList();
        void WriteLog(LogDescriptionDTO log);
    }

    /// <summary>The settings of the key descriptions.</summary>
    public interface IGSAdapter
    {
        bool IsKeyDescriptionEnable { get; }
        int KeyDescriptionTime { get; }
        int LogOutTime { get; }
    }

    /// <summary>The on-screen keyboard input.</summary>
    public interface IInputDataAdapter
    {
        string GetInputData(string title, string text, int logoutTime, Action timeOutExtension, Action closeAction);
    }

    /// <summary>The window size of the terminal (GlobalSettings.ScrWidth x ScrHeight).</summary>
    public interface IGlobalSettingsAdapter
    {
        System.Windows.Point ClientScreenSize { get; }
    }

    /// <summary>Copies an object into another type by member names.</summary>
    public interface IAutoMapperManager
    {
        TDestination Map<TSource, TDestination>(TSource source);
    }
}
