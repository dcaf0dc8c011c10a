/*
 * Wraps one auto-dispatch cost calculation method row for selection lists. GetAll and GetSingle
 * fetch the office's rows from the cache source as a DataSet. Load copies a row's id and name into
 * the base Id and Name.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class AutoDispatchCostCalculationMethod : SelectableItem
{
    public int ACM_Id
    {
        get => Id;
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("ACM_Id");
            }
        }
    }

    public string ACM_Name
    {
        get => Name;
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("ACM_Name");
            }
        }
    }

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        // GetAll differs from GetSingle only in passing 0 as the id to the same cache call.
        return cacheDataSource.GetAutoDispatchCostCalculationMethods(OFF_Id, 0);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetAutoDispatchCostCalculationMethods(OFF_Id, id);
    }

    public override void Load(DataRow dr)
    {
        // These are direct casts, so a DBNull or differently typed column value throws
        // InvalidCastException instead of loading a default.
        ACM_Id = (int)dr["ACM_Id"];
        ACM_Name = (string)dr["ACM_Name"];
    }
}
