/*
 * Declares the PodType settings operations keyed by OFF_Id and POT_Id: create new, search, fetch
 * one, save, toggle active, check and perform deletion, reorder, and choose a default.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IProofOfDeliveryType
{
    PodType GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns a PodType list rather than a flag.
    /// </summary>
    List<PodType> SetDefault( int OFF_Id,int POT_Id);
    bool SetActive(int OFF_Id, int POT_Id, bool POT_Active);

    bool CheckDelete(int OFF_Id, int POT_Id);
    bool Delete(int OFF_Id, int POT_Id);
    bool ChangeOrder(int OFF_Id, int POT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<PodType> Search(int OFF_Id, bool activeOnly);
    PodType GetSingle(int OFF_Id, int POT_Id);

    void Save(PodType mod);

    /// <summary>
    /// Export data comes back as a DataSet rather than PodType models, which is why System.Data is
    /// imported.
    /// </summary>
    DataSet GetAllForExcelExport(int OFF_Id);
}
