/*
 * Wraps one cached geo zone collection record as a change-notifying item whose values are filled
 * from a Model.Cache.GeoZoneCollection. GetData asks the cache data source for the records of one
 * OFF_Id and a list of ids, and Load copies one such record into the item. Id, Order, Name,
 * Default and Active are stored on the CacheItem base, while GZC_SEL_Id is held on the wrapped
 * _model. Every setter is private, and within this class only Load writes them.
 */
using Cyritia.Main.Common.CacheItems.Attributes;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>Samling geografisk zone.</summary>
    public class GeoZoneCollection : CacheItem<Model.Cache.GeoZoneCollection>
    {
        /// <summary>
        /// The DataColumn attributes bind each property to a column name. The id column sets
        /// DoNotInsert = false explicitly, and the other columns use the attribute's default.
        /// </summary>
        [DataColumn("GZC_Id", DoNotInsert = false)]
        public int GZC_Id
        {
            get => Id;

            #region private set
            private set
            {
                // Notification is raised only on a real change, so reloading an identical record
                // raises none. For example, Id 7 loaded again over 7 stays silent.
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged("GZC_Id");
                }
            }
            #endregion
        }

        [DataColumn("GZC_SEL_Id")]
        public int GZC_SEL_Id
        {
            // Unlike the base-backed properties, this one reads and writes the wrapped _model
            // directly, so _model must be non-null or a NullReferenceException follows.
            get => _model.GZC_SEL_Id;

            #region private set
            private set
            {
                if (_model.GZC_SEL_Id != value)
                {
                    _model.GZC_SEL_Id = value;
                    OnPropertyChanged("GZC_SEL_Id");
                }
            }
            #endregion
        }

        [DataColumn("GZC_Order")]
        public int GZC_Order
        {
            get => Order;

            #region private set
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged("GZC_Order");
                }
            }
            #endregion
        }

        [DataColumn("GZC_Name")]
        public string GZC_Name
        {
            get => Name;

            #region private set
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged("GZC_Name");
                }
            }
            #endregion
        }

        [DataColumn("GZC_Default")]
        public bool GZC_Default
        {
            get => Default;

            #region private set
            private set
            {
                if (Default != value)
                {
                    Default = value;
                    OnPropertyChanged("GZC_Default");
                }
            }
            #endregion
        }

        [DataColumn("GZC_Active")]
        public bool GZC_Active
        {
            get => Active;

            #region private set
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged("GZC_Active");
                }
            }
            #endregion
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // The lookup goes by OFF_Id and the requested ids, and the records come back as
            // ResultContainer entries built by GetGeoZoneCollections.
            return cacheDataSource.GetGeoZoneCollections(OFF_Id, ids);
        }

        /// <inheritdoc />
        public override void Load(Model.Cache.GeoZoneCollection model)
        {
            // OFF_Id is assigned before the properties, so it is already in place when any field
            // notification below is raised.
            OFF_Id = model.OFF_Id;

            GZC_Id = model.Id;
            GZC_SEL_Id = model.GZC_SEL_Id;
            GZC_Order = model.Order;
            GZC_Name = model.Name;
            // The model's IsDefault and IsActive feed GZC_Default and GZC_Active, which store into
            // the base Default and Active.
            GZC_Default = model.IsDefault;
            GZC_Active = model.IsActive;
        }
    }
}
