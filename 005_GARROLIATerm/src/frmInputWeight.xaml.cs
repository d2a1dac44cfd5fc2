/*
 * Shows a full-screen modal dialog for editing a weight stored in grams but shown as pounds, whole
 * ounces and tenths of an ounce. GetWeight converts with GARROLIA_Units.GramToPoundOZ, blocks in
 * ShowDialog, and returns the edited grams on OK or the original grams otherwise. Each button
 * calls ChangeWeight, which adjusts one part, converts back to grams and clamps to the limits.
 * Auto-cancel uses the form's own one-second DispatcherTimer, which Window_Closing stops.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using EVLELOR;

namespace GARROLIA_Term {
	public partial class frmInputWeight : Window {
		#region Local variables
		/// <summary>
		/// Seconds since the last mouse activity on this dialog.
		/// </summary>
		int TickCnt = 0;
		int AutoLogouttime;
		int OriGram, MinGram, MaxGram, ActGram;
		int ActPound;
		double ActOZ;
		System.Windows.Threading.DispatcherTimer LogoutTimer = new System.Windows.Threading.DispatcherTimer();
		#endregion

		public frmInputWeight() {
			InitializeComponent();
			Height = GlobalSettings.ScrHeight;
			Width = GlobalSettings.ScrWidth;
			LogoutTimer.Interval = new TimeSpan(0, 0, 1);
			LogoutTimer.Tick += LogoutTimer_Tick;
			LogoutTimer.Start();
			AutoLogouttime = GS.AutoLogoutTime;
			frmMain.HideMouse();
		}

		private void LogoutTimer_Tick(object sender, EventArgs e) {
			TickCnt++;
			// Cancels only when the count equals AutoLogouttime exactly, and a value of zero or
			// less disables auto-cancel.
			if (AutoLogouttime > 0) if (AutoLogouttime == TickCnt) Cancel();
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

		/// <summary>
		/// Value, MinValue and MaxValue are grams, a limit of 0 is ignored, and the starting value
		/// is shown without clamping.
		/// </summary>
		public int GetWeight(string Message, int Value, int MinValue, int MaxValue) {
			OriGram = Value;
			ActGram = Value;
			MinGram = MinValue;
			MaxGram = MaxValue;
			tbMessage.Content = Message;
			GARROLIA_Units.GramToPoundOZ(ActGram, out ActPound, out ActOZ);
			ShowActValues();
			ShowDialog();
			if (DialogResult != null) {
				if ((bool)DialogResult) {
					return ActGram;
				}
			}
			return OriGram;
		}
		private void ShowActValues() {
			tbPound.Text = ActPound.ToString();
			// Example: 5.27 oz rounds to 5.3, showing 5 in the ounce field and 3 in the tenths
			// field.
			double R = System.Math.Round(ActOZ, 1);
			tbOZ.Text = Math.Truncate(R).ToString();
			double T = Math.Truncate(R);
			int i = Convert.ToInt32(System.Math.Round((R - T) * 10));
			tbOZfract.Text = i.ToString();
		}

		private void Window_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
			TickCnt = 0;
			frmMain.TickCnt = 0;
		}

		private void Window_PreviewMouseMove(object sender, MouseEventArgs e) {
			TickCnt = 0;
			frmMain.TickCnt = 0;
		}

		private void Window_Closing(object sender, CancelEventArgs e) {
			TickCnt = 0;
			LogoutTimer.Stop();
		}

		private void btnIncPound_Click(object sender, RoutedEventArgs e) {
			ChangeWeight(1, 0);
		}

		private void btnDecPnd_Click(object sender, RoutedEventArgs e) {
			ChangeWeight(-1, 0);
		}

		private void btnIncOZ_Click(object sender, RoutedEventArgs e) {
			ChangeWeight(0, 1);
		}

		private void btnDecOZ_Click(object sender, RoutedEventArgs e) {
			ChangeWeight(0, -1);
		}

		private void btnIncOZfract_Click(object sender, RoutedEventArgs e) {
			ChangeWeight(0, 0.1);
		}

		private void btnDecOZfract_Click(object sender, RoutedEventArgs e) {
			ChangeWeight(0, -0.1);
		}

		/// <summary>
		/// Ounces are not carried into pounds here; both parts go to PoundOZToGram together.
		/// </summary>
		private void ChangeWeight(int Pound, double OZ) {
			ActPound += Pound;
			if (ActPound < 0) ActPound = 0;
			ActOZ += OZ;
			if (ActOZ < 0) ActOZ = 0;
			int NewGram = GARROLIA_Units.PoundOZToGram(ActPound, ActOZ);
			// A clamp recomputes pounds and ounces from the limiting grams so the fields show the
			// bound.
			if ((MinGram > 0) && (NewGram < MinGram)) {
				NewGram = MinGram;
				GARROLIA_Units.GramToPoundOZ(NewGram, out ActPound, out ActOZ);
			}
			if ((MaxGram > 0) && (NewGram > MaxGram)) {
				NewGram = MaxGram;
				GARROLIA_Units.GramToPoundOZ(NewGram, out ActPound, out ActOZ);
			}
			ActGram = NewGram;
			ShowActValues();
		}
	}
}
