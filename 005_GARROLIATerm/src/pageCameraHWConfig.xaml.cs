/*
 * Lets the user pick one of the camera's adjustable properties, shows its range, step and default
 * on a slider, and applies a manual value or switches the property to automatic, while a live
 * preview keeps running. On load the device list is refreshed and, if a camera exists, the 50 ms
 * preview timer is wired, camera 0 is opened at the saved resolution when none is open, and the
 * first property from frmMain.CamProps is shown. ActPropName and ActProp hold the chosen property
 * that the picker, slider and Set and Auto buttons all share. Unloading stops the timer and the
 * camera.
 */
using GARROLIA.Hardware.DirectShow;
using Property = GARROLIA.Hardware.UsbCamera.PropertyItems.Property;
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
    /// Interaction logic for pageCameraHWConfig.xaml
    /// </summary>
    public partial class pageCameraHWConfig : Page
    {
        /// <summary>
        /// Drives the live preview; it is only enabled at the end of LoadCameraConfig, after a
        /// camera has been selected.
        /// </summary>
        private DispatcherTimer Timer = new DispatcherTimer();

        /// <summary>
        /// Keys of frmMain.CamProps in enumeration order, rebuilt on each LoadCameraConfig; the
        /// first key becomes the initial selection.
        /// </summary>
        private List<string> PropNames = new List<string>();
        private string ActPropName = "";
        /// <summary>
        /// Stays null until a property is chosen, which btnSet_Click and btnAuto_Click check before
        /// calling SetValue.
        /// </summary>
        private Property ActProp;

        public pageCameraHWConfig()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            lblPageHeader.Content = frmMain.GetPageHeader(GARROLIAFrame.CameraHWConfig);

            frmMain.RefreshCameraDevices();

            // With no device, the method returns before the Tick handler is attached, so no
            // preview runs.
            if (frmMain.CameraDevices.Count == 0)
            {
                frmMain.GetConfirmation(App.GlbStr.CameraNotFound, DialogType.tOk, MessageType.tWarning);
                return;
            }

            // A 50 ms interval gives at most about 20 frames per second, and fewer when a tick's
            // work takes longer, because the timer is paused during each tick.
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

        private void Timer_Tick(object sender, EventArgs e)
        {
            // The timer is paused during the fetch and re-armed afterwards, so a slow GetBitmap
            // cannot stack up ticks.
            Timer.IsEnabled = false;

            if (frmMain.Camera != null)
            {
                if (!frmMain.CameraStarted)
                {
                    frmMain.StartCamera();
                }

                imgCamera.Source = frmMain.ConvertImage(frmMain.Camera.GetBitmap());
            }

            Timer.IsEnabled = true;
        }

        private void LoadCameraConfig()
        {
            GS.LoadCameraConfig();

            // Camera 0 is opened at the saved resolution only when no camera is open; a camera
            // that is already open keeps its current selection.
            if (frmMain.Camera == null)
            {              
                frmMain.SelectCamera(0);
                frmMain.SelectResolution(GS.Camera_Resolution);
            }

            // Called before CamProps is enumerated below.
            frmMain.CheckCameraProperties();

            PropNames = new List<string>();

            foreach (KeyValuePair<string, Property> item in frmMain.CamProps)
            {
                PropNames.Add(item.Key);
            }

            // With no properties, ActProp stays null and the editor fields keep their initial
            // content, but the preview timer still starts.
            if (PropNames.Count > 0)
            {
                ActPropName = PropNames[0];
                ActProp = frmMain.CamProps[ActPropName];
                ShowActProp();
            }

            Timer.IsEnabled = true;
        }

        private void ShowActProp()
        {
            if (ActProp != null)
            {
                tbProperty.Text = ActPropName;

                lblMin.Text = ActProp.Min.ToString();
                lblMax.Text = ActProp.Max.ToString();
                // The slider range and tick spacing come from the property; for example, Min -64,
                // Max 64 and Step 1 give 129 positions.
                sldValue.Minimum = ActProp.Min;
                sldValue.Maximum = ActProp.Max;
                sldValue.TickFrequency = ActProp.Step;
                lblDefault.Text = ActProp.Default.ToString();
                // If Default equals the slider's current value, setting it below raises no
                // ValueChanged event, so the label stays empty.
                lblCurrent.Text = "";
                // The slider starts at the default rather than the camera's present value, and
                // nothing is sent to the camera until Set is pressed.
                sldValue.Value = ActProp.Default;
                btnAuto.Visibility = frmMain.BoolToVisibilityHidden(ActProp.CanAuto);
            }
        }

        private void tbProperty_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (PropNames.Count == 0) return;
            // The current name is passed as the preselection, and the returned name is used
            // directly as a key into CamProps.
            ActPropName = frmMain.SelectItem(App.GlbStr.Property, PropNames, ActPropName, ItemSelectionMode.One);
            ActProp = frmMain.CamProps[ActPropName];
            ShowActProp();
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            frmMain.ChangeFrameSrc(GARROLIAFrame.BackToPrevious);
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void sldValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Convert.ToInt32 rounds to the nearest integer, with halves going to even, so 12.6
            // shows 13 and 12.5 shows 12.
            lblCurrent.Text = Convert.ToInt32(sldValue.Value).ToString();
        }

        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ActProp != null)
                {
                    // The (int) cast truncates toward zero, so a slider value of 12.6 is sent as
                    // 12 with the Manual flag.
                    ActProp.SetValue(CameraControlFlags.Manual, (int)sldValue.Value);                    
                }
                else
                {
                    frmMain.GetConfirmation("Select a property!", DialogType.tOk, MessageType.tWarning);
                }
            }
            catch(Exception ex)
            {
                // Errors from the camera are shown in an error dialog instead of escaping the
                // click handler.
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }

        private void btnAuto_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ActProp != null && ActProp.CanAuto)
                {
                    // The value 0 is passed alongside the Auto flag, and the label shows "Auto"
                    // instead of a number.
                    ActProp.SetValue(CameraControlFlags.Auto, 0);
                    lblCurrent.Text = "Auto";
                }
            }
            catch (Exception ex)
            {
                frmMain.GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
        }
    }
}
