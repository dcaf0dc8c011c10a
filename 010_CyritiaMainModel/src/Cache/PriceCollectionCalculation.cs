/*
 * Copies one System.Data.DataRow into a cache entry for a price collection calculation. Each
 * column goes either into a typed property or into the Id, ParentId, Code, Name, IsActive and
 * OFF_Id members inherited from CacheItemModelBase. The DataRow constructor and Load both end in
 * LoadAsSearchResult, so every loading route fills the same members from the same column names.
 */
namespace Cyritia.Main.Model.Cache
{
	public class PriceCollectionCalculation : CacheItemModelBase
	{
		public int PCC_PIY_Id { get; set; }
		public int PCC_PCC_Id_Override { get; set; }
		public int PCC_PCP_Id { get; set; }
		public int PCC_RPC_Id { get; set; }
		public int PCC_STY_Id { get; set; }
		public int PCC_PWD_Id { get; set; }
		public int PCC_WCA_Id { get; set; }
		public int PCC_PZC_Id { get; set; }
		public int PCC_TAX_Id { get; set; }
		public int PCC_PAE_Id { get; set; }
		public int PCC_RPS_Id { get; set; }
		public int PCC_PRG_Id { get; set; }
		public int PCC_CUR_Id { get; set; }
		public string PCC_Descr { get; set; }
		public string PCC_ForceZipFrom { get; set; }
		public string PCC_ForceZipTo { get; set; }
		/// <summary>
		/// These are decimal? so a missing limit or quantity can be held as no value instead of a
		/// number; they are filled through Util.CheckForNullableDecimal.
		/// </summary>
		public decimal? PCC_MinimumPrice { get; set; }
		public decimal? PCC_MaximumPrice { get; set; }
		public decimal? PCC_DefaultQuantity { get; set; }
		public bool PCC_UseTotalDistance { get; set; }
		public bool PCC_UseTotalTime { get; set; }
		public bool PCC_AcceptFailure { get; set; }
		public bool PCC_NoFuelExtra { get; set; }
		public bool PCC_NoFuelExtraResource { get; set; }
		public bool PCC_NoFuelExtraOnResourceCopy { get; set; }
		public bool PCC_NoCurrencyExtra { get; set; }
		public bool PCC_NoCurrencyExtraOnResourceCopy { get; set; }
		public bool PCC_ConstructionServiceItem { get; set; }
		public bool PCC_NotResourceConstructionService { get; set; }
		public bool PCC_ExemptFromDiscount { get; set; }
		public bool PCC_ExemptFromDiscountResource { get; set; }
		public bool PCC_ResourceMandatory { get; set; }
		public bool PCC_UseBestPrice { get; set; }
		public bool PCC_UseWorstPrice { get; set; }
		public bool PCC_UseStepPrice { get; set; }
		public bool PCC_StepBestScaleUnit2 { get; set; }
		public bool PCC_UseMainPrice { get; set; }
		public bool PCC_UseMainPriceQuantity { get; set; }
		public bool PCC_ForceMaterialSite { get; set; }
		public bool PCC_Credit { get; set; }
		public bool PCC_Invoice { get; set; }
		public bool PCC_AvailInternet { get; set; }
		public bool PCC_AvailableInMobileDevice { get; set; }
		public bool PCC_UsePriceFactor { get; set; }
		public bool PCC_IndividualPresentation { get; set; }
		public bool PCC_IndividualPresentationOnSupplierBill { get; set; }
		public bool PCC_ManualSelection { get; set; }
		public bool PCC_TollFee { get; set; }
		public bool PCC_AutomaticCost { get; set; }
		public int? PCC_ServiceTimeFirstStopSeconds { get; set; }
		public int? PCC_ServiceTimeAdditionalStopSeconds { get; set; }
		public System.DateTime PCC_Changed { get; set; }

		/// <summary>
		/// Leaves every property at its type default (0, false or null) for callers that assign the
		/// properties themselves.
		/// </summary>
		public PriceCollectionCalculation()
		{
		}

		/// <summary>
		/// Loads the instance at once, so a missing column or a mismatched type surfaces as an
		/// exception from this constructor.
		/// </summary>
		public PriceCollectionCalculation(System.Data.DataRow dr)
		{
			Load(dr);
		}

