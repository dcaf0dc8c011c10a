/*
 * Fills a customer statistical group cache item from a data row through Load, which forwards to
 * LoadAsSearchResult. Only CSG_Default goes through a Util helper (CheckForNullBool); every other
 * column is cast directly and must be non-null and of the matching type.
 */
using Cyritia.Main.Utility;

using System.Data;

namespace Cyritia.Main.Model.Cache;

public class CustomerStatisticalGroup : CacheItemModelBase
{

    public string? CSG_Descr { get; set; }


    public CustomerStatisticalGroup() : base() { }

    public CustomerStatisticalGroup(DataRow dr) : base()
    {
        Load(dr);
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["CSG_Id"];
        this.Name = (string)dr["CSG_Name"];
        this.CSG_Descr = (string)dr["CSG_Descr"];
        this.Order = (int)dr["CSG_Order"];
        this.IsActive = (bool)dr["CSG_Active"];
        this.IsDefault = Util.CheckForNullBool(dr["CSG_Default"]);
    }

    public new void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }


}
