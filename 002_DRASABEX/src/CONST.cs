using System;
using System.Collections.Generic;

using DRASABEX;

namespace DRASABEX
{
    public class CONST
    {
        //registry
        public const String CONST_REGISTRY_ROOT = @"Software\Bradalin3000\GARROLIA\COMM";

        public const int CONST_PLAY_TYPE_SILENT = 0;

        //update file name
        public const String UPDATE_FILE_NAME = "GARROLIA_Update.cmd";

        //GARROLIA flags
        public const int DEF_KEY_L4_EPROM_STATUS_BIT = 10;

        //mainsystem voltages
        public static double[] MAIN_SYSTEM_VOLTAGE_LIMITS =
            { MAIN_SYSTEM_VOLTAGE_FAILED_V1, MAIN_SYSTEM_VOLTAGE_SHUTDOWN_V1 }; //threshold for V1 <- change always

        public const double MAIN_SYSTEM_VOLTAGE_DEFAULT = 12222;
        public const double MAIN_SYSTEM_VOLTAGE_FAILED_V1 = 12000; //threshold for V1
        public const double MAIN_SYSTEM_VOLTAGE_FAILED_V2 = 12500; //threshold for V2
        public const double MAIN_SYSTEM_VOLTAGE_SHUTDOWN_V1 = 10300; //threshold for V1
        public const double MAIN_SYSTEM_VOLTAGE_SHUTDOWN_V2 = 11000; //threshold for V2
        public const double MAIN_SYSTEM_VOLTAGE_FAILED_START = 13500;

        //mainsystem shutdown timer
        public const int MAIN_SYSTEM_VOLTAGE_SHUTDOWN_TIMER = 10000;

        //cardreader
        public const int MAIN_CARDREADER_CLEAR_TIMEOUT = 1200;

        //COM communication tuning
        public const int DEF_SENDCMD_FIRSTDELAY = 0;
        public const int DEF_SENDCMD_ADDDELAY = 300;
        public const int DEF_MIN_MEMORY_LIMIT = 40;
        public const int DEF_MRL_MIN_DAT_CHNG = 2;
        public const int DEF_PO_WAIT = 70;

        //function tuning
        public const int DEF_BOX_DOOR_TIMEOUT = 3; //open door for T seconds
        public const byte LD_CMD = 0x18; //LED/relay output command (as DevKEY_K's 0x18), sent to the lamp address
        public const ushort CHN_LAMP_ADDR = 1000; //first bit <- change always
        public const ushort UV_LAMP_TIME_NORM = 120;
        public const ushort UV_LAMP_TIME_TEST = 1200;
        

        public static bool UV_LAMP_TEST
        {get {return false;}}

        public const ushort UV_LAMP_ADDR_RECV1 = 1001; //first bit <- change always
        public const ushort UV_LAMP_ADDR_RECV2 = 1023; //first bit <- change always
        public const ushort UV_LAMP_ADDR = 1023; //first bit <- change always

        public const ushort BIT_EVENT_DOORM = 1; //bit-number in event
        public const ushort BIT_EVENT_DOOR1 = 2; //bit-number in event
        public const ushort BIT_EVENT_DOOR2 = 3; //bit-number in event

        //msgptrtypes / common offsets
        public const int DCT_00 = 0;
        public const int DCT_MI = 1;
        public const int DCT_MO = 2;
        public const int DCT_EI = 3;
        public const int DCT_EO = 4;
        public const int DCT_VI = 5;
        public const int DCT_VO = 6;
        public const int DCT_PI = 7;
        public const int DCT_PO = 8;
        public const int DCT_ST = 9;
        public static readonly String[] DCT = { "00", "MI", "MO", "EI", "EO", "VI", "VO", "PI", "PO", "ST" };
        public static readonly int[] DCT_OFFS = { 0, 0, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000 };

        //AGENT1 ((sub)address)
        public const int CHN_CARDRDR = 101;

