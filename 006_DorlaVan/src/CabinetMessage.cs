/*
 * Holds one controller command (a code, two int and one long parameter, a text parameter, a data
 * string and a timestamp) and converts it to a fixed binary frame with ToByte or back with the
 * byte-array constructor, and to JSON with Serialize or back with Deserialize. Every constructor
 * except the byte-array one calls Init first, so unset fields are zero or empty and the timestamp
 * is the current UTC time. The ParamS and Data setters keep the stored UTF-8 byte lengths in step
 * with the strings, and ToByte writes those lengths into the frame header.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DorlaVan
{
	public class CabinetMessage
	{
		/// <summary>
		/// Fixed width in bytes of the text-parameter slot in the binary frame. The data payload
		/// always starts 100 bytes after that slot begins, whatever the real text length is.
		/// </summary>
		private const int PARAMS_LEN = 100;

		private CabinetCommand pCommand;
		private int pParam1;
		private int pParam2;
		private long pParam3;
		private int pParSLen;
		private int pDataLen;
		private SYSTEMTIME pDateTime;
		private string pParamS;
		private string pData;

		/// <summary>
		/// Runs before the property setters in each constructor, so fields that a constructor does
		/// not set keep these defaults.
		/// </summary>
		private void Init()
		{
			pCommand = CabinetCommand.Null;
			pParam1 = 0;
			pParam2 = 0;
			pParam3 = 0;
			pParSLen = 0;
			pDataLen = 0;
			SetTime(DateTime.Now);
			pParamS = "";
			pData = "";
		}


		public CabinetMessage ()
		{
			Init();
		}

		public CabinetMessage (CabinetCommand ParCmd, int Par1)
		{
			Init();
			Command = ParCmd;
			Param1 = Par1;
		}

		public CabinetMessage (CabinetCommand ParCmd, int Par1, int Par2)
		{
			Init();
			Command = ParCmd;
			Param1 = Par1;
			Param2 = Par2;
		}

		public CabinetMessage (CabinetCommand ParCmd, int Par1, int Par2, long Par3)
		{
			Init ();
			Command = ParCmd;
			Param1 = Par1;
			Param2 = Par2;
			Param3 = Par3;
		}

		public CabinetMessage(CabinetCommand ParCmd, int Par1, int Par2, long Par3, string ParS)
		{
			Init();
			Command = ParCmd;
			Param1 = Par1;
			Param2 = Par2;
			Param3 = Par3;
			ParamS = ParS;
		}

		public CabinetMessage(CabinetCommand ParCmd, string ParS)
		{
			Init();
			Command = ParCmd;
			ParamS = ParS;
		}

		public CabinetMessage(CabinetCommand ParCmd, int Par1, string ParS)
		{
			Init();
			Command = ParCmd;
			Param1 = Par1;
			ParamS = ParS;
		}

		/// <summary>
		/// Reads the layout ToByte writes, using the machine byte order of BitConverter: command at
		/// 0, Param1 at 4, Param2 at 8, Param3 (8 bytes) at 12, ParSLen at 20, DataLen at 24, eight
		/// 2-byte time fields from 28 to 43, the text slot at 44 and the data at 144. Init is not
		/// called, so with DataLen of zero or less pData stays null and Data returns "".
		/// </summary>
		public CabinetMessage(Byte[] data)
		{
			pCommand = (CabinetCommand)BitConverter.ToInt32(data, 0);
			pParam1 = BitConverter.ToInt32(data, 4);
			pParam2 = BitConverter.ToInt32(data, 8);
			pParam3 = BitConverter.ToInt64(data, 12);
			pParSLen = BitConverter.ToInt32(data, 20);
			pDataLen = BitConverter.ToInt32(data, 24);
			pDateTime.wYear = BitConverter.ToUInt16(data, 28);
			pDateTime.wMonth = BitConverter.ToUInt16(data, 30);
			pDateTime.wDayOfWeek = BitConverter.ToUInt16(data, 32);
			pDateTime.wDay = BitConverter.ToUInt16(data, 34);
			pDateTime.wHour = BitConverter.ToUInt16(data, 36);
			pDateTime.wMinute = BitConverter.ToUInt16(data, 38);
			pDateTime.wSecond = BitConverter.ToUInt16(data, 40);
			pDateTime.wMilliseconds = BitConverter.ToUInt16(data, 42);

			int index = 44;
			// Only up to 100 bytes are decoded, but pParSLen keeps the value from the header; with
			// ParSLen 150, 100 bytes are read and ParSLen still reports 150.
			int parSCount = Math.Min(pParSLen, PARAMS_LEN);
			if (parSCount < 0 || parSCount > data.Length - index)
			{
				throw new ArgumentException("Invalid parameter string length.", "data");
			}
			pParamS = System.Text.Encoding.UTF8.GetString(data, index, parSCount);
			// Skips the whole padded slot rather than parSCount, so data is read from offset 144
			// even when the text is shorter.
			index += PARAMS_LEN;

			if (pDataLen > 0)
			{
				if (pDataLen > data.Length - index)
				{
					throw new ArgumentException("Invalid data length.", "data");
				}
				pData = System.Text.Encoding.UTF8.GetString(data, index, pDataLen);
			}

		}

		public CabinetCommand Command
		{
			get
			{
				return pCommand;
			}
			set
			{
				pCommand = value;
			}
		}

		public int Param1
		{
			get
			{
				return pParam1;
			}
			set
			{
				pParam1 = value;
			}
		}

		public int Param2
		{
			get
			{
				return pParam2;
			}
			set
			{
				pParam2 = value;
			}
		}

		public long Param3
		{
			get
			{
				return pParam3;
			}
			set
			{
				pParam3 = value;
			}
		}

		public int ParSLen
		{
			get
			{
				return pParSLen;
			}
		}

		public int DataLen
		{
			get
			{
				return pDataLen;
			}
		}

		/// <summary>
		/// Builds the value from the stored fields without conversion, so it shows UTC wall-clock
		/// time with Kind Unspecified, and milliseconds are dropped.
		/// </summary>
		public DateTime DateTime
		{
			get
			{
				return new DateTime(pDateTime.wYear, pDateTime.wMonth, pDateTime.wDay, pDateTime.wHour, pDateTime.wMinute, pDateTime.wSecond);
			}
		}

		public string ParamS
		{
			get
			{
				return pParamS;
			}
			set
			{
				pParamS = value;
				// The length is the UTF-8 byte count, not the character count; "é" gives 2.
				pParSLen = System.Text.Encoding.UTF8.GetBytes(value).Length;
			}
		}

		public string Data
		{
			get
			{
				if (pData != null)
				{
					return pData;
				}
				else
				{
					return "";
				}
			}
			set
			{
				pData = value;
				pDataLen = System.Text.Encoding.UTF8.GetBytes(value).Length;
			}
		}

		/// <summary>
		/// Json.NET writes every public property, including the read-only ParSLen, DataLen and
		/// DateTime.
		/// </summary>
		public string Serialize()
		{
			return JsonConvert.SerializeObject(this);
		}

		/// <summary>
		/// The read-only properties are not restored from JSON, so the timestamp is the time Init
		/// set; the ParamS and Data setters recompute both lengths.
		/// </summary>
		public static CabinetMessage Deserialize(string data)
		{
			return JsonConvert.DeserializeObject<CabinetMessage>(data);
		}

		/// <summary>
		/// Writes a 44-byte header, the 100-byte text slot and then the data bytes with no
		/// terminator. A message whose Data is "abc" gives 144 + 3 = 147 bytes.
		/// </summary>
		public byte[] ToByte()
		{
			List<byte> bytes = new List<byte>();

			bytes.AddRange(BitConverter.GetBytes((int)pCommand));
			bytes.AddRange(BitConverter.GetBytes(pParam1));
			bytes.AddRange(BitConverter.GetBytes((int)pParam2));
			bytes.AddRange(BitConverter.GetBytes(pParam3));
			bytes.AddRange(BitConverter.GetBytes(pParSLen));
			bytes.AddRange(BitConverter.GetBytes(pDataLen));
			bytes.AddRange(BitConverter.GetBytes(pDateTime.wYear));
			bytes.AddRange(BitConverter.GetBytes(pDateTime.wMonth));
			bytes.AddRange(BitConverter.GetBytes(pDateTime.wDayOfWeek));
			bytes.AddRange(BitConverter.GetBytes(pDateTime.wDay));
			bytes.AddRange(BitConverter.GetBytes(pDateTime.wHour));
			bytes.AddRange(BitConverter.GetBytes(pDateTime.wMinute));
			bytes.AddRange(BitConverter.GetBytes(pDateTime.wSecond));
			bytes.AddRange(BitConverter.GetBytes(pDateTime.wMilliseconds));

			Byte [] sendParamS = new Byte[PARAMS_LEN];
			int index = 0;
			// Zero-fills the slot so that text shorter than 100 bytes is followed by zero padding.
			while (index < PARAMS_LEN)
			{
				sendParamS[index++] = 0;
			}

			byte[] paramSBytes = System.Text.Encoding.UTF8.GetBytes(pParamS);
			int count = paramSBytes.Length;
			// Text longer than the slot is cut to its first 100 bytes, while the header still
			// carries the full ParSLen.
			if (count > PARAMS_LEN)
			{
				count = PARAMS_LEN;
			}
			Buffer.BlockCopy(paramSBytes, 0, sendParamS, 0, count);
			bytes.AddRange(sendParamS);

			// pData is null only after the byte-array constructor read no payload; in that case
			// nothing follows the text slot.
			if(pData != null)
			{
				bytes.AddRange(System.Text.Encoding.UTF8.GetBytes(pData));

			}

			return bytes.ToArray();
		}

		/// <summary>
		/// Converts the value to UTC before storing it, so a local time is shifted by the machine's
		/// offset; a value with Kind Utc stays unchanged.
		/// </summary>
		public void SetTime(System.DateTime dt)
		{
			dt = dt.ToUniversalTime();
			pDateTime.wYear = Convert.ToUInt16(dt.Year);
			pDateTime.wMonth = Convert.ToUInt16(dt.Month);
			pDateTime.wDayOfWeek = Convert.ToUInt16(dt.DayOfWeek);
			pDateTime.wDay = Convert.ToUInt16(dt.Day);
			pDateTime.wHour = Convert.ToUInt16(dt.Hour);
			pDateTime.wMinute = Convert.ToUInt16(dt.Minute);
			pDateTime.wSecond = Convert.ToUInt16(dt.Second);
			pDateTime.wMilliseconds = Convert.ToUInt16(dt.Millisecond);
		}

		/// <summary>
		/// Stores the parts exactly as given with no conversion, so the caller must already pass
		/// UTC.
		/// </summary>
		public void SetTimeUtc(System.DateTime dt)
		{
			pDateTime.wYear = Convert.ToUInt16(dt.Year);
			pDateTime.wMonth = Convert.ToUInt16(dt.Month);
			pDateTime.wDayOfWeek = Convert.ToUInt16(dt.DayOfWeek);
			pDateTime.wDay = Convert.ToUInt16(dt.Day);
			pDateTime.wHour = Convert.ToUInt16(dt.Hour);
			pDateTime.wMinute = Convert.ToUInt16(dt.Minute);
			pDateTime.wSecond = Convert.ToUInt16(dt.Second);
			pDateTime.wMilliseconds = Convert.ToUInt16(dt.Millisecond);
		}
	}
}
