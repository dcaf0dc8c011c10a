using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the FileStorageFileType settings operations keyed by OFF_Id and FFT_Id: create new,
/// search with an activeOnly flag, fetch one, save, toggle active, check and perform deletion, and
/// reorder one step or alphabetically.
/// </summary>
public interface IFileStorageFileType
{
    FileStorageFileType GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int FFT_Id, bool FFT_Active);

    bool CheckDelete(int OFF_Id, int FFT_Id);
    bool Delete(int OFF_Id, int FFT_Id);
    bool ChangeOrder(int OFF_Id, int FFT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<FileStorageFileType> Search(int OFF_Id, bool activeOnly);
    FileStorageFileType GetSingle(int OFF_Id, int FFT_Id);

    void Save(FileStorageFileType mod);
}
