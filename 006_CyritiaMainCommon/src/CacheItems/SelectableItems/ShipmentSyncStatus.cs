/*
 * Wraps one cached shipment sync status. Id, Code and Name live in base fields, while the fore and
 * back colors are read and written on the wrapped _model. GetData fetches the status models for an
 * OFF_Id and a list of ids. Load copies OFF_Id, the id, code, name and both colors, raising a
 * change notification for each value that differs.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ShipmentSyncStatus : CacheItem<Model.Cache.ShipmentSyncStatus>
    {
        public int SSS_Id
        {
            get { return this.Id; }
            private set { if (this.Id != value) { this.Id = value; OnPropertyChanged(nameof(SSS_Id)); } }
        }

        public string SSS_Code
        {
            get { return this.Code; }
            private set { if (this.Code != value) { this.Code = value; OnPropertyChanged(nameof(SSS_Code)); } }
        }

        public string SSS_Name
        {
            get { return this.Name; }
            private set { if (this.Name != value) { this.Name = value; OnPropertyChanged(nameof(SSS_Name)); } }
        }

        /// <summary>
        /// The color has no base field and is kept on _model, so reading or setting it needs _model
        /// to be assigned.
        /// </summary>
        public Color SSS_ForeColor
        {
            get { return this._model.SSS_ForeColor; }
            private set { if (this._model.SSS_ForeColor != value) { this._model.SSS_ForeColor = value; OnPropertyChanged(nameof(SSS_ForeColor)); } }
        }

        public Color SSS_BackColor
        {
            get { return this._model.SSS_BackColor; }
            private set { if (this._model.SSS_BackColor != value) { this._model.SSS_BackColor = value; OnPropertyChanged(nameof(SSS_BackColor)); } }
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // The ids list is passed on unchanged, and parentIds is not used.
            return cacheDataSource.GetShipmentSyncStatuss(OFF_Id, ids);
        }

        public override void Load(Model.Cache.ShipmentSyncStatus model)
        {
            this.OFF_Id = model.OFF_Id;
            this.SSS_Id = model.Id;
            this.SSS_Code = model.Code;
            this.SSS_Name = model.Name;
            // Load writes both colors back onto _model through the setters, so the wrapped model
            // and the properties stay the same values.
            this.SSS_ForeColor = model.SSS_ForeColor;
            this.SSS_BackColor = model.SSS_BackColor;
        }
    }
}
