/*
 * Holds one cached auto-consolidation column setting for an order check type: which column control
 * it refers to, its width, visibility and order. The GetAll and GetSingle overrides choose the
 * arguments for the ICache query, and Load copies a returned DataRow into the properties. Id,
 * ParentId and Order are inherited members, so OCA_Id, OCA_OCT_Id and OCA_Order expose them under
 * table column names, while the remaining values live in private fields. Every setter is private,
 * so values change only through Load, and each raises a change notification only when the value
 * differs.
 */
using System.Data;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class OrderCheckAutoConsolidationColumnControlSetting : Implementation.SelectableItem
    {
        #region Private backing fields

        private int _OCA_OCC_Id;
        private int _OCA_Width;
        private bool _OCA_Visible;

        #endregion

        #region Properties

        /// <summary>
        /// Unique identification of record
        /// </summary>
        public int OCA_Id
        {
            // Reads and writes the inherited Id, so loading a row also changes the identity the
            // base class sees for this item.
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(OCA_Id));
                }
            }
        }
        /// <summary>
        /// Id of the Order Check Column Control
        /// </summary>
        public int OCA_OCC_Id
        {
            get => _OCA_OCC_Id;
            private set
            {
                if (_OCA_OCC_Id != value)
                {
                    _OCA_OCC_Id = value;
                    OnPropertyChanged(nameof(OCA_OCC_Id));
                }
            }
        }
        /// <summary>
        /// Id of the Order Check Type (Parent record)
        /// </summary>
        public int OCA_OCT_Id
        {
            // The parent link is kept in the inherited ParentId, matching the order check type id
            // that the parentKey overload of GetAll filters on.
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(OCA_OCT_Id));
                }
            }
        }
        /// <summary>
        /// Column width
        /// </summary>
        public int OCA_Width
        {
            get => _OCA_Width;
            private set
            {
                if (_OCA_Width != value)
                {
                    _OCA_Width = value;
                    OnPropertyChanged(nameof(OCA_Width));
                }
            }
        }
        /// <summary>
        /// Determines if auto consolidation column is visible
        /// </summary>
        public bool OCA_Visible
        {
            get => _OCA_Visible;
            private set
            {
                if (_OCA_Visible != value)
                {
                    _OCA_Visible = value;
                    OnPropertyChanged(nameof(OCA_Visible));
                }
            }
        }
        /// <summary>
        /// Order of the auto consolidation column 
        /// </summary>
        public int OCA_Order
        {
            get => Order;
            private set
            {
                if (Order != value)
                {
                    Order = value;
                    OnPropertyChanged(nameof(OCA_Order));
                }
            }
        }
        #endregion

        #region Protected virtual implementation

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            // Passes zero for both the parent argument and the record argument.
            return cacheDataSource.GetOrderCheckAutoConsolidationColumnControlSettings(OFF_Id, 0, 0);
        }
        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
        {
            // parentKey arrives as a string and is converted with Util.IntegerOrZero before being
            // passed as the order check type id, for example "12" becomes 12.
            var OCT_Id = Utility.Util.IntegerOrZero(parentKey);
            return cacheDataSource.GetOrderCheckAutoConsolidationColumnControlSettings(OFF_Id, OCT_Id, 0);
        }
        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            // Same query as GetAll, but with the requested id in the last argument and zero for
            // the parent.
            return cacheDataSource.GetOrderCheckAutoConsolidationColumnControlSettings(OFF_Id, 0, id);
        }
        /// <summary>
        /// Indexing a missing column throws ArgumentException, and a DBNull value throws
        /// InvalidCastException on the int or bool cast. Because the setters skip equal values,
        /// loading the same row again raises no notifications.
        /// </summary>
        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            OCA_Id = (int)dr["OCA_Id"];
            OCA_OCC_Id = (int)dr["OCA_OCC_Id"];
            OCA_OCT_Id = (int)dr["OCA_OCT_Id"];
            OCA_Width = (int)dr["OCA_Width"];
            OCA_Visible = (bool)dr["OCA_Visible"];
            OCA_Order = (int)dr["OCA_Order"];
        }
        #endregion
        #region Constructors & Dispose

        public OrderCheckAutoConsolidationColumnControlSetting() : base() { }
        
        #endregion
    }
}
