/*
 * Looks up system info, and per-FST_Id file storage info, for an OFF_Id.
 */
namespace Cyritia.Main.FileStorage.Retriever.Core;

public interface IFileStorageSettingsProvider
{
    SystemInfo GetSystemInfo(int OFF_Id);

    FileStorageInfo GetFileStorageInfo(int OFF_Id, int FST_Id);
}
