/*
 * Wraps one cached state window pane. SWP_Id, SWP_Order, SWP_Name, SWP_Default and SWP_Active map
 * onto base fields, while SWP_SWG_Id is kept on the wrapped _model. GetData fetches the pane
 * models for an OFF_Id and ids. Load copies the six values through private setters that notify
 * only on change, turning the model's IsDefault and IsActive into SWP_Default and SWP_Active.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class StateWindowPane : CacheItem<Model.Cache.StateWindowPane>
    {
        public int SWP_Id
        {
            get { return this.Id; }
            private set { if (this.Id != value) { this.Id = value; OnPropertyChanged(nameof(SWP_Id)); } }
        }

        /// <summary>
        /// Stored on _model instead of a base field, so reading or setting it needs _model to be
        /// assigned.
        /// </summary>
        public int SWP_SWG_Id
        {
            get { return this._model.SWP_SWG_Id; }
            private set { if (this._model.SWP_SWG_Id != value) { this._model.SWP_SWG_Id = value; OnPropertyChanged(nameof(SWP_SWG_Id)); } }
        }

        public int SWP_Order
        {
            get { return this.Order; }
            private set { if (this.Order != value) { this.Order = value; OnPropertyChanged(nameof(SWP_Order)); } }
        }

        public string SWP_Name
        {
            get { return this.Name; }
            private set { if (this.Name != value) { this.Name = value; OnPropertyChanged(nameof(SWP_Name)); } }
        }

        public bool SWP_Default
        {
            get { return this.Default; }
            private set { if (this.Default != value) { this.Default = value; OnPropertyChanged(nameof(SWP_Default)); } }
        }

        public bool SWP_Active
        {
            get { return this.Active; }
            private set { if (this.Active != value) { this.Active = value; OnPropertyChanged(nameof(SWP_Active)); } }
        }

        /// <summary>
        /// Ignores parentIds and forwards the ids list unchanged.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetStateWindowPanes(OFF_Id, ids);
        }

        public override void Load(Model.Cache.StateWindowPane model)
        {
            this.SWP_Id = model.Id;
            this.SWP_SWG_Id = model.SWP_SWG_Id;
            this.SWP_Order = model.Order;
            this.SWP_Name = model.Name;
            // The model's IsDefault and IsActive flags map onto the base Default and Active fields
            // through these setters.
            this.SWP_Default = model.IsDefault;
            this.SWP_Active = model.IsActive;
        }
    }
}
