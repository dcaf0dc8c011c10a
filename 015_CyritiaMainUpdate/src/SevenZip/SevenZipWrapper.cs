/*
 * Packs a list of paths into a .7z archive, or unpacks one into a folder, by running the 7za.exe
 * that sits in the program's current directory. To compress, the paths are first written one per
 * line to a list file in the target folder. That file is handed to 7za with the @ prefix and
 * deleted once the tool finishes. Both operations go through RunCommand, which streams the tool's
 * output lines into the injected log and returns its exit code. Exit code zero counts as success,
 * and caught exceptions are logged and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.SevenZip
{
    public class SevenZipWrapper
    {
        private readonly ILog _log;

        public SevenZipWrapper(ILog log)
        {
            _log = log;
        }

        public bool CompressFileAndFolders(string folder, string compressedFilePath, List<string> files)
        {
            try
            {
                // The list file is created inside the folder argument, so any filelist.txt already
                // there is overwritten.
                string fileListPath = Path.Combine(folder, "filelist.txt");

                CreateSevenZipFileListFile(fileListPath, files);

                var path = Path.Combine(Util.GetCurrentDirectory(), "7za.exe");
                // "a" adds files to the archive and -t7z sets the format. The -m0 switch picks
                // LZMA2 with a 512 MB dictionary and 64 fast bytes, and -mmt=2 uses two threads.
                // -bsp1 sends progress to stdout, which RunCommand forwards to the log.
                var arguments = $"a -t7z \"{compressedFilePath}\" @\"{fileListPath}\" -m0=LZMA2:d=512m:fb64 -mmt=2 -bsp1";

                // Any non-zero exit code, warnings included, makes the method return false.
                var save = RunCommand(path, arguments) == 0;

                File.Delete(fileListPath);

                return save;
            }
            catch (Exception e)
            {
                Util.LogError(e);

                return false;
            }
        }
        public bool ExtractFileAndFolders(string folder, string compressedFilePath)
        {
            try
            {
                var path = Path.Combine(Util.GetCurrentDirectory(), "7za.exe");
                // "x" extracts with full paths, and -o must be joined to the quoted folder with no
                // space between them.
                var arguments = $"x \"{compressedFilePath}\" -o\"{folder}\"";

                return RunCommand(path, arguments) == 0;
            }
            catch (Exception e)
            {
                Util.LogError(e);

                return false;
            }
        }

        private void CreateSevenZipFileListFile(string fileListPath, List<string> files)
        {
            // Add it to a list of files which we pass to 7zip
            var str = new StringBuilder();

            foreach (var file in files)
            {
                str.AppendLine(file);
            }

            File.WriteAllText(fileListPath, str.ToString());
        }

        protected int RunCommand(string path, string arguments)
        {
            Process p = new Process();

            p.StartInfo.FileName = path;
            p.StartInfo.Arguments = arguments;
            p.StartInfo.RedirectStandardOutput = true;
            p.StartInfo.RedirectStandardError = true;
            p.StartInfo.UseShellExecute = false;
            p.EnableRaisingEvents = true;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.ErrorDataReceived += Pr_ErrorDataReceived;
            p.OutputDataReceived += Pr_OutputDataReceived;

            p.Start();

            // The asynchronous reads can only start after Start. Draining both streams keeps the
            // child from stalling on a full pipe.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();

            // The parameterless WaitForExit also waits for the asynchronous output handlers to
            // finish, so the log is complete before the exit code is read.
            p.WaitForExit();

            return p.ExitCode;
        }

        private void Pr_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            _log.AddLog(e.Data);
        }

        private void Pr_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            _log.AddLog(e.Data);
        }
    }
}
