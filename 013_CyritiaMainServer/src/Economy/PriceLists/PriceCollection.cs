/*
 * Stored-procedure wrapper for the price collections of a price list (PLI_Id) and for the
 * calculations attached to them (PCC_Id). Besides the IChildK2ServerComponent members, it lists
 * price zones and zone collections and saves or inactivates collection calculations. It also links
 * products to a collection and reads tax rates and currencies. Every call passes OFF_Id first and
 * then name/value pairs, and no state is kept, so calls can come in any order. Some ids are sent
 * through NullIfZeroOrEmpty before they reach a procedure.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Economy.PriceLists
{
	public class PriceCollection(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger), Model.IChildK2ServerComponent
	{
		#region IChildK2ServerComponent Members

		/// <summary>
		/// Assignments are ignored and reads always return 0.
		/// </summary>
		public int ParentId
		{
			set { }
			get { return 0; }
		}

		#endregion

		#region Basic methods

		public bool SetName(int OFF_Id, int PCO_Id, string PCO_Name)
		{
			return ExecuteNonQuery("k2_pco_set_name", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id,  
                "PCO_Name", PCO_Name);
		}

		public DataSet GetAllSingle(int OFF_Id, int PCO_Id)
		{
			return ExecuteDataSet("k2_pco_get_all_single", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id);
		}

		public DataSet GetSingle(int OFF_Id, int PCO_Id)
		{
			return ExecuteDataSet("k2_pco_get_single", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id);
		}

        /// <summary>
        /// Writes through k2_pco_save_old. PCO_PZO_Id_From and PCO_PZO_Id_To go through
        /// NullIfZeroOrEmpty, while every other id, including PCO_PCO_Id_Parent, is sent as given.
        /// The nullable weight and distance limits are passed unchanged, null included.
        /// </summary>
        public int Save(int OFF_Id, int PCO_Id, int PCO_PLI_Id, int PCO_PLT_Id, int PCO_PCO_Id_Parent,
            int PCO_PZO_Id_From, int PCO_PZO_Id_To, string PCO_Name, string PCO_Descr,
            decimal PCO_TrashPrice, decimal PCO_MissedPriceFactor, decimal? PCO_MinimumWeight, decimal? PCO_MaximumWeight,
            decimal? PCO_MinimumDistance, decimal? PCO_MaximumDistance)
        {
            return Util.CheckForNullInteger(ExecuteScalar("k2_pco_save_old", "OFF_Id", OFF_Id,
            	"PCO_Id", PCO_Id, "PCO_PLI_Id", PCO_PLI_Id, "PCO_PLT_Id", PCO_PLT_Id,
            	"PCO_PCO_Id_Parent", PCO_PCO_Id_Parent, "PCO_PZO_Id_From", NullIfZeroOrEmpty(PCO_PZO_Id_From),
            	"PCO_PZO_Id_To", NullIfZeroOrEmpty(PCO_PZO_Id_To), "PCO_Name", PCO_Name, "PCO_Descr", PCO_Descr,
            	"PCO_TrashPrice", PCO_TrashPrice, "PCO_MissedPriceFactor", PCO_MissedPriceFactor,
            	"PCO_MinimumWeight", PCO_MinimumWeight, "PCO_MaximumWeight", PCO_MaximumWeight,
            	"PCO_MinimumDistance", PCO_MinimumDistance, "PCO_MaximumDistance", PCO_MaximumDistance));
        }

		/// <summary>
		/// Reads the UseCount output as an int and allows deletion only when it is zero or below; a
		/// count of 2 gives 2 &lt;= 0, which is false, so deletion is refused.
		/// </summary>
		public bool CheckDelete(int OFF_Id, int PCO_Id)
		{
			return Util.CheckForNullInteger(ExecuteNonQueryParameterResult("k2_pco_check_delete", 
				"UseCount", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id)) <= 0;
		}

		public bool Delete(int OFF_Id, int PCO_Id)
		{
			return ExecuteNonQuery("k2_pco_delete", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id);
		}

		/// <summary>
		/// Alphabetical reordering is not done for collections: always false, with no database
		/// call.
		/// </summary>
		public bool ChangeOrderAlpha(int OFF_Id, int ItemId)
		{
			return false;
		}

		public bool ChangeOrder(int OFF_Id, int PCO_Id, bool Up)
		{
			return ExecuteNonQuery("k2_pco_change_order", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id, "Up", Up);
		}

		public bool SetActive(int OFF_Id, int PCO_Id, bool PCO_Active)
		{
			return ExecuteNonQuery("k2_pco_set_active", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id,
				"PCO_Active", PCO_Active);
		}

		public bool SetDefault(int OFF_Id, int PCO_Id)
		{
			return ExecuteNonQuery("k2_pco_set_default", "OFF_Id", OFF_Id, "PCO_Id", PCO_Id);
		}

		#endregion
		/// <summary>
		/// Scoped to one price list by PLI_Id, unlike GetAllPriceZones, which takes only OFF_Id.
		/// </summary>
		public DataSet GetAllPriceZoneCollections(int OFF_Id, int PLI_Id)
		{
			return ExecuteDataSet("k2_pco_get_all_price_zone_collections", "OFF_Id", 
				OFF_Id, "PLI_Id", PLI_Id);
		}
        
		public DataSet GetAllPriceZones(int OFF_Id)
		{
			return ExecuteDataSet("k2_pco_get_all_price_zones", "OFF_Id", OFF_Id);
		}

		/// <summary>
		/// Sends both the collection id and the price list id, so the procedure receives the list
		/// as well as the parent.
		/// </summary>
		public DataSet GetPriceCollectionsFromParent(int OFF_Id, int PCO_Id, int PLI_Id)
		{
			return ExecuteDataSet("k2_pco_get_price_collections_from_parent", "OFF_Id", OFF_Id, 
				"PCO_Id", PCO_Id, "PLI_Id", PLI_Id);
		}

		public DataSet GetAllCollectionCalculations(int OFF_Id, int PCO_Id)
		{
			return ExecuteDataSet("k2_pco_get_all_collection_calculations", "OFF_Id", OFF_Id, 
				"PCO_Id", PCO_Id);
		}

		/// <summary>
		/// Saves one calculation of collection PCC_PCO_Id in a single call. The nullable
		/// PCC_MinimumPrice and PCC_MaximumPrice are passed as given, null included, and the int
		/// result is the procedure's scalar converted by Util.CheckForNullInteger.
		/// </summary>
		public int SaveCollectionCalculation(int OFF_Id, int PCC_Id, int PCC_PCO_Id,
			int PCC_PCC_Id_Override, int PCC_PCP_Id, int PCC_RPC_Id,
			int PCC_PWD_Id, int PCC_WCA_Id, int PCC_PZC_Id, int PCC_STY_Id, int PCC_TAX_Id,
			int PCC_CUR_Id, string PCC_Name, string PCC_ForceZipFrom, string PCC_ForceZipTo,
			decimal? PCC_MinimumPrice, decimal? PCC_MaximumPrice, bool PCC_UseTotalDistance,
			bool PCC_UseTotalTime, bool PCC_AcceptFailure, bool PCC_NoFuelExtra,
			bool PCC_NoFuelExtraResource, bool PCC_NoFuelExtraOnResourceCopy,
			bool PCC_NoCurrencyExtra, bool PCC_NoCurrencyExtraOnResourceCopy,
			bool PCC_IndividualPresentation, bool PCC_IndividualPresentationOnSupplierBill,
			bool PCC_ExemptFromDiscount, bool PCC_ExemptFromDiscountResource,
			bool PCC_ResourceMandatory, bool PCC_UseBestPrice, bool PCC_UseWorstPrice, bool PCC_UseStepPrice)
		{
			// PCC_ConstructionServiceItem and PCC_NotResourceConstructionService are always sent
			// as false, so callers of this method cannot set them.
			return Util.CheckForNullInteger(ExecuteScalar("k2_pco_save_collection_calculation",
				"OFF_Id", OFF_Id,
				"PCC_Id", PCC_Id,
				"PCC_PCO_Id", PCC_PCO_Id,
				"PCC_PCC_Id_Override", PCC_PCC_Id_Override,
				"PCC_PCP_Id", PCC_PCP_Id,
				"PCC_RPC_Id", PCC_RPC_Id,
				"PCC_PWD_Id", PCC_PWD_Id,
				"PCC_WCA_Id", PCC_WCA_Id,
				"PCC_PZC_Id", PCC_PZC_Id,
				"PCC_STY_Id", PCC_STY_Id,
				"PCC_TAX_Id", PCC_TAX_Id,
				"PCC_CUR_Id", PCC_CUR_Id,
				"PCC_Name", PCC_Name,
				"PCC_ForceZipFrom", PCC_ForceZipFrom,
				"PCC_ForceZipTo", PCC_ForceZipTo,
				"PCC_MinimumPrice", PCC_MinimumPrice,
				"PCC_MaximumPrice", PCC_MaximumPrice,
				"PCC_UseTotalDistance", PCC_UseTotalDistance,
				"PCC_UseTotalTime", PCC_UseTotalTime,
				"PCC_AcceptFailure", PCC_AcceptFailure,
				"PCC_NoFuelExtra", PCC_NoFuelExtra,
				"PCC_NoFuelExtraResource", PCC_NoFuelExtraResource,
				"PCC_NoFuelExtraOnResourceCopy", PCC_NoFuelExtraOnResourceCopy,
				"PCC_NoCurrencyExtra", PCC_NoCurrencyExtra,
				"PCC_NoCurrencyExtraOnResourceCopy", PCC_NoCurrencyExtraOnResourceCopy,
				"PCC_IndividualPresentation", PCC_IndividualPresentation,
				"PCC_IndividualPresentationOnSupplierBill", PCC_IndividualPresentationOnSupplierBill,
				"PCC_ConstructionServiceItem", false,
				"PCC_NotResourceConstructionService", false,
				"PCC_ExemptFromDiscount", PCC_ExemptFromDiscount,
				"PCC_ExemptFromDiscountResource", PCC_ExemptFromDiscountResource,
				"PCC_ResourceMandatory", PCC_ResourceMandatory,
				"PCC_UseBestPrice", PCC_UseBestPrice,
				"PCC_UseWorstPrice", PCC_UseWorstPrice,
				"PCC_UseStepPrice", PCC_UseStepPrice));
		}

		/// <summary>
		/// Separate from PriceCollectionCalculation.SetActive: it takes only the calculation id and
		/// sends no flag.
		/// </summary>
		public bool InactivateCollectionCalculation(int OFF_Id, int PCC_Id)
		{
			return ExecuteNonQuery("k2_pco_inactivate_collection_calculation",
				"OFF_Id", OFF_Id,
				"PCC_Id", PCC_Id);
		}

		public DataSet GetAllOverridableCalculations(int OFF_Id, int PCO_Id)
		{
			return ExecuteDataSet("k2_pco_get_all_overridable_calculations", "OFF_Id", OFF_Id, 
				"PCO_Id", PCO_Id);
		}

		public DataSet GetAll(int OFF_Id, int PLI_Id)
		{
			return ExecuteDataSet("k2_pco_get_all", "OFF_Id", OFF_Id, "PLI_Id", PLI_Id);
		}

		public DataSet GetAllProducts(int OFF_Id, int PCO_Id, int PLI_Id)
		{
			return ExecuteDataSet("k2_pco_get_all_products", "OFF_Id", OFF_Id,
				"PCO_Id", PCO_Id);
		}

		/// <summary>
		/// PCR_UseAsProduct and PCR_UseAsPackageType are nullable and sent as given, while
		/// PCR_Mandatory is always a concrete bool.
		/// </summary>
		public bool SavePriceCollectionProduct(int OFF_Id, int PCO_Id, int PRO_Id, 
			bool? PCR_UseAsProduct, bool? PCR_UseAsPackageType, bool PCR_Mandatory)
		{
			return ExecuteNonQuery("k2_pco_save_price_collection_product", "OFF_Id", OFF_Id,
				"PCO_Id", PCO_Id, "PRO_Id", PRO_Id, "PCR_UseAsProduct", PCR_UseAsProduct,
				"PCR_UseAsPackageType", PCR_UseAsPackageType, "PCR_Mandatory", PCR_Mandatory);
		}

		/// <summary>
		/// Returns the procedure's scalar for the given price list as a bool, converted by
		/// Util.CheckForNullBool.
		/// </summary>
		public bool CheckResourcePriceList(int OFF_Id, int PLI_Id)
		{
			return Util.CheckForNullBool(ExecuteScalar("k2_pco_check_resource_price_list", 
				"OFF_Id", OFF_Id, "PLI_Id", PLI_Id));
		}

		/// <summary>
		/// Takes only OFF_Id, with no collection or price list filter; GetCurrencies below works
		/// the same way.
		/// </summary>
		public DataSet GetTaxRates(int OFF_Id)
		{
			return ExecuteDataSet("k2_pco_get_all_tax_rates", "OFF_Id", OFF_Id);
		}

		public DataSet GetCurrencies(int OFF_Id)
		{
			return ExecuteDataSet("k2_pco_get_all_currencies", "OFF_Id", OFF_Id);
		}
	}
}
