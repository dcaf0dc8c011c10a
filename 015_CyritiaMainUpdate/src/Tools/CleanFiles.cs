/*
 * Moves or deletes files under an install folder that are not on a keep list, with the OLD
 * subfolder holding the moved copies. A public RemoveFiles builds the keep set, either from the
 * service's file list for a version id or from the caller, then calls the private entry point.
 * That entry point appends trailing backslashes to the paths, fixes the extensions that are always
 * deleted rather than moved, and starts a recursive walk. The walk handles subfolders before the
 * files of each folder, then removes the folder if it ended up empty. Any exception ends the whole
 * walk and is only logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Update;
using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    public class CleanFiles
    {
        private IMainService MainService
        {
            // A new proxy comes from the factory on every read; nothing is cached between calls.
            get
            {
                return ServerProxyFactory.CreateUpdateMainServiceObject();
            }
        }

        /// <summary>
        /// Paths must end in a backslash before recursing, because the walk compares folder paths
        /// with a trailing backslash and cuts basePath.Length characters off each file path to get
        /// its relative part.
        /// </summary>
        private void RemoveOldFiles(string basePath, string oldFolderPath, HashSet<string> filesToKeep, List<string> excludedFolders)
        {
            try
            {
                if (!basePath.EndsWith(@"\"))
                    basePath += @"\";
                if (!oldFolderPath.EndsWith(@"\"))
                    oldFolderPath += @"\";

                // Files with these extensions are deleted outright instead of being moved to the
                // OLD folder.
                var extensionsNeverSaveToOldFolder = new HashSet<string>()
                    {
                        ".exe",
                        ".dll",
                        ".pdb",
                        ".compiled",
                        ".config"
                    };
                var filesNeverSaveToOldFolder = new HashSet<string>();

                RemoveOldFiles(basePath, basePath, oldFolderPath, filesToKeep, extensionsNeverSaveToOldFolder, filesNeverSaveToOldFolder, excludedFolders);
            }
            catch (Exception ex)
            {
                // An exception stops the walk where it is: files already moved or deleted stay
                // that way, and the rest are left in place.
                Util.LogError(ex);
            }
        }

        private void RemoveOldFiles(string basePath, string path, string oldFolderPath, HashSet<string> filesToKeep, HashSet<string> extensionsNeverSaveToOldFolder, HashSet<string> filesNeverSaveToOldFolder, List<string> excludedFolders)
        {
            // Stops the walk from going into the OLD folder itself, whatever the case or trailing
            // backslash of path.
            if ((path.TrimEnd('\\') + @"\").ToLower() == oldFolderPath.ToLower())
                return;

            // Entries are compared with path exactly, ignoring case only, so an entry must use the
            // same trailing-backslash form as the path being visited.
            if (excludedFolders != null)
            {
                foreach (var excludedFolder in excludedFolders)
                {
                    if (excludedFolder.ToLower() == path.ToLower())
                        return;
                }
            }

            foreach (var folder in Directory.GetDirectories(path))
            {
                // Subfolders are handled first, so their emptied folders are already gone when
                // this folder is checked for emptiness at the end.
                if (!folder.ToLower().StartsWith(oldFolderPath.ToLower()))
                    RemoveOldFiles(basePath, folder, oldFolderPath, filesToKeep, extensionsNeverSaveToOldFolder, filesNeverSaveToOldFolder, excludedFolders);
            }

            foreach (var file in Directory.GetFiles(path))
            {
                var fileName = file.ToLower();
                // filesToKeep holds lowercased full paths, so a file is kept only on an exact
                // match. The three names are kept wherever they appear as a substring of the
                // lowercased path.
                if (!filesToKeep.Contains(fileName)
                    && !fileName.Contains("connectionstring.txt")
                    && !fileName.Contains("remoteserver.txt")
                    && !fileName.Contains("app_offline.htm"))
                {
                    var extension = Path.GetExtension(file).ToLower();
                    // Holds the lowercased file name with its extension; the set it is checked
                    // against is empty here.
                    var fileNoExtension = Path.GetFileName(file).ToLower();
                    if (!String.IsNullOrEmpty(oldFolderPath)
                        && !extensionsNeverSaveToOldFolder.Contains(extension)
                        && !filesNeverSaveToOldFolder.Contains(fileNoExtension))
                    {
                        // Mirrors the relative path under OLD. For example, basePath "C:\App\" and
                        // file "C:\App\img\a.png" give "C:\App\OLD\img\a.png".
                        var destFile = oldFolderPath + file.Substring(basePath.Length);
                        var destPath = Path.GetDirectoryName(destFile) + @"\";
                        if (!Directory.Exists(destPath))
                            Directory.CreateDirectory(destPath);
                        // File.Move fails if the target exists, so an older copy is removed first.
                        // Its attributes are cleared so that a read-only copy can still be
                        // deleted.
                        if (File.Exists(destFile))
                        {
                            File.SetAttributes(destFile, FileAttributes.Normal);
                            File.Delete(destFile);
                        }
                        File.Move(file, destFile);
                    }
                    else
                    {
                        // Attributes are cleared for the same reason: File.Delete refuses
                        // read-only files.
                        File.SetAttributes(file, FileAttributes.Normal);
                        File.Delete(file);
                    }
                }
            }

            // Directory.Delete is non-recursive, so a folder is removed only when nothing at all
            // is left in it. This can include the base folder itself.
            if (Directory.GetFiles(path).Length == 0
                && Directory.GetDirectories(path).Length == 0)
                Directory.Delete(path);
        }
        /// <summary>
        /// Returns without doing anything if the folder does not exist. Otherwise it keeps every
        /// file the service lists for BDV_Id and sends everything else under path to OLD or deletes
        /// it.
        /// </summary>
        public void RemoveFiles(int BDV_Id, string path, List<string> excludedFolders = null)
        {
            if (!path.EndsWith(@"\"))
                path += @"\";
            if (!Directory.Exists(path))
                return;

            var filesToKeep = new HashSet<string>();
            foreach (BinaryDataFileFileListFile fileDetails in MainService.GetFileList(BDV_Id))
            {
                // The leading backslash is trimmed because Path.Combine discards earlier parts
                // when a later part is rooted. For example, path "C:\App\", folder "\bin" and name
                // "X.dll" give "c:\app\bin\x.dll" once lowercased.
                var path2 = Path.Combine(path, fileDetails.BDC_Folder.TrimStart('\\'), fileDetails.BDF_FileName);
                filesToKeep.Add(path2.ToLower());
            }

            RemoveOldFiles(path, path + "OLD", filesToKeep, excludedFolders);
        }

        /// <summary>
        /// Entries in filesToKeep must be lowercased full paths to match. The OLD path is built
        /// from path as given, so path should end in a backslash for OLD to be a subfolder.
        /// </summary>
        public void RemoveFiles(string path, List<string> excludedFolders, HashSet<string> filesToKeep)
        {
            RemoveOldFiles(path, path + "OLD", filesToKeep, excludedFolders);
        }
    }
}
