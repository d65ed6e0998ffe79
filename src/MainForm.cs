using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InspireScanCode
{
    public class MainForm : Form
    {
        // Keeps the delegate referenced while the library may call it
        private readonly Dll_Camera.HandleChar handleChar = TypeCode;

        [STAThread]
        static void Main()
        {
            if (Dll_Camera.IsISPDevice() != 1)
            {
                MessageBox.Show("No scan device found.");
                return;
            }
            Application.Run(new MainForm());
            Dll_Camera.ISPClose();
        }

        public MainForm()
        {
            Dll_Camera.ISPOpenDevice(Handle);
        }

        protected override void WndProc(ref Message m)
        {
            if (!Dll_Camera.ISPHandleMessage(m.Msg, m.WParam, m.LParam, handleChar))
            {
                base.WndProc(ref m);
            }
        }

        private static bool TypeCode(IntPtr str)
        {
            foreach (char c in Marshal.PtrToStringUni(str))
            {
                int key = (int)Dll_Camera.VkKeyScan(c); //low byte: virtual key; 0x100: Shift
                if ((key & 0x100) != 0) Dll_Camera.keybd_event((byte)Keys.ShiftKey, 0, 0, 0);
                Dll_Camera.keybd_event((byte)key, 0, 0, 0);
                Dll_Camera.keybd_event((byte)key, 0, 2, 0); //2: KEYEVENTF_KEYUP
                if ((key & 0x100) != 0) Dll_Camera.keybd_event((byte)Keys.ShiftKey, 0, 2, 0);
            }
            return true;
        }
    }
}
