namespace GARROLIA_Term
{
    /// <summary>
    /// COMMANDS.CMD_TYP of a terminal command (002's ENUM_CMD): 1 drives a cabinet output (VBA/CHN/DCT/BIT, VALUE_I),
    /// 2 is a text command for the service in VALUE_S (USERLOGIN:gid,oid).
    /// </summary>
    public enum GARROLIA_TC_Type
    {
        tcmdSETZLED = 1,
        tcmdSETVARIABLE = 2,
    }

    /// <summary>
    /// Data type (DCT) of the card-reader points in ALLDEVSTS: 002 stores card data as EI (CONST.DCT_EI = 3),
    /// the last read card at VBA 0 / CHN 101 / DCT 3 / BIT 1.
    /// </summary>
    public enum GARROLIA_ZoneType
    {
        tZone = 3,
    }

    /// <summary>LOGON_TYPE of P_TRM_USER_LOGIN: 0 is the regular login of one user.</summary>
    public enum GARROLIA_Login_Modes
    {
        tRegular = 0,
    }

    /// <summary>The owner seeded with the system (GID of the system, OID 1).</summary>
    public enum SysUsers
    {
        SU_SYSTEM = 1,
    }

    /// <summary>The access code seeded with the system owner (CID 1).</summary>
    public enum SysACCodes
    {
        SA_SYSTEM = 1,
    }
}
