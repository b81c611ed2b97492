/*
 * Restarts a Today screen item by setting its registry Enabled value to 0 and then back to 1,
 * broadcasting a settings-change message after each write so that running windows reread it.
 */
using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Threading;

namespace RestartManila
{
    class Program
    {
        #region DLL

        public const int HWND_BROADCAST = 0xffff;
        public const int WM_WININICHANGE = 0x001A;

        [DllImport("coredll.dll")]
        private static extern int SendMessage(IntPtr hWnd, uint msg,
         int wParam, int lParam);

        #endregion

        private static void RestartManila()
        {
            // OpenSubKey returns null when the key is missing, and SetValue then throws.
            RegistryKey _manilaRegKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Today\Items\HTC Sense", true);
            _manilaRegKey.SetValue("Enabled", 0);
            SendMessage((IntPtr)HWND_BROADCAST, WM_WININICHANGE, 242, 0);
            // The one-second pause separates the disabled and re-enabled broadcasts.
            Thread.Sleep(1000);
            _manilaRegKey.SetValue("Enabled", 1);
            SendMessage((IntPtr)HWND_BROADCAST, WM_WININICHANGE, 242, 0);
            _manilaRegKey.Close();
        }

        static void Main(string[] args)
        {
            RestartManila();
        }
    }
}
