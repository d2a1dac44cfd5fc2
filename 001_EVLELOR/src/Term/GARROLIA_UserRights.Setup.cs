namespace EVLELOR
{
    /// <summary>
    /// The rights the terminal's setup, fleet and cabinet pages read, one property per GARROLIA_UserRight.
    /// </summary>
    public partial class GARROLIA_UserRights
    {
        public bool R_ST_Info { get { return HasRight(GARROLIA_UserRight.R_ST_Info); } }
        public bool R_ST_Cabinet { get { return HasRight(GARROLIA_UserRight.R_ST_Cabinet); } }
        public bool R_ST_Database { get { return HasRight(GARROLIA_UserRight.R_ST_Database); } }
        public bool R_ST_Commands { get { return HasRight(GARROLIA_UserRight.R_ST_Commands); } }
        public bool R_ST_Sync { get { return HasRight(GARROLIA_UserRight.R_ST_Sync); } }
        public bool R_ST_Support { get { return HasRight(GARROLIA_UserRight.R_ST_Support); } }
        public bool R_ST_Language { get { return HasRight(GARROLIA_UserRight.R_ST_Language); } }
        public bool R_ST_System { get { return HasRight(GARROLIA_UserRight.R_ST_System); } }
        public bool R_ST_CBNT_Status { get { return HasRight(GARROLIA_UserRight.R_ST_CBNT_Status); } }
        public bool R_ST_CBNT_Keys { get { return HasRight(GARROLIA_UserRight.R_ST_CBNT_Keys); } }
        public bool R_ST_CBNT_Scale { get { return HasRight(GARROLIA_UserRight.R_ST_CBNT_Scale); } }
        public bool R_ST_CBNT_Calib { get { return HasRight(GARROLIA_UserRight.R_ST_CBNT_Calib); } }
        public bool R_ST_CBNT_Addres { get { return HasRight(GARROLIA_UserRight.R_ST_CBNT_Addres); } }
        public bool R_ST_CBNT_Stat { get { return HasRight(GARROLIA_UserRight.R_ST_CBNT_Stat); } }
        public bool R_ST_DB_Backup { get { return HasRight(GARROLIA_UserRight.R_ST_DB_Backup); } }
        public bool R_ST_DB_Config { get { return HasRight(GARROLIA_UserRight.R_ST_DB_Config); } }
        public bool R_ST_DB_GDPR { get { return HasRight(GARROLIA_UserRight.R_ST_DB_GDPR); } }
        public bool R_ST_SY_Computer { get { return HasRight(GARROLIA_UserRight.R_ST_SY_Computer); } }
        public bool R_ST_SY_DateTime { get { return HasRight(GARROLIA_UserRight.R_ST_SY_DateTime); } }
        public bool R_ST_SY_Login { get { return HasRight(GARROLIA_UserRight.R_ST_SY_Login); } }
        public bool R_ST_SY_General { get { return HasRight(GARROLIA_UserRight.R_ST_SY_General); } }
        public bool R_ST_SY_DailyRep { get { return HasRight(GARROLIA_UserRight.R_ST_SY_DailyRep); } }
        public bool R_ST_SY_Booking { get { return HasRight(GARROLIA_UserRight.R_ST_SY_Booking); } }
        public bool R_ST_SY_Lockup { get { return HasRight(GARROLIA_UserRight.R_ST_SY_Lockup); } }
        public bool R_ST_SY_Hardware { get { return HasRight(GARROLIA_UserRight.R_ST_SY_Hardware); } }
        public bool R_SY_HW_Network { get { return HasRight(GARROLIA_UserRight.R_SY_HW_Network); } }
        public bool R_SY_HW_Block { get { return HasRight(GARROLIA_UserRight.R_SY_HW_Block); } }
        public bool R_SY_HW_CReader { get { return HasRight(GARROLIA_UserRight.R_SY_HW_CReader); } }
        public bool R_SY_HW_FPrint { get { return HasRight(GARROLIA_UserRight.R_SY_HW_FPrint); } }
        public bool R_SY_HW_AlcSens { get { return HasRight(GARROLIA_UserRight.R_SY_HW_AlcSens); } }
        public bool R_ST_SY_Security { get { return HasRight(GARROLIA_UserRight.R_ST_SY_Security); } }
        public bool R_ST_SY_Timing { get { return HasRight(GARROLIA_UserRight.R_ST_SY_Timing); } }
        public bool R_ST_SY_Email { get { return HasRight(GARROLIA_UserRight.R_ST_SY_Email); } }
        public bool R_PPlace_VIEW { get { return HasRight(GARROLIA_UserRight.R_PPlace_VIEW); } }
        public bool R_PPlace_EDIT { get { return HasRight(GARROLIA_UserRight.R_PPlace_EDIT); } }
        public bool R_Vehicle_VIEW { get { return HasRight(GARROLIA_UserRight.R_Vehicle_VIEW); } }
        public bool R_Vehicle_EDIT { get { return HasRight(GARROLIA_UserRight.R_Vehicle_EDIT); } }
        public bool R_VehLog_VIEW { get { return HasRight(GARROLIA_UserRight.R_VehLog_VIEW); } }
        public bool R_VehLog_EDIT { get { return HasRight(GARROLIA_UserRight.R_VehLog_EDIT); } }
        public bool R_SY_HW_Camera { get { return HasRight(GARROLIA_UserRight.R_SY_HW_Camera); } }
    }
}
