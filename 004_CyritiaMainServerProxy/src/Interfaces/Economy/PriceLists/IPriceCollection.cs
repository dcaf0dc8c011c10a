/*
 * Declares price collection maintenance within a PLI_Id price list, with a parent link through
 * PCO_PCO_Id_Parent, plus saving of the calculations, products and lookups a collection uses.
 * Reads return a DataSet. Saves of collections and calculations return an int, while product saves
 * and setters return a bool.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IPriceCollection
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int PCO_Id, string PCO_Name);

        DataSet GetAllSingle(int OFF_Id, int PCO_Id);

        DataSet GetSingle(int OFF_Id, int PCO_Id);

        /// <summary>
        /// TrashPrice and MissedPriceFactor are plain decimals and must be given; the four weight
        /// and distance bounds are decimal?, so null can be passed instead of a bound and stays
        /// distinct from 0.
        /// </summary>
        int Save(
            int OFF_Id,
            int PCO_Id,
            int PCO_PLI_Id, 
            int PCO_PLT_Id,
            int PCO_PCO_Id_Parent,
            int PCO_PZO_Id_From,
            int PCO_PZO_Id_To, 
            
            string PCO_Name, 
            string PCO_Descr, 

            decimal PCO_TrashPrice, 
            decimal PCO_MissedPriceFactor, 

            decimal? PCO_MinimumWeight, 
            decimal? PCO_MaximumWeight, 
            decimal? PCO_MinimumDistance, 
            decimal? PCO_MaximumDistance
            );

        bool CheckDelete(int OFF_Id, int PCO_Id);

        bool Delete(int OFF_Id, int PCO_Id);

        bool ChangeOrderAlpha(int OFF_Id, int ItemId);

        bool ChangeOrder(int OFF_Id, int PCO_Id, bool Up);

        bool SetActive(int OFF_Id, int PCO_Id, bool PCO_Active);

        bool SetDefault(int OFF_Id, int PCO_Id);

        DataSet GetAllPriceZoneCollections(int OFF_Id, int PLI_Id);

        DataSet GetAllPriceZones(int OFF_Id);

        DataSet GetPriceCollectionsFromParent(int OFF_Id, int PCO_Id, int PLI_Id);

        DataSet GetAllCollectionCalculations(int OFF_Id, int PCO_Id);

        /// <summary>
        /// Takes eleven ints, three strings, two decimal? bounds and sixteen bools, all positional.
        /// Many bools sit next to neighbours of the same type, such as PCC_NoFuelExtra and
        /// PCC_NoFuelExtraResource, so named arguments keep them from being swapped.
        /// </summary>
        int SaveCollectionCalculation(
            int OFF_Id,

            int PCC_Id, 
            int PCC_PCO_Id, 
            int PCC_PCC_Id_Override, 
            int PCC_PCP_Id, 
            int PCC_RPC_Id, 
            int PCC_PWD_Id, 
            int PCC_WCA_Id, 
            int PCC_PZC_Id,
            int PCC_STY_Id,
            int PCC_TAX_Id,
            int PCC_CUR_Id, 
            
            string PCC_Name, 
            string PCC_ForceZipFrom,
            string PCC_ForceZipTo, 
            decimal? PCC_MinimumPrice,
            decimal? PCC_MaximumPrice, 
            
            bool PCC_UseTotalDistance, 
            bool PCC_UseTotalTime,

            bool PCC_AcceptFailure, 
            bool PCC_NoFuelExtra, 
            bool PCC_NoFuelExtraResource, 
            bool PCC_NoFuelExtraOnResourceCopy, 
            bool PCC_NoCurrencyExtra, 
            bool PCC_NoCurrencyExtraOnResourceCopy, 
            bool PCC_IndividualPresentation, 
            bool PCC_IndividualPresentationOnSupplierBill,
            bool PCC_ExemptFromDiscount,
            bool PCC_ExemptFromDiscountResource,
            bool PCC_ResourceMandatory,
            bool PCC_UseBestPrice,
            bool PCC_UseWorstPrice,
            bool PCC_UseStepPrice
            );

        /// <summary>
        /// Acts on a single PCC_Id, the same id that SaveCollectionCalculation takes first.
        /// </summary>
        bool InactivateCollectionCalculation(int OFF_Id, int PCC_Id);

        DataSet GetAllOverridableCalculations(int OFF_Id, int PCO_Id);

        DataSet GetAll(int OFF_Id, int PLI_Id);

        DataSet GetAllProducts(int OFF_Id, int PCO_Id, int PLI_Id);

        /// <summary>
        /// The first two flags are bool? and accept null as a third state; PCR_Mandatory is a plain
        /// bool and must be true or false.
        /// </summary>
        bool SavePriceCollectionProduct(int OFF_Id, int PCO_Id, int PRO_Id, bool? PCR_UseAsProduct, bool? PCR_UseAsPackageType, bool PCR_Mandatory);
        bool CheckResourcePriceList(int OFF_Id, int PLI_Id);
        DataSet GetTaxRates(int OFF_Id);
        DataSet GetCurrencies(int OFF_Id);
    }
}
