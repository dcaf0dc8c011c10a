/*
 * Declares transaction control and calls on rows keyed by PCC_Id, including a sub-item relation
 * between PCC_Id values and lookups keyed by OFF_Id alone. Reads return DataSet; writes return
 * bool, or int for the two saves.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IPriceItem
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool CheckDelete(int OFF_Id, int PCC_Id);
        bool Delete(int OFF_Id, int PCC_Id);
        /// <summary>
        /// DeleteSubItems is declared separately from Delete, so removing a row's sub-item links is
        /// a call of its own.
        /// </summary>
        bool DeleteSubItems(int OFF_Id, int PCC_Id);
        DataSet GetAll(int OFF_Id, int PLI_Id);
        DataSet GetAllSubItems(int OFF_Id, int PCC_Id);
        /// <summary>
        /// GetAllPriceItems is the only read that takes both PCC_Id and PLI_Id.
        /// </summary>
        DataSet GetAllPriceItems(int OFF_Id, int PCC_Id, int PLI_Id);
        DataSet GetAllSingle(int OFF_Id, int PCC_Id);
        bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active);
        bool SetDefault(int OFF_Id, int PCC_Id);
        bool SetName(int OFF_Id, int PCC_Id, string PCC_Name);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int PCC_Id, bool up);
        DataSet GetSingle(int OFF_Id, int PCC_Id);
        /// <summary>
        /// Save has 53 positional parameters: 16 ints, 5 strings, 3 decimal?, then 27 bools in a
        /// row and 2 int? values. A transposed pair of flags compiles silently, so named arguments
        /// are the practical way to keep each flag in its place.
        /// </summary>
        int Save(int OFF_Id, int PCC_Id, int PCC_PLI_Id, int PCC_PCO_Id, int PCC_PIY_Id,
                int PCC_PRG_Id, int PCC_PCP_Id, int PCC_RPC_Id, int PCC_STY_Id,
                int PCC_PWD_Id, int PCC_WCA_Id, int PCC_PZC_Id,
                int PCC_TAX_Id, int PCC_PAE_Id, int PCC_RPS_Id, int PCC_CUR_Id, string PCC_Code,
                string PCC_Name, string PCC_Descr,
                string PCC_ForceZipFrom, string PCC_ForceZipTo, decimal? PCC_MinimumPrice,
                decimal? PCC_MaximumPrice, decimal? PCC_DefaultQuantity,
                bool PCC_UseTotalDistance, bool PCC_UseTotalTime, bool PCC_AcceptFailure, bool PCC_NoFuelExtra,
                bool PCC_NoFuelExtraResource, bool PCC_NoFuelExtraOnResourceCopy, bool PCC_NoCurrencyExtra,
                bool PCC_NoCurrencyExtraOnResourceCopy, bool PCC_ConstructionServiceItem,
                bool PCC_NotResourceConstructionService, bool PCC_ExemptFromDiscount, bool PCC_ExemptFromDiscountResource,
                bool PCC_ResourceMandatory, bool PCC_UseBestPrice,
                bool PCC_UseWorstPrice, bool PCC_UseStepPrice, bool PCC_UseMainPrice, bool PCC_UseMainPriceQuantity,
                bool PCC_ForceMaterialSite, bool PCC_IndividualPresentation, bool PCC_IndividualPresentationOnSupplierBill,
                bool PCC_Invoice, bool PCC_Credit, bool PCC_AvailInternet,
                bool PCC_AvailableInMobileDevice, bool PCC_TollFee, bool PCC_AutomaticCost,
                int? PCC_ServiceTimeFirstStopSeconds, int? PCC_ServiceTimeAdditionalStopSeconds);
        /// <summary>
        /// SaveSubItem links PCI_PCC_Id to PCI_PCC_Id_SubItem at position PCI_Order and returns an
        /// int.
        /// </summary>
        int SaveSubItem(int OFF_Id, int PCI_PCC_Id, int PCI_PCC_Id_SubItem, int PCI_Order);
        /// <summary>
        /// The lookups from here down take only OFF_Id, with no row key.
        /// </summary>
        DataSet GetAllProductGroups(int OFF_Id);
        DataSet GetAllTaxRates(int OFF_Id);
        DataSet GetAllCurrencies(int OFF_Id);
        DataSet GetAllResourcePricingSettings(int OFF_Id);

    }
}
