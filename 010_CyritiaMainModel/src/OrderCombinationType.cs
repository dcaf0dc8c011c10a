/*
 * Holds one order-combination type record and fills it from an ADO.NET DataRow. LoadAsSearchResult
 * reads the key, owner id, name and default/active flags, and Load calls it before reading the
 * rest, so a full row needs both sets of columns. OCT_Default and OCT_Active pass through to the
 * inherited IsDefault and IsActive. The constructor gives empty strings, active = true and an
 * empty auto-consolidation column list that neither load method fills.
 */
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Mixes nullable and plain columns; the plain bool flags are read with (bool) casts in Load
    /// and must hold real bool values.
    /// </summary>
    public class OrderCombinationType: ModelBase
    {
        public int OCT_Id { get; set; }
        public int OCT_DIS_Id { get; set; }
        public int OCT_DIS_Id_SubOrders { get; set; }
        public int OCT_RCS_Id { get; set; }
        public int OCT_PCA_Id_FreightBill { get; set; }
        /// <summary>
        /// Nullable int filled through Util.CheckForNullableInteger, so a null stays null rather
        /// than becoming 0.
        /// </summary>
        public int? OCT_AutoConsolidateLogDeliveryTimeMinutes { get; set; }
        public string OCT_Name { get; set; }
        /// <summary>
        /// Starts as string.Empty and is read through Util.CheckForNullString rather than a cast,
        /// so a DBNull here does not go through a (string) cast.
        /// </summary>
        public string OCT_CombinationOrderFreightBill { get; set; }
        public string OCT_PODNameToIgnore { get; set; }
        /// <summary>
        /// Nullable decimals keep null distinct from a price of 0, so 0 remains a real stored
        /// value.
        /// </summary>
        public decimal? OCT_ManualPriceSubOrders { get; set; }
        public decimal? OCT_ManualShipmentPriceSubOrders { get; set; }
        public bool OCT_NotToBeInvoicedMainOrder { get; set; }
        public bool OCT_NotToBeCreditedMainOrder { get; set; }
        public bool OCT_NotToBeInvoicedSubOrders { get; set; }
        public bool OCT_NotToBeCreditedSubOrders { get; set; }
        public bool OCT_TrashSubOrders { get; set; }
        public bool OCT_SummarizeDimensions { get; set; }
        public bool OCT_CopyPackages { get; set; }
        public bool OCT_CopyPods { get; set; }
        public bool OCT_CopyAddServices { get; set; }
        public bool OCT_CopyOptions { get; set; }
        public bool OCT_CopyPriceItems { get; set; }
        public bool OCT_CopyNotifications { get; set; }
        public bool OCT_CopyOrdernumberToPackageId { get; set; }
        public bool OCT_NoAutomaticAutoDispatch { get; set; }
        public bool OCT_CopyFreightBillNumber { get; set; }
        public bool OCT_CopyProducts { get; set; }
        public bool OCT_AllowCreateMainOrder { get; set; }
        public bool? OCT_ValidOrder { get; set; }
        public bool? OCT_ValidOrderSubOrders { get; set; }
        public bool? OCT_ReadyForInvoicingMainOrder { get; set; }
        public bool? OCT_ReadyForInvoicingSubOrders { get; set; }
        public bool? OCT_HideUntilScanned { get; set; }
        public bool OCT_DoNotCreateNotificationsMainOrder { get; set; }
        public int OCT_Order { get; set; }

        /// <summary>
        /// Pass-through to the inherited IsDefault, so both names always read the same value.
        /// </summary>
        public bool OCT_Default
        {
            get
            {
                return IsDefault;
            }
            set
            {
                IsDefault = value;
            }
        }
        /// <summary>
        /// Pass-through to the inherited IsActive.
        /// </summary>
        public bool OCT_Active
        {
            get
            {
                return IsActive;
            }
            set
            {
                IsActive = value;
            }

        }

        /// <summary>
        /// Created empty in the constructor; neither load method fills it, so it holds only what
        /// callers add.
        /// </summary>
        public List<OrderCheckAutoConsolidationColumnControlSetting> OrderCheckAutoConsolidationColumnControlSettingsIncluded { get; set; }

        public OrderCombinationType()
        {
            OCT_Name = string.Empty;
            OCT_CombinationOrderFreightBill = string.Empty;
            OCT_PODNameToIgnore = string.Empty;

            // Matches the int default of 0; the explicit line makes 0 the starting id.
            OCT_PCA_Id_FreightBill = 0;

            // Uses the OCT_Active setter, so this sets the inherited IsActive.
            OCT_Active = true;

            OrderCheckAutoConsolidationColumnControlSettingsIncluded = new List<OrderCheckAutoConsolidationColumnControlSetting>();
        }

        /// <summary>
        /// Reads just the identifying columns, enough for a row without the full settings set.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            OCT_Id = (int)dr["OCT_Id"];
            OCT_Name = (string)dr["OCT_Name"];

            // Convert.ToBoolean accepts a numeric column (1 gives true, 0 gives false) where the
            // (bool) cast on the active flag would throw; DBNull throws in both.
            IsDefault = Convert.ToBoolean(dr["OCT_Default"]);
            OCT_Active = (bool)dr["OCT_Active"];
        }

        /// <summary>
        /// Reads the full record after the search subset; OCT_Id ends up with the same value both
        /// times because both reads use the same column.
        /// </summary>
        public void Load(DataRow dr)
        {
            // Runs first, so a row lacking OFF_Id, OCT_Name or the flag columns fails here before
            // any detail column is read.
            LoadAsSearchResult(dr);

            OCT_Id = (int)dr["OCT_Id"];
            // These ids go through Util.CheckForNullInteger, so a DBNull in these columns does not
            // reach an (int) cast.
            OCT_DIS_Id = Util.CheckForNullInteger(dr["OCT_DIS_Id"]);
            OCT_DIS_Id_SubOrders = Util.CheckForNullInteger(dr["OCT_DIS_Id_SubOrders"]);
            OCT_RCS_Id = Util.CheckForNullInteger(dr["OCT_RCS_Id"]);
            OCT_PCA_Id_FreightBill = Util.CheckForNullInteger(dr["OCT_PCA_Id_FreightBill"]);
            OCT_AutoConsolidateLogDeliveryTimeMinutes = Util.CheckForNullableInteger(dr["OCT_AutoConsolidateLogDeliveryTimeMinutes"]);
            OCT_CombinationOrderFreightBill = Util.CheckForNullString(dr["OCT_CombinationOrderFreightBill"]);
            OCT_PODNameToIgnore = Util.CheckForNullString(dr["OCT_PODNameToIgnore"]);
            OCT_ManualPriceSubOrders = Util.CheckForNullableDecimal(dr["OCT_ManualPriceSubOrders"]);
            OCT_ManualShipmentPriceSubOrders = Util.CheckForNullableDecimal(dr["OCT_ManualShipmentPriceSubOrders"]);
            // From here the non-nullable flags use direct (bool) casts: a DBNull in any of these
            // columns throws InvalidCastException and stops the load partway, with earlier
            // properties already assigned.
            OCT_NotToBeInvoicedMainOrder = (bool)dr["OCT_NotToBeInvoicedMainOrder"];
            OCT_NotToBeCreditedMainOrder = (bool)dr["OCT_NotToBeCreditedMainOrder"];
            OCT_NotToBeInvoicedSubOrders = (bool)dr["OCT_NotToBeInvoicedSubOrders"];
            OCT_NotToBeCreditedSubOrders = (bool)dr["OCT_NotToBeCreditedSubOrders"];
            OCT_TrashSubOrders = (bool)dr["OCT_TrashSubOrders"];
            OCT_SummarizeDimensions = (bool)dr["OCT_SummarizeDimensions"];
            OCT_CopyPackages = (bool)dr["OCT_CopyPackages"];
            OCT_CopyPods = (bool)dr["OCT_CopyPods"];
            OCT_CopyAddServices = (bool)dr["OCT_CopyAddServices"];
            OCT_CopyOptions = (bool)dr["OCT_CopyOptions"];
            OCT_CopyPriceItems = (bool)dr["OCT_CopyPriceItems"];
            OCT_CopyNotifications = (bool)dr["OCT_CopyNotifications"];
            OCT_AllowCreateMainOrder = (bool)dr["OCT_AllowCreateMainOrder"];
            // Nullable flags keep three states, so null stays distinct from false.
            OCT_ValidOrder = Util.CheckForNullableBool(dr["OCT_ValidOrder"]);
            OCT_ValidOrderSubOrders = Util.CheckForNullableBool(dr["OCT_ValidOrderSubOrders"]);
            OCT_ReadyForInvoicingMainOrder = Util.CheckForNullableBool(dr["OCT_ReadyForInvoicingMainOrder"]);
            OCT_ReadyForInvoicingSubOrders = Util.CheckForNullableBool(dr["OCT_ReadyForInvoicingSubOrders"]);
            OCT_HideUntilScanned = Util.CheckForNullableBool(dr["OCT_HideUntilScanned"]);
            OCT_DoNotCreateNotificationsMainOrder = (bool)dr["OCT_DoNotCreateNotificationsMainOrder"];
            OCT_CopyOrdernumberToPackageId = (bool)dr["OCT_CopyOrdernumberToPackageId"];
            OCT_NoAutomaticAutoDispatch = (bool)dr["OCT_NoAutomaticAutoDispatch"];
            OCT_CopyFreightBillNumber = (bool)dr["OCT_CopyFreightBillNumber"];
            OCT_CopyProducts = (bool)dr["OCT_CopyProducts"];
        }

    }
}
