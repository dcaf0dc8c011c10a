/*
 * Wraps one supplier bill export type for an office as a bindable cache item whose id, name and
 * order all live in members of the CacheItem base, so this class's code never touches _model;
 * GetData fetches the office's types from an ICache data source, and Load copies a fetched model
 * in.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class SupplierBillExportType : CacheItem<Model.Cache.SupplierBillExportType>
    {
        #region Properties

        public int SET_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged("SET_Id"); } }
        }

        public string SET_Name
        {
            get { return Name; }
            private set { if (Name != value) { Name = value; OnPropertyChanged("SET_Name"); } }
        }    
        
        public int SET_Order
        {
            get { return Order; }
            private set { if (Order != value) { Order = value; OnPropertyChanged("SET_Order"); } }
        }
        #endregion

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds = null, List<int> ids = null)
        {
            return cacheDataSource.GetSupplierBillExportTypes(OFF_Id, ids);
        }

        /// <summary>
        /// Each setter compares before writing, so reloading an identical model raises no
        /// notification.
        /// </summary>
        public override void Load(Model.Cache.SupplierBillExportType model)
        {
            OFF_Id = model.OFF_Id;
            SET_Id = model.Id;
            SET_Name = model.Name;
            SET_Order = model.Order;
        }
    }
}
