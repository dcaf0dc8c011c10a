namespace Cyritia.Main.Model;

using System;
using System.Data;
using Cyritia.Main.Utility;


/// <summary>
/// Toll grouping by country. The toll type cast fails on a null column, and a null country id maps
/// to a default value.
/// </summary>
public class RoadTollGrouping : ModelBase
{
    #region Properties

    public int RTG_Id { get; set; }
    public int RTG_COU_Id { get; set; }
    public String RTG_TollType { get; set; }
    public int RTG_GroupType { get; set; }

    #endregion

    #region Load methods

    // Summary:
    //     Loads information into an existing toll road grouping object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        RTG_Id = (int)dr["RTG_Id"];
        RTG_COU_Id = dr["RTG_COU_Id"].CheckForNullInteger();
        RTG_TollType = (String)dr["RTG_TollType"];
        RTG_GroupType = (int)dr["RTG_GroupType"];
    }

    // Summary:
    //     Loads information into an existing toll road grouping object from a data row.
    // Parameters:
    //   dr:
    //     Data row cotaining the information from the database table.
    public void Load(DataRow dr)
    {
        // The grouping has no columns other than the search-result ones, so Load only forwards.
        LoadAsSearchResult(dr);
    }

    #endregion
}
