/*
 * Wraps one cached cost type row. Load copies the office, id and name columns of a DataRow into
 * the base Id and Name. GetAll and GetSingle both call GetCostTypes and differ only in the id they
 * pass.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached cost type of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class CostType : SelectableItem
    {

        public int COT_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("COT_Id"); } } }
        public string COT_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("COT_Name"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            COT_Id = (int)dr["COT_Id"];
            COT_Name = Util.CheckForNullString(dr["COT_Name"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // GetAll passes 0 as the id to the same cache call where GetSingle passes the
            // requested one.
            return cacheDataSource.GetCostTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetCostTypes(OFF_Id, id);
        }
    }
}
