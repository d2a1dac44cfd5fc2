using System;

namespace EVLELOR
{
    /// <summary>
    /// The settings every part reads. The values here are the defaults; the programs overwrite them
    /// from their configuration and from the PRG_PARAMS rows when they start.
    /// </summary>
    public static partial class GS
    {
        public static int SYSGID
        {
            get { return DAL.SYSGID; }
        }

        /// <summary>
        /// The passphrase of the encrypted columns (enc_passwd of the procedures), as StrUtil.Encrypt
        /// gives it; the programs hand StrUtil.DecryptSafely(SP_EncStr) to DAL.SP_EncStr.
        /// </summary>
        public static string SP_EncStr = "GOgxLF4mHrMHzXpfmOd41g==";

        public static string DateFormatStr = "yyyy.MM.dd";
        public static string ShortDateTimeFormatStr = "yyyy.MM.dd HH:mm";
        public static string LongDateTimeFormatStr = "yyyy.MM.dd HH:mm:ss";
        public static string ShortTimeFormatStr = "HH:mm";
        public static string LongTimeFormatStr = "HH:mm:ss";

        public static bool AdminOperLog = false;
        public static WeightUnitType WeightUnit = WeightUnitType.Gram;

        public static int Username_Min_Len = 4;
        public static int Username_Max_Len = 32;

        public static bool Booking_Enabled = false;
        public static bool Booking_Alert_Enabled = false;
        public static int Booking_Alert_Time = 0;
        public static bool Key_Pickup_Only_With_Booking = false;

        public static bool Lockup_Enabled = false;
        public static bool Lockup_LockerUserCanOpen = false;

        public static bool TRest_Enabled = false;

        public static string LogPhotosDir = "LogPhotos";

        /// <summary>The folder of the log photos, below the program's folder, with a trailing separator.</summary>
        public static string GetLogPhotosPath()
        {
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogPhotosDir) + System.IO.Path.DirectorySeparatorChar;
        }

        public static int AllVBANums = 1;
        public static bool Cont_Numbering = false;
        public static int Channel_A_Start_Pos = 1;
        public static int Channel_B_Start_Pos = 1;
        public static int Channel_C_Start_Pos = 1;
        public static int Channel_D_Start_Pos = 1;
    }
}
