/*
 * Starts the application and holds static fields that the forms share. It also manages a plug-in
 * bundle folder for each supported year (2014, 2016 and 2018). Each year maps to a fixed folder
 * under C:\ProgramData\Autodesk\ApplicationPlugins that is either enabled (".bundle" suffix) or
 * disabled (".disabled_bundle" suffix). Switching between the two states is done by renaming the
 * folder. Any other year returns false before the disk is touched. Enable and disable report
 * problems in a message box, while the remove, folder-creation and copy helpers catch exceptions
 * silently and return false.
 */
using System;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

// End of Imports

namespace JaldaLor
{
    internal static class modMain
    {
        public static frmMain myMain;
        public static int C3D_VersionYear;
        public static int ClearCache_C3D_VersionYear;
        public static clsAppSettings myAppSettings = new clsAppSettings();
        public static clsIniFile myIni = new clsIniFile();
        public static frmResetCivil3D myReset = null;
        public static frmClearCache myClearCache = null;
        public static frmUpdates myUpdates = null;
        public static frmREX myRex = null;
        public static frmResetStatus myResetStatus = null;
        public static clsC3D_Reset myResetData = new clsC3D_Reset();
        public static clsC3D_ClearCache myClearCacheData = new clsC3D_ClearCache();
        /// <summary>
        /// These process-wide flags keep the defaults shown here until other code changes them, so
        /// every form that reads them sees the same value.
        /// </summary>
        public static bool CancelProcess = false;
        public static bool isClosing = false;
        public static bool HideReset = false;
        public static bool ShowUpdates = true;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its dialogs and COM-based controls.
        /// Application.Run blocks until the main form closes, and that ends the process.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMain());
        }

        /// <summary>
        /// Returns true only when the enabled ".bundle" folder for that year exists.
        /// Directory.Exists returns false rather than throwing when the path is missing or
        /// unreadable, so this method never raises an exception. For example, 2017 returns false
        /// immediately.
        /// </summary>
        public static bool BundleExists(int versionYear)
        {
            string bundlePath = string.Empty;
            switch (versionYear)
            {
                case 2014:
                    {
                        bundlePath = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.bundle";
                        break;
                    }

                case 2016:
                    {
                        bundlePath = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle";
                        break;
                    }

                case 2018:
                    {
                        bundlePath = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.bundle";
                        break;
                    }

                default:
                    {
                        return false;
                    }
            }

            return Directory.Exists(bundlePath);
        }

        /// <summary>
        /// The result depends only on whether one configuration file exists on the mapped N: drive.
        /// If the drive is not mapped, the result is false. Debug.Print writes only in debug
        /// builds, so a failure here is invisible in a release build.
        /// </summary>
        public static bool IsDalnoLioComputer()
        {
            try
            {
                return File.Exists(@"N:\PDS\C3D\Stnd\c3d2016_Setup\WiConfig\wiconfig.ini");
            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// This is the mirror of BundleExists for the ".disabled_bundle" name. Both methods can
        /// return true for the same year if both folders exist at once.
        /// </summary>
        public static bool BundleExistsDisabled(int versionYear)
        {
            string bundlePath = string.Empty;
            switch (versionYear)
            {
                case 2014:
                    {
                        bundlePath = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.disabled_bundle";
                        break;
                    }

                case 2016:
                    {
                        bundlePath = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.disabled_bundle";
                        break;
                    }

                case 2018:
                    {
                        bundlePath = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.disabled_bundle";
                        break;
                    }

                default:
                    {
                        return false;
                    }
            }

            return Directory.Exists(bundlePath);
        }

        /// <summary>
        /// Enabling means renaming the disabled folder to the enabled name. Directory.Move throws
        /// if the destination already exists, so when both folders are present the move fails, a
        /// message shows the enabled path, false is returned, and both folders are left as they
        /// were.
        /// </summary>
        public static bool BundleEnable(int versionYear)
        {
            string bundlePathDisabled = string.Empty;
            string bundlePathEnabled = string.Empty;
            switch (versionYear)
            {
                case 2014:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.disabled_bundle";
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.bundle";
                        break;
                    }

                case 2016:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.disabled_bundle";
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle";
                        break;
                    }

                case 2018:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.disabled_bundle";
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.bundle";
                        break;
                    }

                default:
                    {
                        return false;
                    }
            }

            // With no disabled folder there is nothing to rename. The user is told which path was
            // missing.
            if (!Directory.Exists(bundlePathDisabled))
            {
                Interaction.MsgBox(Messages.BundleFileNotFound + bundlePathDisabled, MsgBoxStyle.OkOnly);
                return false;
            }

