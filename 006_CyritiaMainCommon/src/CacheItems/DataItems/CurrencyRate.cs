using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached currency rate of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class CurrencyRate : DataItem
    {

        public int CRA_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CRA_Id"); } } }
        public int CRA_CUR_Id_From { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("CRA_CUR_Id_From"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            CRA_Id = (int)dr["CRA_Id"];
            CRA_CUR_Id_From = (int)dr["CRA_CUR_Id_From"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetCurrencyRates(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetCurrencyRates(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetCurrencyRates(OFF_Id, 0, id);
        }
    }
}
