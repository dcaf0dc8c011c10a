using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the QuerySet settings operations keyed by OFF_Id and QUS_Id: create new, search, fetch
/// one, save, toggle active, check and perform deletion, reorder one step or alphabetically, and
/// choose a default.
/// </summary>
public interface IQuerySetSettings
{
    QuerySet GetNew( int OFF_Id);
    /// <summary>
    /// SetDefault returns a QuerySet list rather than a flag.
    /// </summary>
    List<QuerySet> SetDefault(int OFF_Id, int QUS_Id);
    
    bool SetActive(int OFF_Id, int QUS_Id,bool QUS_Active);

    bool CheckDelete(int OFF_Id, int QUS_Id);
    bool Delete(int OFF_Id, int QUS_Id);
    bool ChangeOrder(int OFF_Id, int QUS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);
    
    

    List<QuerySet> Search(int OFF_Id, bool activeOnly);
    QuerySet GetSingle(int OFF_Id, int QUS_Id);

    void Save(QuerySet mod);
}
