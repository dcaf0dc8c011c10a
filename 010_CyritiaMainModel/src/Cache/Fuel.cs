/*
 * Holds a cached fuel with its emission value and unit text, read from a data row by
 * LoadAsSearchResult.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Cache;

public class Fuel : CacheItemModelBase
{
    public decimal FUE_Emission { get; set; }
    public string FUE_Unit { get; set; }

    public Fuel() { }

    public Fuel(System.Data.DataRow dr) { Load(dr); }

    #region Load methods...

    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        Id = (int)dr["FUE_Id"];
        Name = (string)dr["FUE_Name"];

        FUE_Unit = (string)dr["FUE_Unit"];
        // The unbox needs a decimal column; a boxed double or DBNull throws InvalidCastException.
        FUE_Emission = (decimal)dr["FUE_Emission"];
    }

    public void Load(System.Data.DataRow dr) { LoadAsSearchResult(dr); }

    #endregion

}
