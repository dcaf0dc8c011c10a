/*
 * File-storage settings calls take these classes; reorder, check-delete, delete and set-active key
 * the item by itemId, while get-single uses FST_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Settings;

public class FileStorageChangeOrderParameter
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// The key is the generic itemId, not an FST_ prefixed key.
    /// </summary>
    public int itemId { get; set; }
    public bool up { get; set; }
}

public class FileStorageChangeOrderAlphaParameter
{
    public int OFF_Id { get; set; }
    public bool falling { get; set; }
}

public class FileStorageCheckDeleteParameter
{
    public int OFF_Id { get; set; }
    public int itemId { get; set; }
}

public class FileStorageDeleteParameter
{
    public int OFF_Id { get; set; }
    public int itemId { get; set; }
}

public class FileStorageSetActiveParameter
{
    public int OFF_Id { get; set; }
    public int itemId { get; set; }
    /// <summary>
    /// Lower-case active flag, false when unset.
    /// </summary>
    public bool active { get; set; }
}

public class FileStorageSearchParameter
{
    public int OFF_Id { get; set; }
    public bool activeOnly { get; set; }
}

public class FileStorageGetSingleParameter
{
    public int OFF_Id { get; set; }
    public int FST_Id { get; set; }
}

public class FileStorageSaveParameter
{
    /// <summary>
    /// Main resolves through the enclosing Cyritia namespace, so this names
    /// Cyritia.Main.Model.FileStorage.
    /// </summary>
    public Main.Model.FileStorage mod { get; set; }
}
