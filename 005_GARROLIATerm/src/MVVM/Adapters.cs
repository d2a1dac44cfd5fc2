using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using EVLELOR;
using EVLELOR.DataContexts;
using EVLELOR.DTOs;
using GARROLIA_Term.Interfaces;
using GARROLIA_Term.ViewModels;

namespace GARROLIA_Term.Adapters
{
    public class AppAdapter : IAppAdapter
    {
        public string DaysLeft { get { return App.GlbStr.DaysLeft; } }
        public string SpecLogQuest { get { return App.GlbStr.SpecLogQuest; } }
        public string SpecLogEdit { get { return App.GlbStr.SpecLogEdit; } }
        public bool IsLoggedUserIn { get { return App.LoggedUser != null; } }
        public bool IsSelectKeyBoxViewActive { get { return App.IsSelectKeyBoxViewActive; } }

        public event EventHandler OnLogOut
        {
            add { App.OnLogOut += value; }
            remove { App.OnLogOut -= value; }
        }
    }

    public class FrmMainAdapter : IFrmMainAdapter
    {
        public bool IsUnlimitedLicence() { return frmMain.IsUnlimitedLicence(); }

        public int GetExpirationLicenceDays() { return frmMain.GetExpirationLicenceDays(); }

        public bool GetYesNoConfirmation(string message, IAppAdapter appAdapter)
        {
            MyDialogResult res = MyDialogResult.tNo;
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                res = frmMain.GetConfirmation(message, DialogType.tYesNo, MessageType.tInfo, appAdapter);
            }));
            return res == MyDialogResult.tYes;
        }
    }

    public class DALAdapter : IDALAdapter
    {
        /// <summary>
        /// The keys the logged-in user has returned (OWNER_RES_STATE of the user, state 1), each with its log
        /// description to fill in.
        /// </summary>
        public List<ISelectable> GeKeyList()
        {
            List<ISelectable> list = new List<ISelectable>();
            GARROLIA_User user = App.LoggedUser;
            if (user == null) return list;
            foreach (P_TBL_OWNER_RES_STATE_GETALLResult st in DAL.P_TBL_OWNER_RES_STATE_GETALL(null, null, user.GID, user.OID, 1))
            {
                P_TBL_RESOURCE_GETResult res = DAL.P_TBL_RESOURCE_GET(st.GID_RID, st.RID);
                if (res == null || res.TYPE != 2) continue;
                list.Add(new KeyViewModel
                {
                    Name = res.NAME,
                    LogDescription = new LogDescriptionDTO
                    {
                        R_GID = st.GID_RID,
                        RID = st.RID,
                        R_NAME = res.NAME,
                        VBA = res.L_VBA ?? 0,
                        CHN = res.L_CHN ?? 0,
                        O_GID = user.GID,
                        OID = user.OID,
                        LogType = GARROLIA_LOG_Type.KEYEVNT_1
                    }
                });
            }
            return list;
        }

        public void WriteLog(LogDescriptionDTO log)
        {
            if (log.O_GID == null && App.LoggedUser != null)
            {
                log.O_GID = App.LoggedUser.GID;
                log.OID = App.LoggedUser.OID;
            }
            DAL.WriteLog(log);
        }
    }

    public class GSAdapter : IGSAdapter
    {
        public bool IsKeyDescriptionEnable { get { return GS.IsKeyDescriptionEnable; } }
        public int KeyDescriptionTime { get { return GS.KeyDescriptionTime; } }
        public int LogOutTime { get { return GS.OperLogoutTime; } }
    }

    public class InputDataAdapter : IInputDataAdapter
    {
        public string GetInputData(string title, string text, int logoutTime, Action timeOutExtension, Action closeAction)
        {
            InputData data = new InputData(title, text, text, "", "", InputDataType.tString, "", false);
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                frmMain.GetData(ref data, logoutTime, timeOutExtension, closeAction);
            }));
            return data.Value;
        }
    }

    public class GlobalSettingsAdapter : IGlobalSettingsAdapter
    {
        public System.Windows.Point ClientScreenSize
        {
            get { return new System.Windows.Point(GlobalSettings.ScrWidth, GlobalSettings.ScrHeight); }
        }
    }

    /// <summary>
    /// The maps of the terminal: a LOG_BIN row and a key (GARROLIA_Resource) into the key-event description.
    /// </summary>
    public class AutoMapperManager : IAutoMapperManager
    {
        private readonly IMapper mapper;

        public AutoMapperManager()
        {
            MapperConfiguration config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<P_WEB_LOG_BIN_GETALLResult, LogDescriptionDTO>()
                    .ForMember(d => d.Description, o => o.Ignore())
                    .ForMember(d => d.LogType, o => o.Ignore());
                cfg.CreateMap<GARROLIA_Resource, LogDescriptionDTO>()
                    .ForMember(d => d.R_GID, o => o.MapFrom(s => s.GID))
                    .ForMember(d => d.RID, o => o.MapFrom(s => s.RID))
                    .ForMember(d => d.R_NAME, o => o.MapFrom(s => s.NAME))
                    .ForMember(d => d.VBA, o => o.MapFrom(s => s.L_VBA))
                    .ForMember(d => d.CHN, o => o.MapFrom(s => s.L_CHN))
                    .ForAllOtherMembers(o => o.Ignore());
            });
            mapper = config.CreateMapper();
        }

        public TDestination Map<TSource, TDestination>(TSource source)
        {
            return mapper.Map<TSource, TDestination>(source);
        }
    }
}
