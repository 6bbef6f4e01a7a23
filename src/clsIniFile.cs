/*
 * Reads and writes a SourcePath/DestinationPath pair in a named INI section through the Win32
 * profile string functions. Loading from a missing file writes the given defaults out, which
 * creates the file. Saving also stamps the section with today's date. Disposal releases nothing.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
namespace JaldaLor
{
    public class clsIniFile : IDisposable
    {
        public struct INI_DATA
        {
            public string SourcePath;
            public string DestinationPath;
        }
        /// <summary>
        /// Filled by LoadIniSection. Being a struct, it is returned as a copy.
        /// </summary>
        INI_DATA myData;

        #region "API Functions"
        [DllImport("kernel32.dll")]
        extern static int GetPrivateProfileString(string lpApplicationName, string lpKeyName, string lpDefault,
            System.Text.StringBuilder lpReturnedString, int nSize, string lpFileName);
        [DllImport("kernel32.dll")]
        extern static int WritePrivateProfileString(string lpApplicationName, string lpKeyName, string lpString, string lpFileName);
        #endregion

        public bool IniExists(string iniFile)
        {
            return File.Exists(iniFile);
        }
        /// <summary>
        /// When the file exists, keys that are absent fall back to DefaultSetting. Otherwise the
        /// defaults are returned and also written.
        /// </summary>
        public INI_DATA LoadIniSection(string iniFile, string SectionName, ref INI_DATA DefaultSetting)
        {
            if (File.Exists(iniFile))
            {
                myData.SourcePath = GetINIString(SectionName, "SourcePath", iniFile, DefaultSetting.SourcePath);
                myData.DestinationPath = GetINIString(SectionName, "DestinationPath", iniFile, DefaultSetting.DestinationPath); 
            }
            else
            {
                myData.SourcePath = DefaultSetting.SourcePath;
                myData.DestinationPath = DefaultSetting.DestinationPath;
                SetINIString(SectionName,"SourcePath",iniFile, myData.SourcePath);
                SetINIString(SectionName, "DestinationPath", iniFile, myData.DestinationPath);
            }
            return myData;
        }
        /// <summary>
        /// Returns true even when a write reports failure, because SetINIString's results are not
        /// checked; only an exception gives false.
        /// </summary>
        public bool SaveIniSection(string iniFile, string SectionName, ref INI_DATA iniSettings)
        {
            try
            {
                SetINIString(SectionName, "SourcePath", iniFile, iniSettings.SourcePath);
                SetINIString(SectionName, "DestinationPath", iniFile, iniSettings.DestinationPath);
                // The date is written in the current culture's short date format.
                SetINIString(SectionName, "LastReplication",iniFile, DateTime.Today.ToShortDateString());
                return true;
            }
            catch
            {
                return false;
            }
        }
        public string GetINIString(string SectionName, string keyName, string iniFile, string defaultValue)
        {
            // The buffer holds 500 characters, so a longer value comes back truncated.
            System.Text.StringBuilder retvalue = new System.Text.StringBuilder(500);
            GetPrivateProfileString(SectionName, keyName, defaultValue, retvalue, retvalue.Capacity, iniFile);
            return retvalue.ToString();
        }
        public bool SetINIString(string SectionName, string keyName, string iniFile, string keyValue)
        {
            try
            {
                // The API returns 0 when the write fails.
                int iWrite = WritePrivateProfileString(SectionName, keyName, keyValue, iniFile);
                return iWrite != 0;
            }
            catch
            {
                return false;
            }
        }

        #region "IDisposable Support"
        private bool disposedValue; 

        /// <summary>
        /// Sets the flag only; no resources are held.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                }
            }
            disposedValue = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
