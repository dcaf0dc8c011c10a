/*
 * Wraps one cached shipment type, exposing STY_Id and STY_Name over the base Id and Name fields
 * with change notification. GetData fetches the type models for an OFF_Id and ids. Load copies
 * OFF_Id, id and name from one model.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ShipmentType : CacheItem<Model.Cache.ShipmentType>
    {
        public int STY_Id
        {
            get { return this.Id; }
            private set { if (this.Id != value) { this.Id = value; OnPropertyChanged(nameof(STY_Id)); } }
        }

        public string STY_Name
        {
            get { return this.Name; }
            private set { if (this.Name != value) { this.Name = value; OnPropertyChanged(nameof(STY_Name)); } }
        }

        /// <summary>
        /// Ignores parentIds and forwards the ids list as given.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetShipmentTypes(OFF_Id, ids);
        }

        public override void Load(Model.Cache.ShipmentType model)
        {
            this.OFF_Id = model.OFF_Id;
            this.STY_Id = model.Id;
            this.STY_Name = model.Name;
        }
    }
}
