using System;
using System.Linq;

namespace EVLELOR.Common
{
    public static partial class GARROLIA_Util
    {
        /// <summary>
        /// The alias name of a cabinet (PROP2 of its P_INFO_ALIAS row); the GID itself where no
        /// alias is stored. AddGID appends the GID in brackets to a found alias.
        /// </summary>
        public static string GetAliasName(int GID, bool AddGID)
        {
            string cached;
            if (Aliases.TryGetValue(GID, out cached))
            {
                return AddGID ? cached + " (" + GID + ")" : cached;
            }
            var alias = DAL.P_INFO_ALIAS(GID).FirstOrDefault();
            if (alias == null || String.IsNullOrEmpty(alias.PROP2))
            {
                return GID.ToString();
            }
            return AddGID ? alias.PROP2 + " (" + GID + ")" : alias.PROP2;
        }

        /// <summary>
        /// Get the KP depending on its VBA number and on the way the VBAs are numbered (Channel_A through _D_Start_Pos)
        /// This Function takes into consideration that GS.Cont_Numbering is True
        /// </summary>
        public static string GetKP_Str(int VBA, int KP)
        {
            if (GS.AllVBANums <= 1) return KP.ToString();
            string s = "";
            if (GS.Cont_Numbering)
            {
                switch (VBA)
                {
                    case 1:
                        s = Convert.ToString(GS.Channel_A_Start_Pos - 1 + KP);
                        break;
                    case 2:
                        s = Convert.ToString(GS.Channel_B_Start_Pos - 1 + KP);
                        break;
                    case 3:
                        s = Convert.ToString(GS.Channel_C_Start_Pos - 1 + KP);
                        break;
                    case 4:
                        s = Convert.ToString(GS.Channel_D_Start_Pos - 1 + KP);
                        break;
                }
                return s;
            }
            // The legacy code
            switch (VBA)
            {
                case 1:
                    s = "A-" + KP;
                    break;
                case 2:
                    s = "B-" + KP;
                    break;
                case 3:
                    s = "C-" + KP;
                    break;
                case 4:
                    s = "D-" + KP;
                    break;
            }
            return s;
        }

        public static string GetCodeTypeStr(int? CodeType, string Lang)
        {
            switch (CodeType)
            {
                case (int)GARROLIA_AC_Type.Code:
                    return STRES.Get(Resid.Code, Lang);
                case (int)GARROLIA_AC_Type.Card:
                    return STRES.Get(Resid.Card, Lang);
            }
            return "";
        }
    }

    public class GetBookingListParams
    {
        public int RowCnt = Int32.MaxValue;
        public int PageIndex = 1;
        public int? GID_RID;
        public int? RID;
        public int? GID_OID;
        public int? OID;
        public DateTime? DATE_START;
        public DateTime? DATE_END;
        public string TYPE;
        public string DelStat = "A";
        /// <summary>The name of the key the list is filtered by (GID_RID/RID), as the booking page shows it.</summary>
        public string SearchStr = "";
    }
}
