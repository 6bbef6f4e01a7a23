/*
 * Asks the Windows Restart Manager which processes hold a file open, and ends local processes by
 * name. WhoIsLocking starts a session, registers the one path, calls RmGetList once to learn the
 * count and again to fill an array of that size, then turns each process id into a Process. The
 * session is started before the try, so a failed start throws without one, while any session that
 * did start is ended in the finally even when a later step throws. localProcessKill stands apart
 * and shares no state with the lookup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;

namespace JaldaLor
{
    /// <summary>
    /// Finds the processes that hold a file open, through the Windows Restart Manager, and ends
    /// local processes by name.
    /// </summary>
    public static class FileUtil
    {
        private const int RmRebootReasonNone = 0;
        private const int CCH_RM_MAX_APP_NAME = 255;
        private const int CCH_RM_MAX_SVC_NAME = 63;
        /// <summary>
        /// Buffer lengths in characters, not counting the terminating null; each use below adds one
        /// for it.
        /// </summary>
        private const int CCH_RM_SESSION_KEY = 32;
        private const int ERROR_MORE_DATA = 234;

        [StructLayout(LayoutKind.Sequential)]
        private struct RM_UNIQUE_PROCESS
        {
            public int dwProcessId;
            public System.Runtime.InteropServices.ComTypes.FILETIME ProcessStartTime;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct RM_PROCESS_INFO
        {
            public RM_UNIQUE_PROCESS Process;
            /// <summary>
            /// The +1 holds the null terminator, so the inline string sizes match the native
            /// structure and the array elements line up.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_APP_NAME + 1)]
            public string strAppName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CCH_RM_MAX_SVC_NAME + 1)]
            public string strServiceShortName;
            public int ApplicationType;
            public uint AppStatus;
            public uint TSSessionId;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bRestartable;
        }

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmStartSession(out uint pSessionHandle, int dwSessionFlags, StringBuilder strSessionKey);

        [DllImport("rstrtmgr.dll", CharSet = CharSet.Unicode)]
        private static extern int RmRegisterResources(uint pSessionHandle, uint nFiles, string[] rgsFilenames,
            uint nApplications, [In] RM_UNIQUE_PROCESS[] rgApplications, uint nServices, string[] rgsServiceNames);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmGetList(uint dwSessionHandle, out uint pnProcInfoNeeded, ref uint pnProcInfo,
            [In, Out] RM_PROCESS_INFO[] rgAffectedApps, ref uint lpdwRebootReasons);

        [DllImport("rstrtmgr.dll")]
        private static extern int RmEndSession(uint pSessionHandle);

        /// <summary>
        /// The processes that hold path open. A process that has ended by the time it is looked up
        /// is left out.
        /// </summary>
        public static List<Process> WhoIsLocking(string path)
        {
            uint handle;
            StringBuilder key = new StringBuilder(CCH_RM_SESSION_KEY + 1);
            List<Process> processes = new List<Process>();

            // A nonzero result means no session exists, so the throw comes before the try and
            // RmEndSession is not called.
            int res = RmStartSession(out handle, 0, key);
            if (res != 0)
            {
                throw new Exception("Could not begin restart session. Unable to determine file locker.");
            }

            try
            {
                // pnProcInfo starts at 0, so the first RmGetList passes no array and only reports
                // in pnProcInfoNeeded how many entries exist.
                uint pnProcInfoNeeded, pnProcInfo = 0, lpdwRebootReasons = RmRebootReasonNone;
                string[] resources = new string[] { path };

                // Only one file is registered; no applications or services are passed.
                res = RmRegisterResources(handle, (uint)resources.Length, resources, 0, null, 0, null);
                if (res != 0)
                {
                    throw new Exception("Could not register resource.");
                }

                // The first call asks for the count; the second fills an array of that size.
                res = RmGetList(handle, out pnProcInfoNeeded, ref pnProcInfo, null, ref lpdwRebootReasons);
                // ERROR_MORE_DATA means at least one process holds the file; a result of 0 here
                // means none does, and the empty list is returned.
                if (res == ERROR_MORE_DATA)
                {
                    RM_PROCESS_INFO[] processInfo = new RM_PROCESS_INFO[pnProcInfoNeeded];
                    // The array length is passed as its capacity; on return pnProcInfo holds how
                    // many entries were actually written.
                    pnProcInfo = pnProcInfoNeeded;

                    res = RmGetList(handle, out pnProcInfoNeeded, ref pnProcInfo, processInfo, ref lpdwRebootReasons);
                    // If more processes open the file between the two calls, the array is too
                    // small, RmGetList returns an error and this throws.
                    if (res != 0)
                    {
                        throw new Exception("Could not list processes locking resource.");
                    }

                    // Bounded by the written count, so unfilled trailing entries are never read.
                    for (int i = 0; i < pnProcInfo; i++)
                    {
                        try
                        {
                            processes.Add(Process.GetProcessById(processInfo[i].Process.dwProcessId));
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                }
                else if (res != 0)
                {
                    throw new Exception("Could not list processes locking resource. Failed to get size of result.");
                }
            }
            finally
            {
                RmEndSession(handle);
            }

            return processes;
        }

        /// <summary>
        /// Ends every local process with that name. One that cannot be ended is passed over.
        /// </summary>
        public static void localProcessKill(string processName)
        {
            foreach (Process p in Process.GetProcessesByName(processName))
            {
                try
                {
                    p.Kill();
                    // Waiting means each process has exited before the next one is handled and
                    // before the method returns.
                    p.WaitForExit();
                }
                catch
                {
                }
            }
        }
    }
}
