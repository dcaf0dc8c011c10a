/*
 * Wraps one cached state window filter, mapping SFI_Id, SFI_Order and SFI_Name onto the base Id,
 * Order and Name fields and keeping SFI_Minutes on the wrapped _model. GetData fetches the filter
 * models for an OFF_Id and ids. Load copies the four values, and each setter raises a change
 * notification only when the value differs.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class StateWindowFilter : CacheItem<Model.Cache.StateWindowFilter>
    {
        public int SFI_Id
        {
            get { return this.Id; }
            private set { if (this.Id != value) { this.Id = value; OnPropertyChanged(nameof(SFI_Id)); } }
        }

        public int SFI_Order
        {
            get { return this.Order; }
            private set { if (this.Order != value) { this.Order = value; OnPropertyChanged(nameof(SFI_Order)); } }
        }

        public string SFI_Name
        {
            get { return this.Name; }
            private set { if (this.Name != value) { this.Name = value; OnPropertyChanged(nameof(SFI_Name)); } }
        }

        /// <summary>
        /// Kept on _model rather than in a base field, so it needs _model to be assigned.
        /// </summary>
        public int SFI_Minutes
        {
            get { return this._model.SFI_Minutes; }
            private set { if (this._model.SFI_Minutes != value) { this._model.SFI_Minutes = value; OnPropertyChanged(nameof(SFI_Minutes)); } }
        }

        /// <summary>
        /// The ids list is passed on as given, and parentIds is not used.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetStateWindowFilters(OFF_Id, ids);
        }

        public override void Load(Model.Cache.StateWindowFilter model)
        {
            this.SFI_Id = model.Id;
            this.SFI_Order = model.Order;
            this.SFI_Name = model.Name;
            this.SFI_Minutes = model.SFI_Minutes;
        }
    }
}
