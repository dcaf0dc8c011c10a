/*
 * Wraps one cached state window column. The id and name sit in base fields, while SWC_SWU_Id, the
 * binding text and the string format are stored on the wrapped _model. GetData fetches the column
 * models for an OFF_Id and ids. Load copies the id, SWC_SWU_Id, name, binding and format through
 * the private setters, which notify only on change. OFF_Id is not among the values Load copies.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class StateWindowColumn : CacheItem<Model.Cache.StateWindowColumn>
    {
        public int SWC_Id
        {
            get { return this.Id; }
            private set { if (this.Id != value) { this.Id = value; OnPropertyChanged(nameof(SWC_Id)); } }
        }

        /// <summary>
        /// Read and written on _model, so it needs _model to be assigned.
        /// </summary>
        public int SWC_SWU_Id
        {
            get { return this._model.SWC_SWU_Id; }
            private set { if (this._model.SWC_SWU_Id != value) { this._model.SWC_SWU_Id = value; OnPropertyChanged(nameof(SWC_SWU_Id)); } }
        }

        public string SWC_Name
        {
            get { return this.Name; }
            private set { if (this.Name != value) { this.Name = value; OnPropertyChanged(nameof(SWC_Name)); } }
        }

        /// <summary>
        /// Like SWC_StringFormat below, this lives on _model and compares strings by value before
        /// notifying.
        /// </summary>
        public string SWC_Binding
        {
            get { return this._model.SWC_Binding; }
            private set { if (this._model.SWC_Binding != value) { this._model.SWC_Binding = value; OnPropertyChanged(nameof(SWC_Binding)); } }
        }
        public string SWC_StringFormat
        {
            get { return this._model.SWC_StringFormat; }
            private set { if (this._model.SWC_StringFormat != value) { this._model.SWC_StringFormat = value; OnPropertyChanged(nameof(SWC_StringFormat)); } }
        }

        /// <summary>
        /// Ignores parentIds and forwards the ids list unchanged.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetStateWindowColumns(OFF_Id, ids);
        }

        public override void Load(Model.Cache.StateWindowColumn model)
        {
            this.SWC_Id = model.Id;
            this.SWC_SWU_Id = model.SWC_SWU_Id;
            this.SWC_Name = model.Name;
            this.SWC_Binding = model.SWC_Binding;
            this.SWC_StringFormat = model.SWC_StringFormat;
        }
    }
}
