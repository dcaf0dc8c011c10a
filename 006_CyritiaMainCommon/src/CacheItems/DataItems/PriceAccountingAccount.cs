/*
 * Holds one cached price accounting account of an office. Its id and PAG parent sit in the base
 * fields, and its TAX and ACC ids in private fields. Load reads them from a row. The fetch methods
 * call GetPriceAccountingAccounts with office, parent id and item id, using 0 for whichever is not
 * given.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached price accounting account of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class PriceAccountingAccount : DataItem
    {
        /// <summary>
        /// Backing fields for the two columns that have no base field; their setters raise
        /// PropertyChanged only on a change.
        /// </summary>
        private int _PAA_TAX_Id;
        private int _PAA_ACC_Id;

        public int PAA_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("PAA_Id"); } } }
        public int PAA_PAG_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("PAA_PAG_Id"); } } }
        public int PAA_TAX_Id { get { return _PAA_TAX_Id; } private set { if (_PAA_TAX_Id != value) { _PAA_TAX_Id = value; OnPropertyChanged("PAA_TAX_Id"); } } }
        public int PAA_ACC_Id { get { return _PAA_ACC_Id; } private set { if (_PAA_ACC_Id != value) { _PAA_ACC_Id = value; OnPropertyChanged("PAA_ACC_Id"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PAA_Id = (int)dr["PAA_Id"];
            PAA_PAG_Id = (int)dr["PAA_PAG_Id"];
            PAA_TAX_Id = (int)dr["PAA_TAX_Id"];
            // This is the only column read through Util.CheckForNullInteger; the other four are
            // unboxed directly and throw InvalidCastException on DBNull.
            PAA_ACC_Id = Util.CheckForNullInteger(dr["PAA_ACC_Id"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceAccountingAccounts(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetPriceAccountingAccounts(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // For example, GetSingle(src, 2, 9) becomes GetPriceAccountingAccounts(2, 0, 9).
            return cacheDataSource.GetPriceAccountingAccounts(OFF_Id, 0, id);
        }
    }
}
