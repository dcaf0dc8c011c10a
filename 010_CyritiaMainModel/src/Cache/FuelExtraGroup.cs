/*
 * Loads a cached fuel extra group's name, order, active flag and default flag from a data row via
 * LoadAsSearchResult.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class FuelExtraGroup : CacheItemModelBase
{

    public FuelExtraGroup() { }

    public FuelExtraGroup(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        Id = (int)dr["FEG_Id"];

        Name = (string)dr["FEG_Name"];
        this.Order = (int)dr["FEG_Order"];
        IsActive = (bool)dr["FEG_Active"];

        // This column is named IsDefault, without the FEG_ prefix the other columns use, so the
        // row must expose it under that exact name.
        IsDefault = (bool)dr["IsDefault"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