		/// <summary>
		/// Every value is read by column name, so a row without one of these names makes the
		/// DataRow indexer throw ArgumentException. The direct casts unbox, so the stored type must
		/// match exactly: a column typed Int64 fails the (int) cast even when it holds a small
		/// value. A throw partway through leaves the earlier properties already assigned.
		/// </summary>
		public void LoadAsSearchResult(System.Data.DataRow dr)
		{
			// OFF_Id, Id, PCC_PIY_Id, PCC_PCP_Id and PCC_RPC_Id use plain casts, so DBNull in any
			// of them throws InvalidCastException. By contrast, DBNull in PCC_TAX_Id passes
			// through Util.CheckForNullInteger, while DBNull in PCC_PIY_Id stops the load.
			OFF_Id = (int)dr["OFF_Id"];
			Id = (int)dr["PCC_Id"];
			// ParentId is filled from the PCC_PLI_Id column, not from a PCC_ property, and goes
			// through the null-checking helper.
			ParentId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_PLI_Id"]);
			PCC_PIY_Id = (int)dr["PCC_PIY_Id"];
			PCC_PCP_Id = (int)dr["PCC_PCP_Id"];
			PCC_RPC_Id = (int)dr["PCC_RPC_Id"];
			PCC_PCC_Id_Override = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_PCC_Id_Override"]);
			PCC_STY_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_STY_Id"]);
			PCC_PWD_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_PWD_Id"]);
			PCC_WCA_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_WCA_Id"]);
			PCC_PZC_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_PZC_Id"]);
			PCC_TAX_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_TAX_Id"]);
			PCC_PAE_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_PAE_Id"]);
			PCC_RPS_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_RPS_Id"]);
			PCC_PRG_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_PRG_Id"]);
			PCC_CUR_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["PCC_CUR_Id"]);
			// The string columns are cast directly, so DBNull here throws instead of yielding
			// null.
			Code = (string)dr["PCC_Code"];
			Name = (string)dr["PCC_Name"];
			PCC_Descr = (string)dr["PCC_Descr"];
			PCC_ForceZipFrom = (string)dr["PCC_ForceZipFrom"];
			PCC_ForceZipTo = (string)dr["PCC_ForceZipTo"];
			PCC_MinimumPrice = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PCC_MinimumPrice"]);
			PCC_MaximumPrice = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PCC_MaximumPrice"]);
			PCC_DefaultQuantity = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["PCC_DefaultQuantity"]);
			// Each flag is unboxed straight from the row with no null handling, so every one of
			// these columns must hold a value.
			PCC_UseTotalDistance = (bool)dr["PCC_UseTotalDistance"];
			PCC_UseTotalTime = (bool)dr["PCC_UseTotalTime"];
			PCC_AcceptFailure = (bool)dr["PCC_AcceptFailure"];
			PCC_NoFuelExtra = (bool)dr["PCC_NoFuelExtra"];
			PCC_NoFuelExtraResource = (bool)dr["PCC_NoFuelExtraResource"];
			PCC_NoFuelExtraOnResourceCopy = (bool)dr["PCC_NoFuelExtraOnResourceCopy"];
			PCC_NoCurrencyExtra = (bool)dr["PCC_NoCurrencyExtra"];
			PCC_NoCurrencyExtraOnResourceCopy = (bool)dr["PCC_NoCurrencyExtraOnResourceCopy"];
			PCC_ConstructionServiceItem = (bool)dr["PCC_ConstructionServiceItem"];
			PCC_NotResourceConstructionService = (bool)dr["PCC_NotResourceConstructionService"];
			PCC_ExemptFromDiscount = (bool)dr["PCC_ExemptFromDiscount"];
			PCC_ResourceMandatory = (bool)dr["PCC_ResourceMandatory"];
			PCC_ExemptFromDiscountResource = (bool)dr["PCC_ExemptFromDiscountResource"];
			PCC_UseBestPrice = (bool)dr["PCC_UseBestPrice"];
			PCC_UseWorstPrice = (bool)dr["PCC_UseWorstPrice"];
			PCC_UseStepPrice = (bool)dr["PCC_UseStepPrice"];
			PCC_StepBestScaleUnit2 = (bool)dr["PCC_StepBestScaleUnit2"];
			PCC_UseMainPrice = (bool)dr["PCC_UseMainPrice"];
			PCC_UseMainPriceQuantity = (bool)dr["PCC_UseMainPriceQuantity"];
			PCC_ForceMaterialSite = (bool)dr["PCC_ForceMaterialSite"];
			PCC_Credit = (bool)dr["PCC_Credit"];
			PCC_Invoice = (bool)dr["PCC_Invoice"];
			PCC_AvailInternet = (bool)dr["PCC_AvailInternet"];
			PCC_AvailableInMobileDevice = (bool)dr["PCC_AvailableInMobileDevice"];
			PCC_UsePriceFactor = (bool)dr["PCC_UsePriceFactor"];
			PCC_IndividualPresentation = (bool)dr["PCC_IndividualPresentation"];
			PCC_IndividualPresentationOnSupplierBill = (bool)dr["PCC_IndividualPresentationOnSupplierBill"];
			PCC_ManualSelection = (bool)dr["PCC_ManualSelection"];
			PCC_TollFee = (bool)dr["PCC_TollFee"];
			PCC_AutomaticCost = (bool)dr["PCC_AutomaticCost"];
			// Unlike the integer ids above, these two use CheckForNullableInteger and target int?
			// properties.
			PCC_ServiceTimeFirstStopSeconds = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["PCC_ServiceTimeFirstStopSeconds"]);
			PCC_ServiceTimeAdditionalStopSeconds = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["PCC_ServiceTimeAdditionalStopSeconds"]);
			IsActive = (bool)dr["PCC_Active"];
			// This column is read last, so a DBNull here throws after every other property has
			// already been set.
			PCC_Changed = (System.DateTime)dr["PCC_Changed"];
		}

		/// <summary>
		/// Both the constructor and external callers come through here, which keeps the two loading
		/// routes identical.
		/// </summary>
		public void Load(System.Data.DataRow dr)
		{
			LoadAsSearchResult(dr);
		}
	}
}
