/*
 * The command codes a CabinetMessage carries (ToByte writes them as a 4-byte int). The numbers are
 * fixed here, once, for every part that sends or reads a frame.
 */
using System.Runtime.InteropServices;

namespace DorlaVan
{
	public enum CabinetCommand
	{
		Null = 0,
		Action = 1,
		EraseColor = 2,
		SYS_PING = 10,
		Program_Restarted = 11,
		CabinetPushInInformationMessage = 20,
		CabinetPushInSuccesMessage = 21,
		CabinetPushInErrorMessage = 22,
		PC_Info = 100,
		PC_SetPanelId = 101,
		PC_DatabaseReady = 102,
		PC_GetDatabase = 103,
		PC_AddCardholder = 104,
		PC_RemoveCardholder = 105,
		PC_GetCardholder = 106,
		PC_ClearCardholder = 107,
		PC_GetHistory = 108,
		PC_GetEvents = 109,
		PC_DeviceNotify = 110,
		PC_DoorLogin = 111,
		PC_DoorLogout = 112,
		PC_PowerSupplyProcess = 113,
	}

	/// <summary>The Win32 SYSTEMTIME layout: eight 16-bit fields, as the frame header holds them.</summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SYSTEMTIME
	{
		public ushort wYear;
		public ushort wMonth;
		public ushort wDayOfWeek;
		public ushort wDay;
		public ushort wHour;
		public ushort wMinute;
		public ushort wSecond;
		public ushort wMilliseconds;
	}
}
