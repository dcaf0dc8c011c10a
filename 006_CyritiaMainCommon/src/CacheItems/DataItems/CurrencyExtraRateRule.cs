/*
 * Holds one currency extra rate rule as a change-notifying item: Load copies a cache row into its
 * properties, and three fetch methods choose which rows the server cache returns for the office.
 * CRR_Id and CRR_CER_Id are stored in the base Id and ParentId, so each rule is keyed by its own
 * id and grouped under CRR_CER_Id. Every setter is private and raises OnPropertyChanged only when
 * the value differs, so reloading an identical row raises no events.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached currency extra rate rule of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class CurrencyExtraRateRule : DataItem
    {
        /// <summary>
        /// Backing fields for the optional link columns; each takes whatever
        /// Util.CheckForNullInteger yields for its column in Load, not a direct cast.
        /// </summary>
        private int _CRR_PLI_Id;
        private int _CRR_PST_Id;
        private int _CRR_PVT_Id;
        private int _CRR_PCC_Id;
        private int _CRR_COU_Id_Sender;
        private int _CRR_COU_Id_Receiver;
        private int _CRR_CUS_Id;
        private decimal _CRR_Rate;

        public int CRR_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("CRR_Id"); } } }
        public int CRR_CER_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("CRR_CER_Id"); } } }
        public int CRR_PLI_Id { get { return _CRR_PLI_Id; } private set { if (_CRR_PLI_Id != value) { _CRR_PLI_Id = value; OnPropertyChanged("CRR_PLI_Id"); } } }
        public int CRR_PST_Id { get { return _CRR_PST_Id; } private set { if (_CRR_PST_Id != value) { _CRR_PST_Id = value; OnPropertyChanged("CRR_PST_Id"); } } }
        public int CRR_PVT_Id { get { return _CRR_PVT_Id; } private set { if (_CRR_PVT_Id != value) { _CRR_PVT_Id = value; OnPropertyChanged("CRR_PVT_Id"); } } }
        public int CRR_PCC_Id { get { return _CRR_PCC_Id; } private set { if (_CRR_PCC_Id != value) { _CRR_PCC_Id = value; OnPropertyChanged("CRR_PCC_Id"); } } }
        public int CRR_COU_Id_Sender { get { return _CRR_COU_Id_Sender; } private set { if (_CRR_COU_Id_Sender != value) { _CRR_COU_Id_Sender = value; OnPropertyChanged("CRR_COU_Id_Sender"); } } }
        public int CRR_COU_Id_Receiver { get { return _CRR_COU_Id_Receiver; } private set { if (_CRR_COU_Id_Receiver != value) { _CRR_COU_Id_Receiver = value; OnPropertyChanged("CRR_COU_Id_Receiver"); } } }
        public int CRR_CUS_Id { get { return _CRR_CUS_Id; } private set { if (_CRR_CUS_Id != value) { _CRR_CUS_Id = value; OnPropertyChanged("CRR_CUS_Id"); } } }
        public decimal CRR_Rate { get { return _CRR_Rate; } private set { if (_CRR_Rate != value) { _CRR_Rate = value; OnPropertyChanged("CRR_Rate"); } } }

        public override void Load(DataRow dr)
        {
            // OFF_Id is set before the keys; the id, parent and rate columns are unboxed directly,
            // so a DBNull in any of them throws InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            CRR_Id = (int)dr["CRR_Id"];
            CRR_CER_Id = (int)dr["CRR_CER_Id"];
            CRR_PLI_Id = Util.CheckForNullInteger(dr["CRR_PLI_Id"]);
            CRR_PST_Id = Util.CheckForNullInteger(dr["CRR_PST_Id"]);
            CRR_PVT_Id = Util.CheckForNullInteger(dr["CRR_PVT_Id"]);
            CRR_PCC_Id = Util.CheckForNullInteger(dr["CRR_PCC_Id"]);
            CRR_COU_Id_Sender = Util.CheckForNullInteger(dr["CRR_COU_Id_Sender"]);
            CRR_COU_Id_Receiver = Util.CheckForNullInteger(dr["CRR_COU_Id_Receiver"]);
            CRR_CUS_Id = Util.CheckForNullInteger(dr["CRR_CUS_Id"]);
            CRR_Rate = (decimal)dr["CRR_Rate"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes 0 for both the parent and the id argument; the overloads below fill in one of
            // them instead.
            return cacheDataSource.GetCurrencyExtraRateRules(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The parent id is taken from parentKey via Util.GetIdFromKey and sent as the second
            // argument, with 0 left in the id argument.
            return cacheDataSource.GetCurrencyExtraRateRules(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetCurrencyExtraRateRules(OFF_Id, 0, id);
        }
    }
}
