/*
 * Declares TWAIN constants and two sequential-layout structs for passing to native code; with no
 * methods here, only enum values and field layout matter.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalraNix
{
    #region TWAIN Enumerations

    public enum TwainCommand
    {
        Not = -1,
        Null = 0,
        TransferReady = 1,
        CloseRequest = 2,
        CloseOk = 3,
        DeviceEvent = 4
    }

    /// <summary>
    /// Single-bit Flags values combine with OR; for example, Control | Image gives 0x0003.
    /// </summary>
    [Flags]
    internal enum TwDG : int
    {
        Control = 0x0001,
        Image = 0x0002,
        Audio = 0x0004
    }

    internal enum TwOn : int
    {
        Array = 3,
        Enum = 4,
        One = 5,
        Range = 6,
        DontCare = -1
    }

    internal enum TwCap : int
    {
        XferCount = 0x0001,
        ICompression = 0x0100,
        IPixelType = 0x0101,
        IUnits = 0x0102,
        IXferMech = 0x0103
    }

    #endregion

    #region TWAIN Structures

    /// <summary>
    /// Pack = 2 places Message right after the pointer; changing packing shifts the native layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct TwEvent
    {
        public IntPtr EventPtr;
        public Int16 Message;
    }

    /// <summary>
    /// Fields follow the Win32 MSG order, with the point split into x and y.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    internal struct WINMSG
    {
        public IntPtr hwnd;
        public Int32 message;
        public IntPtr wParam;
        public IntPtr lParam;
        public Int32 time;
        public Int32 x;
        public Int32 y;
    }

    #endregion

}
