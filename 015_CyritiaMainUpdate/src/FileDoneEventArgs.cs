using System;

namespace Cyritia.Main.Update
{
    /// <summary>
    /// Reports one file handled by a download, copy or upload, with its place in the run
    /// (Index of Count) and any error.
    /// </summary>
    public class FileDoneEventArgs : EventArgs
    {
        public enum Types
        {
            Download,
            Copy
        }

        public string FileName { get; }
        public Types Method { get; }
        public int Index { get; }
        public int Count { get; }
        public string SourcePath { get; }
        public string DestinationPath { get; }
        public string ErrorMessage { get; }
        public bool Error { get; }

        public FileDoneEventArgs(string fileName)
        {
            FileName = fileName;
        }

        public FileDoneEventArgs(string fileName, Types method, int index, int count, string sourcePath,
            string destinationPath, string errorMessage, bool error)
        {
            FileName = fileName;
            Method = method;
            Index = index;
            Count = count;
            SourcePath = sourcePath;
            DestinationPath = destinationPath;
            ErrorMessage = errorMessage;
            Error = error;
        }
    }
}
