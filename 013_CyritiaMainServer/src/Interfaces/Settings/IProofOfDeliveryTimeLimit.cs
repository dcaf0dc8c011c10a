using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the PodTimeLimit settings operations keyed by OFF_Id and PTL_Id: create new, search,
/// fetch one, save, toggle active, check and perform deletion, reorder one step or alphabetically,
/// and choose a default.
/// </summary>
public interface IProofOfDeliveryTimeLimit
{
    PodTimeLimit GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns a list of PodType.
    /// </summary>
    List<PodType> SetDefault( int OFF_Id,int PTL_Id);
    bool SetActive(int OFF_Id, int PTL_Id, bool PTL_Active);

    bool CheckDelete(int OFF_Id, int PTL_Id);
    bool Delete(int OFF_Id, int PTL_Id);
    bool ChangeOrder(int OFF_Id, int PTL_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<PodTimeLimit> Search(int OFF_Id, bool activeOnly);
    PodTimeLimit GetSingle(int OFF_Id, int PTL_Id);

    void Save(PodTimeLimit mod);
}
