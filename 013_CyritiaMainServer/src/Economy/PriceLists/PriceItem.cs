/*
 * Maintains price items and their sub-item links through k2_pcc2_* routines, with OFF_Id first in
 * each call. An item is written with Save and linked to children one at a time with SaveSubItem.
 * DeleteSubItems takes only the parent id, and GetAllSubItems and GetAllPriceItems read links and
 * items back. CheckDelete reads a named UseCount value rather than a scalar. The four lookup reads
 * at the end take only OFF_Id, and ParentId is fixed at 0.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class PriceItem(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
	{
		#region Member-variables

        /// <summary>
        /// Reads as 0 whatever is assigned, because the setter discards its value.
        /// </summary>
        public int ParentId
        {
            get { return 0; }
            set { }
        }

        #endregion

        #region Member-methods

		/// <summary>
		/// Follows the same pattern as PriceExpenseType.CheckDelete. The UseCount value from
		/// k2_pcc2_check_delete passes through Util.CheckForNullBool, and the method returns true
		/// only when that is false.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int PCC_Id)
		{
			return (Cyritia.Main.Utility.Util.CheckForNullBool(ExecuteNonQueryParameterResult("k2_pcc2_check_delete", "UseCount", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id)) == false);
		}


		/// <summary>
		/// Deletes one item by PCC_Id. It does not call CheckDelete or DeleteSubItems, so any such
		/// step must come from the caller first.
		/// </summary>
		public bool Delete(int OFF_Id, int PCC_Id)
		{
			return ExecuteNonQuery("k2_pcc2_delete", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);
		}

		/// <summary>
		/// Takes only the parent PCC_Id, whereas SaveSubItem names both the parent and the child.
		/// </summary>
		public bool DeleteSubItems(int OFF_Id, int PCC_Id)
		{
			return ExecuteNonQuery("k2_pcc2_delete_subitems", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);
		}

		/// <summary>
		/// Lists the items of one price list by PLI_Id.
		/// </summary>
		public DataSet GetAll(int OFF_Id, int PLI_Id)
		{
			return ExecuteDataSet("k2_pcc2_get_all", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id);
        }

        /// <summary>
        /// Reads back sub-items by parent PCC_Id, the same id SaveSubItem receives as PCI_PCC_Id.
        /// </summary>
        public DataSet GetAllSubItems(int OFF_Id, int PCC_Id)
		{
            return ExecuteDataSet("k2_pcc2_get_all_subitems", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);
		}

        /// <summary>
        /// Takes both PCC_Id and PLI_Id, so unlike GetAllSubItems the result is scoped to a price
        /// list as well as an item.
        /// </summary>
        public DataSet GetAllPriceItems(int OFF_Id, int PCC_Id, int PLI_Id)
		{
            return ExecuteDataSet("k2_pcc2_get_all_priceitems", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, "PLI_Id", PLI_Id);
		}

        public DataSet GetAllSingle(int OFF_Id, int PCC_Id)
		{
            return ExecuteDataSet("k2_pcc2_get_all_single", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);
		}

		/// <summary>
		/// Forwards PCC_Active and returns the bool from ExecuteNonQuery.
		/// </summary>
		public bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active)
		{
            return ExecuteNonQuery("k2_pcc2_set_active", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, "PCC_Active", PCC_Active);
		}

        public bool SetDefault(int OFF_Id, int PCC_Id)
        {
            throw new Exception("The method or operation is not implemented.");
        }

		/// <summary>
		/// Renames one item by PCC_Id.
		/// </summary>
		public bool SetName(int OFF_Id, int PCC_Id, string PCC_Name)
		{
            return ExecuteNonQuery("k2_pcc2_set_name", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id, "PCC_Name", PCC_Name);
		}

        public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
		{
			// Not available
			return false;
		}

        public bool ChangeOrder(int OFF_Id, int PCC_Id, bool up)
		{
            // Not available
            return false;
		}

		public DataSet GetSingle(int OFF_Id, int PCC_Id)
		{
            return ExecuteDataSet("k2_pcc2_get_single", "OFF_Id", OFF_Id, "PCC_Id", PCC_Id);
		}

        /// <summary>
        /// The ids from PCC_PLI_Id through PCC_CUR_Id pass through NullIfZeroOrEmpty, except
        /// PCC_PAE_Id, which is sent as given. PCC_Id itself is also sent as given. Strings,
        /// nullable decimals, the nullable service-time seconds and every bool flag are forwarded
        /// unchanged.
        /// </summary>
        public int Save(int OFF_Id,
                 int PCC_Id,
                 int PCC_PLI_Id,
                 int PCC_PCO_Id,
                 int PCC_PIY_Id,
                 int PCC_PRG_Id,
                 int PCC_PCP_Id,
                 int PCC_RPC_Id,
                 int PCC_STY_Id,
                 int PCC_PWD_Id,
                 int PCC_WCA_Id,
                 int PCC_PZC_Id,
                 int PCC_TAX_Id,
                 int PCC_PAE_Id,
                 int PCC_RPS_Id,
                 int PCC_CUR_Id,
                 string PCC_Code,
                 string PCC_Name,
                 string PCC_Descr,
                 string PCC_ForceZipFrom,
                 string PCC_ForceZipTo,
                 decimal? PCC_MinimumPrice,
                 decimal? PCC_MaximumPrice,
                 decimal? PCC_DefaultQuantity,
                 bool PCC_UseTotalDistance,
                 bool PCC_UseTotalTime,
                 bool PCC_AcceptFailure,
                 bool PCC_NoFuelExtra,
                 bool PCC_NoFuelExtraResource,
                 bool PCC_NoFuelExtraOnResourceCopy,
                 bool PCC_NoCurrencyExtra,
                 bool PCC_NoCurrencyExtraOnResourceCopy,
                 bool PCC_ConstructionServiceItem,
                 bool PCC_NotResourceConstructionService,
                 bool PCC_ExemptFromDiscount,
                 bool PCC_ExemptFromDiscountResource,
                 bool PCC_ResourceMandatory,
                 bool PCC_UseBestPrice,
                 bool PCC_UseWorstPrice,
                 bool PCC_UseStepPrice,
                 bool PCC_UseMainPrice,
                 bool PCC_UseMainPriceQuantity,
                 bool PCC_ForceMaterialSite,
                 bool PCC_IndividualPresentation,
                 bool PCC_IndividualPresentationOnSupplierBill,
                 bool PCC_Invoice,
                 bool PCC_Credit,
                 bool PCC_AvailInternet,
                bool PCC_AvailableInMobileDevice,
                bool PCC_TollFee,
                bool PCC_AutomaticCost,
                int? PCC_ServiceTimeFirstStopSeconds,
                int? PCC_ServiceTimeAdditionalStopSeconds
            )
        {
			// Each name string sits directly before its value in one flat list. A missing name or
			// value would pair every later name with the wrong value, so a new field needs both
			// entries added together. The converted scalar from k2_pcc2_save is returned.
			return (Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_pcc2_save",
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id,
                "PCC_PLI_Id", NullIfZeroOrEmpty(PCC_PLI_Id),
                "PCC_PCO_Id", NullIfZeroOrEmpty(PCC_PCO_Id),
                "PCC_PIY_Id", NullIfZeroOrEmpty(PCC_PIY_Id),
                "PCC_PRG_Id", NullIfZeroOrEmpty(PCC_PRG_Id),
                "PCC_PCP_Id", NullIfZeroOrEmpty(PCC_PCP_Id),
                "PCC_RPC_Id", NullIfZeroOrEmpty(PCC_RPC_Id),
                "PCC_STY_Id", NullIfZeroOrEmpty(PCC_STY_Id),
                "PCC_PWD_Id", NullIfZeroOrEmpty(PCC_PWD_Id),
                "PCC_WCA_Id", NullIfZeroOrEmpty(PCC_WCA_Id),
                "PCC_PZC_Id", NullIfZeroOrEmpty(PCC_PZC_Id),
                "PCC_TAX_Id", NullIfZeroOrEmpty(PCC_TAX_Id),
                "PCC_PAE_Id", PCC_PAE_Id,
                "PCC_RPS_Id", NullIfZeroOrEmpty(PCC_RPS_Id),
                "PCC_CUR_Id", NullIfZeroOrEmpty(PCC_CUR_Id),
                "PCC_Code", PCC_Code,
                "PCC_Name", PCC_Name,
                "PCC_Descr", PCC_Descr,
                "PCC_ForceZipFrom", PCC_ForceZipFrom,
                "PCC_ForceZipTo", PCC_ForceZipTo,
                "PCC_MinimumPrice", PCC_MinimumPrice,
                "PCC_MaximumPrice", PCC_MaximumPrice,
                "PCC_DefaultQuantity", PCC_DefaultQuantity,
                "PCC_UseTotalDistance", PCC_UseTotalDistance,
                "PCC_UseTotalTime", PCC_UseTotalTime,
                "PCC_AcceptFailure", PCC_AcceptFailure,
                "PCC_NoFuelExtra", PCC_NoFuelExtra,
                "PCC_NoFuelExtraResource", PCC_NoFuelExtraResource,
                "PCC_NoFuelExtraOnResourceCopy", PCC_NoFuelExtraOnResourceCopy,
                "PCC_NoCurrencyExtra", PCC_NoCurrencyExtra,
                "PCC_NoCurrencyExtraOnResourceCopy", PCC_NoCurrencyExtraOnResourceCopy,
                "PCC_ConstructionServiceItem", PCC_ConstructionServiceItem,
                "PCC_NotResourceConstructionService", PCC_NotResourceConstructionService,
                "PCC_ExemptFromDiscount", PCC_ExemptFromDiscount,
                "PCC_ExemptFromDiscountResource", PCC_ExemptFromDiscountResource,
                "PCC_ResourceMandatory", PCC_ResourceMandatory,
                "PCC_UseBestPrice", PCC_UseBestPrice,
                "PCC_UseWorstPrice", PCC_UseWorstPrice,
                "PCC_UseStepPrice", PCC_UseStepPrice,
                "PCC_UseMainPrice", PCC_UseMainPrice,
                "PCC_UseMainPriceQuantity", PCC_UseMainPriceQuantity,
                "PCC_ForceMaterialSite", PCC_ForceMaterialSite,
                "PCC_IndividualPresentation", PCC_IndividualPresentation,
                "PCC_IndividualPresentationOnSupplierBill", PCC_IndividualPresentationOnSupplierBill,
                "PCC_Invoice", PCC_Invoice,
                "PCC_Credit", PCC_Credit,
                "PCC_AvailInternet", PCC_AvailInternet,
                "PCC_AvailableInMobileDevice", PCC_AvailableInMobileDevice,
                "PCC_TollFee", PCC_TollFee,
                "PCC_AutomaticCost", PCC_AutomaticCost,
                "PCC_ServiceTimeFirstStopSeconds", PCC_ServiceTimeFirstStopSeconds,
                "PCC_ServiceTimeAdditionalStopSeconds", PCC_ServiceTimeAdditionalStopSeconds)));
        }

        /// <summary>
        /// Sends parent PCI_PCC_Id, child PCI_PCC_Id_SubItem and position PCI_Order as given, with
        /// no NullIfZeroOrEmpty step. Returns the scalar from k2_pcc2_save_subitem converted by
        /// Util.CheckForNullInteger.
        /// </summary>
        public int SaveSubItem(int OFF_Id,
                         int PCI_PCC_Id,
                         int PCI_PCC_Id_SubItem,
                         int PCI_Order
                     )
        {
            return (Cyritia.Main.Utility.Util.CheckForNullInteger(ExecuteScalar("k2_pcc2_save_subitem",
                "OFF_Id", OFF_Id,
                "PCI_PCC_Id", PCI_PCC_Id,
                "PCI_PCC_Id_SubItem", PCI_PCC_Id_SubItem,
                "PCI_Order", PCI_Order)));
        }

        /// <summary>
        /// This and the three lookup reads after it take only OFF_Id and return the DataSet from
        /// their routine unchanged.
        /// </summary>
        public DataSet GetAllProductGroups(int OFF_Id)
        {
            return ExecuteDataSet("k2_pcc2_get_all_productgroups", "OFF_Id", OFF_Id);
        }

        public DataSet GetAllTaxRates(int OFF_Id)
        {
            return ExecuteDataSet("k2_pcc2_get_all_tax_rates", "OFF_Id", OFF_Id);
        }

        public DataSet GetAllCurrencies(int OFF_Id)
        {
            return ExecuteDataSet("k2_pcc2_get_all_currencies", "OFF_Id", OFF_Id);
        }

        public DataSet GetAllResourcePricingSettings(int OFF_Id)
        {
            return ExecuteDataSet("k2_pcc2_get_all_resource_pricing_settings", "OFF_Id", OFF_Id);
        }

        #endregion
    }   
}