        public const int MI_offs = 0;
        public const int MO_offs = 1000;
        public const int EI_offs = 2000;
        public const int EO_offs = 3000;
        public const int VI_offs = 4000;
        public const int VO_offs = 5000;
        public const int PI_offs = 6000;
        public const int ST_offs = 8000;
        public const int PO_offs = 7000;
        //AGENT1 - MIs
        public const int MI_TMPI = (MI_offs + 100);
        public const int MI_VERS = (MI_offs + 101);
        public const int MI_EMGK = (MI_offs + 111); //Kezi vagykja = 1
        public const int MI_SZIN = (MI_offs + 112); //Szirénaüzenet
        public const int MI_ENAI = (MI_offs + 113); //engedélyezés-hiba
        public const int MI_DOOR = (MI_offs + 114); //MG Door open
        public const int MI_PWEX = (MI_offs + 115); //külső tápegység kimaradás
        public const int MI_EMGR = (MI_offs + 117); //ReEnable-Key protection
        public const int MI_DOO1 = (MI_offs + 118); //Door1 open
        public const int MI_DOO2 = (MI_offs + 119); //Door2 open

        public const int MI_DOOA = (MI_offs + 200); //MainSystem DoorSensor
        public const int MI_PWRF = (MI_offs + 201); //MainSystem Powersupply Failed

        public const int MI_TMP5 = (MI_offs + 300); //RungTemperatureDB9
        public const int MI_CN12 = (MI_offs + 301); //RungSpeed Encoder1 8toward9DB9
        public const int MI_CN34 = (MI_offs + 302); //RungSpeed Encoder1 8towardDB25
        public const int MI_PC5V = (MI_offs + 303); //RungVoltage DB9
        public const int MI_PC5A = (MI_offs + 304); //RungAmp DB9
        public const int MI_ACUV = (MI_offs + 305); //12V (11.5-11.6V) DB9
        public const int MI_ACU2 = (MI_offs + 306); //12V (11.5-11.6V) DB9
        public const int MI_ACUA = (MI_offs + 307); //Ampér fogyasztás DB9
        public const int MI_AC2A = (MI_offs + 308); //Ampér fogyasztás DB25
        public const int MI_CN1V = (MI_offs + 330); //Chain#1 Voltage
        public const int MI_CN1A = (MI_offs + 331); //Chain#1 Ampere
        public const int MI_CN2V = (MI_offs + 332); //Chain#2 Voltage
        public const int MI_CN2A = (MI_offs + 333); //Chain#2 Ampere
        public const int MI_CN3V = (MI_offs + 334); //Chain#3 Voltage
        public const int MI_CN3A = (MI_offs + 335); //Chain#3 Ampere
        public const int MI_CN4V = (MI_offs + 336); //Chain#4 Voltage
        public const int MI_CN4A = (MI_offs + 337); //Chain#4 Ampere

        public const int MI_ACMS = (MI_offs + 500); //FloatVoltage 13.4-13.6V //2007.09.17.
        public const int MI_ACFL = (MI_offs + 501); //FloatAmp 12..13..19+AMP // 2007.09.28.
        public const int MI_C1OC = (MI_offs + 520); //1.CHN Overcurrent <?>A
        public const int MI_C2OC = (MI_offs + 521); //2.CHN Overcurrent <?>A
        public const int MI_C3OC = (MI_offs + 522); //3.CHN Overcurrent <?>A
        public const int MI_C4OC = (MI_offs + 523); //4.CHN Overcurrent <?>A
        public const int MI_C1PW = (MI_offs + 530); //1.CHN PWR_Sup LOW
        public const int MI_C2PW = (MI_offs + 531); //2.CHN PWR_Sup LOW
        public const int MI_C3PW = (MI_offs + 532); //3.CHN PWR_Sup LOW
        public const int MI_C4PW = (MI_offs + 533); //4.CHN PWR_Sup LOW
        //AGENT1 - MOs
        public const int MO_ERRO = 111; //Reset vezérlés
        public const int MO_SZOU = 112; //Szirénaállapot
        public const int MO_LAMP = 113; //kiolvasás start
        public const int MO_PCSW = 115; //kiolvasás start erő
        public const int MO_DOO1 = 118; //Door1 kinyitás
        public const int MO_DOO2 = 119; //Door2 kinyitás
        public const int MO_PWOF = 120; //AC12kikapcsolás
        //AGENT1 - VOs
        public const int VO_TST1 = 1;
        public const int VO_TST2 = 2;
        public const int VO_TST3 = 3;
        //AGENT1 & 0xx - MIs
        public const int MI_RDRPE = (MI_offs + 1); //Cardreader Power Enabled
        public const int MI_RDRCE = (MI_offs + 2); //Cardreader Card ERROR-Bit
        //AGENT1 & 0xx - EIs

