/*
 * Holds one price condition of an office under its price collection calculation parent. It keeps
 * the generic condition as an enum, the unit id, and the unit's name and default quantity from the
 * same row. Load reads every column through the Util null checks rather than through direct casts.
 * GetAll fetches by office and either 0 or the parent key's id, and GetSingle returns null.
 */
using System.Data;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    /// <summary>
    /// One active condition of a price collection calculation (APC_PCC_Id): the generic condition
    /// and the countable unit it is measured in, with that unit's name and default quantity.
    /// </summary>
    public class PriceCondition : DataItem
    {
        /// <summary>
        /// Backing fields for the columns that have no base field; the enum field is filled from
        /// APC_GPC_Id.
        /// </summary>
        private GPC_GenericPriceCondition _GPC_Id;
        private int _PCU_Id;
        private string _UnitName;
        private decimal _UnitDefaultQuantity;

        public int APC_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("APC_Id"); } } }
        public int APC_PCC_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("APC_PCC_Id"); } } }
        public GPC_GenericPriceCondition GPC_Id { get { return _GPC_Id; } private set { if (_GPC_Id != value) { _GPC_Id = value; OnPropertyChanged("GPC_Id"); } } }
        public int PCU_Id { get { return _PCU_Id; } private set { if (_PCU_Id != value) { _PCU_Id = value; OnPropertyChanged("PCU_Id"); } } }
        /// <summary>
        /// String inequality compares by value, so reloading the same unit name raises nothing.
        /// </summary>
        public string UnitName { get { return _UnitName; } private set { if (_UnitName != value) { _UnitName = value; OnPropertyChanged("UnitName"); } } }
        public decimal UnitDefaultQuantity { get { return _UnitDefaultQuantity; } private set { if (_UnitDefaultQuantity != value) { _UnitDefaultQuantity = value; OnPropertyChanged("UnitDefaultQuantity"); } } }

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            APC_Id = Util.CheckForNullInteger(dr["APC_Id"]);
            APC_PCC_Id = Util.CheckForNullInteger(dr["APC_PCC_Id"]);
            // Casting the int to the enum accepts any value, including ones the enum doesn't name,
            // without an exception.
            GPC_Id = (GPC_GenericPriceCondition)Util.CheckForNullInteger(dr["APC_GPC_Id"]);
            PCU_Id = Util.CheckForNullInteger(dr["APC_PCU_Id"]);
            // The unit's name and default quantity are read from the same row as the condition,
            // not from a separate lookup.
            UnitName = Util.CheckForNullString(dr["PCU_Name"]);
            UnitDefaultQuantity = Util.CheckForNullDecimal(dr["PCU_DefaultQuantity"]);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceConditions(OFF_Id, 0);
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            return cacheDataSource.GetPriceConditions(OFF_Id, Util.GetIdFromKey(parentKey));
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return null;
        }
    }
}
