using System.Collections.Generic;
using System.Linq;

namespace EVLELOR
{
    /// <summary>The password rules of the user settings (GS.User_Psw_*), as pageUserEdit checks a new password.</summary>
    public partial class GARROLIA_Password
    {
        /// <summary>The broken rules of the last IsValid, in the language it was given.</summary>
        public List<string> ValidErrors = new List<string>();

        public bool IsValid(string Lang)
        {
            ValidErrors.Clear();
            string p = Password ?? "";
            if (p.Length == 0)
            {
                ValidErrors.Add(STRES.Get(Resid.PasswordMissing, Lang));
                return false;
            }
            if (p.Length < GS.User_Psw_Min_Len)
                ValidErrors.Add(STRES.Get(Resid.PswMinLength, Lang) + ": " + GS.User_Psw_Min_Len);
            if (p.Length > GS.User_Psw_Max_Len)
                ValidErrors.Add(STRES.Get(Resid.PswMaxLength, Lang) + ": " + GS.User_Psw_Max_Len);
            if (GS.User_Psw_Must_Low_Up_Char && !(p.Any(char.IsLower) && p.Any(char.IsUpper)))
                ValidErrors.Add(STRES.Get(Resid.PswMustCntLowUpC, Lang));
            if (GS.User_Psw_Must_Number && !p.Any(char.IsDigit))
                ValidErrors.Add(STRES.Get(Resid.PswMustCntNumber, Lang));
            if (GS.User_Psw_Must_Spec_Char && p.All(char.IsLetterOrDigit))
                ValidErrors.Add(STRES.Get(Resid.PswMustCntSymbol, Lang));
            return ValidErrors.Count == 0;
        }
    }
}
