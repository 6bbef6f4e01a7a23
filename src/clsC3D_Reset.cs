using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;
using System.Diagnostics;
using Microsoft.Win32;

namespace JaldaLor
{
    /// <summary>
    /// A class containing the data and methods needed by the 
    /// Reset_Civil3D Civil 3D DalnoLio application
    /// </summary>
    public class clsC3D_Reset
    {
        /// <summary>
        /// This structure contains various paths needed by the Reset_Civil3D
        /// application. Paths include folders, bundle paths, keys, etc.
        /// </summary>
        private struct C3D_PATHS
        {
            // Registry key to the DalnoLio Civil 3D customization settings
            public string KEY_C3D;

            // folder contains WD_2016_template.dwt, Metric Rail Template English.dwt, Metric Rail Template Metric.dwt
            // C:\ Users\username\AppData\Roaming\Autodesk\C3D 2016
            public string FOLDER_ROAMING;

            // C:\ User\username\AppData\Local\Autodesk\C3D 2016
            // there is a LocalXProtected folder also that looks to be unused and unasked for
            public string FOLDER_LOCAL;

            // Folder that contains the DalnoLio Civil 3D customization bundle
            // where this bundle is installed to
            // C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016.bundle
            public string BUNDLE_DALNOLIO;

            // Folder on the network that contains this installed bundle
            public string BUNDLE_INSTALL;

            // Path to the Civil 3D program executable
            // C:\Program Files\Autodesk\AutoCAD 2016\acad.exe
            public string C3D_PATH;

            // Arguments passed to the above executable
            // /ld "C:\Program Files\Autodesk\AutoCAD 2016\\AecBase.dbx" /p "<<C3D_Imperial>>" /product "C3D"
            public string C3D_ARGS;
        }

        /// <summary>
        /// This structure contains information pertaining to
        /// data we need to know about a Civil 3D installation.
        /// This struct contains the answers to all the questions
        /// needed to do an install or check an install. 
        /// </summary>
        private struct C3D_Install_Data
        {
            // a string that contains "2014" or "2016", etc
            // for the version of Civil 3D you wish to use
            public string C3D_Version;

            // the current Windows username of the person using this toolset
            // for example, "My.Name"
            public string Username;

            // contains the paths to any existing DalnoLio shortcuts found
            // on the desktop folders
            public string[] ShortcutPaths;

            // indicates if we found any shortcuts to the DalnoLio 
            // civil 3d toolset. False means there isn't one
            public bool ShortcutsExist;

            // path to the C3D application folder
            // that contains the 2 dwt template files
            // C:\Users\username\AppData\Roaming\Autodesk\C3D 2016
            public string FolderRoaming;

            // path to the C3D TEMPLATES folder that contains 
            // many of the DalnoLio defined Civil 3D settings    
            // C:\Users\username\AppData\Local\Autodesk\C3D 2016
            public string FolderLocal;

            // locations of the user folders, where true means they exist
            public bool FolderRoamingExists;
            public bool FolderLocalExists;

            // does the bundle folder exist in our standard location?
            public bool BundleDalnoLioExists;

            // does the bundle install folder exist? These are the dalnolio RD_ folders
            // containing the civil 3d resources such as templates, etc 
            public bool BundleInstalledExists;

            // if we found the acad.exe file and external variables dbx file
            public bool C3DInstalled;

            // are shortcuts to start Civil 3D found on the desktop
            public bool C3DShortcutsExist;

            // did we find the necessary registry key
            public bool RegKeyDefined;
        }

        /// <summary>
        /// This is storage for all the paths we need to reference and install with
        /// </summary>
        private C3D_PATHS myPaths;

        /// <summary>
        /// This is storage for all the DalnoLio C3D installation data
        /// </summary>
        private C3D_Install_Data myData;

        /// <summary>
        /// This constructor creates the default settings
        /// for version 2016
        /// </summary>
        public clsC3D_Reset()
        {
            SetCivil3DVersion(2016); // default to 2016 
        }

