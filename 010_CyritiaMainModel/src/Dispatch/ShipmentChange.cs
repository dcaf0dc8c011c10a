using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Cyritia.Main.Model.Dispatch
{
    /// <summary>
    /// Represents a ShipmentChange.
    /// </summary>
    [Serializable]
    public class ShipmentChange : ModelBase
    {
        #region Public Properties

        #region SCA Table

        /// <summary>
        /// Identifier SCA_Id of the shipment change.
        /// </summary>
        public int SCA_Id { get; set; }
        /// <summary>
        /// Identifier SCA_SHI_Id of the shipment.
        /// </summary>
        public int SCA_SHI_Id { get; set; }
        /// <summary>
        /// Identifier SCA_PAT_Id of the packing item add-on service type.
        /// </summary>
        public int SCA_PAT_Id { get; set; }
        /// <summary>
        /// Identifier SCA_PAS_Id of the packing item add-on service.
        /// </summary>
        public int SCA_PAS_Id { get; set; }
        /// <summary>
        /// Identifier SCA_PIT_Id of the packing item.
        /// </summary>
        public int SCA_PIT_Id { get; set; }
        /// <summary>
        /// Identifier SCA_PAC_Id of the packing item add-on service customer line.
        /// </summary>
        public int SCA_PAC_Id { get; set; }
        /// <summary>
        /// Identifier SCA_DAM_Id of the damage.
        /// </summary>
        public int SCA_DAM_Id { get; set; }
        /// <summary>
        /// Identifier SCA_DEA_Id of the delivery address.
        /// </summary>
        public int SCA_DEA_Id { get; set; }
        /// <summary>
        /// Identifier SCA_DLB_Id of the loading bay.
        /// </summary>
        public int SCA_DLB_Id { get; set; }
        /// <summary>
        /// Identifier SCA_EMP_OFF_Id of the employee branch (that the employee driver is from).
        /// </summary>
        public int SCA_EMP_OFF_Id { get; set; }
        /// <summary>
        /// Identifier SCA_EMP_Id of the employee (driver).
        /// </summary>
        public int SCA_EMP_Id { get; set; }
        /// <summary>
        /// Identifier SCA_VHC_OFF_Id of the vehicle branch (that the collier vehicle is from).
        /// </summary>
        public int SCA_VHC_OFF_Id { get; set; }
        /// <summary>
        /// Identifier SCA_VHC_Id of the collie vehicle.
        /// </summary>
        public int SCA_VHC_Id { get; set; }
        /// <summary>
        /// Identifier SCA_USR_Id of the user (responsible for the change).
        /// </summary>
        public int SCA_USR_Id { get; set; }
        /// <summary>
        /// True if the customer has generally agreed to add services at an extra cost.
        /// </summary>
        public bool SCA_CustomerAgrees { get; set; }
        /// <summary>
        /// The add-on service quantity for equipment changedment services.
        /// </summary>
        public decimal? SCA_AddServiceQuantity { get; set; }
        /// <summary>
        /// The change description.
        /// </summary>
        public string SCA_Descr { get; set; }
        /// <summary>
        /// True if the shipment change is handled
        /// </summary>
        public bool SCA_Handled { get; set; }
        /// <summary>
        /// The date and time when the shipment change has been handled.
        /// </summary>
        public DateTime SCA_Changed { get; set; }

        #endregion SCA Table

        #region PIT, MAS Tables

        /// <summary>
        /// Identifier PIT_PCC_Id.
        /// </summary>
        public int PIT_PCC_Id { get; set; }
        /// <summary>
        /// Identifier PIT_MAS_Id.
        /// </summary>
        public int PIT_MAS_Id { get; set; }
        /// <summary>
        /// Description PIT_Descr.
        /// </summary>
        public string PIT_Descr { get; set; }
        /// <summary>
        /// Extra Id 1 PIT_ExtraId1.
        /// </summary>
        public string PIT_ExtraId1 { get; set; }
        /// <summary>
        /// Unit 1 quantity PIT_Unit1Quantity.
        /// </summary>
        public decimal? PIT_Unit1Quantity { get; set; }
        /// <summary>
        /// Unit 2 quantity PIT_Unit2Quantity.
        /// </summary>
        public decimal? PIT_Unit2Quantity { get; set; }

        #endregion PIT, MAS Tables

        #region SHI, REG, DEL, DEA Tables

        /// <summary>
        /// The order of the shipment in its tour - only one shipment per order.
        /// </summary>
        public int SHI_Order { get; set; }
        /// <summary>
        /// Identifier SHI_REG_Id of the region.
        /// </summary>
        public int SHI_REG_Id { get; set; }
        /// <summary>
        /// Identifier DEL_Id of the delivery.
        /// </summary>
        public int DEL_Id { get; set; }
        /// <summary>
        /// Identifier DEL_REG_Id of the default region.
        /// </summary>
        public int DEL_REG_Id { get; set; }
        /// <summary>
        /// Identifier DEL_PST_Id of the pickup shipment type (solo or shared).
        /// </summary>
        public int DEL_PST_Id { get; set; }
        /// <summary>
        /// Identifier DEL_PVT_Id of the pickup shipment type (solo or shared).
        /// </summary>
        public int DEL_PVT_Id { get; set; }
        /// <summary>
        /// A comment that has been saved in the address copied from <see cref="DeliveryAddress"/>.
        /// </summary>
        public string DEA_Comment { get; set; }
        /// <summary>
        /// The original file name of the photo of a good that has been uploaded by the customer.
        /// </summary>
        public string FSF_OriginalFileName { get; set; }

        #endregion SHI, REG, DEL, DEA Tables

        /// <summary>
        /// True if adding services not requested by the customer shall be skipped during re-shipment creation.
        /// </summary>
        public bool ChangeValuesSkipApproval { get; set; }

        /// <summary>
        /// The change values associated with the change.
        /// </summary>
        public List<ShipmentChangeValue> ShipmentChangeValues { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public ShipmentChange()
        {
            // The description starts empty and the value list starts empty, so a new change has no
            // null string or null list before Load.
            SCA_Descr = string.Empty;
            ShipmentChangeValues = new List<ShipmentChangeValue>();
        }

        /// <summary>
        /// Loads as search result.
        /// </summary>
        /// <param name="dr">The dr.</param>
        public static void LoadAsSearchResult(DataRow dr)
        {
        }

        /// <summary>
        /// Loads this instance.
        /// </summary>
        /// <param name="dr">The dr.</param>
        public void Load(DataRow dr)
        {
            // The search-result load reads nothing, so a row here only needs the columns below.
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            // The change and shipment ids are required. The referenced item, damage, address, bay,
            // employee, vehicle and user ids below are null-tolerant, since a change usually
            // touches only one of them.
            SCA_Id = (int)dr["SCA_Id"];
            SCA_SHI_Id = (int)dr["SCA_SHI_Id"];
            SCA_PAT_Id = Util.CheckForNullInteger(dr["SCA_PAT_Id"]);
            SCA_PAS_Id = Util.CheckForNullInteger(dr["SCA_PAS_Id"]);
            SCA_PIT_Id = Util.CheckForNullInteger(dr["SCA_PIT_Id"]);
            SCA_PAC_Id = Util.CheckForNullInteger(dr["SCA_PAC_Id"]);
            SCA_DAM_Id = Util.CheckForNullInteger(dr["SCA_DAM_Id"]);
            SCA_DEA_Id = Util.CheckForNullInteger(dr["SCA_DEA_Id"]);
            SCA_DLB_Id = Util.CheckForNullInteger(dr["SCA_DLB_Id"]);
            SCA_EMP_OFF_Id = Util.CheckForNullInteger(dr["SCA_EMP_OFF_Id"]);
            SCA_EMP_Id = Util.CheckForNullInteger(dr["SCA_EMP_Id"]);
            SCA_VHC_OFF_Id = Util.CheckForNullInteger(dr["SCA_VHC_OFF_Id"]);
            SCA_VHC_Id = Util.CheckForNullInteger(dr["SCA_VHC_Id"]);
            SCA_USR_Id = Util.CheckForNullInteger(dr["SCA_USR_Id"]);
            // The customer-agreement flag must be non-null.
            SCA_CustomerAgrees = (bool)dr["SCA_CustomerAgrees"];
            // The add-on quantity stays null when absent, distinct from a quantity of 0.
            SCA_AddServiceQuantity = Util.CheckForNullableDecimal(dr["SCA_AddServiceQuantity"]);
            // The description is cast directly. A database null throws here instead of becoming
            // empty, unlike the PIT and DEA strings below.
            SCA_Descr = (string)dr["SCA_Descr"];
            SCA_Handled = (bool)dr["SCA_Handled"];
            SCA_Changed = (DateTime)dr["SCA_Changed"];

            // Packing item columns come from a join and may be null when the change concerns no
            // packing item. They are all read null-tolerant.
            PIT_PCC_Id = Util.CheckForNullInteger(dr["PIT_PCC_Id"]);
            PIT_MAS_Id = Util.CheckForNullInteger(dr["PIT_MAS_Id"]);
            PIT_Descr = Util.CheckForNullableString(dr["PIT_Descr"]);
            PIT_ExtraId1 = Util.CheckForNullableString(dr["PIT_ExtraId1"]);
            PIT_Unit1Quantity = Util.CheckForNullableDecimal(dr["PIT_Unit1Quantity"]);
            PIT_Unit2Quantity = Util.CheckForNullableDecimal(dr["PIT_Unit2Quantity"]);

            // Shipment order, delivery id and both delivery type ids are cast directly, so the
            // joined shipment and delivery rows must always exist.
            SHI_Order = (int)dr["SHI_Order"];
            SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]);
            DEL_Id = (int)dr["DEL_Id"];
            DEL_REG_Id = Util.CheckForNullInteger(dr["DEL_REG_Id"]);
            DEL_PST_Id = (int)dr["DEL_PST_Id"];
            DEL_PVT_Id = (int)dr["DEL_PVT_Id"];
            // The address comment and uploaded photo file name are optional joined values.
            DEA_Comment = Util.CheckForNullableString(dr["DEA_Comment"]);
            FSF_OriginalFileName = Util.CheckForNullableString(dr["FSF_OriginalFileName"]);
        }

        #endregion Public Methods
    }
}
