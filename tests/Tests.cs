using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace InspireScanCode
{
    public class Tests : MainForm
    {
        [DllImport("libc")]
        static extern int dup2(IntPtr oldfd, int newfd);

        [Fact]
        public void ToDateTime()
        {
            Assert.Equal(new DateTime(2024, 5, 6), "2024-05-06".ToDateTime());
            Assert.Equal(DateTime.MinValue, "no date".ToDateTime());
        }

        [Fact]
        public void ScanIsTyped()
        {
            string path = Path.GetTempFileName();
            using (var file = File.OpenWrite(path))
            {
                dup2(file.SafeFileHandle.DangerousGetHandle(), 1); // stdout: the typed keys
                foreach (char c in "Ab1\r")
                {
                    var m = Message.Create(Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
                    WndProc(ref m);
                }
            }
            Assert.Equal("Ab1\n", File.ReadAllText(path));
        }
    }
}