        /// <summary>
        /// Getter that returns the version of C3D being used
        /// </summary>
        public string C3DVersion
        {
            get
            {
                if (string.IsNullOrEmpty(myData.C3D_Version))
                {
                    return "UNDEFINED";
                }
                else
                {
                    return "Civil 3D " + myData.C3D_Version;
                }
            }
        }


        /// <summary>
        /// Getter that returns whether the Civil 3D registry key is defined
        /// </summary>
        public bool RegKeyDefined
        {
            get { return myData.RegKeyDefined; }
        }

        /// <summary> 
        /// Getter that returns whether the dalnolio bundle folder exists
        /// </summary>
        public bool DalnoLioBundleExists
        {
            get { return myData.BundleDalnoLioExists; }
        }

        /// <summary>
        /// Getter that returns whether the dalnolio bundle installation folder exists on the network
        /// </summary>
        public bool DalnoLioBundleInsallExists
        {
            get { return myData.BundleInstalledExists; }
        }

        /// <summary>
        /// Getter that returns whether the LOCAL TEMPLATES folder exists
        /// </summary>
        public bool FolderLocalExists
        {
            get { return myData.FolderLocalExists; }
        }

        /// <summary>
        /// Getter that returns whether the APP ROAMING folder exists
        /// </summary>
        public bool FolderRoamingExists
        {
            get { return myData.FolderRoamingExists; }
        }

        /// <summary>
        /// Getter that returns if we found DalnoLio shortcuts in Civil 3D
        /// </summary>
        public bool C3DShortcutsExists
        {
            get { return myData.C3DShortcutsExist; }
        }

        /// <summary>
        /// Getter that returns whether Civil 3D is found installed
        /// </summary>
        public bool C3DInstalled
        {
            // return true if the path found exists, or false otherwise
            get { return myData.C3DInstalled; }
        }

        /// <summary>
        /// Getter that returns path to c3d
        /// </summary>
        public string C3DPath
        {
            get { return myPaths.C3D_PATH; }
        }

        /// <summary>
        /// Getter that returns c3d arguments
        /// </summary>
        public string C3DArguments
        {
            get { return myPaths.C3D_ARGS; }
        }

        /// <summary>
        /// Getter that returns the username of the current computer
        /// </summary>
        public string Username
        {
            get { return myData.Username; }
        }

        /// <summary>
        /// Simple method to close the Reset state form we display,
        /// and display status messages.
        /// </summary>
        /// <param name="bValue">True if want the string status message to be shown, false if want the "cancelled" string status message</param>
        /// <param name="strMessage">String message to show if bValue is true</param>
        private void CloseStatus(bool bValue, string strMessage)
        {
            // The status form is closed and the reference cleared, so ResetCivil3D must create a
            // new form on every run.
            modMain.myResetStatus.Close();
            modMain.myResetStatus = null;

            if (bValue)
            {
                Interaction.MsgBox(strMessage, MsgBoxStyle.OkOnly);
            }
            else if (modMain.CancelProcess)
            {
                Interaction.MsgBox(Messages.ProcessingCancelled, MsgBoxStyle.OkOnly);
            }
        }

