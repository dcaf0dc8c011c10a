/*
 * Holds one fuel extra rate rule as a change-notifying item: Load copies a cache row into its
 * properties, and three fetch methods choose which rows the server cache returns for the office.
 * FRR_Id and FRR_FER_Id are stored in the base Id and ParentId, so each rule is keyed by its own
 * id and grouped under FRR_FER_Id. Setters are private and call OnPropertyChanged only when the
 * new value differs, so loading the same row twice raises no events.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// Cached fuel extra rate rule of one office, loaded from the rows the server cache returns.
    /// </summary>
    public class FuelExtraRateRule : DataItem
    {
        /// <summary>
        /// Backing fields for the optional columns, filled in Load from Util.CheckForNullInteger
        /// rather than a direct cast, unlike the id, parent and rate columns.
        /// </summary>
        private int _FRR_PLI_Id;
        private int _FRR_PST_Id;
        private int _FRR_PVT_Id;
        private int _FRR_PCC_Id;
        private int _FRR_COU_Id_Sender;
        private int _FRR_COU_Id_Receiver;
        private int _FRR_CUS_Id;
        private decimal _FRR_Rate;

        public int FRR_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("FRR_Id"); } } }
        public int FRR_FER_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("FRR_FER_Id"); } } }
        public int FRR_PLI_Id { get { return _FRR_PLI_Id; } private set { if (_FRR_PLI_Id != value) { _FRR_PLI_Id = value; OnPropertyChanged("FRR_PLI_Id"); } } }
        public int FRR_PST_Id { get { return _FRR_PST_Id; } private set { if (_FRR_PST_Id != value) { _FRR_PST_Id = value; OnPropertyChanged("FRR_PST_Id"); } } }
        public int FRR_PVT_Id { get { return _FRR_PVT_Id; } private set { if (_FRR_PVT_Id != value) { _FRR_PVT_Id = value; OnPropertyChanged("FRR_PVT_Id"); } } }
        public int FRR_PCC_Id { get { return _FRR_PCC_Id; } private set { if (_FRR_PCC_Id != value) { _FRR_PCC_Id = value; OnPropertyChanged("FRR_PCC_Id"); } } }
        public int FRR_COU_Id_Sender { get { return _FRR_COU_Id_Sender; } private set { if (_FRR_COU_Id_Sender != value) { _FRR_COU_Id_Sender = value; OnPropertyChanged("FRR_COU_Id_Sender"); } } }
        public int FRR_COU_Id_Receiver { get { return _FRR_COU_Id_Receiver; } private set { if (_FRR_COU_Id_Receiver != value) { _FRR_COU_Id_Receiver = value; OnPropertyChanged("FRR_COU_Id_Receiver"); } } }
        public int FRR_CUS_Id { get { return _FRR_CUS_Id; } private set { if (_FRR_CUS_Id != value) { _FRR_CUS_Id = value; OnPropertyChanged("FRR_CUS_Id"); } } }
        public decimal FRR_Rate { get { return _FRR_Rate; } private set { if (_FRR_Rate != value) { _FRR_Rate = value; OnPropertyChanged("FRR_Rate"); } } }

        public override void Load(DataRow dr)
        {
            // OFF_Id is assigned first; the id, parent and rate columns are unboxed directly, so a
            // DBNull in any of them throws InvalidCastException.
            OFF_Id = (int)dr["OFF_Id"];
            FRR_Id = (int)dr["FRR_Id"];
            FRR_FER_Id = (int)dr["FRR_FER_Id"];
            FRR_PLI_Id = Util.CheckForNullInteger(dr["FRR_PLI_Id"]);
            FRR_PST_Id = Util.CheckForNullInteger(dr["FRR_PST_Id"]);
            FRR_PVT_Id = Util.CheckForNullInteger(dr["FRR_PVT_Id"]);
            FRR_PCC_Id = Util.CheckForNullInteger(dr["FRR_PCC_Id"]);
            FRR_COU_Id_Sender = Util.CheckForNullInteger(dr["FRR_COU_Id_Sender"]);
            FRR_COU_Id_Receiver = Util.CheckForNullInteger(dr["FRR_COU_Id_Receiver"]);
            FRR_CUS_Id = Util.CheckForNullInteger(dr["FRR_CUS_Id"]);
            FRR_Rate = (decimal)dr["FRR_Rate"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Both the parent and the id argument are 0 here; the parent overload fills the second
            // and GetSingle the third.
            return cacheDataSource.GetFuelExtraRateRules(OFF_Id, 0, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // The parent id comes from parentKey through Util.GetIdFromKey, with 0 left in the id
            // argument.
            return cacheDataSource.GetFuelExtraRateRules(OFF_Id, Util.GetIdFromKey(parentKey), 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetFuelExtraRateRules(OFF_Id, 0, id);
        }
    }
}
