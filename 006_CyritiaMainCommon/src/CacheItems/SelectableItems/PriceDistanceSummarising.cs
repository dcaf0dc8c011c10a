/*
 * Maps a price distance summarising row to a SelectableItem holding just an id and name, with
 * GetAll and GetSingle both calling GetPriceDistanceSummarisings.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

public class PriceDistanceSummarising : SelectableItem
{
    #region Public properties
    public int PDS_Id
    {
        get { return Id; }
        private set
        {
            if (Id != value)
            {
                Id = value;
                OnPropertyChanged("PDS_Id");
            }
        }
    }

    public string PDS_Name
    {
        get { return Name; }
        private set
        {
            if (Name != value)
            {
                Name = value;
                OnPropertyChanged("PDS_Name");
            }
        }
    }
    #endregion

    /// <summary>
    /// Passes 0 in the id position, where GetSingle passes the requested id; this source takes a
    /// single int rather than an id list.
    /// </summary>
    public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
    {
        return cacheDataSource.GetPriceDistanceSummarisings(OFF_Id, 0);
    }

    public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
    {
        return cacheDataSource.GetPriceDistanceSummarisings(OFF_Id, id);
    }

    /// <summary>
    /// Reads only PDS_Id and PDS_Name; a DBNull in either column makes its cast throw
    /// InvalidCastException.
    /// </summary>
    public override void Load(DataRow dr)
    {
        PDS_Id = (int)dr["PDS_Id"];
        PDS_Name = (string)dr["PDS_Name"];
    }

}