        /// <summary>
        /// This is the work horse method, that deletes all dalnolio folders and keys from the computer
        /// </summary>
        /// <returns>True if successful, or false if not</returns>
        public bool ResetCivil3D()
        {
            // CancelProcess is not reset here, so a cancel left over from an earlier run stops
            // this reset right after the registry step.
            modMain.myResetStatus = new frmResetStatus();

            modMain.myResetStatus.lblMajor.Text = "Resetting";
            modMain.myResetStatus.lblMinor.Text = string.Empty;

            modMain.myResetStatus.pBar.Minimum = 0;
            // The bar has seven positions but the steps only set values 1 to 6, so it never shows
            // as full before it closes.
            modMain.myResetStatus.pBar.Maximum = 7;
            modMain.myResetStatus.pBar.Increment(1);
            modMain.myResetStatus.pBar.Value = 0;

            modMain.myResetStatus.Show();

            try
            {
                // registry keys
                modMain.myResetStatus.pBar.Value = 1;
                modMain.myResetStatus.lblMajor.Text = "Resetting";
                modMain.myResetStatus.lblMinor.Text = "Registry Keys";
                System.Windows.Forms.Application.DoEvents();

                // RegKeyDefined was sampled in SetCivil3DVersion; if the key appeared since then,
                // it is not removed.
                if (myData.RegKeyDefined)
                {
                    // The result is ignored; failures are swallowed inside RemoveKeyTree, so a key
                    // that cannot be deleted does not stop the later steps.
                    RemoveKeyTree(RegKeyType.CurrentUser, myPaths.KEY_C3D);
                }

                // do some generic canceling for each step
                System.Windows.Forms.Application.DoEvents();

                if (modMain.CancelProcess)
                {
                    CloseStatus(false, string.Empty);

                    return false;
                }

                // roaming
                modMain.myResetStatus.pBar.Value = 2;
                modMain.myResetStatus.lblMajor.Text = "Resetting";
                modMain.myResetStatus.lblMinor.Text = "Roaming Folders";
                System.Windows.Forms.Application.DoEvents();

                if (myData.FolderRoamingExists)
                {
                    // This is a recursive delete that throws on any locked file, jumps to the
                    // catch and skips all the remaining steps, leaving the removal part-done.
                    System.IO.Directory.Delete(myData.FolderRoaming, true);
                }

                // do some generic canceling for each step
                System.Windows.Forms.Application.DoEvents();

                if (modMain.CancelProcess)
                {
                    CloseStatus(false, string.Empty);

                    return false;
                }

                // local
                modMain.myResetStatus.pBar.Value = 3;
                modMain.myResetStatus.lblMajor.Text = "Resetting";
                modMain.myResetStatus.lblMinor.Text = "Local Folders";
                System.Windows.Forms.Application.DoEvents();

                if (myData.FolderLocalExists)
                {
                    // Local is deleted after Roaming, so a failure here leaves Roaming already
                    // gone while the bundle and shortcuts stay.
                    System.IO.Directory.Delete(myData.FolderLocal, true);
                }

                // do some generic canceling for each step
                System.Windows.Forms.Application.DoEvents();

                if (modMain.CancelProcess)
                {
                    CloseStatus(false, "");

                    return false;
                }

                // bundle
                modMain.myResetStatus.pBar.Value = 4;
                modMain.myResetStatus.lblMajor.Text = "Resetting";
                modMain.myResetStatus.lblMinor.Text = "Bundle";
                System.Windows.Forms.Application.DoEvents();

                if (myData.BundleDalnoLioExists)
                {
                    System.IO.Directory.Delete(myPaths.BUNDLE_DALNOLIO, true);
                }

                // do some generic canceling for each step
                System.Windows.Forms.Application.DoEvents();

                if (modMain.CancelProcess)
                {
                    CloseStatus(false, "");

                    return false;
                }

                // shortcuts
                modMain.myResetStatus.pBar.Value = 5;
                modMain.myResetStatus.lblMajor.Text = "Resetting";
                modMain.myResetStatus.lblMinor.Text = "Shortcut";
                System.Windows.Forms.Application.DoEvents();

                if (myData.ShortcutsExist)
                {
                    int i;

                    int intMin = Information.LBound(myData.ShortcutPaths, 1);
                    int intMax = Information.UBound(myData.ShortcutPaths, 1);

                    // ShortcutPaths holds only matches found when the version was set; a shortcut
                    // removed since then makes File.Delete do nothing, since it does not throw on
                    // missing files.
                    for (i = intMin; i <= intMax; i++)
                    {
                        System.IO.File.Delete(myData.ShortcutPaths[i]);
                    }
                }

                // do some generic canceling for each step
                System.Windows.Forms.Application.DoEvents();

                if (modMain.CancelProcess)
                {
                    CloseStatus(false, string.Empty);

                    return false;
                }

                // temp downloads folder which may be left over
                modMain.myResetStatus.pBar.Value = 6;
                modMain.myResetStatus.lblMajor.Text = "Resetting";
                modMain.myResetStatus.lblMinor.Text = "DalnoLio Downloads";
                System.Windows.Forms.Application.DoEvents();

                // This folder path is fixed and does not depend on the version, so it is removed
                // for every version.
                if (System.IO.Directory.Exists(@"C:\DalnoLio\Downloads"))
                {
                    System.IO.Directory.Delete(@"C:\DalnoLio\Downloads", true);
                }

                // do some generic canceling for each step
                System.Windows.Forms.Application.DoEvents();

                if (modMain.CancelProcess)
                {
                    CloseStatus(false, string.Empty);

                    return false;
                }
            }
            catch (Exception ex)
            {
                // When HideReset is set, errors are closed silently and only the false return
                // reports them.
                CloseStatus(!modMain.HideReset, ex.Message);
                return false;
            }

            CloseStatus(!modMain.HideReset, "DalnoLio settings removed");
            return true;
        }

