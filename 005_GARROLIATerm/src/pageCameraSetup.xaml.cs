/*
 * Lets the user switch the camera on or off, choose a resolution and watch a live preview, then
 * save or discard those choices in the stored camera settings. LoadCameraConfig reads the saved
 * settings, opens camera 0 at the saved resolution if no camera is open, and mirrors the enabled
 * flag into the checkbox and the preview timer. Toggling the checkbox or choosing a new resolution
 * swaps the normal menu for the Save and Cancel panel. Save writes the control values into GS and
 * persists them, and Cancel reloads the stored settings. Unloading stops the timer and the camera.
 */
using EVLELOR;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace GARROLIA_Term
{
    /// <summary>
    /// Interaction logic for pageCameraSetup.xaml
    /// </summary>
    public partial class pageCameraSetup : Page
    {  
        /// <summary>
        /// Preview timer whose running state follows the Camera Enabled checkbox.
        /// </summary>
        private DispatcherTimer Timer = new DispatcherTimer();

        public pageCameraSetup()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.CameraSetup);

            frmMain.RefreshCameraDevices();

            if (frmMain.CameraDevices.Count == 0)
            {
                frmMain.GetConfirmation(App.GlbStr.CameraNotFound, DialogType.tOk, MessageType.tWarning);
                // The device and resolution pickers are disabled, and the method returns before
                // the timer is wired, so the page stays inert.
                tbCameraDevice.IsEnabled = false;
                tbResolution.IsEnabled = false;
                return;
            }

            Timer.Interval = TimeSpan.FromMilliseconds(50);
            Timer.IsEnabled = false;
            Timer.Tick += new EventHandler(Timer_Tick);

            LoadCameraConfig();            
        }

        private void Page_Unloaded(object sender, RoutedEventArgs e)
        {
            Timer.IsEnabled = false;

            if (frmMain.Camera != null)
            {
                frmMain.StopCamera();
            }
        }

        private void tbCameraDevice_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void tbResolution_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            List<string> Res = new List<string>();
            string NewRes;

            // The resolutions offered are the keys of UsableVideoFormats.
            foreach (System.Collections.Generic.KeyValuePair<string, GARROLIA.Hardware.UsbCamera.VideoFormat> item in frmMain.UsableVideoFormats)
            {
                Res.Add(item.Key);
            }

            NewRes = frmMain.SelectItem(App.GlbStr.Resolution, Res, frmMain.CameraCurrentResolution);

            // Picking the same resolution again restarts nothing and leaves the normal menu
            // showing.
            if (NewRes != frmMain.CameraCurrentResolution)
            {
                // The camera is stopped before the format changes, and Timer_Tick restarts it on
                // the next tick because CameraStarted is then false.
                frmMain.StopCamera();
                frmMain.SelectResolution(NewRes);
                tbResolution.Text = frmMain.CameraCurrentResolution;
                ShowSaveMenu();
            } 
        }

        private void btnHWConfig_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.CameraHWConfig);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.HardwareMenu);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // The saved values are taken from the controls rather than read back from the camera.
            GS.Camera_Enabled = (bool)cbxCameraEnabled.IsChecked;
            GS.Camera_Resolution = tbResolution.Text;
            GS.SaveCameraConfig(App.LoggedUser);
            HideSaveMenu();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Restores the checkbox, timer and resolution text from the stored settings and
            // returns to the normal menu.
            LoadCameraConfig();
            HideSaveMenu();
        }

        private void LoadCameraConfig()
        {
            GS.LoadCameraConfig();

            // Camera 0 is opened at the saved resolution only when no camera is already open.
            if (frmMain.Camera == null)
            {              
                frmMain.SelectCamera(0);
                frmMain.SelectResolution(GS.Camera_Resolution);
            }

            // Setting IsChecked can raise Checked or Unchecked, which show the Save panel; the
            // HideSaveMenu call at the end undoes that during loading.
            cbxCameraEnabled.IsChecked = GS.Camera_Enabled;
            Timer.IsEnabled = GS.Camera_Enabled;

            tbResolution.Text = frmMain.CameraCurrentResolution;

            HideSaveMenu();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // The timer is paused while a frame is fetched, so slow fetches cannot overlap.
            Timer.IsEnabled = false;

            if (frmMain.Camera != null)
            {
                if (!frmMain.CameraStarted)
                {
                    frmMain.StartCamera();
                }

                imgCamera.Source = frmMain.ConvertImage(frmMain.Camera.GetBitmap());
            }

            // The timer is re-armed only while the checkbox control is enabled.
            if (cbxCameraEnabled.IsEnabled)
            {
                Timer.IsEnabled = true;
            }             
        }

        private void cbxCameraEnabled_Checked(object sender, RoutedEventArgs e)
        {
            Timer.IsEnabled = true;
            brdCamera.Visibility = Visibility.Visible;
            ShowSaveMenu();
        }

        private void cbxCameraEnabled_Unchecked(object sender, RoutedEventArgs e)
        {
            Timer.IsEnabled = false;
            // Clears the last frame so that an old image does not remain when the preview is shown
            // again.
            imgCamera.Source = null;
            brdCamera.Visibility = Visibility.Collapsed;
            ShowSaveMenu();
        }

        /// <summary>
        /// ShowSaveMenu and HideSaveMenu keep exactly one of pnlMenu and pnlSave visible at a time.
        /// </summary>
        private void ShowSaveMenu()
        {
            pnlMenu.Visibility = Visibility.Collapsed;
            pnlSave.Visibility = Visibility.Visible;
        }

        private void HideSaveMenu()
        {
            pnlSave.Visibility = Visibility.Collapsed;
            pnlMenu.Visibility = Visibility.Visible;
        }
    }
}
