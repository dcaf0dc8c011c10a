/*
 * Holds one price calculation definition: codes and names, many optional ids, optional price
 * limits and a default quantity, pricing and presentation flags, optional service times in
 * seconds, and lists of sub items and member calculations. The constructor gives a new instance
 * empty strings, three true flags, an active state and three mode ids from Tables enum members.
 * LoadAsSearchResult reads the six columns a list needs, and Load runs it and then reads every
 * other column, overwriting each constructor default. Neither load fills SortOrder, the two child
 * lists or AccountingRules, which keep what the constructor or a caller set.
 */
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class PriceCollectionCalculation : ModelBase
    {
        public int PCC_Id { get; set; }
        public int PCC_PLI_Id { get; set; }

        /// <summary>
        /// The Never condition makes System.Text.Json write this id even when the options skip
        /// default values. The same attribute marks PCC_PCP_Id, PCC_RPC_Id, PCC_Credit, PCC_Invoice
        /// and PCC_AvailInternet, and the constructor seeds each of these.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int PCC_PIY_Id { get; set; }
        /// <summary>
        /// Load reads this id through Util.CheckForNullInteger, as it does most other ids. The
        /// three mode ids are the exception: they are cast directly and must be non-null in the
        /// row.
        /// </summary>
        public int PCC_PCC_Id_Override { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int PCC_PCP_Id { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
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

        public string PCC_Code { get; set; }

        public string PCC_Name { get; set; }

        public string PCC_Descr { get; set; }

        public string PCC_ForceZipFrom { get; set; }

        public string PCC_ForceZipTo { get; set; }

        /// <summary>
        /// The price limits and the default quantity are nullable and read through
        /// Util.CheckForNullableDecimal, so the row may hold DBNull for them.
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

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool PCC_Credit { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool PCC_Invoice { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool PCC_AvailInternet { get; set; }

        public bool PCC_AvailableInMobileDevice { get; set; }

        public bool PCC_TollFee { get; set; }

        public bool PCC_AutomaticCost { get; set; }

        /// <summary>
        /// Service times are whole seconds held as int? and read through
        /// Util.CheckForNullableInteger; for example, 300 means five minutes.
        /// </summary>
        public int? PCC_ServiceTimeFirstStopSeconds { get; set; }

        public int? PCC_ServiceTimeAdditionalStopSeconds { get; set; }

        public bool PCC_UsePriceFactor { get; set; }

        public bool PCC_IndividualPresentation { get; set; }

        public bool PCC_IndividualPresentationOnSupplierBill { get; set; }

        public bool PCC_ManualSelection { get; set; }

        /// <summary>
        /// This wraps ModelBase.IsActive, so reading PCC_Active in LoadAsSearchResult sets the base
        /// flag.
        /// </summary>
        public bool PCC_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        /// <summary>
        /// No load reads a column for SortOrder, so it stays 0 unless a caller sets it.
        /// </summary>
        public int SortOrder { get; set; }

        public List<PriceCollectionCalculationSubItem> PriceCollectionCalculationSubItems { get; set; }
        public List<PriceCollectionMemberCalculation> PriceCollectionMemberCalculations { get; set; }
        public AccountingRuleGroup AccountingRules { get; set; }


        /// <summary>
        /// Standard constructor
        /// </summary>
        public PriceCollectionCalculation()
        {
            // Strings start empty so they are non-null before any row is read.
            this.PCC_Code = string.Empty;
            this.PCC_Name = string.Empty;
            this.PCC_Descr = string.Empty;
            this.PCC_ForceZipFrom = string.Empty;
            this.PCC_ForceZipTo = string.Empty;
            // A new calculation starts with credit, invoice and internet availability switched on
            // and active; Load replaces each with the row's value.
            this.PCC_Invoice = true;
            this.PCC_Credit = true;
            this.PCC_AvailInternet = true;
            this.PCC_Active = true;
            
            // Load later overwrites these seeded mode ids with direct casts of PCC_PIY_Id,
            // PCC_PCP_Id and PCC_RPC_Id.
            this.PCC_PIY_Id = (int)Tables.PIY_PriceItemType.Service;
            this.PCC_RPC_Id = (int)Tables.RPC_ResourcePriceCopyMode.Normal;
            this.PCC_PCP_Id = (int)Tables.PCP_PriceCalculationPossibility.DeliveryMatrixprice;

            // Both child lists start empty, and neither load touches them, so they hold only what
            // a caller adds.
            this.PriceCollectionCalculationSubItems = [];
            this.PriceCollectionMemberCalculations = [];
        }

        /// <summary>
        /// Load as search result
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            // Only six columns are read here. PCC_Name and PCC_Code are direct string casts and
            // throw InvalidCastException on DBNull.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PCC_Id = (int)dr["PCC_Id"];
            this.PCC_Name = (string)dr["PCC_Name"];
            this.PCC_Code = (string)dr["PCC_Code"];
            this.PCC_PLI_Id = Util.CheckForNullInteger(dr["PCC_PLI_Id"]);
            this.PCC_Active = (bool)dr["PCC_Active"];
        }

        /// <summary>
        /// Load from DataRow
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            // Load runs after LoadAsSearchResult, so the row must contain both the search columns
            // and every column read below.
            this.PCC_PIY_Id = (int)dr["PCC_PIY_Id"];
            this.PCC_PCC_Id_Override = Util.CheckForNullInteger(dr["PCC_PCC_Id_Override"]);
            this.PCC_PCP_Id = (int)dr["PCC_PCP_Id"];
            this.PCC_RPC_Id = (int)dr["PCC_RPC_Id"];
            this.PCC_STY_Id = Util.CheckForNullInteger(dr["PCC_STY_Id"]);
            this.PCC_PWD_Id = Util.CheckForNullInteger(dr["PCC_PWD_Id"]);
            this.PCC_WCA_Id = Util.CheckForNullInteger(dr["PCC_WCA_Id"]);
            this.PCC_PZC_Id = Util.CheckForNullInteger(dr["PCC_PZC_Id"]);
            this.PCC_TAX_Id = Util.CheckForNullInteger(dr["PCC_TAX_Id"]);
            this.PCC_PAE_Id = Util.CheckForNullInteger(dr["PCC_PAE_Id"]);
            this.PCC_RPS_Id = Util.CheckForNullInteger(dr["PCC_RPS_Id"]);
            this.PCC_PRG_Id = Util.CheckForNullInteger(dr["PCC_PRG_Id"]);
            this.PCC_CUR_Id = Util.CheckForNullInteger(dr["PCC_CUR_Id"]);
            // The description and the two forced zip strings are direct casts, so DBNull in any of
            // them throws instead of giving an empty string.
            this.PCC_Descr = (string)dr["PCC_Descr"];
            this.PCC_ForceZipFrom = (string)dr["PCC_ForceZipFrom"];
            this.PCC_ForceZipTo = (string)dr["PCC_ForceZipTo"];
            this.PCC_MinimumPrice = Util.CheckForNullableDecimal(dr["PCC_MinimumPrice"]);
            this.PCC_MaximumPrice = Util.CheckForNullableDecimal(dr["PCC_MaximumPrice"]);
            this.PCC_DefaultQuantity = Util.CheckForNullableDecimal(dr["PCC_DefaultQuantity"]);
            // Every flag from here on is a direct bool cast. A DBNull in any flag column throws at
            // that column and leaves the fields read before it already overwritten.
            this.PCC_UseTotalDistance = (bool)dr["PCC_UseTotalDistance"];
            this.PCC_UseTotalTime = (bool)dr["PCC_UseTotalTime"];
            this.PCC_AcceptFailure = (bool)dr["PCC_AcceptFailure"];
            this.PCC_NoFuelExtra = (bool)dr["PCC_NoFuelExtra"];
            this.PCC_NoFuelExtraResource = (bool)dr["PCC_NoFuelExtraResource"];
            this.PCC_NoFuelExtraOnResourceCopy = (bool)dr["PCC_NoFuelExtraOnResourceCopy"];
            this.PCC_NoCurrencyExtra = (bool)dr["PCC_NoCurrencyExtra"];
            this.PCC_NoCurrencyExtraOnResourceCopy = (bool)dr["PCC_NoCurrencyExtraOnResourceCopy"];
            this.PCC_ConstructionServiceItem = (bool)dr["PCC_ConstructionServiceItem"];
            this.PCC_NotResourceConstructionService = (bool)dr["PCC_NotResourceConstructionService"];
            this.PCC_ExemptFromDiscount = (bool)dr["PCC_ExemptFromDiscount"];
            this.PCC_ExemptFromDiscountResource = (bool)dr["PCC_ExemptFromDiscountResource"];
            this.PCC_ResourceMandatory = (bool)dr["PCC_ResourceMandatory"];
            this.PCC_UseBestPrice = (bool)dr["PCC_UseBestPrice"];
            this.PCC_UseWorstPrice = (bool)dr["PCC_UseWorstPrice"];
            this.PCC_UseStepPrice = (bool)dr["PCC_UseStepPrice"];
            this.PCC_StepBestScaleUnit2 = (bool)dr["PCC_StepBestScaleUnit2"];
            this.PCC_UseMainPrice = (bool)dr["PCC_UseMainPrice"];
            this.PCC_UseMainPriceQuantity = (bool)dr["PCC_UseMainPriceQuantity"];
            this.PCC_ForceMaterialSite = (bool)dr["PCC_ForceMaterialSite"];
            this.PCC_Credit = (bool)dr["PCC_Credit"];
            this.PCC_Invoice = (bool)dr["PCC_Invoice"];
            this.PCC_AvailInternet = (bool)dr["PCC_AvailInternet"];
            this.PCC_AvailableInMobileDevice = (bool)dr["PCC_AvailableInMobileDevice"];
            this.PCC_TollFee = (bool)dr["PCC_TollFee"];
            this.PCC_AutomaticCost = (bool)dr["PCC_AutomaticCost"];
            this.PCC_UsePriceFactor = (bool)dr["PCC_UsePriceFactor"];
            this.PCC_IndividualPresentation = (bool)dr["PCC_IndividualPresentation"];
            this.PCC_IndividualPresentationOnSupplierBill = (bool)dr["PCC_IndividualPresentationOnSupplierBill"];
            this.PCC_ManualSelection = (bool)dr["PCC_ManualSelection"];
            this.PCC_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["PCC_ServiceTimeFirstStopSeconds"]);
            this.PCC_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["PCC_ServiceTimeAdditionalStopSeconds"]);
        }
    }
}