        /// <summary>
        /// This method determines what the correct settings should be
        /// based on the version of Civil3D being used.
        /// This is the main method that defines and determines all 
        /// paths and suggested installation targets for C3D.
        /// </summary>
        /// <param name="VersionYear">Year of Civil3D version, such as 2014 or 20)16</param>
        public bool SetCivil3DVersion(int VersionYear)
        {
            switch (VersionYear)
            {
                case 2014:
                    myPaths.BUNDLE_INSTALL = @"N:\PDS\C3D\Stnd\c3d2014_Install_B1\B1_USWI2014Install.bundle";
                    myPaths.BUNDLE_DALNOLIO = @"C:\ProgramData\Autodesk\ApplicationPlugins\B1_DalnoLioModules.bundle";
                    myPaths.C3D_ARGS = "/ld \"C:\\Program Files\\Autodesk\\Autodesk AutoCAD Civil 3D 2014\\AecBase.dbx\" /p \"<<C3D_Imperial>>\"";
                    myPaths.C3D_PATH = @"C:\Program Files\Autodesk\Autodesk AutoCAD Civil 3D 2014\acad.exe";
                    // FOLDER_LOCAL starts with "Local" because it is joined to the parent of the
                    // Roaming AppData folder, which is AppData itself.
                    myPaths.FOLDER_LOCAL = @"Local\Autodesk\C3D 2014";
                    myPaths.FOLDER_ROAMING = @"Autodesk\C3D 2014";
                    myPaths.KEY_C3D = @"Software\Autodesk\AutoCAD\R19.1\ACAD-D000:409";
                    break;

                case 2016:
                    // path to the installation bundle on the network drive
                    myPaths.BUNDLE_INSTALL = @"N:\PDS\C3D\Stnd\C3D2016_Setup\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle";

                    // C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016.bundle
                    myPaths.BUNDLE_DALNOLIO = @"C:\ProgramData\Autodesk\ApplicationPlugins\DalnoLio2016A.bundle";

                    // /ld "C:\Program Files\Autodesk\AutoCAD 2016\\AecBase.dbx" /p "<<C3D_Imperial>>" /product "C3D"
                    myPaths.C3D_ARGS = "/ld \"C:\\Program Files\\Autodesk\\AutoCAD 2016\\\\AecBase.dbx\" /p \"<<C3D_Imperial>>\" /product \"C3D\"";

                    // C:\Program Files\Autodesk\AutoCAD 2016\acad.exe
                    myPaths.C3D_PATH = @"C:\Program Files\Autodesk\AutoCAD 2016\acad.exe";

                    // path to local templates folder which contains 2 templates <project info> and
                    // "Metric Rail Templates English", and "Metric Rail Templates Metric"
                    // C:\Users\My Name\AppData\Local\Autodesk\C3D 2016
                    myPaths.FOLDER_LOCAL = @"Local\Autodesk\C3D 2016";

                    // contains 3 folders, templates, style sheets, and autocad. These folders
                    // contain a number of files.
                    // C:\Users\My Name\AppData\Roaming\Autodesk\C3D 2016
                    myPaths.FOLDER_ROAMING = @"Autodesk\C3D 2016";

                    // The key is opened under HKEY_CURRENT_USER, so only the running user's
                    // settings are found and reset.
                    myPaths.KEY_C3D = @"Software\Autodesk\AutoCAD\R20.1\ACAD-F000:409";
                    break;

                // An unsupported year leaves the paths and flags from any earlier call in place,
                // so ResetCivil3D would act on them.
                default:
                    myData.C3D_Version = "UNDEFINED";
                    return false;
            }
            myData.C3D_Version = VersionYear.ToString();

            myData.Username = Interaction.Environ("USERNAME");

            // This one-slot array is replaced by FindDalnoLioShortcuts, which always assigns a new
            // array.
            myData.ShortcutPaths = new string[1];

            // Shortcuts are matched against the bare year string, so this has to follow the
            // assignment of C3D_Version.
            myData.ShortcutsExist = FindDalnoLioShortcuts(ref myData.ShortcutPaths, myData.C3D_Version);

            // C:\Users\username\AppData\Roaming\Autodesk\C3D 2016
            myData.FolderRoaming = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), myPaths.FOLDER_ROAMING);

