using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic;

namespace JaldaLor
{
    /// <summary>
    /// A class containing the data and methods needed by the 
    /// ClearCache Civil 3D DalnoLio application
    /// </summary>
    public class clsC3D_ClearCache
    {
        /// <summary>
        /// Defines all the paths needed for deleting temp and cache data
        /// from Civil 3D
        /// </summary>
        private struct CachePaths
        {
            // a string that contains "2014" or "2016", etc
            // for the version of Civil 3D you wish to use
            public string C3D_Version;

            // a string that contains the path to the DalnoLio temp folder
            // C:\DalnoLio\Stnd\temp
            public string DalnoLioTempPath;

            // a string that contains the path to the user temp folder
            // C:\Users\yourProfile.Local\Autodesk\AutoCAD 2012\R18.2\enu
            public string UserTempPath;

            // a folder that contains the map cache files
            // C:\ProgramData\Autodesk\C3D 2012\MapCache
            public string MapCachePath;

            // whether or not each of these paths currently exists
            // this value is determined on object creation
            public bool DalnoLioTempExists;
            public bool MapCacheExists;
            public bool UserTempExists;

            // the current Windows username of the person using this toolset
            public string Username;

            // the path to the Civil 3D executable
            // By default is C:\Program Files\Autodesk\Autodesk AutoCAD Civil 3D 2012\acad.exe
            public string C3DPath;

            // whether the C3D executable exists in the above path
            // this is determined on object creation
            public bool C3DInstalled;
        }

        /// <summary>
        /// storage for our paths
        /// </summary>
        CachePaths myData;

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
        /// Getter that returns the path to the dalnolio temp folder
        /// </summary>
        public string DalnoLioTempPath
        {
            get { return myData.DalnoLioTempPath; }
        }

        /// <summary>
        /// Getter that returns the path to the user temp folder
        /// </summary>
        public string UserTempPath
        {
            get { return myData.UserTempPath; }
        }

        /// <summary>
        /// Getter that returns the path to the map cache folder
        /// </summary>

        public string MapCachePath
        {
            get { return myData.MapCachePath; }
        }

        /// <summary>
        /// Getter that returns whether or not the DalnoLio temp folder exists
        /// </summary>
        public bool DalnoLioTempExists
        {
            // return true if the path found exists, or false otherwise
            get { return myData.DalnoLioTempExists;  }
        }

        /// <summary>
        /// Getter that returns whether or not the user temp folder exists
        /// </summary>
        public bool UserTempExists
        {
            get { return myData.UserTempExists; }
        }

        /// <summary>
        /// Getter that returns whether or not the map cache folder exists
        /// </summary>
        public bool MapCacheExists
        {
            get { return myData.MapCacheExists; }
        }

        public bool C3DInstalled
        {
            get { return myData.C3DInstalled;  }
        }

        /// <summary>
        /// This constructor simply creates the default path settings
        /// for the Civil 3D 2016 version.
        /// </summary>
        public clsC3D_ClearCache() 
        {
            // Any year other than 2014, 2016 or 2018 leaves the paths unset and the version
            // "UNDEFINED", so the constructor relies on 2016 being one of the handled cases.
            SetCivil3DVersion(2016);  // default to 2016 Civil 3D version
        }

