/*
 * Older DataSet-based selectable item for price weight dimensions that holds only an id and a
 * name. GetAll and GetSingle ask the server-side cache for a DataSet, passing 0 or the wanted id,
 * and Load fills the item from one row of it.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceWeightDimension : SelectableItem
{
    #region Properties

    public int PWD_Id
    {
        get => Id;
        private set
        {
            if (Id == value)
                return;

            Id = value;
            OnPropertyChanged(nameof(PWD_Id));
        }
    }

    public string PWD_Name
    {
        get => Name;
        private set
        {
            if (Name == value)
                return;

            Name = value;
            OnPropertyChanged(nameof(PWD_Name));
        }
    }

    #endregion

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id) => cacheDataSource.GetPriceWeightDimensions(OFF_Id, 0);

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id) => cacheDataSource.GetPriceWeightDimensions(OFF_Id, id);

    /// <summary>
    /// The casts unbox directly, so both columns must exist and be non-null; a DBNull value throws
    /// InvalidCastException.
    /// </summary>
    public override void Load(DataRow dr)
    {
        PWD_Id = (int)dr["PWD_Id"];
        PWD_Name = (string)dr["PWD_Name"];
    }
}
