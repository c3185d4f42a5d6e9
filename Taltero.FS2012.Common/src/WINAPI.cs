/*
 * Declares P/Invoke entry points in user32 for window handling (capture release, messages, showing
 * and foregrounding) and in mpr for network drive connections. NetworkDrive wraps
 * WNetAddConnection2 so that a caller passes only the share path, drive name and credentials.
 */
using System;
using System.Runtime.InteropServices;

namespace Taltero.FS2012.Common
{
    /// <summary>
    /// The Windows calls the program makes (user32, mpr).
    /// </summary>
    public class WINAPI
    {
        /// <summary>
        /// Passed as nCmdShow to ShowWindow, it restores a minimized or maximized window to its
        /// normal size and place.
        /// </summary>
        public const int SW_RESTORE = 9;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        /// <summary>
        /// The IntPtr overload carries pointer-sized parameters and result, which the int form
        /// would cut to 32 bits in a 64-bit process.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Connects a network share to a local drive name.
        /// </summary>
        public class NetworkDrive
        {
            private const int RESOURCETYPE_DISK = 1;

            [StructLayout(LayoutKind.Sequential)]
            private struct NETRESOURCE
            {
                public int dwScope;
                public int dwType;
                public int dwDisplayType;
                public int dwUsage;
                public string lpLocalName;
                public string lpRemoteName;
                public string lpComment;
                public string lpProvider;
            }

            [DllImport("mpr.dll")]
            private static extern int WNetAddConnection2(ref NETRESOURCE netResource, string password, string userName, int flags);

            [DllImport("mpr.dll")]
            public static extern int WNetCancelConnection2(string name, int flags, int force);

            /// <summary>
            /// Returns 0 on success, else the Windows error number.
            /// </summary>
            public int MapNetworkDrive(string unc, string drive, string user, string password)
            {
                NETRESOURCE resource = new NETRESOURCE();
                resource.dwType = RESOURCETYPE_DISK;
                resource.lpLocalName = drive;
                resource.lpRemoteName = unc;
                // Flags 0 makes a connection that is not remembered for later logons; the other
                // fields stay zero or null, so Windows picks the provider itself.
                return WNetAddConnection2(ref resource, password, user, 0);
            }
        }
    }
}