            // C:\Users\username\AppData\Local\Autodesk\C3D 2016
            myData.FolderLocal = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            myData.FolderLocal = System.IO.Path.Combine(myData.FolderLocal, myPaths.FOLDER_LOCAL);

            // bool if these folders exist
            myData.FolderLocalExists = System.IO.Directory.Exists(myData.FolderLocal);
            myData.FolderRoamingExists = System.IO.Directory.Exists(myData.FolderRoaming);

            // bool if civil 3d exists
            myData.C3DInstalled = System.IO.File.Exists(myPaths.C3D_PATH);

            // bool if dalnolio bundle folder exists
            myData.BundleInstalledExists = System.IO.Directory.Exists(myPaths.BUNDLE_INSTALL);
            myData.BundleDalnoLioExists = System.IO.Directory.Exists(myPaths.BUNDLE_DALNOLIO);

            // bool for registry key path exists
            myData.RegKeyDefined = this.IsKeyDefined(RegKeyType.CurrentUser, myPaths.KEY_C3D);

            return true;
        }

        /// <summary>
        /// This method iterates through the desktop folders and searches for any file
        /// whose name contains the case-insensitive strings "Civil", "3D", "DalnoLio"
        /// and our version number, for example, <code>2016</code>
        /// </summary>
        /// <param name="fileArray">An output array to contain any files found</param>
        /// <param name="C3DVersion">"2016", etc version number</param>
        /// <returns>True if any files are found</returns>
        private bool FindDalnoLioShortcuts(ref string[] fileArray, string C3DVersion)
        {
            List<string> strList = new List<string>();

            // Get Civil 3D shortcuts in the user's desktop link
            this.FindShortcuts(System.Environment.SpecialFolder.DesktopDirectory, ref strList);
            FindShortcuts(System.Environment.SpecialFolder.CommonDesktopDirectory, ref strList);

            // return the array
            fileArray = strList.ToArray();

            return strList.Count > 0;
        }

        /// <summary>
        /// Worker method for FindDalnoLioShortcuts that searches through the passed Folder
        /// looking for files containing values for "Civil", "3D", "DalnoLio"
        /// and specific C3D version. For example, "2014".
        /// </summary>
        /// <param name="DesktopPath">Desktop folder to scan</param>
        /// <param name="strList">List of strings to contain found C3D shortcuts</param>
        private void FindShortcuts(Environment.SpecialFolder DesktopPath, ref List<string> strList)
        {
            string strDesktop = Environment.GetFolderPath(DesktopPath);
            // A desktop folder that does not exist (Mono's common desktop is "") has no shortcuts.
            if (!System.IO.Directory.Exists(strDesktop))
            {
                return;
            }

            // Only the desktop's top level is searched; shortcuts in subfolders are not found. An
            // unreadable desktop throws out of SetCivil3DVersion and the constructor.
            string[] myFiles = System.IO.Directory.GetFiles(strDesktop);

            int i;
            int intMin = Information.LBound(myFiles, 1);
            int intMax = Information.UBound(myFiles, 1);

            for (i = intMin; i <= intMax; i++)
            {
                // write all the files in the directory to the
                // debug window for reference (in case anything is missed)
                Debug.Print(myFiles[i]);

                // look for files that contain civil, 3d, the version and dalnolio
                // in their path, ignoring case
                if (Strings.InStr(myFiles[i], "civil", CompareMethod.Text) > 0)
                {
                    if (Strings.InStr(myFiles[i], "3d", CompareMethod.Text) > 0)
                    {
                        if (Strings.InStr(myFiles[i], myData.C3D_Version, CompareMethod.Text) > 0)
                        {
                            if (Strings.InStr(myFiles[i], "dalnolio", CompareMethod.Text) > 0)
                            {
                                strList.Add(myFiles[i]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method determines if the provided Registry key exists for discovery
        /// and possible reset. 
        /// </summary>
        /// <param name="KeyType">Type of Windows registry key, with CurrentUser being most common key type</param>
        /// <param name="keyName">Name of the key to search for</param>
        /// <returns>True if registry key exists, false if not or if any exception is encountered</returns>
        private bool IsKeyDefined(RegKeyType KeyType, string keyName)
        {
            // The registry key to be deleted
            RegistryKey regKey;

            try
            {
                // attempt to open the key, based on passed type
                switch (KeyType)
                {
                    case RegKeyType.CurrentConfig:
                        regKey = Registry.CurrentConfig.OpenSubKey(keyName, false);
                        break;
                    case RegKeyType.CurrentUser:
                        regKey = Registry.CurrentUser.OpenSubKey(keyName, false);
                        break;
                    case RegKeyType.LocalMachine:
                        regKey = Registry.LocalMachine.OpenSubKey(keyName, false);
                        break;
                    case RegKeyType.Root:
                        regKey = Registry.ClassesRoot.OpenSubKey(keyName, false);
                        break;
                    case RegKeyType.Users:
                        regKey = Registry.Users.OpenSubKey(keyName, false);
                        break;

                    // should never be executed
                    default:
                        regKey = null;
                        break;
                }
            }
            catch
            {
                // exception error message suppressed as is a designed and
                // expected error for when the key doesn't exist
                return false;
            }

            // if nothing is returned, we have an error and need to
            // return false. The key was only opened to test for it, so it is closed here.
            regKey?.Close();
            return !Information.IsNothing(regKey);
        }

        /// <summary>
        /// This method removes the single specified registry key from the given KeyType.
        /// This is the common approach to removing keys, but will not work if the key
        /// has subkeys present, in which case, use the <code>RemoveKeyTree</code> method.
        /// </summary>
        /// <param name="KeyType">Type of Windows registry key, with CurrentUser being most common key type</param>
        /// <param name="keyName">Name of the key to delete</param>
        /// <returns>True if key is successfully removed, or false if any error encountered or remove fails</returns>
        private bool RemoveKey(RegKeyType KeyType, string keyName)
        {
            try
            {
                // attempt to delete the key, based on passed type
                switch (KeyType)
                {
                    case RegKeyType.CurrentConfig:
                        Registry.CurrentConfig.DeleteSubKey(keyName);
                        break;
                    case RegKeyType.CurrentUser:
                        // DeleteSubKey throws when the key has subkeys or does not exist; both
                        // come back here as false.
                        Registry.CurrentUser.DeleteSubKey(keyName);
                        break;
                    case RegKeyType.LocalMachine:
                        Registry.LocalMachine.DeleteSubKey(keyName);
                        break;
                    case RegKeyType.Root:
                        Registry.ClassesRoot.DeleteSubKey(keyName);
                        break;
                    case RegKeyType.Users:
                        Registry.Users.DeleteSubKey(keyName);
                        break;
                }

                return true;
            }
            catch
            {
                // exception error message suppressed as is a designed and
                // expected error for when the key doesn't exist
                return false;
            }
        }
	
        /// <summary>
        /// This method removes the key tree, which means that the specified key
        /// and all its subkeys are removed from the registry. This method is
        /// typically used for 'running user' keys that are in the user profile
        /// registry settings. This method is opposed to normal key deletion.
        /// </summary>
        /// <param name="KeyType">Type of Windows registry key, with CurrentUser being most common key type</param>
        /// <param name="keyName">Name of the key to delete</param>
        /// <returns></returns>
        /// <remarks>
        /// I used a try statement here as I didn't think I had a better idea to handle
        /// an error condition that would normally be thrown when trying to access a key
        /// that did not exist.
        /// </remarks>
        private bool RemoveKeyTree(RegKeyType KeyType, string keyName)
        {
            try
            {
                switch (KeyType)
                {
                    case RegKeyType.CurrentConfig:
                        Registry.CurrentConfig.DeleteSubKeyTree(keyName);
                        break;
                    case RegKeyType.CurrentUser:
                        // DeleteSubKeyTree throws on a missing key in .NET Framework 4.6, so a
                        // missing key makes this return false.
                        Registry.CurrentUser.DeleteSubKeyTree(keyName);
                        break;
                    case RegKeyType.LocalMachine:
                        Registry.LocalMachine.DeleteSubKeyTree(keyName);
                        break;
                    case RegKeyType.Root:
                        Registry.ClassesRoot.DeleteSubKeyTree(keyName);
                        break;
                    case RegKeyType.Users:
                        Registry.Users.DeleteSubKeyTree(keyName);
                        break;
                }
                return true;
            }
            catch
            {
                // ignore the error here because this method is called when deleting registry keys
                // and not finding one may be a common error when the user hasn't performed an
                // installation yet to create one. This is usually an acceptable error to ignore.
                return false;
            }
        }

        /// <summary>
        /// Takes an input folder, replicates it to the new desired path,
        /// searching all subpaths and subfolders, copying over all files and
        /// possibly changing base path names if the <code>oldName</code>
        /// and <code>newName</code> variables are not identical. 
        /// </summary>
        /// <param name="inPath">Input path to be copied to outPath</param>
        /// <param name="outPath">Output path where files will be copied to</param>
        /// <param name="oldName">String that may be contained in inPath that we want to change to newName</param>
        /// <param name="newName">If the strings oldName and newName are not identical, the path basename will be changed.</param>
        /// <returns>True if successful, false if any error occurs</returns>
        /// <remarks>
        /// The calling method should return an error if this method returns <code>False</code>.
        /// </remarks>
        private bool CopyFolder(string inPath, string outPath, string oldName, string newName)
        {
            // just in case, throw up an error
            try
            {
                // verify that input folder exists
                if (!System.IO.Directory.Exists(inPath))
                {
                    return false;
                }

                // verify that the output folder (or any subfolder) chain exists
                // and create folder if it doesn't
                if (!System.IO.Directory.Exists(outPath))
                {
                    System.IO.Directory.CreateDirectory(outPath);
                    if (!System.IO.Directory.Exists(outPath))
                    {
                        return false;
                    }
                }

                // iterate the input directory and copy the files to 
                // the output directory
                int i;
                int intMin;
                int intMax;
                string filePath;
                string newPath;
                string oldPath;
                // This comparison throws on a null oldName; the catch then turns that into false
                // before any copy is made.
                bool bPerformNameChange = !oldName.Equals(newName);

                // copy all files
                string[] FileArray = System.IO.Directory.GetFiles(inPath);
                string[] folderArray = System.IO.Directory.GetDirectories(inPath);

                intMin = Information.LBound(FileArray, 1);
                intMax = Information.UBound(FileArray, 1);

                // copy the files to the new directory, which must first
                // exist to be successful
                for (i = intMin; i <= intMax; i++)
                {
                    // Despite its name, GetFolderFromPath gives the last path segment, which for a
                    // file is its name with extension.
                    filePath = GetFolderFromPath(FileArray[i]);

                    // Existing files in outPath are overwritten.
                    System.IO.File.Copy(FileArray[i], System.IO.Path.Combine(outPath, filePath), true);

                    // if path names are being changed, rename the current path
                    // to the new path
                    if (bPerformNameChange)
                    {
                        filePath = GetBaseName(FileArray[i]);

                        // The test is made on the name without extension, but Replace works on the
                        // full output path, so an oldName that also appears in outPath gets
                        // replaced there too, and the move can target another folder.
                        if (filePath.Contains(oldName))
                        {
                            oldPath = System.IO.Path.Combine(outPath, GetFolderFromPath(FileArray[i]));

                            newPath = oldPath.Replace(oldName, newName);

                            // File.Move throws when the target already exists, e.g. from an
                            // earlier copy, which aborts the remaining copy.
                            System.IO.File.Move(oldPath, newPath);
                        }
                    }
                }

                // now create and copy directories
                intMin = Information.LBound(folderArray, 1);
                intMax = Information.UBound(folderArray, 1);

                for (i = intMin; i <= intMax; i++)
                {
                    filePath = GetFolderFromPath(folderArray[i]);

                    oldPath = System.IO.Path.Combine(outPath, filePath);

                    System.IO.Directory.CreateDirectory(oldPath);

                    if (bPerformNameChange)
                    {
                        if (filePath.Contains(oldName))
                        {
                            filePath = filePath.Replace(oldName, newName);

                            newPath = System.IO.Path.Combine(outPath, filePath);

                            // Directory.Move throws when the renamed folder already exists, so
                            // running this twice with the same names fails at this step.
                            System.IO.Directory.Move(oldPath, newPath);
                        }
                    }

                    // now copy this directory
                    CopyFolder(folderArray[i], System.IO.Path.Combine(outPath, filePath), oldName, newName);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// This utility method simplifies extracting a folder name from a full path name
        /// </summary>
        /// <param name="inPath">String directory path with folders in them</param>
        /// <returns>Last folder in path, or an empty string on any error</returns>
        private string GetFolderFromPath(string inPath)
        {
            try
            {
                // split the path at each '\' character
                string[] tempArray = inPath.Split('\\');

                // extract out filename and extension
                return tempArray[Information.UBound(tempArray, 1)];
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This utility method simplifies extracting a base file name
        /// </summary>
        /// <param name="inFileName">String full path filename</param>
        /// <returns>Base filename of passed path, or empty string on any error</returns>
        private string GetBaseName(string inFileName)
        {
            try
            {
                string[] tempArray = inFileName.Split('\\');
                string filePath = tempArray[Information.UBound(tempArray, 1)];

                // extract out filename and extension
                tempArray = filePath.Split('.');
                // The part before the first dot is taken, so "a.b.dwt" gives "a" and ".cfg" gives
                // an empty string.
                return tempArray[Information.LBound(tempArray, 1)];
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// This utility method simplifies extracting a file extension
        /// from the input file. 
        /// </summary>
        /// <param name="inFileName">Path to file with extension</param>
        /// <returns>The extension of the file without the ".", or empty string on any error</returns>
        private string GetExtension(string inFileName)
        {
            try
            {
                string[] tempArray = inFileName.Split('\\');
                string filePath = tempArray[Information.UBound(tempArray, 1)];

                // extract out extension
                tempArray = filePath.Split('.');
                // The part after the last dot is taken, and a name without a dot returns the whole
                // name rather than an empty string.
                return tempArray[Information.UBound(tempArray, 1)];
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Registry Key Types
        /// </summary>
        private enum RegKeyType
        {
            CurrentUser,
            LocalMachine,
            Root,
            CurrentConfig,
            Users,
        }
    }
}
