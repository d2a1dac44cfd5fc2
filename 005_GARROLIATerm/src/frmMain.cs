/*
 * Bridges the terminal's window to its hardware and shared services: a native fingerprint reader,
 * a USB camera, a drop-safe client, database event handling, and string-resource localization. The
 * fingerprint wrappers turn native integer results into booleans and log each call. Access-code
 * creation first reloads the used codes from the database, then prompts the user until a code is
 * free. Camera use runs in order: RefreshCameraDevices, then SelectCamera, then SelectResolution,
 * then StartCamera. Camera state, the device and format dictionaries, and UsedAccessCodes are
 * static fields shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using GARROLIA.Hardware;
using GARROLIA.Hardware.DirectShow;
using EVLELOR;
using EVLELOR.GARROLIA_Classes;
using EVLELOR.DataContexts;
using DropSafe;
using static GalveLor.TraceLog;

namespace GARROLIA_Term
{
	public partial class frmMain : Window, System.Windows.Markup.IComponentConnector
	{
		/// <summary>
		/// The native call fills the caller's Template buffer in place and writes back its size and
		/// quality. A return of 0 or -114 both count as success; every other code gives false.
		/// </summary>
		public static bool FP_ScanTemplate(ref byte[] Template, ref uint TemplateSize, ref byte ImageQuality)
		{
			App.Debug("FP_ScanTemplate", 7);
			int num = frmMain.UF_ScanTemplate(Template, ref TemplateSize, ref ImageQuality);
			// A null Template buffer is logged as 0 bytes, so this log line never dereferences
			// null.
			App.Debug("FP_ScanTemplate Res: TSize:" + TemplateSize.ToString() + " - Quality:" + ImageQuality.ToString() + " Bytes: " + (Template == null ? 0 : Template.Length).ToString(), 7);
			return num == 0 || num == -114;
		}

		public static bool FP_ReadOneTemplate(uint UserID, uint SubID, ref byte[] Template)
		{
			App.Debug("FP_ReadOneTemplate UserID: " + UserID.ToString() + " - SubID: " + SubID.ToString(), 7);
			// Success only when the native read returns 0; the template lands in the caller's
			// preallocated array.
			return frmMain.UF_ReadOneTemplate(UserID, SubID, Template) == 0;
		}

		/// <summary>
		/// TemplateCount and TemplateSize describe a flat buffer of equally sized slots, as
		/// FP_IdentifyOwner builds it.
		/// </summary>
		public static bool FP_VerifyHostTemplate(uint TemplateCount, uint TemplateSize, byte[] Template)
		{
			App.Debug("FP_VerifyHostTemplate", 7);
			int num = frmMain.UF_VerifyHostTemplate(TemplateCount, TemplateSize, Template);
			App.Debug("FP_VerifyHostTemplate Result: " + num.ToString(), 7);
			return num == 0;
		}

		public static BitmapSource FP_GetLastImage()
		{
			App.Debug("FP_GetLastImage", 8);
			// The native image lands in the shared m_Image buffer first; a nonzero result means
			// there is no image, so null is returned.
			if (frmMain.UF_ReadImage(frmMain.m_Image) != 0)
			{
				return null;
			}
			IntPtr ptr = frmMain.UF_ConvertToBitmap(frmMain.m_Image);
			BitmapSource result;
			try
			{
				// The HBITMAP becomes a WPF BitmapSource, and the finally block frees the GDI
				// handle even if this conversion throws.
				result = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ptr, IntPtr.Zero, System.Windows.Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
			}
			finally
			{
				frmMain.DeleteObject(ptr);
			}
			return result;
		}

		/// <summary>
		/// Removes one owner's templates from the reader. Exceptions from the native call are
		/// logged and reported as false, the same as a nonzero result.
		/// </summary>
		public static bool FP_DeleteOwner(uint OID)
		{
			App.Debug("FP_DeleteOwner OID:" + OID.ToString(), 7);
			try
			{
				if (frmMain.UF_Delete(OID) == 0)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error in FP_DeleteOwner!!!" + frmMain.LBR + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Clears every template on the reader; exceptions are logged and give false.
		/// </summary>
		public static bool FP_DeleteAllOwner()
		{
			App.Debug("FP_DeleteAllOwner", 8);
			try
			{
				if (frmMain.UF_DeleteAll() == 0)
				{
					return true;
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error in FP_DeleteAllOwner!!!" + frmMain.LBR + ex.Message);
			}
			return false;
		}

		/// <summary>
		/// Counts active ("A") FPRINT templates from the database rows for the user's GID and OID,
		/// not from the reader. A database error is logged and gives 0, which looks the same as
		/// having no templates.
		/// </summary>
		public static int FP_GetTemplateCntOfOwner(GARROLIA_User user)
		{
			App.Debug(string.Concat(new object[]
			{
				"FP_GetTemplateCntOfOwner User: ",
				user.FULLNAME,
				" - ",
				user.GID,
				":",
				user.OID
			}), 7);
			int result = 0;
			try
			{
				result = DAL.P_TBL_OWNER_BIO_ID_GETALL(new int?(user.GID), new int?(user.OID), "FPRINT", null, "A").Count<P_TBL_OWNER_BIO_ID_GETALLResult>();
			}
			catch (Exception ex)
			{
				Log.Error("Error in FP_GetTemplateCntOfOwner!!!" + frmMain.LBR + ex.Message);
			}
			return result;
		}

		public static List<FPUserInfo> FP_GetUserInfoList()
		{
			App.Debug("FP_GetUserInfoList", 8);
			List<FPUserInfo> list = new List<FPUserInfo>();
			try
			{
				uint num = 0U;
				uint num2 = 0U;
				// The reader fills a fixed buffer of 500 entries. The two counts it returns are
				// not read here; the scan below decides which entries are used.
				frmMain.UFUserInfo[] array = new frmMain.UFUserInfo[500];
				frmMain.UF_GetAllUserInfo(array, ref num, ref num2);
				foreach (frmMain.UFUserInfo ufUserInfo in array)
				{
					// A userID of 0 marks an empty slot, so only filled entries are copied.
					if (ufUserInfo.userID != 0U)
					{
						FPUserInfo item = new FPUserInfo
						{
							userID = ufUserInfo.userID,
							NumOfTemplate = ufUserInfo.NumOfTemplate,
							AdminLevel = ufUserInfo.AdminLevel,
							SecurityLevel = ufUserInfo.SecurityLevel
						};
						list.Add(item);
					}
				}
			}
			catch (Exception ex)
			{
				Log.Error("Error in FP_GetUserInfoList!!!" + frmMain.LBR + ex.Message);
			}
			return list;
		}

		/// <summary>
		/// Checks a live finger against the user's stored templates from the database rather than
		/// the ones on the reader. It returns false when the user has no active templates.
		/// </summary>
		public static bool FP_IdentifyOwner(GARROLIA_User user)
		{
			bool result = false;
			App.Debug(string.Concat(new object[]
			{
				"FP_IdentifyOwner User: ",
				user.FULLNAME,
				" - ",
				user.GID,
				":",
				user.OID
			}), 7);
			List<P_TBL_OWNER_BIO_ID_GETALLResult> list = DAL.P_TBL_OWNER_BIO_ID_GETALL(new int?(user.GID), new int?(user.OID), "FPRINT", null, "A");
			if (list.Count > 0)
			{
				uint num = (uint)list.Count;
				// Each template gets a slot of FPrintDefTemplateSize bytes. With 3 templates the
				// buffer is 3 × FPrintDefTemplateSize bytes and the third starts at 2 ×
				// FPrintDefTemplateSize; a shorter template leaves zeros at the end of its slot.
				byte[] array = new byte[(ulong)num * (ulong)((long)frmMain.FPrintDefTemplateSize)];
				for (int i = 0; i < (int)num; i++)
				{
					Array.Copy(list[i].TPL_DATA.ToArray(), 0, array, i * frmMain.FPrintDefTemplateSize, list[i].TPL_DATA.ToArray().Length);
				}
				if (frmMain.FP_VerifyHostTemplate(num, (uint)frmMain.FPrintDefTemplateSize, array))
				{
					result = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns a new access code that is not in use, or an empty string if the user cancels
		/// with an empty entry or an error occurs. Without a prefix, the user's entry is the whole
		/// code. With a prefix, random digits go in front of the user's entry.
		/// </summary>
		public static string GetNewValidAccessCode()
		{
			string result = "";
			try
			{
				// Reloads the used codes from the database first, so the duplicate checks below
				// see the current state.
				LoadUsedAccessCodes();
				// The prompt takes integer input between the configured minimum and maximum
				// length.
				InputData inputData = new InputData(App.GlbStr.Newcode, "", "", GS.AccessCodeMinLength.ToString(), GS.AccessCodeMaxLength.ToString(), InputDataType.tInteger, "", true);
				if (GS.AccessCodePrefixLength == 0)
				{
					bool flag = false;
					// Keeps prompting until the entry is empty, which counts as a cancel and
					// returns "", or is not in UsedAccessCodes. A duplicate shows an error and
					// asks again.
					while (!flag)
					{
						GetData(ref inputData);
						if (string.IsNullOrEmpty(inputData.Value.Trim()) || !frmMain.UsedAccessCodes.Contains(inputData.Value.Trim()))
						{
							flag = true;
						}
						if (!flag)
						{
							GetConfirmation(App.GlbStr.Accesscodeisused + frmMain.LBR + App.GlbStr.Tryagain, DialogType.tOk, MessageType.tError);
						}
					}
					result = inputData.Value.Trim();
				}
				else
				{
					// In prefix mode the user enters only the suffix, and only once; uniqueness is
					// then sought by drawing new prefixes.
					GetData(ref inputData);
					if (string.IsNullOrEmpty(inputData.Value.Trim()))
					{
						result = "";
					}
					else
					{
						int num = 0;
						bool flag2 = false;
						string text = "";
						// Each pass draws a new prefix and checks the whole code. For example,
						// prefix length 2 and entry "4711" with prefix "38" gives "384711". The
						// loop stops at the first unused combination or after 99 draws.
						while (!flag2 && num < 99)
						{
							text = frmMain.GenerateAccessCodePrefix();
							if (!frmMain.UsedAccessCodes.Contains(text + inputData.Value.Trim()))
							{
								flag2 = true;
							}
							if (flag2)
							{
								// The full code is shown to the user only when a free combination
								// was found.
								GetConfirmation(App.GlbStr.Yourcodeis + ": " + text + inputData.Value.Trim(), DialogType.tOk, MessageType.tInfo);
							}
							num++;
						}
						result = flag2 ? text + inputData.Value.Trim() : "";
					}
				}
			}
			catch (Exception ex)
			{
				GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
			}
			return result;
		}

		/// <summary>
		/// Rebuilds UsedAccessCodes from the active codes. If the database call throws, the error
		/// is shown and the previous list stays in place, because the reset runs only after the
		/// call succeeds.
		/// </summary>
		private static void LoadUsedAccessCodes()
		{
			try
			{
				List<P_TBL_ACCESS_CODE_GETALLResult> list = DAL.P_TBL_ACCESS_CODE_GETALL(null, new int?(1), "A");
				frmMain.UsedAccessCodes = new List<string>();
				foreach (P_TBL_ACCESS_CODE_GETALLResult p_TBL_ACCESS_CODE_GETALLResult in list)
				{
					frmMain.UsedAccessCodes.Add(p_TBL_ACCESS_CODE_GETALLResult.CODE);
				}
			}
			catch (Exception ex)
			{
				GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
			}
		}

		/// <summary>
		/// Builds a string of AccessCodePrefixLength random digits. A length of 0 gives an empty
		/// prefix.
		/// </summary>
		private static string GenerateAccessCodePrefix()
		{
			string text = "";
			try
			{
				for (int i = 0; i < GS.AccessCodePrefixLength; i++)
				{
					string str = text;
					int num = frmMain.NextSecureDigit(10);
					text = str + num.ToString();
				}
			}
			catch (Exception ex)
			{
				GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
			}
			return text;
		}

		/// <summary>
		/// Rejection sampling gives an unbiased value in [0, maxExclusive). For 10 the cutoff is 256
		/// − 256 % 10 = 250. Bytes 250 to 255 are drawn again, so each remainder comes from exactly
		/// 25 byte values. A new generator is created and disposed on each call.
		/// </summary>
		private static int NextSecureDigit(int maxExclusive)
		{
			byte[] buffer = new byte[1];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				do
				{
					rng.GetBytes(buffer);
				}
				while (buffer[0] >= 256 - 256 % maxExclusive);
			}
			return buffer[0] % maxExclusive;
		}

		/// <summary>
		/// Picks the first camera found and the configured resolution. If that resolution is not
		/// among the usable formats, no camera object is created and StartCamera does nothing.
		/// </summary>
		private static void InitCamera()
		{
			frmMain.RefreshCameraDevices();
			if (frmMain.CameraDevices.Count <= 0)
			{
				return;
			}
			frmMain.SelectCamera(0);
			frmMain.SelectResolution(GS.Camera_Resolution);
		}

		/// <summary>
		/// Rebuilds the device dictionary, keyed 0..n−1 in the order FindDevices returns the names.
		/// It stays empty, not null, when no camera is present.
		/// </summary>
		public static void RefreshCameraDevices()
		{
			App.Debug("Find camera devices...", 6);
			frmMain._CameraDevices = new Dictionary<int, string>();
			string[] array = UsbCamera.FindDevices();
			App.Debug("Camera devices count: " + array.Length.ToString(), 6);
			if (array.Length == 0)
			{
				return;
			}
			for (int i = 0; i < array.Length; i++)
			{
				frmMain._CameraDevices.Add(i, array[i]);
				App.Debug(string.Format("Camera device: {0} - {1}", i, array[i]));
			}
		}

		/// <summary>
		/// Fills _UsableVideoFormats for the selected camera. It keeps only MJPG video formats
		/// whose width and height lie within the configured bounds, keyed like "1280x720". Only the
		/// first format of each size is kept. The method returns false when no camera is selected
		/// (index −1) or an exception occurred; the exception is shown in a message box.
		/// </summary>
		private static bool GetVideoFormats()
		{
			bool result = false;
			try
			{
				if (frmMain.CameraIndex == -1)
				{
					return result;
				}
				frmMain._UsableVideoFormats = new Dictionary<string, UsbCamera.VideoFormat>();
				frmMain.AllFormats = UsbCamera.GetVideoFormat(frmMain.CameraIndex);
				foreach (UsbCamera.VideoFormat videoFormat in frmMain.AllFormats)
				{
					string key = videoFormat.Size.Width.ToString() + "x" + videoFormat.Size.Height.ToString();
					if (videoFormat.MajorType.ToUpper().Contains("VIDEO") && videoFormat.SubType.ToUpper().Contains("MJPG") && videoFormat.Size.Width >= GS.Camera_Min_Res_Width && videoFormat.Size.Width <= GS.Camera_Max_Res_Width && videoFormat.Size.Height >= GS.Camera_Min_Res_Height && videoFormat.Size.Height <= GS.Camera_Max_Res_Height && !frmMain._UsableVideoFormats.ContainsKey(key))
					{
						frmMain._UsableVideoFormats.Add(key, videoFormat);
					}
				}
				result = true;
			}
			catch (Exception ex)
			{
				System.Windows.MessageBox.Show(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// A running camera is stopped even when the new index turns out to be unknown. In that
		/// case the old index and formats remain.
		/// </summary>
		public static void SelectCamera(int CamIndex)
		{
			if (frmMain._CameraDevices == null)
			{
				return;
			}
			if (frmMain.CameraStarted)
			{
				frmMain.StopCamera();
			}
			if (!frmMain.CameraDevices.ContainsKey(CamIndex))
			{
				return;
			}
			frmMain._CameraIndex = CamIndex;
			frmMain.GetVideoFormats();
		}

		/// <summary>
		/// Creates the camera object for the chosen format but does not start it. An unknown
		/// resolution leaves the current camera and resolution unchanged.
		/// </summary>
		public static void SelectResolution(string Resolution)
		{
			if (frmMain.UsableVideoFormats == null || !frmMain.UsableVideoFormats.ContainsKey(Resolution))
			{
				return;
			}
			if (frmMain.CameraStarted)
			{
				frmMain.StopCamera();
			}
			UsbCamera.VideoFormat format = frmMain.UsableVideoFormats[Resolution];
			frmMain._Camera = new UsbCamera(frmMain.CameraIndex, format);
			frmMain._CameraCurrentResolution = Resolution;
		}

		public static void StopCamera()
		{
			if (frmMain._Camera == null)
			{
				return;
			}
			frmMain._Camera.Stop();
			frmMain._CameraStarted = false;
			// DateTime.MaxValue marks "not running" for the start timestamp.
			frmMain._CameraStartDateTime = DateTime.MaxValue;
		}

		public static void StartCamera()
		{
			// Repeated starts are ignored, so the start time records the first start only.
			if (frmMain._Camera == null || frmMain.CameraStarted)
			{
				return;
			}
			frmMain._Camera.Start();
			frmMain._CameraStarted = true;
			frmMain._CameraStartDateTime = DateTime.Now;
		}

		/// <summary>
		/// Only pauses the device; CameraStarted stays true.
		/// </summary>
		public static void PauseCamera()
		{
			if (frmMain._Camera == null)
			{
				return;
			}
			frmMain._Camera.Pause();
		}

		/// <summary>
		/// Converts a GDI image to a WPF image by encoding it as PNG into memory. The stream is
		/// rewound before being handed to the decoder, so decoding begins at the first byte. A null
		/// image or any exception gives null.
		/// </summary>
		public static ImageSource ConvertImage(System.Drawing.Image image)
		{
			try
			{
				if (image != null)
				{
					BitmapImage bitmapImage = new BitmapImage();
					bitmapImage.BeginInit();
					MemoryStream stream = new MemoryStream();
					image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
					stream.Seek(0L, SeekOrigin.Begin);
					bitmapImage.StreamSource = stream;
					bitmapImage.EndInit();
					return bitmapImage;
				}
			}
			catch
			{
			}
			return null;
		}

		public static void CheckCameraProperties()
		{
			// CamProps is rebuilt on every call, so each property name is added at most once and
			// Add never meets an earlier entry.
			frmMain.CamProps = new Dictionary<string, UsbCamera.PropertyItems.Property>();
			if (frmMain.Camera == null)
			{
				return;
			}
			App.Debug("-------------------");
			frmMain.CheckCameraProperty(CameraControlProperty.Exposure);
			frmMain.CheckCameraProperty(CameraControlProperty.Focus);
			frmMain.CheckCameraProperty(CameraControlProperty.Iris);
			frmMain.CheckCameraProperty(CameraControlProperty.Pan);
			frmMain.CheckCameraProperty(CameraControlProperty.Roll);
			frmMain.CheckCameraProperty(CameraControlProperty.Tilt);
			frmMain.CheckCameraProperty(CameraControlProperty.Zoom);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.BacklightCompensation);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.Brightness);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.ColorEnable);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.Contrast);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.Gain);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.Gamma);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.Hue);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.Saturation);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.Sharpness);
			frmMain.CheckCameraProperty(VideoProcAmpProperty.WhiteBalance);
		}

		/// <summary>
		/// Records a camera-control property under its enum name only when the device reports it
		/// available; every result is logged with its range, step, default and auto support.
		/// </summary>
		private static void CheckCameraProperty(CameraControlProperty PropName)
		{
			UsbCamera.PropertyItems.Property property = frmMain.Camera.Properties[PropName];
			if (property.Available)
			{
				frmMain.CamProps.Add(PropName.ToString(), property);
				App.Debug(PropName.ToString() + " is Available");
				App.Debug(string.Format("Min: {0}, Max: {1}, Step: {2}, Default: {3}; CanAuto: {4}, ", new object[]
				{
					property.Min,
					property.Max,
					property.Step,
					property.Default,
					property.CanAuto
				}));
				App.Debug("-------------------");
				return;
			}
			App.Debug(PropName.ToString() + " is NOT Available");
			App.Debug("-------------------");
		}

		/// <summary>
		/// Same as the camera-control overload, but for video processing-amplifier properties; both
		/// write into the same CamProps dictionary.
		/// </summary>
		private static void CheckCameraProperty(VideoProcAmpProperty PropName)
		{
			UsbCamera.PropertyItems.Property property = frmMain.Camera.Properties[PropName];
			if (property.Available)
			{
				frmMain.CamProps.Add(PropName.ToString(), property);
				App.Debug(PropName.ToString() + " is Available");
				App.Debug(string.Format("Min: {0}, Max: {1}, Step: {2}, Default: {3}; CanAuto: {4}, ", new object[]
				{
					property.Min,
					property.Max,
					property.Step,
					property.Default,
					property.CanAuto
				}));
				App.Debug("-------------------");
				return;
			}
			App.Debug(PropName.ToString() + " is NOT Available");
			App.Debug("-------------------");
		}

		/// <summary>
		/// Creates the database-event worker only once; later calls return at once. Its work runs
		/// in the ee handler, and its completion handler does nothing.
		/// </summary>
		private void InitDB_EventProcessor()
		{
			App.Debug("Init DB_Event backgroundworker", 8);
			if (this.bwDB_Event != null)
			{
				return;
			}
			this.bwDB_Event = new System.ComponentModel.BackgroundWorker();
			this.bwDB_Event.WorkerSupportsCancellation = true;
			this.bwDB_Event.DoWork += this.ee;
			this.bwDB_Event.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
			{
			};
		}

		private void OnDBEvent()
		{
			// The flag is set before the busy check, so it is still set when a run is already in
			// progress. The IsBusy check matters because starting a busy BackgroundWorker throws
			// InvalidOperationException.
			HasNewDBEvent = true;
			if (!this.bwDB_Event.IsBusy)
			{
				this.bwDB_Event.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Forwards only key-return log entries for this system's GID, and only while a user is
		/// logged in. All other events, or a missing log record, are ignored.
		/// </summary>
		private void OnLogDbEvent()
		{
			if (App.LoggedUser != null && App.LoggedUser.IsLoggedIn)
			{
				P_WEB_LOG_BIN_GETALLResult p_WEB_LOG_BIN_GETALLResult = GARROLIA_Log.GetLast();
				if (p_WEB_LOG_BIN_GETALLResult != null && p_WEB_LOG_BIN_GETALLResult.LOG_TYP == GARROLIA_LOG_Type.KEYEVNT_1.ToString() && p_WEB_LOG_BIN_GETALLResult.GID == GS.SYSGID)
				{
					this.dataContext.OnKeyReturnDbEventCommand(p_WEB_LOG_BIN_GETALLResult);
				}
			}
		}

		private void StartDropSafeClient()
		{
			// Creates the drop-safe client with packet logging turned on; it is kept in the static
			// DS field read by GetConnectedDropSafes.
			frmMain.DS = new DropSafeHandler(14000);
			frmMain.DS.LogPackets = true;
		}

		/// <summary>
		/// Returns null when the drop-safe client was never started, which differs from an empty
		/// list of connected safes.
		/// </summary>
		public static List<IPAddress> GetConnectedDropSafes()
		{
			if (frmMain.DS != null)
			{
				return frmMain.DS.ConnectedDropSafes;
			}
			return null;
		}

		/// <summary>
		/// Builds the language picker entries in display order. Each code here except EN has a
		/// matching column branch in SetLanguage; EN is the default text there. The localization
		/// setting only changes the flag images for English, Arabic and Spanish.
		/// </summary>
		public static List<GARROLIA_Language> GetAllLanguages()
		{
			List<GARROLIA_Language> list = new List<GARROLIA_Language>();
			if (GS.AktLocalization == "USA")
			{
				list.Add(new GARROLIA_Language(App.GlbStr.English, "EN", "Images\\Flags\\USA.png"));
			}
			else
			{
				list.Add(new GARROLIA_Language(App.GlbStr.English, "EN", "Images\\Flags\\English.png"));
			}
			list.Add(new GARROLIA_Language(App.GlbStr.German, "DE", "Images\\Flags\\Germany.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Swedish, "SV", "Images\\Flags\\Sweden.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Hungarian, "HU", "Images\\Flags\\Hungary.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Italian, "IT", "Images\\Flags\\Italy.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.French, "FR", "Images\\Flags\\France.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Dutch, "NL", "Images\\Flags\\Netherlands.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Polish, "PL", "Images\\Flags\\Poland.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Russian, "RU", "Images\\Flags\\Russia.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Turkish, "TR", "Images\\Flags\\Turkey.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Serbian, "SR", "Images\\Flags\\Serbia.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Croatian, "HR", "Images\\Flags\\Croatia.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Romanian, "RO", "Images\\Flags\\Romania.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Danish, "DK", "Images\\Flags\\Denmark.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Czech, "CZ", "Images\\Flags\\Czech.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Slovenian, "SL", "Images\\Flags\\Slovenia.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Australia, "AU", "Images\\Flags\\Australia_AU.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Austria, "AT", "Images\\Flags\\Austria_AT.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Belgium, "BE", "Images\\Flags\\Belgium_BE.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Bosnia, "BA", "Images\\Flags\\Bosnia Herzegovina_BA.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Brazil, "BR", "Images\\Flags\\Brazil_BR.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Bulgaria, "BG", "Images\\Flags\\Bulgaria_BG.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Estonia, "EE", "Images\\Flags\\Estonia_EE.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Greece, "GR", "Images\\Flags\\Greece_GR.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Iran, "IR", "Images\\Flags\\Iran_IR.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Ireland, "IE", "Images\\Flags\\Ireland_IE.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Israel, "IL", "Images\\Flags\\Israel_IL.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Japan, "JP", "Images\\Flags\\Japan_JP.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Kazakhstan, "KZ", "Images\\Flags\\Kazakhstan_KZ.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Kenya, "KE", "Images\\Flags\\Kenya_KE.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Kuwait, "KW", "Images\\Flags\\Kuwait_KW.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Latvia, "LV", "Images\\Flags\\Latvia_LV.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Norway, "NO", "Images\\Flags\\Norway_NO.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Portugal, "PT", "Images\\Flags\\Portugal_PT.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.SaudiArabia, "SA", "Images\\Flags\\SaudiArabia_SA.png"));
			// Serbia ("RS") uses the same flag image as Serbian ("SR") but has its own code and
			// resource column.
			list.Add(new GARROLIA_Language(App.GlbStr.Serbia, "RS", "Images\\Flags\\Serbia.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Singapore, "SG", "Images\\Flags\\Singapore_SG.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Slovakia, "SK", "Images\\Flags\\Slovakia_SK.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Switzerland, "CH", "Images\\Flags\\Switzerland_CH.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Taiwan, "TW", "Images\\Flags\\Taiwan_TW.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.UnitedArabEmirates, "AE", "Images\\Flags\\UAE.png"));
			list.Add(new GARROLIA_Language(App.GlbStr.Catalan, "CT", "Images\\Flags\\Catalan.png"));
			if (GS.AktLocalization == "QATAR")
			{
				list.Add(new GARROLIA_Language(App.GlbStr.Arabian, "AR", "Images\\Flags\\Qatar.png"));
			}
			else
			{
				list.Add(new GARROLIA_Language(App.GlbStr.Arabian, "AR", "Images\\Flags\\UAE.png"));
			}
			if (GS.AktLocalization == "USA")
			{
				list.Add(new GARROLIA_Language(App.GlbStr.Spanish, "ES", "Images\\Flags\\Mexico.png"));
			}
			else
			{
				list.Add(new GARROLIA_Language(App.GlbStr.Spanish, "ES", "Images\\Flags\\Spain.png"));
			}
			return list;
		}

		/// <summary>
		/// Saves the chosen language as the SYS_LNG parameter, then reloads every "TRM" string
		/// resource into the matching string property of App.GlbStr. GS.AktLanguage is set before
		/// SetButtonFontSize and LoadCurrVoiceFeedBacks run.
		/// </summary>
		public static void SetLanguage(string Language)
		{
			DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 2, "SYS_LNG", Language, new int?(0), new int?(0), new int?(0), new DateTime?(DateTime.Now));
			List<P_TBL_STR_RESOURCE_GETALL_BYTYPEResult> list = DAL.P_TBL_STR_RESOURCE_GETALL_BYTYPE("TRM");
			Type type = App.GlbStr.GetType();
			string value = "";
			GS.AktLanguage = Language;
			frmMain.SetButtonFontSize(Language);
			frmMain.LoadCurrVoiceFeedBacks();
			foreach (P_TBL_STR_RESOURCE_GETALL_BYTYPEResult p_TBL_STR_RESOURCE_GETALLResult in list)
			{
				try
				{
					// English is the fallback. A row keeps its EN text unless the column for the
					// chosen code is non-empty. For example, "DE" with an empty DE cell gives the
					// EN text, and an unknown code leaves every string in English.
					value = p_TBL_STR_RESOURCE_GETALLResult.EN;
					if (Language == "HU" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.HU))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.HU;
					}
					if (Language == "DE" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.DE))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.DE;
					}
					if (Language == "SV" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.SV))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.SV;
					}
					if (Language == "IT" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.IT))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.IT;
					}
					if (Language == "FR" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.FR))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.FR;
					}
					if (Language == "NL" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.NL))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.NL;
					}
					if (Language == "PL" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.PL))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.PL;
					}
					if (Language == "RU" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.RU))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.RU;
					}
					if (Language == "TR" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.TR))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.TR;
					}
					if (Language == "SR" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.SR))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.SR;
					}
					if (Language == "AR" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.AR))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.AR;
					}
					if (Language == "ES" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.ES))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.ES;
					}
					if (Language == "HR" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.HR))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.HR;
					}
					if (Language == "RO" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.RO))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.RO;
					}
					if (Language == "DK" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.DK))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.DK;
					}
					if (Language == "CZ" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.CZ))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.CZ;
					}
					if (Language == "SL" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.SL))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.SL;
					}
					if (Language == "AU" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.AU))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.AU;
					}
					if (Language == "AT" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.AT))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.AT;
					}
					if (Language == "BE" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.BE))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.BE;
					}
					if (Language == "BA" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.BA))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.BA;
					}
					if (Language == "BR" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.BR))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.BR;
					}
					if (Language == "BG" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.BG))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.BG;
					}
					if (Language == "EE" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.EE))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.EE;
					}
					if (Language == "GR" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.GR))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.GR;
					}
					if (Language == "IR" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.IR))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.IR;
					}
					if (Language == "IE" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.IE))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.IE;
					}
					if (Language == "IL" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.IL))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.IL;
					}
					if (Language == "JP" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.JP))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.JP;
					}
					if (Language == "KZ" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.KZ))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.KZ;
					}
					if (Language == "KE" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.KE))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.KE;
					}
					if (Language == "KW" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.KW))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.KW;
					}
					if (Language == "LV" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.LV))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.LV;
					}
					if (Language == "NO" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.NO))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.NO;
					}
					if (Language == "PT" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.PT))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.PT;
					}
					if (Language == "SA" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.SA))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.SA;
					}
					if (Language == "RS" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.RS))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.RS;
					}
					if (Language == "SG" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.SG))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.SG;
					}
					if (Language == "SK" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.SK))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.SK;
					}
					if (Language == "CH" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.CH))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.CH;
					}
					if (Language == "TW" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.TW))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.TW;
					}
					if (Language == "AE" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.AE))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.AE;
					}
					if (Language == "CT" && !string.IsNullOrEmpty(p_TBL_STR_RESOURCE_GETALLResult.CT))
					{
						value = p_TBL_STR_RESOURCE_GETALLResult.CT;
					}
					// RESID names the property to set. If GlbStr has no such property, GetProperty
					// returns null and reading PropertyType throws. The catch below logs this and
					// moves on to the next row. Properties that are not strings are skipped.
					System.Reflection.PropertyInfo property = type.GetProperty(p_TBL_STR_RESOURCE_GETALLResult.RESID);
					if (property.PropertyType == typeof(string))
					{
						property.SetValue(App.GlbStr, value, null);
					}
				}
				catch (Exception ex)
				{
					Log.Debug("Warning - Setlanguage: " + p_TBL_STR_RESOURCE_GETALLResult.RESID + " - " + ex.Message);
				}
			}
		}
	}
}
