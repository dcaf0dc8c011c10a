/*
 * Holds one invoice period type of an office, an id and a name. Load reads them from a row of the
 * DataSet that GetAll or GetSingle fetches from the server cache, and the setters notify only when
 * a value changes.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached invoice period type of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class InvoicePeriodType : SelectableItem
    {

        public int IPT_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("IPT_Id"); } } }
        public string IPT_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("IPT_Name"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            IPT_Id = (int)dr["IPT_Id"];
            // The name is cast straight to string, so a DBNull value in IPT_Name throws
            // InvalidCastException. The two id casts behave the same way.
            IPT_Name = (string)dr["IPT_Name"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetInvoicePeriodTypes(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetInvoicePeriodTypes(OFF_Id, id);
        }
    }
}
