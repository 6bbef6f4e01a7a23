/*
 * Wraps file-system work: cleaning a path string, copying a folder tree (optionally renaming
 * entries whose names hold a given text), deleting folder contents, walking files and folders
 * recursively, and building a path one segment at a time. The recursive walkers append into the
 * colFiles and colFolders fields, so GetSubFiles, GetSubFilesByFilter and GetSubFolders reset the
 * matching field before each walk and then hand it to clsArrays to become an array. Most methods
 * report trouble by returning false, null or an empty string, and several also show a message box
 * with the exception text. Disposal releases nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
namespace JaldaLor
{
    public class clsFilesAndFolders : IDisposable
    {
        /// <summary>
        /// Appended to by GetSubFolderCollection; GetSubFolders replaces it with a new collection
        /// before each walk, so results never mix between calls.
        /// </summary>
        Microsoft.VisualBasic.Collection colFolders;
        /// <summary>
        /// Appended to by GetSubFileCollection; GetSubFiles and GetSubFilesByFilter replace it
        /// before each walk. It is null until one of them runs.
        /// </summary>
        Microsoft.VisualBasic.Collection colFiles;
        /// <summary>
        /// Created in the constructor; converts the collections above to arrays and filters file
        /// lists.
        /// </summary>
        clsArrays mArray;

        /// <summary>
        /// Trims the text, turns forward slashes into backslashes and replaces *, &gt;, &lt; and ?
        /// with a hyphen; all other characters pass through. Example: " a/b*c? " becomes "a\b-c-".
        /// </summary>
        public string FormatPath(string inPath)
        {
            string outPath;
            outPath = inPath.Trim();
            outPath = outPath.Replace("/", @"\");
            outPath = outPath.Replace("*", "-");
            outPath = outPath.Replace(">", "-");
            outPath = outPath.Replace("<", "-");
            outPath = outPath.Replace("?", "-");
            return outPath;
        }

        /// <summary>
        /// Copies templatePath\templateFolderName to outputPath\newFolderName, renaming contents
        /// that hold the template name. The target must not exist yet, so a finished copy is never
        /// merged into. Any exception becomes a message box and false.
        /// </summary>
        public bool CreateFolderFromTemplate(string templatePath, string outputPath, string templateFolderName, string newFolderName)
        {
            try
            {
                string fromPath = Path.Combine(templatePath, templateFolderName);
                string toPath = Path.Combine(outputPath, newFolderName);
                if (Directory.Exists(toPath))
                {
                    Microsoft.VisualBasic.Interaction.MsgBox(Messages.OutputFolderAlreadyExists + toPath, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, System.Windows.Forms.Application.ProductName);
                    return false;
                }
                else
                {
                    Directory.CreateDirectory(toPath);
                    if (!Directory.Exists(toPath))
                    {
                        Microsoft.VisualBasic.Interaction.MsgBox(Messages.OutputFolderWasNotCreated + toPath, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, System.Windows.Forms.Application.ProductName);
                        return false;
                    }
                    else
                    {
                        // Rename mode is on whenever the two folder names differ, so
                        // template-named files and subfolders inside take the new name.
                        return CopyFolder(fromPath, toPath, templateFolderName, newFolderName);
                    }
                }
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(Messages.CopyFolderFromTemplateExecption + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                return false;
            }
        }

        /// <summary>
        /// Copies one level, then recurses into each subfolder. Files are overwritten at the
        /// target. When oldName and newName differ (ordinal, case-sensitive), entries holding
        /// oldName are renamed after copying.
        /// </summary>
        public bool CopyFolder(string inPath, string outPath, string oldName, string newName, bool MakeWritable = true)
        {
            try
            {
                if (!Directory.Exists(inPath))
                {
                    return false;
                }
                else
                {
                    if (!Directory.Exists(outPath))
                    {
                        Directory.CreateDirectory(outPath);
                        if (!Directory.Exists(outPath))
                        {
                            return false;
                        }
                    }

                    // Equal names switch renaming off entirely, so no Contains or Move work is
                    // done.
                    bool bNewName = !oldName.Equals(newName);
                    string strName;

                    // //Copy the files and overwrite destination files if they already exist.
                    string[] arrayFiles = Directory.GetFiles(inPath);
                    foreach (string strFile in arrayFiles)
                    {
                        // GetFolderFromPath returns the last path segment, here the file name with
                        // its extension.
                        strName = GetFolderFromPath(strFile);
                        File.Copy(strFile, Path.Combine(outPath, strName), true);
                        if (MakeWritable)
                        {
                            // Clears read-only on the copy so that the rename below and later
                            // edits can succeed on files copied from a read-only template.
                            SetReadOnly(Path.Combine(outPath, strName), false);
                        }
                        if (bNewName)
                        {
                            // The test uses the name without extension, but the rename below
                            // replaces every occurrence in the full file name. Example: oldName
                            // "Tmpl", newName "Job1": "Tmpl_notes.txt" is moved to
                            // "Job1_notes.txt".
                            strName = GetBaseName(strFile);
                            // Only the file's name is renamed; outPath stays as it is, even when
                            // it holds oldName too.
                            if (strName.Contains(oldName))
                            {
                                strName = Path.Combine(outPath, GetFolderFromPath(strFile));
                                string newPathName = Path.Combine(outPath, GetFolderFromPath(strFile).Replace(oldName, newName));
                                File.Move(strName, newPathName);
                            }
                        }
                    }

                    // //Now Create all of the directories
                    string[] arrayPaths = Directory.GetDirectories(inPath);
                    foreach (string strPaths in arrayPaths)
                    {
                        strName = GetFolderFromPath(strPaths);
                        string filePathName = Path.Combine(outPath, strName);
                        // The folder is first created under its template name and only then moved
                        // to the new name, so the recursion below must target the renamed path
                        // held in strName.
                        Directory.CreateDirectory(filePathName);

                        if (bNewName)
                        {
                            if (strName.Contains(oldName))
                            {
                                strName = strName.Replace(oldName, newName);
                                string newPathName = Path.Combine(outPath, strName);
                                Directory.Move(filePathName, newPathName);
                            }
                        }

                        // A failure in a subfolder shows its own message and fails this level
                        // too.
                        if (!CopyFolder(strPaths, Path.Combine(outPath, strName), oldName, newName, true))
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(Messages.CopyFolderException + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                return false;
            }
        }
        /// <summary>
        /// Plain recursive copy with no renaming and no attribute changes. Files are overwritten,
        /// and existing target folders are reused because CreateDirectory does nothing for a folder
        /// that exists.
        /// </summary>
        public bool CopyFolder(string inPath, string outPath)
        {
            try
            {
                if (!Directory.Exists(inPath))
                {
                    return false;
                }
                else
                {
                    if (!Directory.Exists(outPath))
                    {
                        Directory.CreateDirectory(outPath);
                        if (!Directory.Exists(outPath))
                        {
                            return false;
                        }
                    }

                    // //Copy the files and overwrite destination files if they already exist.
                    string[] arrayFiles = Directory.GetFiles(inPath);
                    foreach (string strFile in arrayFiles)
                    {
                        string strName = GetFolderFromPath(strFile);
                        File.Copy(strFile, Path.Combine(outPath, strName), true);
                    }

                    // //Now Create all of the directories
                    string[] arrayPaths = Directory.GetDirectories(inPath);
                    foreach (string strPaths in arrayPaths)
                    {
                        string strName = GetFolderFromPath(strPaths);
                        string strPath = Path.Combine(outPath, strName);
                        Directory.CreateDirectory(strPath);
                        if (!CopyFolder(strPaths, Path.Combine(outPath, strName)))
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(Messages.CopyFolderException + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                return false;
            }
        }
        /// <summary>
        /// Deletes every folder below inPath, deepest-listed first, but never inPath itself.
        /// Directory.Delete without the recursive flag removes only empty folders, so folders still
        /// holding files stay and their errors are swallowed. Returns true even then; false only
        /// when inPath does not exist.
        /// </summary>
        public bool DeleteFolders(string inPath)
        {
            if (!Directory.Exists(inPath))
            {
                return false;
            }
            else
            {
                List<string> subdirectories = new List<string>(Directory.EnumerateDirectories(inPath, "*", SearchOption.AllDirectories));
                string[] folders = subdirectories.ToArray();
                // Walking the recursive listing backwards reaches children, which are listed after
                // their parents, before the parents, so a parent can be empty by the time it is
                // tried.
                for (int i = folders.Length - 1; i >= 0; i += -1)
                {
                    if (Directory.Exists(folders[i]))
                    {
                        try
                        {
                            Directory.Delete(folders[i]);
                        }
                        catch 
                        {
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Removes every file in inPath and all its subfolders, leaving the folders in place. Files
        /// that cannot be deleted are skipped silently, and the result is still true.
        /// </summary>
        public bool DeleteFilesFromFolder(string inPath)
        {
            if (!Directory.Exists(inPath))
            {
                return false;
            }
            else
            {
                List<string> subFiles = new List<string>(Directory.EnumerateFiles(inPath,"*.*", SearchOption.AllDirectories));
                foreach (string file in subFiles)
                {
                    if (File.Exists(file))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch 
                        {
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// FileType is appended to a "*" wildcard, so ".txt" searches for "*.txt" through all
        /// subfolders. Failures are skipped silently, as in DeleteFilesFromFolder.
        /// </summary>
        public bool DeleteFilesFromFolderByType(string inPath, string FileType)
        {
            if (!Directory.Exists(inPath))
            {
                return false;
            }
            else
            {
                List<string> subFiles = new List<string>(Directory.EnumerateFiles(inPath, "*" + FileType, SearchOption.AllDirectories));
                foreach (string file in subFiles)
                {
                    if (File.Exists(file))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch 
                        {
                        }
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Searches only the top level of inPath. Returns null for a missing folder or any
        /// exception; matching is done by clsArrays.FindMatching.
        /// </summary>
        public string[] GetFilesByFilter(string inPath, string strFilter)
        {
            try
            {
                if (!Directory.Exists(inPath))
                {
                    return null;
                }
                else
                {
                    return mArray.FindMatching(strFilter, Directory.GetFiles(inPath));
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Recursive version of GetFilesByFilter. Errors from the walk show a message inside
        /// GetSubFileCollection, but this method still continues; only an exception here gives
        /// null.
        /// </summary>
        public string[] GetSubFilesByFilter(string inPath, string strFilter)
        {
            try
            {
                colFiles = new Microsoft.VisualBasic.Collection();
                GetSubFileCollection(inPath);
                // A one-element array is passed by ref; FromCollection fills or replaces it. Its
                // trailing empty slot is left out of the match.
                string[] outArray = new string[1];
                mArray.FromCollection(colFiles, ref outArray);
                return mArray.FindMatching(strFilter, outArray.Take(colFiles.Count).ToArray());
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns every file under inPath, or null when inPath does not exist or an exception is
        /// raised.
        /// </summary>
        public string[] GetSubFiles(string inPath)
        {
            string[] retValues = null;
            try
            {
                colFiles = new Microsoft.VisualBasic.Collection();
                if (GetSubFileCollection(inPath))
                {
                    retValues = new string[1];
                    mArray.FromCollection(colFiles, ref retValues);
                }

                return retValues;
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(Messages.GetSubFileException + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                return null;
            }
        }
        /// <summary>
        /// Depth-first: a folder's own files are added before those of its subfolders. Appends to
        /// colFiles without clearing it, so callers must reset colFiles first; a null colFiles ends
        /// in the catch below.
        /// </summary>
        public bool GetSubFileCollection(string inPath)
        {
            try
            {
                if (!Directory.Exists(inPath))
                {
                    return false;
                }
                else
                {
                    string[] arrayPaths = Directory.GetFiles(inPath);
                    foreach (string strFile in arrayPaths)
                    {
                        colFiles.Add(strFile);
                    }
                    string[] arrayFolders = Directory.GetDirectories(inPath);
                    // For an empty folder list UBound is -1, so the loop body never runs. The
                    // return value of each recursive call is ignored, so a failed subfolder still
                    // leaves this level returning true.
                    for (int iLoop = Microsoft.VisualBasic.Information.LBound(arrayFolders, 1); iLoop <= Microsoft.VisualBasic.Information.UBound(arrayFolders, 1); iLoop++)
                    {
                        GetSubFileCollection(arrayFolders[iLoop]);
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(Messages.GetSubFilesException + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                return false;
            }
        }
        /// <summary>
        /// Returns every folder under inPath, or null when inPath does not exist or an exception is
        /// raised.
        /// </summary>
        public string[] GetSubFolders(string inPath)
        {
            string[] retValues = null;
            try
            {
                colFolders = new Microsoft.VisualBasic.Collection();
                if (GetSubFolderCollection(inPath))
                {
                    retValues = new string[1];
                    mArray.FromCollection(colFolders, ref retValues);
                }

                return retValues;
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(Messages.GetSubFolderException + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                return null;
            }
        }
        /// <summary>
        /// Adds all direct subfolders of a level before descending, so each level's children are
        /// listed together, followed by the deeper folders of each child in turn.
        /// </summary>
        bool GetSubFolderCollection(string inPath)
        {
            try
            {
                if (!Directory.Exists(inPath))
                {
                    return false;
                }
                else
                {
                    string[] arrayPaths = Directory.GetDirectories(inPath);
                    foreach (string strPath in arrayPaths)
                    {
                        colFolders.Add(strPath);
                    }
                    for (int iLoop = Microsoft.VisualBasic.Information.LBound(arrayPaths, 1); iLoop <= Microsoft.VisualBasic.Information.UBound(arrayPaths, 1); iLoop++)
                    {
                        GetSubFolderCollection(arrayPaths[iLoop]);
                    }

                    return true;
                }
            }
            catch (Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(Messages.GetSubFoldersException + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                return false;
            }
        }
        /// <summary>
        /// Splits on backslash and on this system's separator. A trailing separator gives an empty
        /// string.
        /// </summary>
        public string GetFolderFromPath(string inPath)
        {
            try
            {
                // Example: "C:\a\b.txt" splits into "C:", "a", "b.txt" and the last element,
                // "b.txt", is returned.
                string[] arrayData = inPath.Split('\\', Path.DirectorySeparatorChar);
                return arrayData[Microsoft.VisualBasic.Information.UBound(arrayData, 1)];
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns an empty string if Path.GetFileNameWithoutExtension throws.
        /// </summary>
        public string GetBaseName(string inFileName)
        {
            try
            {
                return Path.GetFileNameWithoutExtension(inFileName);
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// The result includes the leading dot, e.g. ".txt"; an empty string comes back when
        /// Path.GetExtension throws.
        /// </summary>
        public string GetExtension(string inFileName)
        {
            try
            {
                return Path.GetExtension(inFileName);
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the path one segment at a time from the first segment, e.g. "C:\a\b" creates
        /// "C:\a" and then "C:\a\b". A UNC path starts at its share, "\\server\share", which is
        /// not created.
        /// </summary>
        public bool CreatePath(string inPath)
        {
            if (Directory.Exists(inPath))
            {
                return true;
            }
            else
            {
                string[] words = inPath.Split('\\', Path.DirectorySeparatorChar);
                // Example: "\\server\share\x" splits into "", "", "server", "share", "x"; joining
                // the first 4 gives "\\server\share". A local path joins only its first element,
                // such as "C:".
                int first = inPath.StartsWith(@"\\") ? 4 : 1;
                string newPath = string.Join(Path.DirectorySeparatorChar.ToString(), words, 0, first);
                for (int i = first; i < words.GetLength(0); i++)
                {
                    newPath += Path.DirectorySeparatorChar + words[i];
                    if (!Directory.Exists(newPath))
                    {
                        // No try/catch here: a failing CreateDirectory throws straight to the
                        // caller.
                        Directory.CreateDirectory(newPath);
                    }
                }

                // Re-checks the full path, so a result of true means the folder really exists at
                // the end.
                return Directory.Exists(inPath);
            }
        }
        /// <summary>
        /// SetAttr sets the attribute value as a whole, so the file ends up with exactly ReadOnly
        /// or Normal and other flags such as Hidden are cleared. A missing file is ignored and
        /// errors are swallowed.
        /// </summary>
        public void SetReadOnly(string iFile, bool AsReadOnly = true)
        {
            try
            {
                if (System.IO.File.Exists(iFile))
                {
                    if (AsReadOnly)
                    {
                        Microsoft.VisualBasic.FileSystem.SetAttr(iFile, Microsoft.VisualBasic.FileAttribute.ReadOnly);
                    }
                    else
                    {
                        Microsoft.VisualBasic.FileSystem.SetAttr(iFile, Microsoft.VisualBasic.FileAttribute.Normal);
                    }
                }
            }
            catch
            {
            }
        }

        #region "IDisposable Support"
        /// <summary>
        /// Set by Dispose(bool); a second Dispose call does no further work.
        /// </summary>
        private bool disposedValue; // detect redundant calls

        public clsFilesAndFolders()
        {
            mArray = new clsArrays();
        }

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

        #region " IDisposable Support "
        public void Dispose()
        {
            // Finalization is suppressed after the explicit dispose.
            Dispose(true); GC.SuppressFinalize(this);
        }
        #endregion

        #endregion
    }
}