        public const int EI_CARDID = 1; //CardID
        public const int EI_CARDRW = 2; //Write-Back Status
        public const int EI_RDRVER = 10; //CardreaderFirmware
        public const int EI_RDRSRN = 11; //CardreaderSerialNumber
        public const int EI_RDRNAM = 12; //CardreaderName
        public const int EI_RDRREB = 13; //CardreaderReaderBooking Ok "Waiting..", other code-"booking error (code error)";
        public const int EI_CRDID2 = 20; //boxcard ID2-MrL-VIII+
        //MachO recivers' (sub)addresses
        public const int MI_LIVE = (MI_offs + 1); //ProtokolLéte
        public const int MI_ADDR = (MI_offs + 2); //ValósCímszám
        public const int MI_COME = (MI_offs + 3); //JöttCímszám
        public const int MI_FIXE = (MI_offs + 6); //FixEngedélyÁllapot
        public const int MI_PCRC = (MI_offs + 10); //ParaméterEllenőrzésiösszeg
        public const int MI_FKEY = (MI_offs + 11); //FixengedélykapcsolóÁllapot
        public const int MI_SVER = (MI_offs + 20); //ProtokollVerziója
        public const int MI_UVER = (MI_offs + 21); //UtastásosítóVerziója
        public const int MI_FCRC = (MI_offs + 22); //UtastásosítóBiztonságiösszeg
        public const int MO_CLAD = 1; //Töröldahiba-melyikAmpere
        public const int MO_FKEY = 11; //Fixengedélykapcsolható
        public const int EI_RELE = 1; //EngedélyezőrelécsatlakozóEngedélyezettállapotossága
        public const int EI_ZLED = 2;
        public const int EI_PLED = 3;
        public const int EI_OPTO = 4;
        public const int EI_OPTE = 5;
        public const int EI_FIXE = 6;
        public const int EI_IDOP = 7;
        public const int EI_IDOK = 8;
        public const int EI_OPT9 = 9;
        public const int EI_MRLD = 20; //MagnetosRetesztelőEngedélyrelé
        public const int EI_MRLS = 21; //MagnetosRetesztelőEzétető
        public const int EI_MRLT = 29;
        public const int EI_ERRS = 999; //Errorstatus
        public const int EO_RELE = 1; //EngedélyezőrelécsatlakozóEngedélyezettállapotossága
        public const int EO_ZLED = 2;
        public const int EO_PLED = 3;
        public const int EO_MRLT = 20; //MagnetosRetesztelőEngedélyrelézéses
        public const int EO_MRLL = 21; //MagnetosRetesztelőEzétetés
        public const int EO_MRLH = 22; //MagnetosRetesztelőEzétesen
        public const int EO_ALBD = 101; //"LifeTimeCounter"+bitsequence bitek adatai változnak
        public const int PI_P000 = 0; //Paraméteradatblokk0.darab
        public const int PI_P001 = 1; //Paraméteradatblokk1.darab

        public const int PI_MAX_PARAMS = 82;

        public const int PO_P000 = 0; //Paraméteradatblokk0.darab


        public const int PO_MAX_PARAMS = 82;

