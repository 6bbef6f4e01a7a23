/*
 * Keeps report-wide state in static fields and offers helpers to end Excel sessions and open the
 * help page. InitReports fills myAppSettings, mySettings and myDialogs; until it runs they stay
 * null, so code reading them must come after it.
 */
using System.Diagnostics;
using System.IO;

namespace JaldaLor
{
    public static class modEarthMain
    {
        public const string REPORT_APP_NAME = "DalnoLio Civil 3D 2018 Reports";
        public static clsAppSettings myAppSettings;
        public static clsAppSettings.ApplicationSettings mySettings;
        public static clsFormDialogs myDialogs;

        public static void InitReports()
        {
            myAppSettings = new clsAppSettings();
            // mySettings is the snapshot LoadSettings returns at this call; nothing here reloads
            // it later.
            mySettings = myAppSettings.LoadSettings();
            myDialogs = new clsFormDialogs();
        }

        public static void KillExcel()
        {
            // The outer catch covers a failure to list processes, so the method then returns
            // quietly.
            try
            {
                // Kills the hidden Excel sessions that automation leaves; an Excel with a window
                // shown is the user's own, with workbooks this add-in did not open. A process that
                // fails to end does not stop the others.
                foreach (Process p in Process.GetProcessesByName("EXCEL"))
                {
                    try
                    {
                        // WaitForExit after Kill blocks until that process has ended before the
                        // loop moves on.
                        if (p.MainWindowHandle == System.IntPtr.Zero) { p.Kill(); p.WaitForExit(); }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        public static void CloseExcel()
        {
            using (clsApp_Excel myExcel = new clsApp_Excel())
            {
                myExcel.IsRunning(true, false);
            }
        }

        public static void OpenHelp()
        {
            string msBundleIniFile = "C:\\ProgramData\\Autodesk\\ApplicationPlugins\\DalnoLio2018A.bundle\\Contents\\Resources\\deploywiconfig.ini";
            string sDefaultHelpSite = "http://kb.example/Content/c3d/mcro-rpt/rpt.htm";
            string sHelpSite;

            using (clsIniFile myInitFile = new clsIniFile())
            {
                // The ReportHelp key in the KNOWLEDGE_BASE section is read only when the ini file
                // exists, with the built-in site passed as the default argument.
                if (File.Exists(msBundleIniFile))
                    sHelpSite = myInitFile.GetINIString("KNOWLEDGE_BASE", "ReportHelp", msBundleIniFile, sDefaultHelpSite);
                else
                    sHelpSite = sDefaultHelpSite;
            }
            Process.Start(sHelpSite);
        }
    }
}
