/*
 * File-storage file-type calls take these classes, each pairing OFF_Id with the FFT_Id key, a flag
 * or both, plus a save class wrapping a FileStorageFileType model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class FileStorageFileTypeGetNewParameter
{
    public int OFF_Id { get; set; }
}

public class FileStorageFileTypeSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int FFT_Id { get; set; }
    /// <summary>
    /// FFT_Active holds false unless assigned.
    /// </summary>
    public bool FFT_Active { get; set; }
}

public class FileStorageFileTypeCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int FFT_Id { get; set; }
}

public class FileStorageFileTypeDeleteParameter
{
    public int OFF_Id { get; set; }
    public int FFT_Id { get; set; }
}

public class FileStorageFileTypeChangeOrderParameter
{
    public int OFF_Id { get; set; }
    public int FFT_Id { get; set; }
    /// <summary>
    /// Up reads false unless assigned.
    /// </summary>
    public bool Up { get; set; }
}

public class FileStorageFileTypeChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// No FFT_Id here, only OFF_Id and the falling flag.
    /// </summary>
    public bool falling { get; set; }
}

public class FileStorageFileTypeSearchParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// An unset activeOnly is false.
    /// </summary>
    public bool activeOnly { get; set; }
}

public class FileStorageFileTypeGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int FFT_Id { get; set; }
}

public class FileStorageFileTypeSaveParameter
{
    /// <summary>
    /// mod is null until assigned.
    /// </summary>
    public FileStorageFileType mod { get; set; }
}
