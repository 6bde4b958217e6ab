/*
 * Small data holders for camera code: an event argument that carries a newly captured frame as a
 * Bitmap, a wrapper for a device's name, moniker string, index and category, and a wrapper for one
 * supported frame size with its maximum frame rate.
 */
using System;
using System.Drawing;

namespace ZalraNix
{
    /// <summary>
    /// 用于Tag返回的用于封装需返回的参数
    /// </summary>
    public class NewFrameEventArgs : EventArgs {

        private Bitmap m_newFrame;

        public NewFrameEventArgs(Bitmap bitmap)
        {
            m_newFrame = bitmap;
        }

        public Bitmap NewFrame
        {
            get
            {
                return m_newFrame;
            }
        }
    }

    /// <summary>
    /// Wrapper object for device information
    /// </summary>
    public class DeviceInfo
    {
        public string Name;
        public string MonikerString;
        public int Index;
        /// <summary>
        /// The three-argument constructor sets this to Guid.Empty; nothing outside the class can
        /// read it.
        /// </summary>
        private Guid Category;

        public DeviceInfo(string name, string monikerString, int index)
            : this(name, monikerString, index, Guid.Empty)
        {
        }

        public DeviceInfo(string _name, string _monikerString, int _index, Guid _category)
        {
            Name = _name;
            MonikerString = _monikerString;
            Index = _index;
            Category = _category;
        }

        /// <summary>
        /// Returning Name makes list controls and debuggers show the device name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Wrapper object for device capability information
    /// </summary>
    public class DeviceCapabilityInfo
    {
        public System.Drawing.Size FrameSize;
        public int MaxFrameRate;

        public DeviceCapabilityInfo(System.Drawing.Size frameSize, int maxFrameRate)
        {
            FrameSize = frameSize;
            MaxFrameRate = maxFrameRate;
        }
        public override string ToString()
        {
            // A 640x480 size at 30 gives "640x480  30fps", with two spaces before the rate.
            return string.Format("{0}x{1}  {2}fps", FrameSize.Width, FrameSize.Height, MaxFrameRate);
        }
    }
}
