using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Represents a selectable order service type.
    /// </summary>
    public class OrderServiceType : CacheItem<Cyritia.Main.Model.Cache.OrderServiceType>
    {
        /// <summary>
        /// Unique identifier (sorting, selection).
        /// </summary>
        public Int32 RANK
        {
            // RANK exposes the base Id, so selection and sorting by RANK use the same key as other
            // selectable items.
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    // The event names RANK, so a view bound to RANK is notified when Id changes
                    // through this setter.
                    OnPropertyChanged(nameof(RANK));
                }
            }
        }

        /// <summary>
        /// Unique service identifier.
        /// </summary>
        public Int32 PST_Id
        {
            get { return _model.PST_Id; }
            private set
            {
                if (_model.PST_Id != value)
                {
                    _model.PST_Id = value;
                    OnPropertyChanged(nameof(PST_Id));
                }
            }
        }

        /// <summary>
        /// Unique identifier of the product or service group to which the service belongs.
        /// </summary>
        public Int32 PLI_Id
        {
            get { return _model.PLI_Id; }
            private set
            {
                if (_model.PLI_Id != value)
                {
                    _model.PLI_Id = value;
                    OnPropertyChanged(nameof(PLI_Id));
                }
            }
        }

        /// <summary>
        /// Name of the product or service group.
        /// </summary>
        public String PLI_Name
        {
            get { return _model.PLI_Name; }
            private set
            {
                if (_model.PLI_Name != value)
                {
                    _model.PLI_Name = value;
                    OnPropertyChanged(nameof(PLI_Name));
                }
            }
        }

        /// <summary>
        /// Group to which the service belongs, concatenated with the type.
        /// </summary>
        public String PST_Path
        {
            // Calculated on every read with no backing field, and no setter here raises
            // PropertyChanged for it.
            get
            {
                // With PLI_Name "Road" and PST_Name "Express" the path is "Road / Express"; with
                // PLI_Name null it is just "Express".
                if (PLI_Name != null)
                {
                    return PLI_Name + " / " + PST_Name;
                }

                // With no group name the result is the service name alone, which may itself be
                // null.
                return PST_Name;
            }
        }

        /// <summary>
        /// Set of IDs of services that when selected add this service to the input.
        /// </summary>
        public Int32 PST_SEL_Id
        {
            get { return _model.PST_SEL_Id; }
            private set
            {
                if (_model.PST_SEL_Id != value)
                {
                    _model.PST_SEL_Id = value;
                    OnPropertyChanged(nameof(PST_SEL_Id));
                }
            }
        }

        /// <summary>
        /// Name of the service.
        /// </summary>
        public String PST_Name
        {
            // PST_Name reads the base Name, and PST_Path builds on it, so both show the same
            // service name.
            get { return Name; }
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(PST_Name));
                }
            }
        }

        /// <summary>
        /// Indicates whether the service is active.
        /// </summary>
        public Boolean PST_Active
        {
            get { return Active; }
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(PST_Active));
                }
            }
        }

        /// <summary>
        /// Retrieves order service type data for the given OFF_Id.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, Int32 OFF_Id, List<Int32> parentIds, List<Int32> ids)
        {
            // Only OFF_Id and ids reach the cache source, so parentIds does not narrow the service
            // types returned.
            return cacheDataSource.GetOrderServiceTypes(
                OFF_Id,
                ids
            );
        }

        /// <summary>
        /// Loads data from the provided model.
        /// </summary>
        /// <param name="model">Model</param>
        public override void Load(Cyritia.Main.Model.Cache.OrderServiceType model)
        {
            // Setting OFF_Id first makes the owning identifier current before the property events
            // below are raised.
            OFF_Id = model.OFF_Id;

            // The model Id goes into RANK, which is the base Id, while the separate PST_Id comes
            // from its own model field next.
            RANK = model.Id;

            PST_Id = model.PST_Id;

            // PST_Name is set before PLI_Name, so a handler that reads PST_Path during the
            // PST_Name event still sees the previous group name.
            PST_Name = model.Name;

            PLI_Id = model.PLI_Id;

            // Changing PLI_Name notifies only PLI_Name, so a view showing PST_Path does not
            // refresh on its own.
            PLI_Name = model.PLI_Name;

            PST_SEL_Id = model.PST_SEL_Id;

            PST_Active = model.IsActive;
        }
    }
}