            try
            {
                Directory.Move(bundlePathDisabled, bundlePathEnabled);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(Messages.ExceptionEnablingBundleFile + ex.Message + "\r\n" + bundlePathEnabled, MsgBoxStyle.OkOnly);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disabling renames the enabled folder to the disabled name. Unlike BundleEnable, this
        /// method first clears any disabled folder already present, because Directory.Move cannot
        /// overwrite an existing destination.
        /// </summary>
        public static bool BundleDisable(int versionYear)
        {
            // These are declared without initial values. That is allowed because each year case
            // assigns both and the default case returns, so both are definitely assigned at the
            // checks below.
            string bundlePathDisabled, bundlePathEnabled;
            switch (versionYear)
            {
                case 2014:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.disabled_bundle";
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.bundle";
                        break;
                    }

                case 2016:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.disabled_bundle";
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle";
                        break;
                    }

                case 2018:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.disabled_bundle";
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.bundle";
                        break;
                    }

                default:
                    {
                        return false;
                    }
            }

            if (!Directory.Exists(bundlePathEnabled))
            {
                Interaction.MsgBox(Messages.DalnoLioBundleFileNotFound + bundlePathEnabled, MsgBoxStyle.OkOnly);
                return false;
            }

            // A disabled copy that already exists is treated as a leftover and deleted recursively
            // before the move. If that delete fails, the method returns before moving, so the
            // enabled bundle stays in place and keeps loading.
            if (Directory.Exists(bundlePathDisabled))
            {
                try
                {
                    Directory.Delete(bundlePathDisabled, true);
                }
                catch (Exception ex)
                {
                    Interaction.MsgBox(Messages.ExceptionRemovingOrphanedDalnoLioBundleFile + ex.Message + "\r\n" + bundlePathDisabled, MsgBoxStyle.OkOnly);
                    return false;
                }

                try
                {
                    Directory.Move(bundlePathEnabled, bundlePathDisabled);
                }
                catch (Exception ex)
                {
                    Interaction.MsgBox(Messages.ExceptionDisablingDalnoLioBundleFile + ex.Message + "\r\n" + bundlePathDisabled, MsgBoxStyle.OkOnly);
                    return false;
                }
            }

            else
            {
                // No leftover disabled copy exists, so the rename can go straight ahead.
                try
                {
                    Directory.Move(bundlePathEnabled, bundlePathDisabled);
                }
                catch (Exception ex)
                {
                    Interaction.MsgBox(Messages.ExceptionDisablingDalnoLioBundleFile + ex.Message + "\r\n" + bundlePathDisabled, MsgBoxStyle.OkOnly);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Deletes the enabled folder and all of its contents. It returns true both when the folder
        /// was removed and when it was already absent. Any exception, such as a locked file inside
        /// the bundle, gives false with no message, and the folder may then be only partly deleted.
        /// </summary>
        public static bool BundleRemove(int versionYear)
        {
            string bundlePathEnabled = string.Empty;
            switch (versionYear)
            {
                case 2014:
                    {
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.bundle";
                        break;
                    }

                case 2016:
                    {
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle";
                        break;
                    }

                case 2018:
                    {
                        bundlePathEnabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.bundle";
                        break;
                    }

                default:
                    {
                        return false;
                    }
            }

            try
            {
                if (Directory.Exists(bundlePathEnabled))
                {
                    Directory.Delete(bundlePathEnabled, true);
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Same contract as BundleRemove, applied to the ".disabled_bundle" folder.
        /// </summary>
        public static bool BundleDisabledRemove(int versionYear)
        {
            string bundlePathDisabled = string.Empty;
            switch (versionYear)
            {
                case 2014:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.disabled_bundle";
                        break;
                    }

                case 2016:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.disabled_bundle";
                        break;
                    }

                case 2018:
                    {
                        bundlePathDisabled = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2018A.disabled_bundle";
                        break;
                    }

                default:
                    {
                        return false;
                    }
            }

            try
            {
                if (Directory.Exists(bundlePathDisabled))
                {
                    Directory.Delete(bundlePathDisabled, true);
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Returns true when the folder already exists or is created. Directory.CreateDirectory
        /// also creates any missing parent folders. An invalid path or denied access is caught and
        /// turns into false.
        /// </summary>
        public static bool CreateDestinationFolder(string outPath)
        {
            try
            {
                if (Directory.Exists(outPath))
                {
                    return true;
                }
                else
                {
                    Directory.CreateDirectory(outPath);
                }

                return true;
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// The copy overwrites an existing target. A missing source, a locked target or a missing
        /// destination folder throws, and that becomes false. The destination folder can be
        /// prepared beforehand with CreateDestinationFolder.
        /// </summary>
        public static bool CopyDBFile(string inPath, string outPath)
        {
            try
            {
                File.Copy(inPath, outPath, true);
                return true;
            }
            catch
            {
            }
            return false;
        }
    }
}
