// Enums the service's callers name (Commands.cs, CardReaderTools.cs, ServiceThread.cs).
// Values follow CONST: DCT numbers (CONST.DCT_*), the card-reader channel CONST.CHN_CARDRDR (101)
// and its EI addresses (CONST.EI_CARDID ...), so a card read lands in ALLDEVSTS 0/101-EI-001.
namespace DRASABEX
{
    /// <summary>State of a queued command in CMDs (ordered: later states compare greater).</summary>
    public enum ENUM_CMDSTS
    {
        CMD_STS_RECEIVE = 0,
        CMD_STS_PENDENT = 1,
        CMD_STS_WAITDATE = 2,
        CMD_STS_REMOVE = 3,
    }

    /// <summary>COMMANDS.CMD_TYP: 0 = state value, 1 = mains signal, 2 = device command.</summary>
    public enum ENUM_CMD
    {
        CMD_CMN = 0,
        CMD_DBC = 1,
        CMD_DEV = 2,
    }

    /// <summary>Output data types a state command may address (CONST.DCT_MO, DCT_EO, DCT_VO).</summary>
    public enum ENUM_DCT
    {
        DCT_DO = CONST.DCT_MO,
        DCT_AO = CONST.DCT_EO,
        DCT_SCT = CONST.DCT_VO,
    }

    /// <summary>Virtual board (VBA) names: the window (front panel) is the main board, VBA 0.</summary>
    public enum FP_NAME
    {
        WINDOW = 0,
    }

    /// <summary>Channels on VBA 0.</summary>
    public enum DevSlots
    {
        DEV_CARD = CONST.CHN_CARDRDR,
    }

    /// <summary>DCT of the card reader's port state (MI) and of its data (EI).</summary>
    public enum DevConst
    {
        CONST_Port = CONST.DCT_MI,
        CONST_Com = CONST.DCT_EI,
    }

    /// <summary>EI addresses of the card reader channel.</summary>
    public enum KeyAddr
    {
        KEY_CARD_ID = CONST.EI_CARDID,
        KEY_CARD_RAWLOG = CONST.EI_CARDRW,
        KEY_CARD_VERSION = CONST.EI_RDRVER,
        KEY_CARD_SN = CONST.EI_RDRSRN,
        KEY_CARD_HOSTNAME = CONST.EI_RDRNAM,
        KEY_CARD_REBOOTNUM = CONST.EI_RDRREB,
        KEY_CARD_LAST_READ = CONST.EI_CRDID2,
    }

    /// <summary>Port state written to the card reader's MI bits.</summary>
    public enum FIX_STATUS
    {
        OK = 0,
        FAIL = 1,
    }

    /// <summary>Main-board outputs by DCT: power line state is an MI bit (201), power down an MO bit (120).</summary>
    public enum eSetOutBit
    {
        ePWR_LINE = CONST.DCT_MI,
        ePWR_DOWN = CONST.DCT_MO,
    }

    /// <summary>Trace levels compared with TraceLog.LoggingLevel.</summary>
    public enum TrcLvl
    {
        TRC_NONE = 0,
        TRC_ERROR = 1,
        TRC_NOTICE = 3,
        TRC_INFO = 4,
        TRC_DEBUG = 7,
        TRC_TRACE = 8,
    }
}

namespace DRASABEX.Devices
{
    /// <summary>What a serial port serves; the card reader's port opens 8N1 at its type's speed.</summary>
    public enum COM_DEV_TYPE
    {
        COM_Cabinet = 0,
        COM_Card = 1,
    }
}