        /// <summary>
        /// This method determines what the correct settings should be
        /// based on the version of Civil3D being used.
        /// </summary>
        /// <param name="VersionYear">Year of Civil3D version, such as 2014 or 20)16</param>
        public bool SetCivil3DVersion(int VersionYear)
        {
            switch (VersionYear)
            {
                case 2014:
                    myData.MapCachePath = @"C:\ProgramData\Autodesk\C3D 2014\MapCache";
                    myData.DalnoLioTempPath = @"C:\DalnoLio\Stnd\temp";
                    myData.C3DPath = @"C:\Program Files\Autodesk\Autodesk AutoCAD Civil 3D 2014\acad.exe";
                    break;

                case 2016:
                    myData.MapCachePath = @"C:\ProgramData\Autodesk\C3D 2016\MapCache";
                    myData.DalnoLioTempPath = @"C:\DalnoLio\Stnd\temp";
                    myData.C3DPath = @"C:\Program Files\Autodesk\AutoCAD 2016\acad.exe";
                    break;

                case 2018:
                    myData.MapCachePath = @"C:\ProgramData\Autodesk\C3D 2018\MapCache";
                    myData.DalnoLioTempPath = @"C:\DalnoLio\Stnd\temp";
                    myData.C3DPath = @"C:\Program Files\Autodesk\AutoCAD 2018\acad.exe";
                    break;

                // The paths from any earlier successful call are kept here, and so are the
                // existence flags, so only C3DVersion shows that the year was rejected.
                default:
                    myData.C3D_Version = "UNDEFINED";
                    return false;
            }

            myData.C3D_Version = VersionYear.ToString();
            // The user temp path comes from the TEMP environment variable of this process, not
            // from the Civil 3D profile, so the third clearing pass empties the whole user temp
            // folder.
            myData.UserTempPath = Interaction.Environ("TEMP");

            myData.Username = Interaction.Environ("USERNAME");

            // The existence flags are sampled once here and are not refreshed after clearing; call
            // this method again to re-check them.
            myData.C3DInstalled = System.IO.File.Exists(myData.C3DPath);

            myData.MapCacheExists = System.IO.Directory.Exists(myData.MapCachePath);
            myData.DalnoLioTempExists = System.IO.Directory.Exists(myData.DalnoLioTempPath);
            myData.UserTempExists = System.IO.Directory.Exists(myData.UserTempPath);

            return true;
        }

        /// <summary>
        /// This is the method to call to clear all Civil 3D temp and cache data out.
        /// </summary>
        /// <param name="VersionYear">Year of Civil3D version, such as 2014 or 20)16</param>
        public bool ClearCache(int VersionYear)
        {
            // An unsupported year clears nothing: the paths an earlier call left behind are not
            // this year's.
            if (!SetCivil3DVersion(VersionYear))
            {
                ShowMain();
                return false;
            }

            // Cancel is reset before the form is shown, so a cancel left over from an earlier run
            // cannot stop this one at its first check.
            modMain.CancelProcess = false;

            modMain.myClearCache.Show();

            // pass 1 - delete files in dalnolio\temp
            if (DeleteFilesFromFolder(myData.DalnoLioTempPath))
            {
                // pass 2 - delete folders in dalnolio temp
                DeleteFolders(myData.DalnoLioTempPath);
            }

            // Cancel is only checked between folders and inside the delete loops, so a cancel
            // pressed during a folder enumeration takes effect at the next loop step.
            if (modMain.CancelProcess)
            {
                Interaction.MsgBox(Messages.ProcessingCancelled, MsgBoxStyle.OkOnly);

                ShowMain();

                return false;
            }

            // pass 1 - delete files in MapCache
            if (DeleteFilesFromFolder(myData.MapCachePath))
            {
                // pass 2 - delete folders in mapcache
                DeleteFolders(myData.MapCachePath);
            }

            if (modMain.CancelProcess)
            {
                Interaction.MsgBox(Messages.ProcessingCancelled, MsgBoxStyle.OkOnly);

                ShowMain();

                return false;
            }

            // pass 1 - delete files in Temp
            if (DeleteFilesFromFolder(myData.UserTempPath))
            {
                // pass 2 - delete folders in temp
                DeleteFolders(myData.UserTempPath);
            }

            if (modMain.CancelProcess)
            {
                Interaction.MsgBox(Messages.ProcessingCancelled, MsgBoxStyle.OkOnly);

                ShowMain();

                return false;
            }

            ShowMain();

            Interaction.MsgBox(Messages.ClearCacheCompleted, MsgBoxStyle.OkOnly);

            return true;
        }

