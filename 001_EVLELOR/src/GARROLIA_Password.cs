using System;

namespace EVLELOR
{
    /// <summary>
    /// An owner's password with its date. NeverExpire and ChangeNextLogin are kept as characters 0
    /// and 1 of the owner's OWN_MASK, which MASK gives back for saving.
    /// </summary>
    public partial class GARROLIA_Password
    {
        public string Password = "";
        public DateTime? Date;
        public string MASK = "";

        public GARROLIA_Password()
        {
        }

        public GARROLIA_Password(string Password, DateTime? Date, string Mask)
        {
            this.Password = Password;
            this.Date = Date;
            this.MASK = Mask;
        }

        public bool NeverExpire
        {
            get { return CU.GetCharFromStr(MASK, 0, '0') == '1'; }
            set { MASK = CU.SetMaskChar(MASK, 0, value ? '1' : '0'); }
        }

        public bool ChangeNextLogin
        {
            get { return CU.GetCharFromStr(MASK, 1, '0') == '1'; }
            set { MASK = CU.SetMaskChar(MASK, 1, value ? '1' : '0'); }
        }
    }
}
