/*
 * Shows a full-screen modal dialog for editing a duration held in minutes and shown as days, hours
 * and minutes. GetTimeInMinute loads the value and limits into TimeSpans and blocks in ShowDialog.
 * It then writes back through the ref parameter either the edited value on OK or the original on
 * cancel. Every button goes through ChangeTime, which shifts the value, clamps it and redraws the
 * fields. Repeated day presses in one direction speed up to ten-day steps until another button or
 * a clamp resets the counters.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GARROLIA_Term {
	public partial class frmInputTime : Window {
		#region Local variables
		int LogoutCnt = 0;
		int LogoutTime = 0;
		/// <summary>
		/// Consecutive presses of the day buttons, used to switch to ten-day steps.
		/// </summary>
		int NextDayCnt = 0;
		int PrevDayCnt = 0;
		/// <summary>
		/// Step for the minute buttons, replaced by MinuteStep in GetTimeInMinute.
		/// </summary>
		int DefMinuteStep = 1;
		TimeSpan tsOriValue = TimeSpan.FromMinutes(0);
		TimeSpan tsActValue = TimeSpan.FromMinutes(0);
		/// <summary>
		/// A limit of zero disables that bound in ChangeTime.
		/// </summary>
		TimeSpan tsMinValue = TimeSpan.FromMinutes(0);
		TimeSpan tsMaxValue = TimeSpan.FromMinutes(0);
		#endregion

		public frmInputTime() {
			InitializeComponent();
			Height = GlobalSettings.ScrHeight;
			Width = GlobalSettings.ScrWidth;
			// Used only until GetTimeInMinute replaces it with its Logout argument.
			LogoutTime = EVLELOR.GS.OperLogoutTime;
			LogoutCnt = LogoutTime;
			frmMain._OnTimerOneSecEvent += OnTimerOneSecEvent;
			frmMain.HideMouse();
		}

		void OnTimerOneSecEvent() {
			LogoutCnt--;
			if (LogoutCnt <= 0) {
				Cancel();
			}
		}

		private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
			ResetLogoutCnt();
		}

		private void Window_PreviewMouseMove(object sender, MouseEventArgs e) {
			ResetLogoutCnt();
		}

		private void Window_Closing(object sender, CancelEventArgs e) {
			frmMain._OnTimerOneSecEvent -= OnTimerOneSecEvent;
		}

		private void ResetLogoutCnt() {
			frmMain.TickCnt = 0;
			LogoutCnt = LogoutTime;
		}

		private void btnOk_Click(object sender, RoutedEventArgs e) {
			DialogResult = true;
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e) {
			Cancel();
		}

		private void Cancel() {
			DialogResult = false;
		}

		#region Events
		private void btnPrevHour_Click(object sender, RoutedEventArgs e) {
			ChangeTime(0, -1, 0);
			ResetDayCounters();
		}
		private void btnNextHour_Click(object sender, RoutedEventArgs e) {
			ChangeTime(0, 1, 0);
			ResetDayCounters();
		}
		private void btnPrevMinute_Click(object sender, RoutedEventArgs e) {
			ChangeTime(0, 0, DefMinuteStep * (-1));
			ResetDayCounters();
		}
		private void btnNextMinute_Click(object sender, RoutedEventArgs e) {
			ChangeTime(0, 0, DefMinuteStep);
			ResetDayCounters();
		}
		private void btnPrevDay_Click(object sender, RoutedEventArgs e) {
			NextDayCnt = 0;
			PrevDayCnt++;
			// Presses one through nine move one day each; from the tenth press on, the caption is
			// "<<" and each press moves ten days.
			if (PrevDayCnt < 10) {
				btnPrevDay.Content = "<";
				btnNextDay.Content = ">";
				ChangeTime(-1, 0, 0);
			}
			else {
				btnPrevDay.Content = "<<";
				ChangeTime(-10, 0, 0);
			}
		}
		private void btnNextDay_Click(object sender, RoutedEventArgs e) {
			PrevDayCnt = 0;
			NextDayCnt++;
			if (NextDayCnt < 10) {
				btnPrevDay.Content = "<";
				btnNextDay.Content = ">";
				ChangeTime(1, 0, 0);
			}
			else {
				btnNextDay.Content = ">>";
				ChangeTime(10, 0, 0);
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Value is in minutes, and a MinValue or MaxValue of 0 means no bound. Returns tOK with
		/// Value set to the edited minutes, otherwise tCancel with Value restored. The starting
		/// Value is shown as given, and limits apply only from the first button press.
		/// </summary>
		public MyDialogResult GetTimeInMinute(string Message, ref int Value, int MinValue, int MaxValue, int MinuteStep, int Logout) {
			tbMessage.Text = Message;
			tsOriValue = TimeSpan.FromMinutes(Value);
			tsActValue = TimeSpan.FromMinutes(Value);
			tsMinValue = TimeSpan.FromMinutes(MinValue);
			tsMaxValue = TimeSpan.FromMinutes(MaxValue);
			DefMinuteStep = MinuteStep;
			LogoutTime = Logout;
			LogoutCnt = Logout;
			ShowActValue();
			// 1440 minutes is one day, so shorter ranges need no day field.
			if (MaxValue < 1440) HideDayControls();
			ShowDialog();
			if (DialogResult != null) {
				if ((bool)DialogResult) {
					Value = GetMinutesFromTS(tsActValue);
					return MyDialogResult.tOK;
				}
			}
			Value = GetMinutesFromTS(tsOriValue);
			return MyDialogResult.tCancel;
		}
		#endregion

		#region Local methods
		private int GetMinutesFromTS(TimeSpan TS) {
			// Each change is a whole number of minutes, so TotalMinutes is integral here.
			return Convert.ToInt32(TS.TotalMinutes);
		}
		private void ShowActValue() {
			// Whole days first, then the hour and minute remainders, e.g. 1500 minutes shows 1, 1,
			// 0.
			tbDay.Text = Convert.ToInt32(Math.Truncate(tsActValue.TotalDays)).ToString();
			tbHour.Text = tsActValue.Hours.ToString();
			tbMinute.Text = tsActValue.Minutes.ToString();
		}
		private void ChangeTime(int Day, int Hour, int Minute) {
			ResetLogoutCnt();
			tsActValue = tsActValue.Add(TimeSpan.FromDays(Day)).Add(TimeSpan.FromHours(Hour)).Add(TimeSpan.FromMinutes(Minute));
			// Example: with a minimum of 30, a value of 40 and a step of 15, the result of 25 is
			// raised to 30 and the day counters reset.
			if (tsMinValue.TotalSeconds > 0) {
				if (tsActValue < tsMinValue) {
					tsActValue = tsMinValue;
					ResetDayCounters();
				}
			}
			if (tsMaxValue.TotalSeconds > 0) {
				if (tsActValue > tsMaxValue) {
					tsActValue = tsMaxValue;
					ResetDayCounters();
				}
			}
			// Keeps the value from going negative even when no minimum is set.
			if (tsActValue.TotalSeconds < 0) tsActValue = TimeSpan.FromSeconds(0);
			ShowActValue();
		}
		private void ResetDayCounters() {
			NextDayCnt = 0;
			PrevDayCnt = 0;
			btnPrevDay.Content = "<";
			btnNextDay.Content = ">";
		}
		private void HideDayControls() {
			pnlDay.Visibility = Visibility.Collapsed;
			btnNextDay.Visibility = Visibility.Collapsed;
			btnPrevDay.Visibility = Visibility.Collapsed;
			tbDay.Visibility = Visibility.Collapsed;
		}
		#endregion
	}
}
