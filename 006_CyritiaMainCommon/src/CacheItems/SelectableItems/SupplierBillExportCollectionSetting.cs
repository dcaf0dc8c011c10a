/*
 * Wraps one supplier bill export collection setting for an office, a small record of id, name,
 * description and active flag, as a bindable cache item; GetData fetches the office's records from
 * an ICache data source, and Load copies a fetched model in through setters that notify only on
 * real changes.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class SupplierBillExportCollectionSetting : CacheItem<Model.Cache.SupplierBillExportCollectionSetting>
    {
        #region Properties

        public int SCS_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged("SCS_Id"); } }
        }

        public string SCS_Name
        {
            get { return Name; }
            private set { if (Name != value) { Name = value; OnPropertyChanged("SCS_Name"); } }
        }

        /// <summary>
        /// Only the description lives in _model; the other three properties write base members.
        /// </summary>
        public string SCS_Descr
        {
            get { return _model.SCS_Descr; }
            private set { if (_model.SCS_Descr != value) { _model.SCS_Descr = value; OnPropertyChanged("SCS_Descr"); } }
        }
       
        public bool SCS_Active
        {
            get { return Active; }
            private set { if (Active != value) { Active = value; OnPropertyChanged("SCS_Active"); } }
        }

        #endregion

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds = null, List<int> ids = null)
        {
            return cacheDataSource.GetSupplierBillExportCollectionSettings(OFF_Id, ids);
        }

        /// <summary>
        /// OFF_Id is set first without a notification in this class, then id, name, description and
        /// the model's IsActive flag.
        /// </summary>
        public override void Load(Model.Cache.SupplierBillExportCollectionSetting model)
        {
            OFF_Id = model.OFF_Id;
            SCS_Id = model.Id;
            SCS_Name = model.Name;
            SCS_Descr = model.SCS_Descr;
            SCS_Active = model.IsActive;
        }
    }
}
