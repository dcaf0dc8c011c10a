/*
 * Copies every file from the top level of one folder into another, replacing any existing copy,
 * and raises FileDone once per file with its position, paths and any error text. Failures on the
 * three DLL names listed in CopyFiles are recorded in the event but do not fail the run. Other
 * failures either prompt the user through the injected dialog service to retry, skip or abort, or,
 * without prompts, mark the run failed and move on. The result is true unless a file was skipped
 * or the run was cancelled.
 */
using System;
using System.IO;
using Cyritia.Main.Common;
using Cyritia.Main.Common.MessageBox;

namespace Cyritia.Main.Update.Tools
{
    public class Copy
    {
        #region Private Fields

        /// <summary>
        /// Shown on copy errors when showMessages is true; the constructor rejects null, so it is
        /// always set.
        /// </summary>
        private readonly IMessageboxDialogService _messageBoxDialog;

        #endregion

        #region C'Tor

        public Copy(IMessageboxDialogService messageBoxDialog)
        {
            _messageBoxDialog = messageBoxDialog ??
                                throw new ArgumentNullException(nameof(messageBoxDialog));
        }

        #endregion

        #region Events

        public event EventHandler<FileDoneEventArgs> FileDone;

        /// <summary>
        /// Handler exceptions are swallowed so a failing subscriber cannot interrupt the copy loop.
        /// </summary>
        protected void OnFileDone(string file, FileDoneEventArgs.Types method, int index, int count, string sourcePath,
            string destinationPath, string errorMessage, bool error)
        {
            try
            {
                FileDone?.Invoke(this, new FileDoneEventArgs(file, method, index, count, sourcePath, destinationPath,
                    errorMessage, error));
            }
            catch
            {
            }
        }

        #endregion Events

        #region Private Methods

        /// <summary>
        /// Returns the text after the last backslash, or the whole path when it has none; for
        /// example C:\a\b.dll gives b.dll.
        /// </summary>
        private string GetFileNameFromPath(string path)
        {
            if (path.LastIndexOf("\\") == -1)
            {
                return path;
            }

            return path.Substring(path.LastIndexOf("\\") + 1);
        }

        #endregion

        #region Public Methods

        public bool CopyFiles(string sourcePath, string destinationPath, bool showMessages, ref string errorMessage)
        {
            string file;
            var result = true;
            var count = 0;
            var index = 0;
            bool tryAgain;
            string tempError = "";
            var done = false;

            // Both paths get a trailing backslash because file names are later appended by plain
            // concatenation.
            if (!sourcePath.EndsWith("\\"))
            {
                sourcePath += "\\";
            }

            if (!destinationPath.EndsWith("\\"))
            {
                destinationPath += "\\";
            }


            // Only files directly in the source folder are listed; subfolders are not copied.
            var files = Directory.GetFiles(sourcePath);
            count = files.Length;
            foreach (var temp in files)
            {
                file = GetFileNameFromPath(temp);
                tryAgain = false;

                // tryAgain works inverted: the loop repeats while it is false, and setting it true
                // ends the attempts for this file.
                while (!tryAgain)
                {
                    try
                    {
                        if (!Directory.Exists(destinationPath))
                        {
                            Directory.CreateDirectory(destinationPath);
                        }

                        // Attributes are cleared first so a read-only target can be deleted,
                        // because this File.Copy overload does not overwrite.
                        if (File.Exists(destinationPath + file))
                        {
                            File.SetAttributes(destinationPath + file, FileAttributes.Normal);
                            File.Delete(destinationPath + file);
                        }
                        File.Copy(sourcePath + file, destinationPath + file);
                        tryAgain = true;
                        done = true;
                        tempError = "";
                    }
                    catch (Exception ex)
                    {
                        // For these three DLLs a failure is tolerated: the error text is kept for
                        // the event, but done stays true so the event reports no error, and result
                        // is not touched.
                        if (file.ToUpper() == "ABCPDFCE5.DLL" || file.ToUpper() == "ABCPDF.DLL" ||
                            file.ToUpper() == "ABCNETLIB.DLL")
                        {
                            tryAgain = true;
                            done = true;
                            tempError = ex.ToString();
                        }
                        else
                        {
                            tempError = ex.ToString();
                            done = false;
                            // errorMessage gains one entry per failed attempt, so repeated retries
                            // add repeated entries.
                            errorMessage = errorMessage + ex + Environment.NewLine;
                            if (showMessages)
                            {
                                switch (_messageBoxDialog.Show(TerminologyProvider.GetTerminology("LGN_TXT_ErrorCopyingFile") + ' ' + file + ". " +
                                                                TerminologyProvider.GetTerminology("LGN_TXT_GeneralFileErrorActionDescription"), TerminologyProvider.GetTerminology("LGN_CAP_ErrorCopyingFile"),
                                    MyMessageBoxButton.YesNoCancel, MyMessageBoxImage.Warning))
                                {
                                    // Yes repeats the copy of the same file; No gives up on it and
                                    // makes the overall result false; Cancel returns at once
                                    // without raising FileDone for this file.
                                    case MyMessageBoxResult.Yes:
                                        tryAgain = false;
                                        break;
                                    case MyMessageBoxResult.No:
                                        tryAgain = true;
                                        result = false;
                                        break;
                                    case MyMessageBoxResult.Cancel:
                                        return false;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Without prompts a failure is not retried: the file is skipped
                                // and the run is marked failed.
                                result = false;
                                tryAgain = true;
                            }
                        }
                    }
                }

                // index is pre-incremented so events count from 1 to count; error is true when the
                // last attempt failed.
                OnFileDone(temp, FileDoneEventArgs.Types.Copy, ++index, count, sourcePath + file,
                    destinationPath + file, tempError, !done);
            }

            return result;
        }
        #endregion Public Methods
    }
}
