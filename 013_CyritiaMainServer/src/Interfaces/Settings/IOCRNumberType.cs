using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the OCRNumberType settings operations keyed by OFF_Id and OCR_Id: create new, search
/// with an activeOnly flag, fetch one, save, toggle active, check and perform deletion, and reorder
/// one step or alphabetically.
/// </summary>
public interface IOCRNumberType
{
    OCRNumberType GetNew(int OFF_Id);
    List<OCRNumberType> Search(int OFF_Id, bool activeOnly);
    bool SetActive(int OFF_Id, int OCR_Id, bool isActive);


    OCRNumberType GetSingle(int OFF_Id, int OCR_Id);

    void Save(OCRNumberType mod);
    bool CheckDelete(int OFF_Id, int OCR_Id);
    bool Delete(int OFF_Id, int OCR_Id);
    bool ChangeOrder(int OFF_Id, int OCR_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);
}
