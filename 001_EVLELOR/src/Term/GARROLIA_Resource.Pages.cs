using System;
using System.ComponentModel;
using EVLELOR.Common;

namespace EVLELOR
{
    /// <summary>
    /// A key or box as the terminal's lists show it: ticked (Selected) in a checklist, listed a page at a time,
    /// deleted, and described with where it is now (GetStatusInfo).
    /// </summary>
    public partial class GARROLIA_Resource : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool selected;

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected)));
                }
            }
        }

        /// <summary>The active resource GID/RID; null when there is none.</summary>
        public static GARROLIA_Resource Get(int GID, int RID)
        {
            return Get(GID, RID, "A");
        }

        public static GARROLIA_ResourceList GetList(GetResourceListParams Params)
        {
            return GetList(null, null, Params.RowCnt, Params.PageIndex, Params.SearchStr, Params.ResTypes, Params.GID_OID, Params.OID, DEL_STAT: Params.DelStat);
        }

        /// <summary>Marks the resource deleted (DEL_STAT 'T').</summary>
        public void Delete(GARROLIA_User user)
        {
            DAL.P_TBL_RESOURCE_SET_DEL_STAT(GID, RID, "T", user.GID, user.OID);
            DEL_STAT = "T";
        }

        /// <summary>
        /// Name, code and state of the resource: who has taken it and when (OWNER_RES_STATE with an owner), or the
        /// place (board and position) it is in; one line each.
        /// </summary>
        public string GetStatusInfo(string Lang)
        {
            var info = DAL.P_TRM_RESOURCE_GET_INFO(GID, RID);
            if (info == null) return NAME;
            string LBR = Environment.NewLine;
            string s = info.NAME;
            if (!String.IsNullOrEmpty(info.L_CODE)) s += LBR + STRES.Get(Resid.Code, Lang) + ": " + info.L_CODE;
            if (!String.IsNullOrEmpty(info.Owner_name))
            {
                s += LBR + STRES.Get(Resid.Pickedup, Lang) + ": " + info.Owner_name;
                if (info.MOD_DATE != null) s += LBR + STRES.Get(Resid.PickUpDate, Lang) + ": " + info.MOD_DATE.Value.ToString("g");
            }
            else if (info.ADS_VBA > 0 || info.ADS_CHN > 0)
            {
                s += LBR + STRES.Get(Resid.Cabinet, Lang) + ": " + GARROLIA_Util.GetKP_Str(info.ADS_VBA, info.ADS_CHN);
            }
            return s;
        }
    }
}