        /// <summary>
        /// Simple method to display the main form when done
        /// </summary>
        public void ShowMain()
        {
            // The progress bar is reset before the form is hidden so that the next run does not
            // start from a stale value.
            modMain.myClearCache.pBar.Value = modMain.myClearCache.pBar.Minimum;
            
            modMain.myClearCache.Hide();

            modMain.myMain.Show();
        }

        /// <summary>
        /// Deletes all folders contained within inPath. Folders are not deleted
        /// if they are not empty. ie, this method clears out all empty subdirectories.
        /// </summary>
        /// <param name="inPath">The path to clear the folders from</param>
        /// <returns></returns>
        public bool DeleteFolders(string inPath)
        {
            // check that the directory exists
            if (!System.IO.Directory.Exists(inPath))
            {
                return false;
            }

            // DoEvents repaints the labels and also lets the Cancel button set CancelProcess while
            // this runs on the UI thread.
            modMain.myClearCache.lblMajor.Text = inPath;
            modMain.myClearCache.lblMinor.Text = "Pass 2 - Deleting Folders";
            System.Windows.Forms.Application.DoEvents();

            // use a list and the recursive method to find all the folders in this
            // directory and its subdirectories
            List<string> folderList;

            // check for anti-virus or some other app locking up deep folder subdirectories
            try
            {
                // The whole subfolder tree is enumerated before anything is deleted, so a single
                // unreadable subfolder makes the enumeration throw and nothing under inPath gets
                // deleted.
                folderList = new List<string>(System.IO.Directory.EnumerateDirectories(inPath, "*", System.IO.SearchOption.AllDirectories));
            }
            catch (Exception ex)
            {
                // if there is an exception, check if this is an 'msdtadmin' exception, 
                // which is a virus protection thing that gets installed for some reason
                // and that exists only after a computer restart.
                if (System.IO.Directory.Exists(System.IO.Path.Combine(inPath, "msdtadmin")))
                {
                    // This message is shown only when an msdtadmin folder sits directly under
                    // inPath; a deeper one falls through to the generic message.
                    Interaction.MsgBox(Messages.Exception + ex.Message + "\r\n" + inPath + Messages.ContainsTheFolderMsdtadmin + "\r\n" +
                        Messages.YouMayNeedAdministrativeRightsToRemoveTheFolder + "\r\n" +
                        Messages.PleaseConsultYourITStaffForAssistanceInRemovingThisFolderManually, MsgBoxStyle.OkOnly);
                }
                else
                {
                    Interaction.MsgBox(Messages.Exception + ex.Message + "\r\n" + Messages.PleaseCloseAllOtherOpenApplicationsAndTryClearCacheAgain, MsgBoxStyle.OkOnly);
                }

                // Returning false here makes ClearCache move on to the next folder rather than
                // stop.
                return false;
            }

            // now iterate through folder list

            // create an array
            string[] strArray = folderList.ToArray();

            int i;
            // For a C# array LBound is always 0 and UBound is Length - 1, so an empty folder gives
            // intMin 0 and intMax -1, and the loop runs zero times.
            int intMin = Information.LBound(strArray, 1);
            int intMax = Information.UBound(strArray, 1);

            modMain.myClearCache.pBar.Minimum = intMin;
            // Maximum is the item count, e.g. 5 folders give a range of 0 to 5 so that five steps
            // fill the bar; an empty folder gives 0 to 0.
            modMain.myClearCache.pBar.Maximum = intMax + 1;

            modMain.myClearCache.pBar.Step = 1;

            // delete array in reverse order
            for (i = intMax; i >= intMin; i += -1)
            {
                modMain.myClearCache.pBar.PerformStep();
                System.Windows.Forms.Application.DoEvents();

                if (modMain.CancelProcess)
                {
                    // An early return on cancel leaves the labels and the bar as they are;
                    // ShowMain resets the bar afterwards.
                    return false;
                }

                // Directory.Delete without the recursive flag throws on a non-empty folder, so
                // folders that still hold undeletable files stay and are skipped by the catch.
                if (System.IO.Directory.Exists(strArray[i]))
                {
                    try
                    {
                        System.IO.Directory.Delete(strArray[i]);
                    }
                    catch
                    {
                        // ignore any exception here
                        // because access may be denied by OS 
                        // to delete folder
                    }
                }
            }

            modMain.myClearCache.lblMajor.Text = string.Empty;
            modMain.myClearCache.lblMinor.Text = string.Empty;

            modMain.myClearCache.pBar.Value = intMin;
            System.Windows.Forms.Application.DoEvents();

            return true;
        }

