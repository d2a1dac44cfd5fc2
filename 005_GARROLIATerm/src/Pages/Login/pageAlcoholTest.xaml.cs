/*
 * Runs a breath alcohol check and then either lets the user continue or logs them out. When the
 * shared sensor frmMain.AlcSensor reports OK on load, the page subscribes to its mode and result
 * events, shows the current mode, starts a test and starts a one-second timeout counter. A result
 * or a timeout stops the counter and arms NextPageTimer. Its tick logs the result and opens the
 * next frame on OK, and logs out otherwise. When the sensor is not OK, an error is shown and
 * NextPageTimer fires after five seconds. Unloading stops both timers and removes the event
 * handlers.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using GARROLIA_Term.Common;
using System.Windows.Threading;

namespace GARROLIA_Term.Pages.Login
{
    /// <summary>
    /// Interaktionslogik für pageAlcoholTest.xaml
    /// </summary>
    public partial class pageAlcoholTest : Page
    {
        /// <summary>
        /// Counts seconds while waiting for a result; it is stopped by a result or by reaching the
        /// timeout.
        /// </summary>
        DispatcherTimer Timer = new DispatcherTimer();
        /// <summary>
        /// Delays the final decision by 2 s after a result or timeout, or by 5 s after a sensor
        /// error; its tick navigates or logs out.
        /// </summary>
        DispatcherTimer NextPageTimer = new DispatcherTimer();

        /// <summary>
        /// Seconds since InitTimer; compared with EVLELOR.GS.Alc_Sensor_TimeOut.
        /// </summary>
        int TimerCnt;
        /// <summary>
        /// Last sensor result, read by NextPageTimer_Tick to choose between continuing and logout.
        /// </summary>
        Common.Breathalyzer_EBS010.EBS010_TestResult TestResult;
        /// <summary>
        /// Formatted reading plus unit, e.g. Value 0.1234 gives "0.12 " + ValueUnit; " - " and the
        /// verdict text are appended before logging.
        /// </summary>
        String TestResultStr = "";

        public pageAlcoholTest()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {

            // Only a sensor in OK state gets handlers and a started test; otherwise no test runs
            // on this page.
            if (frmMain.AlcSensor.ActState == Breathalyzer_EBS010.EBS010_State.OK)
            {
                // Handlers are attached before StartTest so mode changes and the result raised by
                // the test reach this page.
                RegisterAlcSensorEvents();
                ShowAlcSensorMode(frmMain.AlcSensor.ActMode);
                frmMain.AlcSensor.RefreshAnalyzeCnt();
                frmMain.AlcSensor.StartTest();
                tbAlcSensState.Text = App.GlbStr.Ok;

                InitTimer();
            }
            else
            {
                // No test runs on this path, so NextPageTimer_Tick decides on whatever TestResult
                // holds without a handler setting it.
                tbAlcSensState.Text = App.GlbStr.Error_2;
                NextPageTimer.Interval = TimeSpan.FromSeconds(5);
                NextPageTimer.IsEnabled = true;
                NextPageTimer.Tick += NextPageTimer_Tick;
            }
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            // The sensor lives on frmMain and outlives the page, so stopping timers and detaching
            // handlers keeps it from calling into a page that has left.
            Timer.IsEnabled = false;
            NextPageTimer.IsEnabled = false;
            UnRegisterAlcSensorEvents();
        }

        private void RegisterAlcSensorEvents()
        {
            frmMain.AlcSensor.OnModeChanged += AlcSensor_OnModeChanged;
            frmMain.AlcSensor.OnResult += AlcSensor_OnResult;
        }

        private void UnRegisterAlcSensorEvents()
        {
            frmMain.AlcSensor.OnModeChanged -= AlcSensor_OnModeChanged;
            frmMain.AlcSensor.OnResult -= AlcSensor_OnResult;
        }

        private void InitTimer()
        {
            Timer.Interval = TimeSpan.FromSeconds(1);
            Timer.IsEnabled = true;
            Timer.Tick += Timer_Tick;
            // NextPageTimer starts disabled; AlcSensor_OnResult or the timeout branch of
            // Timer_Tick enables it.
            NextPageTimer.Interval = TimeSpan.FromSeconds(2);
            NextPageTimer.IsEnabled = false;
            NextPageTimer.Tick += NextPageTimer_Tick;
        }

        private void NextPageTimer_Tick(object sender, EventArgs e)
        {
            // Only OK continues: the result is logged as ALC_TEST_RES with user and access ids,
            // and the next frame depends on whether a double-identification resource is selected.
            if (TestResult == Breathalyzer_EBS010.EBS010_TestResult.OK)
            {
                TestResultStr += " - " + App.GlbStr.Ok;
                EVLELOR.DAL.P_TBL_LOG_ADD("ALC_TEST_RES", App.LoggedUser.GID, App.LoggedUser.OID,
                     App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID, TestResultStr);
                //NEXT PAGE
                if (App.LoggedUser.LoggedAC.IsDoubleIdentResourceSelected())
                {
                    frmMain.ChangeFrameSrc(GARROLIAFrame.DoubleAuthentication);
                }
                else
                {
                    frmMain.ChangeFrameSrc(GARROLIAFrame.OpenSelKeyBoxStatus);
                }
            }
            else
            {
                // Every non-OK outcome logs out, but only HIGH is written to the log first, so a
                // timeout or other result leaves no ALC_TEST_RES entry.
                if (TestResult == Breathalyzer_EBS010.EBS010_TestResult.HIGH)
                {
                    TestResultStr += " - " + App.GlbStr.High;
                    EVLELOR.DAL.P_TBL_LOG_ADD("ALC_TEST_RES", App.LoggedUser.GID, App.LoggedUser.OID,
                    App.LoggedUser.LoggedAC.GID, App.LoggedUser.LoggedAC.CID, TestResultStr);
                }
                //LOGOUT
                App.Logout();
            }
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            TimerCnt++;
            // With a timeout of 30, the 30th tick, about 30 s after start, ends the wait;
            // detaching the handlers first keeps a late result from changing TestResult.
            if (TimerCnt >= EVLELOR.GS.Alc_Sensor_TimeOut)
            {
                UnRegisterAlcSensorEvents();
                tbResult.Text = App.GlbStr.Timeout;
                tbValue.Text = "-";
                NextPageTimer.IsEnabled = true;
                Timer.IsEnabled = false;
            }
        }

        /// <summary>
        /// Stores the result, shows value and verdict, then hands off to NextPageTimer and stops
        /// the timeout counter so no timeout text follows.
        /// </summary>
        private void AlcSensor_OnResult(double Value, Breathalyzer_EBS010.EBS010_TestResult Test_Result)
        {
            TestResult = Test_Result;
            TestResultStr = Value.ToString("0.00") + " " + frmMain.AlcSensor.ValueUnit;
            tbValue.Text = TestResultStr;
            if (TestResult == Breathalyzer_EBS010.EBS010_TestResult.OK)
            {
                tbResult.Text = App.GlbStr.Ok;
            }
            else
            {
                 if (TestResult == Breathalyzer_EBS010.EBS010_TestResult.HIGH)
                {
                    tbResult.Text = App.GlbStr.High;
                }
                else
                {
                    // Results other than OK or HIGH show "-" and end in logout.
                    tbResult.Text = "-";
                }
            }            
            NextPageTimer.IsEnabled = true;
            Timer.IsEnabled = false;
        }

        private void AlcSensor_OnModeChanged(Breathalyzer_EBS010.EBS010_Mode mode)
        {
            ShowAlcSensorMode(mode);
        }

        /// <summary>
        /// Modes not listed in the switch leave the previous instruction text unchanged.
        /// </summary>
        private void ShowAlcSensorMode(Breathalyzer_EBS010.EBS010_Mode mode)
        {
            switch (mode)
            {
                case Breathalyzer_EBS010.EBS010_Mode.Ready:
                    tbAction.Text = " ";
                    break;
                case Breathalyzer_EBS010.EBS010_Mode.WarmUp:
                    tbAction.Text = App.GlbStr.PLeasewait;
                    break;
                case Breathalyzer_EBS010.EBS010_Mode.WaitForBreath:
                    tbAction.Text = App.GlbStr.BlowIntoSensor;
                    break;
                case Breathalyzer_EBS010.EBS010_Mode.Trigger:
                case Breathalyzer_EBS010.EBS010_Mode.Breath:
                case Breathalyzer_EBS010.EBS010_Mode.Calculating:
                    tbAction.Text = "-";
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Logs out at once, without waiting for the test.
        /// </summary>
        private void btnLogout_Click(object sender, RoutedEventArgs e)
        {
            App.Logout();
        }
    }
}
