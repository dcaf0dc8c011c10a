/*
 * Wraps a cached invoice admin fee group model as a bindable item. GetData asks the cache source
 * for the groups matching an OFF_Id and a list of ids. Load then copies one model's fields into
 * properties. Those properties store values either in base-class fields or in the wrapped _model,
 * and each setter notifies listeners only when the value actually changes.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class InvoiceAdminFeeGroup: CacheItem<Cyritia.Main.Model.Cache.InvoiceAdminFeeGroup>
    {
        public int IAG_Id
        {
            get => Id;
            private set
            {
                // Comparing before assigning means that reloading an unchanged value raises no
                // PropertyChanged event; every setter in this class follows the same pattern.
                if (Id != value) { Id = value; OnPropertyChanged(nameof(IAG_Id)); }
            }
        }
        public int IAG_CUR_Id
        {
            // IAG_CUR_Id and IAG_TAX_Id read and write the wrapped _model directly, rather than a
            // base-class field as the id, name, active and order properties do.
            get => _model.IAG_CUR_Id;
            private set
            {
                if (_model.IAG_CUR_Id != value) { _model.IAG_CUR_Id = value; OnPropertyChanged(nameof(IAG_CUR_Id)); }
            }
        }
        public int IAG_TAX_Id
        {
            get => _model.IAG_TAX_Id;
            private set
            {
                if (_model.IAG_TAX_Id != value) { _model.IAG_TAX_Id = value; OnPropertyChanged(nameof(IAG_TAX_Id)); }
            }
        }
        public string IAG_Name
        {
            get => Name;
            private set
            {
                if (Name != value) { Name = value; OnPropertyChanged(nameof(IAG_Name)); }
            }
        }
        public bool IAG_Active
        {
            get => Active;
            private set
            {
                if (Active != value) { Active = value; OnPropertyChanged(nameof(IAG_Active)); }
            }
        }
        public int IAG_Order
        {
            get => Order;
            private set
            {
                if (Order != value) { Order = value; OnPropertyChanged(nameof(IAG_Order)); }
            }
        }

        public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetInvoiceAdminFeeGroups(OFF_Id, ids);
        }

        public override void Load(Cyritia.Main.Model.Cache.InvoiceAdminFeeGroup model)
        {
            // OFF_Id is assigned directly and so raises no change notification of its own, while
            // each following setter notifies only if its value differs.
            OFF_Id = model.OFF_Id;
            IAG_Id = model.Id;
            IAG_CUR_Id = model.IAG_CUR_Id;
            IAG_TAX_Id = model.IAG_TAX_Id;
            IAG_Name = model.Name;
            // The model's IsActive flag is exposed under the name IAG_Active.
            IAG_Active = model.IsActive;
            IAG_Order = model.Order;
        }
    }
}
