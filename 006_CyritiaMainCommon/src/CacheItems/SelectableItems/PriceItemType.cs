/*
 * Maps a price item type row to a SelectableItem with only an id and a name, loaded from
 * GetPriceItemTypes on the given ICache.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceItemType : SelectableItem
{
    #region Public properties
    public int PIY_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PIY_Id");
            }
        }
    }

    public string PIY_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PIY_Name");
            }
        }
    }
    #endregion

    /// <summary>
    /// Sends 0 as the id, while GetSingle sends the requested id to the same method.
    /// </summary>
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetPriceItemTypes(OFF_Id, 0);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPriceItemTypes(OFF_Id, id);
    }

    /// <summary>
    /// Reads only PIY_Id and PIY_Name; a DBNull in either column makes its cast throw
    /// InvalidCastException.
    /// </summary>
    public override void Load(DataRow dr)
    {
        PIY_Id = (int)dr["PIY_Id"];
        PIY_Name = (string)dr["PIY_Name"];
    }

}