        /// <summary>
        /// This method deletes all the files from the path provided
        /// </summary>
        /// <param name="inPath">The path containing the files to be deleted</param>
        /// <returns></returns>
        public bool DeleteFilesFromFolder(string inPath)
        {
            // check that the directory exists
            if (!System.IO.Directory.Exists(inPath))
            {
                return false;
            }

            modMain.myClearCache.lblMajor.Text = inPath;
            modMain.myClearCache.lblMinor.Text = "Pass 1 - Deleting Files";
            System.Windows.Forms.Application.DoEvents();

            // use a list and the recursive method to find all the files in this
            // directory and its subdirectories
            List<string> fileList;


            // check for anti-virus or some other app locking up deep folder subdirectories
            try
            {
                // The "*.*" pattern matches every file, including files with no extension, because
                // of the Windows wildcard rules.
                fileList = new List<string>(System.IO.Directory.EnumerateFiles(inPath, "*.*", System.IO.SearchOption.AllDirectories));
            }
            catch (Exception ex)
            {
                // if there is an exception, check if this is an 'msdtadmin' exception, 
                // which is a virus protection thing that gets installed for some reason
                // and that exists only after a computer restart.
                if (System.IO.Directory.Exists(System.IO.Path.Combine(inPath, "msdtadmin")))
                {
                    Interaction.MsgBox(Messages.Exception + ex.Message + "\r\n" + inPath + Messages.ContainsTheFolderMsdtadmin + "\r\n" +
                        Messages.YouMayNeedAdministrativeRightsToRemoveTheFolder + "\r\n" +
                        Messages.PleaseConsultYourITStaffForAssistanceInRemovingThisFolderManually, MsgBoxStyle.OkOnly);
                }
                else
                {
                    Interaction.MsgBox(Messages.Exception + ex.Message + "\r\n" + Messages.PleaseCloseAllOtherOpenApplicationsAndTryClearCacheAgain, MsgBoxStyle.OkOnly);
                }

                // A false result also makes the caller skip pass 2 for this folder, so its
                // subfolders are left in place.
                return false;
            }

            // now iterate through file list


            // create an array
            string[] strArray = fileList.ToArray();

            int i;
            int intMin = Information.LBound(strArray, 1);
            int intMax = Information.UBound(strArray, 1);

            modMain.myClearCache.pBar.Minimum = intMin;
            modMain.myClearCache.pBar.Maximum = intMax + 1;

            modMain.myClearCache.pBar.Step = 1;

            // delete array in reverse order
            for (i = intMax; i >= intMin; i += -1)
            {
                modMain.myClearCache.pBar.PerformStep();
                System.Windows.Forms.Application.DoEvents();

                if (modMain.CancelProcess)
                {
                    return false;
                }

                // The Exists check skips files that were removed after the enumeration, for
                // example by the program that owns them.
                if (System.IO.File.Exists(strArray[i]))
                {
                    try
                    {
                        // Locked or read-only files throw here and are left in place, and the loop
                        // moves on so one file cannot stop the pass.
                        System.IO.File.Delete(strArray[i]);
                    }
                    catch
                    {
                        // ignore any exception here
                        // because access may be denied by OS 
                        // to delete file
                    }
                }
            }

            modMain.myClearCache.lblMajor.Text = string.Empty;
            modMain.myClearCache.lblMinor.Text = string.Empty;

            modMain.myClearCache.pBar.Value = intMin;
            System.Windows.Forms.Application.DoEvents();

            return true;
        }
    }
}
