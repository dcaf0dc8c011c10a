/*
 * Wraps one customer's opening-hours entry for a single weekday as a cache item. GetData asks the
 * cache data source for models filtered by office, parent ids and ids, and Load copies each model
 * into this item. Id and parent id are kept by the base class. The weekday and the four times are
 * read from and written to the `_model` object. Every private setter assigns and raises a
 * property-changed notification only when the new value differs, so reloading unchanged data
 * raises no events. HasValue tells whether any of the four times is present.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using CacheImpl = Cyritia.Main.Common.CacheItems.Implementation;
using SelectableItems = Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class CustomerOpeningHours : CacheItem<Cyritia.Main.Model.Cache.CustomerOpeningHours>
    {
        public int COH_Id
        {
            get { return Id; }
            private set { if (Id != value) { Id = value; OnPropertyChanged(); } }
        }

        public int COH_CUS_Id
        {
            get { return ParentId; }
            private set { if (ParentId != value) { ParentId = value; OnPropertyChanged(); } }
        }

        public WDY_WeekDay COH_WDY_Id
        {
            // The model stores the weekday as an int and this property casts it both ways; the
            // cast does not check that the int is a declared WDY_WeekDay value.
            get { return (WDY_WeekDay)_model.COH_WDY_Id; }
            private set { if (_model.COH_WDY_Id != (int)value) { _model.COH_WDY_Id = (int)value; OnPropertyChanged(); } }
        }

        public LocalTime? COH_Open
        {
            get { return _model.COH_Open; }
            private set { if (_model.COH_Open != value) { _model.COH_Open = value; OnPropertyChanged(); } }
        }

        public LocalTime? COH_Close
        {
            get { return _model.COH_Close; }
            private set { if (_model.COH_Close != value) { _model.COH_Close = value; OnPropertyChanged(); } }
        }

        public LocalTime? COH_LunchStart
        {
            get { return _model.COH_LunchStart; }
            private set { if (_model.COH_LunchStart != value) { _model.COH_LunchStart = value; OnPropertyChanged(); } }
        }

        public LocalTime? COH_LunchEnd
        {
            get { return _model.COH_LunchEnd; }
            private set { if (_model.COH_LunchEnd != value) { _model.COH_LunchEnd = value; OnPropertyChanged(); } }
        }

        public override List<Cyritia.Main.Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // The office id and both filter lists are passed through unchanged, so what an empty
            // or null list means is decided by the data source.
            return cacheDataSource.GetCustomerOpeningHourss(OFF_Id, parentIds, ids);
        }

        public override void Load(Cyritia.Main.Model.Cache.CustomerOpeningHours model)
        {
            this.OFF_Id = model.OFF_Id;
            this.COH_Id = model.Id;
            this.COH_CUS_Id = model.ParentId;
            // The model's int is cast to the enum here, and the setter casts it back to int to
            // compare with and write into `_model`.
            this.COH_WDY_Id = (WDY_WeekDay)model.COH_WDY_Id;
            this.COH_Open = model.COH_Open;
            this.COH_Close = model.COH_Close;
            this.COH_LunchStart = model.COH_LunchStart;
            this.COH_LunchEnd = model.COH_LunchEnd;
        }

        public bool HasValue
        {
            // Example: Open 08:00 with the other three null gives true; all four null gives false.
            get { return this.COH_Open != null || this.COH_Close != null || this.COH_LunchStart != null || this.COH_LunchEnd != null; }
        }
    }
}
