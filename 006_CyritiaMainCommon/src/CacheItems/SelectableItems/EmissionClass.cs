/*
 * Loads emission classes from DataSet rows returned by the ICache source, filling only Id and
 * Name.
 */
using Cyritia.Main.Server.Interfaces;
using System.Data;


namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class EmissionClass : Implementation.SelectableItem
{
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        // This is the same query as GetSingle, with the id fixed at 0.
        return cacheDataSource.GetEmissionClasses(OFF_Id, 0);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetEmissionClasses(OFF_Id, id);
    }

    public override void Load(DataRow dr)
    {
        // The unboxing cast throws unless EMC_Id holds a boxed int.
        Id = (int)dr["EMC_Id"];
        Name = dr["EMC_Name"].ToString();
    }
}
