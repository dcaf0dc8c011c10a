/*
 * Holds a service-type row paired with a price list. Id comes from the UniqueId column, not
 * PST_Id, so code looking up by service type id must compare PST_Id.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache;

public class OrderServiceType : CacheItemModelBase
{
    public int PST_Id { get; set; }
    public int PLI_Id { get; set; }
    public string PLI_Name { get; set; }
    public int PST_SEL_Id { get; set; }
    public OrderServiceType()
    {
    }
    public OrderServiceType(DataRow dr)
    {
        Load(dr);
    }
    public void LoadAsSearchResult(DataRow dr)
    {
        this.OFF_Id = (int)dr["OFF_Id"];
        this.Id = (int)dr["UniqueId"];
        this.PST_Id = (int)dr["PST_Id"];
        this.Name = (string)dr["PST_Name"];
        this.PLI_Id = (int)dr["PLI_Id"];
        this.PLI_Name = (string)dr["PLI_Name"];
        this.PST_SEL_Id = (int)dr["PST_SEL_Id"];
        // PST_Active feeds the inherited IsActive.
        this.IsActive = (bool)dr["PST_Active"];
    }
    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
    }
}
