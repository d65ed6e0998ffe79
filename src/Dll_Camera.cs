using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InspireScanCode
{
    /// <summary>
    /// All members are static imports, so the instance constructor adds nothing.
    /// </summary>
    public class Dll_Camera
    {
        public Dll_Camera() { } //空构造函数

        /// <summary>
        /// get Keycode
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "VkKeyScan")]
        public static extern Keys VkKeyScan(char ch);

        /// <summary>
        /// keybd_event, simulates a keystroke through Windows
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern bool keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);//模拟键盘

        //-------------------------------------------------
        //透传dll函数封装
        //-------------------------------------------------
        public delegate bool HandleChar(IntPtr str);

        /// <summary>
        /// The native library returns a byte rather than a bool, so callers compare the result
        /// themselves; the file is located at runtime and a missing library fails on first call.
        /// </summary>
        [DllImport("IspFaker.dll", EntryPoint = "IsISPDevice")]
        public static extern byte IsISPDevice();

        /// <summary>
        /// The callback delegate is passed to native code; the caller must keep it referenced while
        /// the library may invoke it, or it can be collected.
        /// </summary>
        [DllImport("IspFaker.dll", EntryPoint = "ISPHandleMessage", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern bool ISPHandleMessage(int _message, IntPtr WPARAM, IntPtr LPARAM, HandleChar _handleChar);

        /// <summary>
        /// Startup function
        /// </summary>
        [DllImport("IspFaker.dll", EntryPoint = "ISPOpenDevice")]
        public static extern bool ISPOpenDevice(IntPtr hWnd);

        /// <summary>
        /// End function
        /// </summary>
        [DllImport("IspFaker.dll", EntryPoint = "ISPClose")]
        public static extern bool ISPClose();
    }
}
