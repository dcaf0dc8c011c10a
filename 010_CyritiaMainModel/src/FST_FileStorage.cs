/*
 * Maps a file-storage configuration row from a DataRow onto an object in two stages.
 * LoadAsSearchResult fills the identifying columns. Load calls it first and then reads the
 * remaining ones, so a full load needs every column of both sets. FileStorageData is a separate
 * holder that pairs raw bytes with a file name.
 */
using System.Data;
using System.IO;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model;

public class FileStorage : ModelBase
{
    public int FST_Id { get; set; }
    public int FST_FFT_Id { get; set; }
    public string FST_Name { get; set; }
    public string FST_SourceFolder { get; set; }
    public bool FST_MatchByFreightBillNumber { get; set; }
    public string FST_PollerClass { get; set; }
    public string FST_PollerSettings { get; set; }
    public string FST_ReaderClass { get; set; }
    public string FST_ReaderSettings { get; set; }
    /// <summary>
    /// Wraps the inherited IsActive, so setting either one changes the other.
    /// </summary>
    public bool FST_Active
    {
        get => IsActive;
        set => IsActive = value;
    }
    /// <summary>
    /// Strings start empty rather than null, and a new record starts active.
    /// </summary>
    public FileStorage()
    {
        FST_Name = string.Empty;
        FST_SourceFolder = string.Empty;
        FST_PollerClass = string.Empty;
        FST_PollerSettings = string.Empty;
        FST_ReaderClass = string.Empty;
        FST_ReaderSettings = string.Empty;
        IsActive = true;
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        FST_Id = (int)dr["FST_Id"];
        FST_Name = (string)dr["FST_Name"];
        FST_Active = (bool)dr["FST_Active"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        FST_FFT_Id = Util.CheckForNullInteger(dr["FST_FFT_Id"]);
        FST_SourceFolder = (string)dr["FST_SourceFolder"];
        FST_MatchByFreightBillNumber = (bool)dr["FST_MatchByFreightBillNumber"];
        FST_PollerClass = (string)dr["FST_PollerClass"];
        FST_PollerSettings = Util.CheckForNullString(dr["FST_PollerSettings"]);
        FST_ReaderClass = (string)dr["FST_ReaderClass"];
        FST_ReaderSettings = Util.CheckForNullString(dr["FST_ReaderSettings"]);
    }
}
public class FileStorageData
{
    public byte[] Data { get; set; }
    public string FileName { get; set; }
    /// <summary>
    /// Path.GetExtension keeps the dot and takes only the last segment: "a.tar.gz" gives ".gz", and
    /// a name with no dot gives an empty string.
    /// </summary>
    public string FileExtension => Path.GetExtension(FileName);
}
