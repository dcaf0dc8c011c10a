/*
 * Fills a selectable item from DataSet rows instead of from a typed model. GetAll and GetSingle
 * call the same source method, differing only in the id they pass. Load then reads one DataRow by
 * column names equal to the property names. The id and name live in base fields. The column name
 * and three flags live in private fields, and each raises a change notification only on a real
 * change.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;
using System.Data;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ShipmentChangeElement : SelectableItem
    {
        public int SCE_Id
        {
            get { return this.Id; }
            private set { if (this.Id != value) { this.Id = value; OnPropertyChanged(nameof(SCE_Id)); } }
        }

        public string SCE_Name
        {
            get { return this.Name; }
            private set { if (this.Name != value) { this.Name = value; OnPropertyChanged(nameof(SCE_Name)); } }
        }

        /// <summary>
        /// Holds the column name read from the SCE_ColumnName column of the row.
        /// </summary>
        private string _SCE_ColumnName;
        public string SCE_ColumnName
        {
            get { return _SCE_ColumnName; }
            private set { if (_SCE_ColumnName != value) { _SCE_ColumnName = value; OnPropertyChanged(nameof(SCE_ColumnName)); } }
        }

        private bool _SCD_SkipApproval; 
        public bool SCD_SkipApproval
        {
            get { return _SCD_SkipApproval; }
            private set { if (_SCD_SkipApproval != value) { _SCD_SkipApproval = value; OnPropertyChanged(nameof(SCD_SkipApproval)); } }
        }

        private bool _SCD_MakeOrderNotReadyForInvoicing;
        public bool SCD_MakeOrderNotReadyForInvoicing
        {
            get { return _SCD_MakeOrderNotReadyForInvoicing; }
            private set { if (_SCD_MakeOrderNotReadyForInvoicing != value) { _SCD_MakeOrderNotReadyForInvoicing = value; OnPropertyChanged(nameof(SCD_MakeOrderNotReadyForInvoicing)); } }
        }

        private bool _SCD_PickupScanPackageWhenAdded;   
        public bool SCD_PickupScanPackageWhenAdded
        {
            get { return _SCD_PickupScanPackageWhenAdded; }
            private set { if (_SCD_PickupScanPackageWhenAdded != value) { _SCD_PickupScanPackageWhenAdded = value; OnPropertyChanged(nameof(SCD_PickupScanPackageWhenAdded)); } }
        }

        /// <summary>
        /// Passes id 0, where GetSingle passes a real id, so every element for OFF_Id is requested
        /// this way.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetShipmentChangeElements(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetShipmentChangeElements(OFF_Id, id);
        }

        public override void Load(DataRow dr)
        {
            // The column names come from nameof, so renaming a property changes which column is
            // read. The direct casts throw if a column holds DBNull or a different type. The row
            // indexer throws if a column is missing.
            this.SCE_Id = (int)dr[nameof(SCE_Id)];
            this.SCE_Name = (string)dr[nameof(SCE_Name)];
            this.SCE_ColumnName = (string)dr[nameof(SCE_ColumnName)];
            // The three flag columns must be non-null booleans for these casts to succeed.
            this.SCD_SkipApproval = (bool)dr[nameof(SCD_SkipApproval)];
            this.SCD_MakeOrderNotReadyForInvoicing = (bool)dr[nameof(SCD_MakeOrderNotReadyForInvoicing)];
            this.SCD_PickupScanPackageWhenAdded = (bool)dr[nameof(SCD_PickupScanPackageWhenAdded)];
        }
    }
}
