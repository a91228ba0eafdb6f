/*
 * Starts the dialog with only one instance allowed. A named mutex detects an instance that is
 * already running. If one is found, its window is located by title, brought to the foreground, and
 * this process exits. Otherwise the form runs, and any exception that escapes it is shown in a
 * message box.
 */
using System;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using Microsoft.Win32;

using CustKey;
using CustKey.Properties;

namespace CustKey
{
    static class Program
    {
        public const int NATIVE_ERROR_ALREADY_EXISTS = 183;

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool InitialOwner, string MutexName);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool ReleaseMutex(IntPtr hMutex);

        [DllImport("coredll.dll")]
        static extern IntPtr FindWindow(IntPtr className, string windowName);
        [DllImport("coredll.dll")]
        internal static extern int SetForegroundWindow(IntPtr hWnd);
        [DllImport("coredll.dll")]
        private static extern bool SetWindowPos(IntPtr hwnd, int hwnd2, int x, int y, int cx, int cy, int uFlags);

        [MTAThread]
        static void Main()
        {
            if (IsInstanceRunning() == true)
            {
                IntPtr hwnd;
                // The title must match the form's Text exactly, double space included; if no
                // window matches, hwnd is zero.
                hwnd = FindWindow(IntPtr.Zero, "Programmable  Key Button Setting");
                Program.SetForegroundWindow(hwnd);

                return;
            }

            try
            {
                Application.Run(new CustKey());
            }
            catch
            {
                MessageBox.Show("Fail to run CustKey()\r\nClosing this application.", "Fatal Application Error");
            }
        }

        public static bool IsInstanceRunning()
        {
            IntPtr hMutex;
            // CreateMutex returns a handle even when the name already exists, so the last-error
            // code is what tells the two cases apart. The handle stays open while this process
            // runs, so a later launch finds the name.
            hMutex = Program.CreateMutex(IntPtr.Zero, true, "CustKey");
            if (hMutex == IntPtr.Zero)
            {
                // This is thrown from the call in Main before its try block, so that block does
                // not catch it.
                throw new ApplicationException("Failure creating mutex: " + Marshal.GetLastWin32Error().ToString("X"));
            }

            if (Marshal.GetLastWin32Error() == NATIVE_ERROR_ALREADY_EXISTS)
            {
                return true;
            }

            return false;
        }
    }
}
