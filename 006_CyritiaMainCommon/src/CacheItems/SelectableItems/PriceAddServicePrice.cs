/*
 * Holds one price row as a SelectableItem: GetAll and GetSingle fetch the DataSet through
 * ICache.GetPriceAddServicePrices, and Load copies one DataRow's columns into the properties.
 * Every property has a private setter that stores the value and raises OnPropertyChanged under its
 * own PAP_ name, but only when the value actually differs. Reloading an unchanged row therefore
 * raises no notifications.
 */
using System.Data;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Server.Interfaces;


namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Id and Active are inherited. PAP_Id and PAP_Active below wrap them, while the other values
    /// live in the private fields declared here.
    /// </summary>
    public class PriceAddServicePrice : SelectableItem
    {
        private int _PAP_PAT_Id;
        private int _PAP_PLI_Id;
        private int _PAP_RPC_Id;
        private decimal _PAP_Price;
        private decimal _PAP_IncludedQuantity;
        private bool _PAP_NoFuelExtra;
        private bool _PAP_NoCurrencyExtra;
        private bool _PAP_ExemptFromDiscount;

        /// <summary>
        /// Reads and writes the inherited Id, but the change notification is raised under PAP_Id,
        /// not Id.
        /// </summary>
        public int PAP_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(PAP_Id));
                }
            }
        }

        public int PAP_PAT_Id
        {
            get => _PAP_PAT_Id;
            private set
            {
                if (_PAP_PAT_Id != value)
                {
                    _PAP_PAT_Id = value;
                    OnPropertyChanged(nameof(PAP_PAT_Id));
                }
            }
        }

        public int PAP_PLI_Id
        {
            get => _PAP_PLI_Id;
            private set
            {
                if (_PAP_PLI_Id != value)
                {
                    _PAP_PLI_Id = value;
                    OnPropertyChanged(nameof(PAP_PLI_Id));
                }
            }
        }

        public int PAP_RPC_Id
        {
            get => _PAP_RPC_Id;
            private set
            {
                if (_PAP_RPC_Id != value)
                {
                    _PAP_RPC_Id = value;
                    OnPropertyChanged(nameof(PAP_RPC_Id));
                }
            }
        }

        public decimal PAP_Price
        {
            get => _PAP_Price;
            private set
            {
                if (_PAP_Price != value)
                {
                    _PAP_Price = value;
                    OnPropertyChanged(nameof(PAP_Price));
                }
            }
        }

        public decimal PAP_IncludedQuantity
        {
            get => _PAP_IncludedQuantity;
            private set
            {
                if (_PAP_IncludedQuantity != value)
                {
                    _PAP_IncludedQuantity = value;
                    OnPropertyChanged(nameof(PAP_IncludedQuantity));
                }
            }
        }

        public bool PAP_NoFuelExtra
        {
            get => _PAP_NoFuelExtra;
            private set
            {
                if (_PAP_NoFuelExtra != value)
                {
                    _PAP_NoFuelExtra = value;
                    OnPropertyChanged(nameof(PAP_NoFuelExtra));
                }
            }
        }

        public bool PAP_NoCurrencyExtra
        {
            get => _PAP_NoCurrencyExtra;
            private set
            {
                if (_PAP_NoCurrencyExtra != value)
                {
                    _PAP_NoCurrencyExtra = value;
                    OnPropertyChanged(nameof(PAP_NoCurrencyExtra));
                }
            }
        }

        public bool PAP_ExemptFromDiscount
        {
            get => _PAP_ExemptFromDiscount;
            private set
            {
                if (_PAP_ExemptFromDiscount != value)
                {
                    _PAP_ExemptFromDiscount = value;
                    OnPropertyChanged(nameof(PAP_ExemptFromDiscount));
                }
            }
        }

        public bool PAP_Active
        {
            get => Active;
            private set
            {
                if (Active != value)
                {
                    Active = value;
                    OnPropertyChanged(nameof(PAP_Active));
                }
            }
        }

        /// <summary>
        /// This differs from GetSingle only in passing 0 where GetSingle passes an id, so both
        /// share one data source call. How the 0 is treated is up to the ICache implementation.
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetPriceAddServicePrices(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetPriceAddServicePrices(OFF_Id, id);
        }

        /// <summary>
        /// Each column is unboxed with a direct cast, so the row must carry every named column with
        /// exactly that type and no DBNull. For example, a PAP_Price held as double, or a null
        /// PAP_RPC_Id, throws InvalidCastException. OFF_Id is assigned first, straight to the
        /// inherited member.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PAP_Id = (int)dr["PAP_Id"];
            PAP_PAT_Id = (int)dr["PAP_PAT_Id"];
            PAP_PLI_Id = (int)dr["PAP_PLI_Id"];
            PAP_RPC_Id = (int)dr["PAP_RPC_Id"];
            PAP_Price = (decimal)dr["PAP_Price"];
            PAP_IncludedQuantity = (decimal)dr["PAP_IncludedQuantity"];
            PAP_NoFuelExtra = (bool)dr["PAP_NoFuelExtra"];
            PAP_NoCurrencyExtra = (bool)dr["PAP_NoCurrencyExtra"];
            PAP_ExemptFromDiscount = (bool)dr["PAP_ExemptFromDiscount"];
            // Because each setter compares before assigning, loading the same row twice notifies
            // only on the first Load. Even then, only values that differ from the field defaults
            // of 0 or false raise a notification.
            PAP_Active = (bool)dr["PAP_Active"];
        }
    }
}
