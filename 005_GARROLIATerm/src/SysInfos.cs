using EVLELOR;

namespace GARROLIA_Term
{
    /// <summary>
    /// What the system info page shows (its DataContext): the licence code and the language code the system is
    /// registered with (PRG_PARAMS LIC_CODE / LANG_CODE, PROP2), read again on each RefreshAll.
    /// </summary>
    public class SysInfos : Common.NotificationObject
    {
        private string licence_Code = "";
        private string lang_Code = "";

        public string Licence_Code
        {
            get { return licence_Code; }
            set { licence_Code = value; NotifyPropertyChanged(nameof(Licence_Code)); }
        }

        public string Lang_Code
        {
            get { return lang_Code; }
            set { lang_Code = value; NotifyPropertyChanged(nameof(Lang_Code)); }
        }

        public void RefreshAll()
        {
            Licence_Code = DAL.GetPrgParamPROP2(PRG_PARAMS_Enum.LIC_CODE.ToString(), "");
            Lang_Code = DAL.GetPrgParamPROP2(PRG_PARAMS_Enum.LANG_CODE.ToString(), "");
        }
    }
}
