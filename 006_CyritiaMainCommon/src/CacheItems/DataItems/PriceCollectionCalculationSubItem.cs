/*
 * Holds one cached sub item of a price collection calculation, with id, PCC parent and order
 * stored in the base fields. Load unboxes the four columns from a row. GetAll asks the server
 * cache by office and either 0 or the parent key's id. GetSingle returns null without a query.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached price collection calculation sub item of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class PriceCollectionCalculationSubItem : DataItem
    {

        public int PCI_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PCI_Id"); } } }
        public int PCI_PCC_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("PCI_PCC_Id"); } } }
        /// <summary>
        /// The setters raise PropertyChanged under their column name only when the base value
        /// changes.
        /// </summary>
        public int PCI_Order { get { return Order; } private set { if (Order != value) { Order = value; OnPropertyChanged("PCI_Order"); } } }

        public override void Load(DataRow dr)
        {
            // A DBNull in any of these columns throws InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            PCI_Id = (int)dr["PCI_Id"];
            PCI_PCC_Id = (int)dr["PCI_PCC_Id"];
            PCI_Order = (int)dr["PCI_Order"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceCollectionCalculationSubItems(OFF_Id, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetPriceCollectionCalculationSubItems(OFF_Id, Util.GetIdFromKey(parentKey));
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return null;
        }
    }
}
