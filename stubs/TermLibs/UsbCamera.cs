// STAND-IN for the USB camera library GARROLIA.Hardware (UsbCamera over DirectShow), which can't be had here.
// No camera is attached: FindDevices finds none, so the terminal's camera stays off (frmMain.InitCamera
// returns when no device is found). A UsbCamera made for a format still answers Start/Stop/Pause and hands out a
// blank frame, so a caller that has one works the same. Only the members 005 calls are present.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GARROLIA.Hardware.DirectShow
{
    public enum CameraControlProperty { Pan = 0, Tilt, Roll, Zoom, Exposure, Iris, Focus }

    public enum VideoProcAmpProperty { Brightness = 0, Contrast, Hue, Saturation, Sharpness, Gamma, ColorEnable, WhiteBalance, BacklightCompensation, Gain }

    [Flags]
    public enum CameraControlFlags { None = 0, Auto = 1, Manual = 2 }
}

namespace GARROLIA.Hardware
{
    using GARROLIA.Hardware.DirectShow;

    public class UsbCamera
    {
        public class VideoFormat
        {
            public string MajorType { get; set; } = "";
            public string SubType { get; set; } = "";
            public Size Size { get; set; }

            public override string ToString()
            {
                return MajorType + " " + SubType + " " + Size.Width + "x" + Size.Height;
            }
        }

        public class PropertyItems
        {
            public class Property
            {
                public bool Available { get; set; }
                public int Min { get; set; }
                public int Max { get; set; }
                public int Step { get; set; }
                public int Default { get; set; }
                public bool CanAuto { get; set; }
                public int Value { get; private set; }
                public CameraControlFlags Flags { get; private set; }

                public void SetValue(CameraControlFlags flag, int value)
                {
                    Flags = flag;
                    Value = value;
                }
            }

            private readonly Dictionary<string, Property> items = new Dictionary<string, Property>();

            private Property Get(string name)
            {
                Property p;
                if (!items.TryGetValue(name, out p))
                {
                    p = new Property();
                    items.Add(name, p);
                }
                return p;
            }

            public Property this[CameraControlProperty prop] { get { return Get("CC_" + prop); } }
            public Property this[VideoProcAmpProperty prop] { get { return Get("VP_" + prop); } }
        }

        /// <summary>The names of the video input devices: none here.</summary>
        public static string[] FindDevices()
        {
            return new string[0];
        }

        /// <summary>The formats a device offers: none here, as there is no device.</summary>
        public static VideoFormat[] GetVideoFormat(int cameraIndex)
        {
            return new VideoFormat[0];
        }

        public int CameraIndex { get; private set; }
        public VideoFormat Format { get; private set; }
        public PropertyItems Properties { get; private set; }
        public bool Running { get; private set; }

        public UsbCamera(int cameraIndex, VideoFormat format)
        {
            CameraIndex = cameraIndex;
            Format = format;
            Properties = new PropertyItems();
        }

        public void Start() { Running = true; }

        public void Stop() { Running = false; }

        public void Pause() { Running = false; }

        /// <summary>The current frame: a blank one of the format's size (no sensor here).</summary>
        public Bitmap GetBitmap()
        {
            int w = Math.Max(1, Format == null ? 1 : Format.Size.Width);
            int h = Math.Max(1, Format == null ? 1 : Format.Size.Height);
            return new Bitmap(w, h);
        }
    }
}
