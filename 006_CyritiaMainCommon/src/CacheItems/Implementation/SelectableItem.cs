using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Utility;
using System.Data;


namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public abstract class SelectableItem : DataItem, IComparable<SelectableItem>, IComparable, IComparer<SelectableItem>
    {
        /// <summary>
        /// These are flag values, so several header kinds can be combined into one mask, for
        /// example HeaderNone | HeaderSelect = 10. Data is 0 and so cannot be tested as a flag.
        /// </summary>
        [Flags]
        public enum Types
        {
            Data = 0,
            NoHeader = 1,
            HeaderNone = 2,
            HeaderDefault = 4,
            HeaderSelect = 8,
            HeaderAll = 16,
            HeaderAny = 32,
            BlankLine = 64,
            HeaderNoneNegativeId = 128,
            HeaderSelectNegativeId = 256,
            HeaderAnyNegativeId = 512,
            HeaderDefaultNegativeId = 1024, //assign to OFF_0 for fake record when all offices should be selected
            // The list variants below name which list a caller loads; they share no bit with the
            // header types above, so they add no header item.
            Main = 2048,
            Translated = 4096,
            Dispatch = 6144,
            OrderSummary = 8192,
            Shipment = 10240,
            ListCell = 12288,
            Dispatching = 14336,
            CustomerProject = 16384,
            AllRecords = 18432,
            TranslatedMain = 20480,
            Sub = 22528,
            Search = 24576,
            PostalAddress = 26624,
            OutConsignment = 28672,
            OpenList = 30720,
            LoggedInOffice = 32768,
            ListOfForceApplicable = 34816,
            InConsignment = 36864,
            FilterManager = 38912,
            Empty = 40960,
            CurrentFilterAndMonitorGroupsActiveGroups = 43008,
            Containers = 45056,
            ContainerTypes = 47104,
            AddressOnly = 49152,
            Active = 51200,
            AccountingProject = 53248,
        }

        public Types Type { get; set; }


        private int _order;
        public override int Order
        {
            get
            {
                return _order;
            }
            set
            {
                if (_order != value)
                {
                    _order = value;
                    OnPropertyChanged("Order");
                }
            }
        }

        private string _code;
        public override string Code
        {
            get
            {
                return _code;
            }
            set
            {
                // The value is replaced with its terminology text before the comparison, so the
                // change check and notification use the translated text.
                value = GetTerminologyIfExists(value);
                if (_code != value)
                {
                    _code = value;
                    OnPropertyChanged("Code");
                }
            }
        }

        private string _name;
        public override string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Names are translated in the same way. Setting the same key twice raises no
                // change event.
                value = GetTerminologyIfExists(value);
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        private bool _default;
        public override bool Default
        {
            get
            {
                return _default;
            }
            set
            {
                if (_default != value)
                {
                    _default = value;
                    OnPropertyChanged("Default");
                }
            }
        }

        /// <summary>
        /// New items start active, so headers and newly created items count as active without
        /// setting it.
        /// </summary>
        private bool _active = true;
        public override bool Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (_active != value)
                {
                    _active = value;
                    OnPropertyChanged("Active");
                }
            }
        }

        internal override ClearCacheReloadBehavior ClearCacheBehavior
        {
            get
            {
                return ClearCacheReloadBehavior.ImmediateReload;
            }
        }

        private string _header;
        public virtual string Header
        {
            get
            {
                return _header;
            }
            set
            {
                if (_header != value)
                {
                    _header = value;
                    OnPropertyChanged("Header");
                }
            }
        }

        /// <summary>
        /// When Code is empty, Trim drops the space, so Code "" with Name "Bus" gives "Bus".
        /// </summary>
        public virtual string CodeAndName
        {
            get
            {
                return (this.Code + " " + this.Name).Trim();
            }
        }
        
        private string _parentName;
        /// <summary>
        /// Name for group in combo box
        /// </summary>
        public string ParentName
        {
            get
            {
                return _parentName;
            }
            set
            {
                if (_parentName != value)
                {
                    _parentName = value;
                    OnPropertyChanged("ParentName");
                }
            }
        }

        protected SelectableItem()
              : base()
        {
        }

        /// <summary>
        /// Sort order is: all id -1 rows first, then id 0 rows, then data by Order, then Name, then
        /// Id. A null other sorts before this item.
        /// </summary>
        public virtual int CompareTo(SelectableItem other)
        {
            if (other == null)
            {
                return 1;
            }

            if (this.Id == -1 && other.Id != -1)
            {
                return -1;
            }

            if (other.Id == -1 && this.Id != -1)
            {
                return 1;
            }

            if (this.Id == 0 && other.Id != 0)
            {
                return -1;
            }

            if (other.Id == 0 && this.Id != 0)
            {
                return 1;
            }
            var res = Order.CompareTo(other.Order);
            if (res != 0)
            {
                return res;
            }
            // A null Name skips the name step and goes straight to the Id comparison.
            if (Name != null)
            {
                res = Name.CompareTo(other.Name);
                if (res != 0)
                {
                    return res;
                }
            }
            res = Id.CompareTo(other.Id);

            return res;
        }

        public int CompareTo(object? obj)
        {
            // A non-SelectableItem argument throws InvalidCastException; null is treated as "other
            // is null".
            return CompareTo((SelectableItem)obj);
        }

        public int Compare(SelectableItem? x, SelectableItem? y)
        {
            // Throws when x is null. A null y sorts before x.
            return x.CompareTo(y);
        }

        /// <summary>
        /// A column missing from the row gives a default value instead of throwing, so rows from
        /// narrower queries can still be loaded.
        /// </summary>
        protected static int GetInteger(DataRow dr, string name)
        {
            if(!dr.Table.Columns.Contains(name)) {return 0; }
            return Util.CheckForNullInteger(dr[name]);
        }

        protected static int? GetNullableInteger(DataRow dr, string name)
        {
            // A missing column gives 0 here, not null, while a present DBNull gives whatever the
            // Util helper returns.
            if (!dr.Table.Columns.Contains(name)) { return 0; }
            return Util.CheckForNullableInteger(dr[name]);
        }

        protected static bool GetBoolean(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name)) { return false; }
            return Util.CheckForNullBool(dr[name]);
        }

        protected static bool? GetNullableBoolean(DataRow dr, string name)
        {
            // A missing column gives false rather than null.
            if (!dr.Table.Columns.Contains(name)) { return false; }
            return Util.CheckForNullableBool(dr[name]);
        }

        protected static DateTime? GetNullableDate(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name)) { return default(DateTime?); }
            return Util.CheckForNullableDate(dr[name]);
        }

        protected static LocalTime? GetNullableLocalTime(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name)) { return default(LocalTime?); }
            return Util.CheckForNullableLocalTime(dr[name]);
        }

        protected static LocalDate? GetNullableLocalDate(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name)) { return default(LocalDate?); }
            return Util.CheckForNullableLocalDate(dr[name]);
        }
        protected static decimal? GetNullableDecimal(DataRow dr, string name)
        {
            // A missing column gives 0 rather than null.
            if (!dr.Table.Columns.Contains(name)) { return 0; }
            return Util.CheckForNullableDecimal(dr[name]);
        }
        protected static LocalTime GetLocalTime(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name)) { return default(LocalTime); }
            return Util.CheckForNullLocalTime(dr[name]);
        }

        protected static string GetString(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name)) { return ""; }
            return Util.CheckForNullString(dr[name]);
        }

        protected static byte[] GetByteArray(DataRow dr, string name)
        {
            // Both a missing column and DBNull give null. Any other value is cast directly and
            // throws if it is not a byte[].
            if (!dr.Table.Columns.Contains(name)) { return null; }
            if (dr[name] == DBNull.Value)
            {
                return null;
            }
            return (byte[])dr[name];
        }
        
        protected static decimal GetDecimal(DataRow dr, string name)
        {
            if (!dr.Table.Columns.Contains(name)) { return 0; }
            return Util.CheckForNullDecimal(dr[name]);
        }
    }


    /// <summary>
    /// For collection live item types ( not -1 0 and so on)
    /// </summary>
    public abstract class SelectableItemWithChanged : SelectableItem     
    {
        private DateTime _changed;
        public DateTime Changed
        {
            get
            {
                return _changed;
            }
            set
            {
                if (_changed != value)
                {
                    _changed = value;
                    OnPropertyChanged("Changed");
                }
            }
        }
    }
}
