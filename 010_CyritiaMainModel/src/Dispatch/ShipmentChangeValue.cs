using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Dispatch
{
    /// <summary>
    /// Represents a ShipmentChangeValue.
    /// </summary>
    [Serializable]
    public class ShipmentChangeValue : ModelBase
    {
        #region Public Properties

        /// <summary>
        /// Identifier SCV_Id of the shipment change value.
        /// </summary>
        public int SCV_Id { get; set; }
        /// <summary>
        /// Identifier SCV_SCA_Id of the shipment change.
        /// </summary>
        public int SCV_SCA_Id { get; set; }
        /// <summary>
        /// Identifier SCV_SCE_Id of the shipment change element type.
        /// </summary>
        public int SCV_SCE_Id { get; set; }
        /// <summary>
        /// Identifier SCV_ADR_Id of the DeliveryAddress or ShippingAddress.
        /// </summary>
        public int SCV_ADR_Id { get; set; }
        /// <summary>
        /// Identifier SCV_PIT_Id of the PackingItem.
        /// </summary>
        public int SCV_PIT_Id { get; set; }
        /// <summary>
        /// Identifier SCV_PAC_ID of the PackingItemAddOnServiceCustomerLine.
        /// </summary>
        public int SCV_PAC_Id { get; set; }
        /// <summary>
        /// Identifier SCV_DAM_Id of the Damage.
        /// </summary>
        public int SCV_DAM_Id { get; set; }
        /// <summary>
        /// Identifier SCV_DLB_Id of the DeliveryLoadingBay.
        /// </summary>
        public int SCV_DLB_Id { get; set; }
        /// <summary>
        /// The value of the shipment change element.
        /// </summary>
        public object SCV_Value { get; set; }

        /// <summary>
        /// PCC_Code of <see cref="SCV_Value"/> if it is SCE_PackingItemCustomerCheckbox.
        /// </summary>
        public string PCC_Code_Value { get; set; }
        /// <summary>
        /// PCC_Name of <see cref="SCV_Value"/> if it is SCE_PackingItemCustomerCheckbox.
        /// </summary>
        public string PCC_Name_Value { get; set; }
        /// <summary>
        /// MAS_Code of <see cref="SCV_Value"/> if it is SCE_PackingItemMarkingItemCheckbox.
        /// </summary>
        public string MAS_Code_Value { get; set; }
        /// <summary>
        /// MAS_Name of <see cref="SCV_Value"/> if it is SCE_PackingItemMarkingItemCheckbox.
        /// </summary>
        public string MAS_Name_Value { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public ShipmentChangeValue()
        {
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
            // The search-result load reads nothing. All columns below are read from the full row.
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            // The value, change and element-type ids are required. The referenced address, item,
            // line, damage and bay ids depend on the element type and are null-tolerant.
            SCV_Id = (int)dr["SCV_Id"];
            SCV_SCA_Id = (int)dr["SCV_SCA_Id"];
            SCV_SCE_Id = (int)dr["SCV_SCE_Id"];
            SCV_ADR_Id = Util.CheckForNullInteger(dr["SCV_ADR_Id"]);
            SCV_PIT_Id = Util.CheckForNullInteger(dr["SCV_PIT_Id"]);
            SCV_PAC_Id = Util.CheckForNullInteger(dr["SCV_PAC_Id"]);
            SCV_DAM_Id = Util.CheckForNullInteger(dr["SCV_DAM_Id"]);
            SCV_DLB_Id = Util.CheckForNullInteger(dr["SCV_DLB_Id"]);
            // The raw cell is stored untyped, so a database null stays DBNull.Value rather than C#
            // null. Consumers must interpret it by SCV_SCE_Id.
            SCV_Value = dr["SCV_Value"];

            // The code and name lookups are filled only for checkbox element types and stay
            // null-tolerant otherwise.
            PCC_Code_Value = Util.CheckForNullableString(dr["PCC_Code_Value"]);
            PCC_Name_Value = Util.CheckForNullableString(dr["PCC_Name_Value"]);
            MAS_Code_Value = Util.CheckForNullableString(dr["MAS_Code_Value"]);
            MAS_Name_Value = Util.CheckForNullableString(dr["MAS_Name_Value"]);
        }

        #endregion Public Methods
    }
}
