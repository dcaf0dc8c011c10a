/*
 * Maps a price price type row to a SelectableItem with an id and name, using two separate ICache
 * methods for loading all and loading one.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PricePriceType : SelectableItem
{
    #region Public properties
    public int PPT_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PPT_Id");
            }
        }
    }

    public string PPT_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PPT_Name");
            }
        }
    }
    #endregion

    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        // Takes only the office; GetSingle uses GetPricePriceType, a different method that also
        // takes the id.
        return cacheDataSource.GetPricePriceTypes(OFF_Id);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPricePriceType(OFF_Id, id);
    }

    /// <summary>
    /// Reads only PPT_Id and PPT_Name; a DBNull in either column throws on the cast.
    /// </summary>
    public override void Load(DataRow dr)
    {
        PPT_Id = (int)dr["PPT_Id"];
        PPT_Name = (string)dr["PPT_Name"];
    }

}