        public enum OUT_BITS
        { //protected <-> Unprotected
            OUT_LAMAUT = 0, //lámpa?
            OUT_LAMKEZ = 1, //lámpa?
            OUT_LAMPWR = 2, //lámpa?
            OUT_ERRAUT = 0, //?hiba kijelzés
            OUT_ERRKEZ = 1, //?hiba kijelzés
            OUT_ERRPWR = 2, //?hiba kijelzés
            OUT_WRNAUT = 0, //Figyelmeztetés kijelzés
            OUT_WRNKEZ = 1, //Figyelmeztetés kijelzés
            OUT_WRNDO0 = 2, //Figyelmeztetés kijelzés
            OUT_WRNDO1 = 3, //Figyelmeztetés kijelzés
            OUT_WRNDO2 = 4, //Figyelmeztetés kijelzés
            OUT_WRNPWR = 5, //Figyelmeztetés kijelzés
            OUT_DOOR1AUT = 0, //ajtó kinyitási kör 1
            OUT_DOOR1KEZ = 1, //ajtó kinyitási kör 1
            OUT_DOOR2AUT = 0, //ajtó kinyitási kör 2
            OUT_DOOR2KEZ = 1, //ajtó kinyitási kör 2

        }

        public const int ST_RELE = 1;

        //size definitions
        public const int PROTO_RANDOM_BYTES_PRE = 3;
        public const int PROTO_RANDOM_BYTES_POST = 3;

        //////////////////////////////
        //AGENT1 & 0xx data arrays
        //////////////////////////////
        public static List<int> VBA_0_CHN_0_MIs = new List<int> { MI_TMPI, MI_VERS, MI_EMGK, MI_SZIN, MI_ENAI, MI_DOOR, MI_PWEX, MI_EMGR, MI_DOO1, MI_DOO2, MI_DOOA, MI_PWRF, MI_TMP5, MI_CN12, MI_CN34, MI_PC5V, MI_PC5A, MI_ACUV, MI_ACU2, MI_ACUA, MI_AC2A, MI_CN1V, MI_CN1A, MI_CN2V, MI_CN2A, MI_CN3V, MI_CN3A, MI_CN4V, MI_CN4A, MI_ACMS, MI_ACFL, MI_C1OC, MI_C2OC, MI_C3OC, MI_C4OC, MI_C1PW, MI_C2PW, MI_C3PW, MI_C4PW };
        public static List<int> VBA_0_CHN_0_MOs = new List<int> { MO_ERRO, MO_SZOU, MO_LAMP, MO_PCSW, MO_DOO1, MO_DOO2, MO_PWOF };
        public static List<int> VBA_0_CHN_0_VOs = new List<int> { VO_TST1, VO_TST2, VO_TST3 };
        public static List<int> VBA_0_CHN_101_MIs = new List<int> { MI_RDRPE, MI_RDRCE };
        public static List<int> VBA_0_CHN_101_EIs = new List<int> { EI_CARDID, EI_CARDRW, EI_RDRVER, EI_RDRSRN, EI_RDRNAM, EI_RDRREB };
        public static List<int> VBA_x_CHN_y_MIs = new List<int> { MI_LIVE, MI_ADDR, MI_COME, MI_FIXE, MI_PCRC, MI_FKEY, MI_SVER, MI_UVER, MI_FCRC };
        public static List<int> VBA_x_CHN_y_MOs = new List<int> { MO_CLAD, MO_FKEY };
        public static List<int> VBA_x_CHN_y_EIs = new List<int> { EI_RELE, EI_ZLED, EI_PLED, EI_OPTO, EI_OPTE, EI_FIXE, EI_IDOP, EI_IDOK, EI_OPT9, EI_MRLD, EI_MRLS, EI_MRLT, EI_ERRS };
        public static List<int> VBA_x_CHN_y_EOs = new List<int> { EO_RELE, EO_ZLED, EO_PLED, EO_MRLT, EO_MRLL, EO_MRLH, EO_ALBD };
        public static List<int> VBA_x_CHN_y_STs = new List<int> { ST_RELE };
    }
}
