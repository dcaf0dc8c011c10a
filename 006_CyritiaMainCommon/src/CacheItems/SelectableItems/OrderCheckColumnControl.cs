/*
 * Describes one cached grid column control of an order check: its display and system names,
 * format, alignment, read-only flags, use in automatic consignment and consolidation, order, width
 * and visibility. Every query takes its order check type from the protected virtual OCY_Id, so the
 * five subclasses at the end, each returning one fixed type, request only the controls of that
 * type. Load maps a DataRow onto properties with private setters that notify only on a real
 * change. OCC_Id, OCC_Name and OCC_Order are backed by the inherited Id, Name and Order members,
 * and the rest by private fields.
 */
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class OrderCheckColumnControl : Implementation.SelectableItem
    {
        #region Private backing fields

        private int _OCC_GCC_Id;
        private string _OCC_ControlName;
        private string _OCC_Format;
        private int _OCC_Alignment;
        private bool _OCC_ReadOnly;
        private bool _OCC_ReadOnlyInvoiceClosed;
        private bool _OCC_UseInAutomaticConsignment;
        private bool _OCC_UseInAutomaticConsolidation;
        private int _OCC_Width;
        private bool _OCC_Visible;

        #endregion

        #region Protected virtual implementation

        /// <summary>
        /// Read by GetAll and GetSingle. The base version returns the enum default, which casts to
        /// 0, so a plain OrderCheckColumnControl queries with type 0 unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual OCY_OrderCheckType OCY_Id
        {
            get
            {
                return default(OCY_OrderCheckType);
            }
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// Unique identification of record
        /// </summary>
        public int OCC_Id
        {
            // Backed by the inherited Id, so Load also sets the identity the base class uses for
            // this item.
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(OCC_Id));
                }
            }
        }
        /// <summary>
        /// Name of the Control for display
        /// </summary>
        public string OCC_Name
        {
            // Backed by the inherited Name. For strings, != compares the text rather than the
            // reference, so assigning an equal string raises no notification.
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(OCC_Name));
                }
            }
        }
        /// <summary>
        /// Id of the Grid Columns Control
        /// </summary>
        public int OCC_GCC_Id
        {
            get => _OCC_GCC_Id;
            private set
            {
                if (_OCC_GCC_Id != value)
                {
                    _OCC_GCC_Id = value;
                    OnPropertyChanged(nameof(OCC_GCC_Id));
                }
            }
        }
        /// <summary>
        /// System name of the control
        /// </summary>
        public string OCC_ControlName
        {
            get => _OCC_ControlName;
            private set
            {
                if (_OCC_ControlName != value)
                {
                    _OCC_ControlName = value;
                    OnPropertyChanged(nameof(OCC_ControlName));
                }
            }
        }
        /// <summary>
        /// Formatting
        /// </summary>
        public string OCC_Format
        {
            get => _OCC_Format;
            private set
            {
                if (_OCC_Format != value)
                {
                    _OCC_Format = value;
                    OnPropertyChanged(nameof(OCC_Format));
                }
            }
        }
        /// <summary>
        /// Alignment
        /// </summary>
        public int OCC_Alignment
        {
            // Kept as a raw int copied from the row; no conversion or range check is made here.
            get => _OCC_Alignment;
            private set
            {
                if (_OCC_Alignment != value)
                {
                    _OCC_Alignment = value;
                    OnPropertyChanged(nameof(OCC_Alignment));
                }
            }
        }
        /// <summary>
        /// Read only control
        /// </summary>
        public bool OCC_ReadOnly
        {
            get => _OCC_ReadOnly;
            private set
            {
                if (_OCC_ReadOnly != value)
                {
                    _OCC_ReadOnly = value;
                    OnPropertyChanged(nameof(OCC_ReadOnly));
                }
            }
        }
        /// <summary>
        /// Control is set readonly if invoice is closed
        /// </summary>
        public bool OCC_ReadOnlyInvoiceClosed
        {
            // Only stores the flag from the row; nothing in this class applies it to a control.
            get => _OCC_ReadOnlyInvoiceClosed;
            private set
            {
                if (_OCC_ReadOnlyInvoiceClosed != value)
                {
                    _OCC_ReadOnlyInvoiceClosed = value;
                    OnPropertyChanged(nameof(OCC_ReadOnlyInvoiceClosed));
                }
            }
        }
        /// <summary>
        /// Determines if the column control is used in automatic consignment
        /// </summary>
        public bool OCC_UseInAutomaticConsignment
        {
            get => _OCC_UseInAutomaticConsignment;
            private set
            {
                if (_OCC_UseInAutomaticConsignment != value)
                {
                    _OCC_UseInAutomaticConsignment = value;
                    OnPropertyChanged(nameof(OCC_UseInAutomaticConsignment));
                }
            }
        }
        /// <summary>
        /// Determines if the columns control is used in automatic consolidation
        /// </summary>
        public bool OCC_UseInAutomaticConsolidation
        {
            get => _OCC_UseInAutomaticConsolidation;
            private set
            {
                if (_OCC_UseInAutomaticConsolidation != value)
                {
                    _OCC_UseInAutomaticConsolidation = value;
                    OnPropertyChanged(nameof(OCC_UseInAutomaticConsolidation));
                }
            }
        }
        /// <summary>
        /// Order of the control
        /// </summary>
        public int OCC_Order
        {
            // Backed by the inherited Order member, like OCA_Order in the auto-consolidation
            // setting.
            get => Order;
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged(nameof(OCC_Order));
                }
            }
        }
        /// <summary>
        /// Width of the grid columns control
        /// </summary>
        public int OCC_Width
        {
            get => _OCC_Width;
            private set
            {
                if (_OCC_Width != value)
                {
                    _OCC_Width = value;
                    OnPropertyChanged(nameof(OCC_Width));
                }
            }
        }
        /// <summary>
        /// Visibility of the column control
        /// </summary>
        public bool OCC_Visible
        {
            get => _OCC_Visible;
            private set
            {
                if (_OCC_Visible != value)
                {
                    _OCC_Visible = value;
                    OnPropertyChanged(nameof(OCC_Visible));
                }
            }
        }

        #endregion 

        #region Protected virtual implementation

        /// <summary>
        /// Passes zero as the record argument and the type from OCY_Id. On an
        /// OrderCheckColumnControlShipment instance the call becomes
        /// GetOrderCheckColumnControls(OFF_Id, (int)OCY_OrderCheckType.Shipment, 0).
        /// </summary>
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetOrderCheckColumnControls(OFF_Id, (int)OCY_Id, 0);
        }
        /// <summary>
        /// Same type as GetAll plus the requested id. For example, id 7 on an
        /// OrderCheckColumnControlConsolidation passes (OFF_Id,
        /// (int)OCY_OrderCheckType.Consolidation, 7).
        /// </summary>
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetOrderCheckColumnControls(OFF_Id, (int)OCY_Id, id);
        }
        /// <summary>
        /// Each column must exist and be non-null. A missing column throws ArgumentException, and
        /// DBNull throws InvalidCastException for the string casts as well as the int and bool
        /// casts. Only properties whose value changes raise notifications.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OCC_Id = (int)dr["OCC_Id"];
            OCC_GCC_Id = (int)dr["OCC_GCC_Id"];
            // OCC_Name writes the inherited Name, so this assignment also changes the name the
            // base class holds.
            OCC_Name = (string)dr["OCC_Name"];
            OCC_ControlName = (string)dr["OCC_ControlName"];
            OCC_Format = (string)dr["OCC_Format"];
            OCC_Alignment = (int)dr["OCC_Alignment"];
            OCC_ReadOnly = (bool)dr["OCC_ReadOnly"];
            OCC_ReadOnlyInvoiceClosed = (bool)dr["OCC_ReadOnlyInvoiceClosed"];
            OCC_UseInAutomaticConsignment = (bool)dr["OCC_UseInAutomaticConsignment"];
            OCC_UseInAutomaticConsolidation = (bool)dr["OCC_UseInAutomaticConsolidation"];
            OCC_Order = (int)dr["OCC_Order"];
            OCC_Width = (int)dr["OCC_Width"];
            OCC_Visible = (bool)dr["OCC_Visible"];
        }
        #endregion

        #region Constructors & Dispose

        public OrderCheckColumnControl() : base() { }

        #endregion
    }
    /// <summary>
    /// Each subclass below changes only OCY_Id, so GetAll, GetSingle and Load behave the same apart
    /// from the type passed to the cache query.
    /// </summary>
    public class OrderCheckColumnControlConsignment : OrderCheckColumnControl
    {
        /// <summary>
        /// Id of the control used to retrieve controls in the cache
        /// </summary>
        protected override OCY_OrderCheckType OCY_Id
        {
            get
            {
                return OCY_OrderCheckType.Consignment;
            }
        }
    }
    /// <summary>
    /// Fixes the query type to Consolidation for both GetAll and GetSingle.
    /// </summary>
    public class OrderCheckColumnControlConsolidation : OrderCheckColumnControl
    {
        /// <summary>
        /// Id of the control used to retrieve controls in the cache
        /// </summary>
        protected override OCY_OrderCheckType OCY_Id
        {
            get
            {
                return OCY_OrderCheckType.Consolidation;
            }
        }
    }
    /// <summary>
    /// Fixes the query type to Order for both GetAll and GetSingle.
    /// </summary>
    public class OrderCheckColumnControlOrder : OrderCheckColumnControl
    {
        /// <summary>
        /// Id of the control used to retrieve controls in the cache
        /// </summary>
        protected override OCY_OrderCheckType OCY_Id
        {
            get
            {
                return OCY_OrderCheckType.Order;
            }
        }
    }
    /// <summary>
    /// Fixes the query type to PriceItemCost for both GetAll and GetSingle.
    /// </summary>
    public class OrderCheckColumnControlPriceItemCost : OrderCheckColumnControl
    {
        /// <summary>
        /// Id of the control used to retrieve controls in the cache
        /// </summary>
        protected override OCY_OrderCheckType OCY_Id
        {
            get
            {
                return OCY_OrderCheckType.PriceItemCost;
            }
        }
    }
    /// <summary>
    /// Fixes the query type to Shipment for both GetAll and GetSingle.
    /// </summary>
    public class OrderCheckColumnControlShipment : OrderCheckColumnControl
    {
        /// <summary>
        /// Id of the control used to retrieve controls in the cache
        /// </summary>
        protected override OCY_OrderCheckType OCY_Id
        {
            get
            {
                return OCY_OrderCheckType.Shipment;
            }
        }
    }
}
