/*
 * A selectable zone direction code loaded from a typed Model.Cache.ZoneDirectionCode through the
 * generic CacheItem base instead of from a DataRow. The class shares its name with the model type,
 * which is why the model is written fully qualified. GetData fetches from the cache source by
 * office and id list, and Load copies the model's fields into ZDC_ properties. Those properties
 * wrap the base Id, Order, Name, Code, Default and Active members and raise PropertyChanged only
 * on a change.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class ZoneDirectionCode : CacheItem<Model.Cache.ZoneDirectionCode>
    {

        public new int ZDC_Id
        {
            get{ return Id;}
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("ZDC_Id");
                }
            }
        }

        public new int ZDC_Order
        {
            get{ return Order;}
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged("ZDC_Order");
                }
            }
        }

        public new string ZDC_Name
        {
            get{ return Name;}
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("ZDC_Name");
                }
            }
        }

        public new string ZDC_Code
        {
            get{ return Code;}
            private set
            {
                if (Code != value)
                {
                    Code = value;
                    OnPropertyChanged("ZDC_Code");
                }
            }
        }

        public new bool ZDC_Default
        {
            get{ return Default;}
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged("ZDC_Default");
                }
            }
        }

        public new bool ZDC_Active
        {
            get{ return Active;}
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged("ZDC_Active");
                }
            }
        }

        /// <summary>
        /// Only the ids filter reaches GetZoneDirectionCodes; parentIds is part of the overridden
        /// signature but is not passed on.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
           return cacheDataSource.GetZoneDirectionCodes(OFF_Id, ids);
        }

        public override void Load(Model.Cache.ZoneDirectionCode model)
        {
            // The model's IsDefault and IsActive map to ZDC_Default and ZDC_Active; OFF_Id is set
            // first, as in the DataRow-based items.
            OFF_Id = model.OFF_Id;
            ZDC_Id = model.Id;
            ZDC_Order = model.Order;
            ZDC_Name = model.Name;
            ZDC_Code = model.Code;
            ZDC_Default = model.IsDefault;
            ZDC_Active = model.IsActive;
        }

    }
}
