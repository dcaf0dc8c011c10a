/*
 * Declares the price-list contract: transaction control, row reads into DataSet, and writes that
 * bind a PLI_Id to service lists, price collections, off-time groups, delivery options and
 * add-service prices. Dates use NodaTime LocalDate, and one pair of members works through
 * PriceListServiceTypeModel instead of loose parameters.
 */
using NodaTime;
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IPriceList
    {
        #region Public Methods

        bool BeginTransaction();
        bool CommitTransaction();
        /// <summary>
        /// RollbackTransaction returns void, while its begin and commit partners return bool.
        /// </summary>
        void RollbackTransaction();

        /// <summary>
        /// Both copy variants take the source PLI_Id and return an int instead of the bool that
        /// CopyRoot members elsewhere return.
        /// </summary>
        int CopySingleNormal(int OFF_Id, int PLI_Id);
        int CopySingleResource(int OFF_Id, int PLI_Id);
        DataSet GetAllTaxRates(int OFF_Id);
        DataSet GetAllRegions(int OFF_Id);
        DataSet GetAllPriceLists(int OFF_Id);
        DataSet GetServiceLists(int OFF_Id, int PLI_Id);
        DataSet GetAllCurrencies(int OFF_Id);
        DataSet GetAllWeightCalculations(int OFF_Id);
        DataSet GetSingle(int OFF_Id, int PLI_Id);
        DataSet GetAllSingle(int OFF_Id, int PLI_Id);

        bool CheckDelete(int OFF_Id, int PLI_Id);
        bool Delete(int OFF_Id, int PLI_Id);

        DataSet GetPriceZoneCollections(int OFF_Id, int SEL_Id);
        DataSet GetServiceTypeOffTimes(int OFF_Id, int PLI_Id);
        DataSet GetAddServiceTypeOffTimes(int OFF_Id, int PLI_Id);
        DataSet GetCustomers(int OFF_Id, int PLI_Id);
        DataSet GetAddServicePrices(int OFF_Id, int PLI_Id);
        DataSet GetDeliveryOptionPrices(int OFF_Id, int PLI_Id);
        DataSet GetAllOffTimeGroups(int OFF_Id, int PLI_Id);
        DataSet GetAllOptionsPriceCollectionCalculations(int OFF_Id, int PLI_Id);
        /// <summary>
        /// GetAll's filter is an int named PLI_ResourcePriceList, whereas Save takes the same-named
        /// value as bool.
        /// </summary>
        DataSet GetAll(int OFF_Id, int PLI_ResourcePriceList);

        /// <summary>
        /// Bound selects whether the PLI_Id, SEL_Id and PZC_Id combination is saved as bound or
        /// not.
        /// </summary>
        bool SaveServiceListBinding(int OFF_Id, int PLI_Id, int SEL_Id, int PZC_Id, bool Bound);
        DataSet GetPriceCollections(int OFF_Id, int PLI_Id, int PST_Id);
        DataSet GetPricing(int OFF_Id, int PLI_Id);
        /// <summary>
        /// DeletePriceBindings is keyed by PLI_Id and PST_Id, but SavePriceBinding takes PCO_Id and
        /// PST_Id with no PLI_Id.
        /// </summary>
        bool DeletePriceBindings(int OFF_Id, int PLI_Id, int PST_Id);

        bool SavePriceBinding(int OFF_Id, int PCO_Id, int PST_Id);
        bool SaveDeliveryOptionPrice(int OFF_Id, int PLI_Id, int DEO_Id, int DOP_PCC_Id);
        /// <summary>
        /// PAP_Price is decimal? and may be null, but PAP_IncludedQuantity is a plain decimal and
        /// always needs a value.
        /// </summary>
        bool SaveAddServicePrice(int OFF_Id, int PLI_Id, int PAT_Id, int PAP_RPC_Id, decimal? PAP_Price, decimal PAP_IncludedQuantity,
                                 bool PAP_NoFuelExtra, bool PAP_NoCurrencyExtra, bool PAP_ExemptFromDiscount);
        bool SaveServiceTypeOffTime(int OFF_Id, int PLI_Id, int PST_Id, int OTG_Id);
        bool SaveAddServiceTypeOffTime(int OFF_Id, int PLI_Id, int PAT_Id, int OTG_Id);

        /// <summary>
        /// PLI_StartDate is a required LocalDate while PLI_EndDate is nullable. A NodaTime
        /// LocalDate has no time of day or time zone, so both values are plain calendar dates.
        /// </summary>
        int Save(int OFF_Id, int PLI_Id, int PLI_CUR_Id, int PLI_PLI_Id_Parent, int PLI_TAX_Id, int PLI_WCA_Id, int PLI_REG_Id,
            bool PLI_ResourcePriceList, string PLI_Name, string PLI_InternetName, string PLI_Descr,
            bool PLI_Private, bool PLI_AvailInternet, bool PLI_UsePriceListServiceType,
            bool PLI_UseCheapestPriceCollection, LocalDate PLI_StartDate, LocalDate? PLI_EndDate);

        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int PLI_Id, bool up);
        bool SetName(int OFF_Id, int PLI_Id, string PLI_Name);
        bool SetActive(int OFF_Id, int PLI_Id, bool PLI_Active);
        bool SetDefault(int OFF_Id, int PLI_Id);
        bool ChangeOrderDrag(int OFF_Id, int PLI_Id_Move, int PLI_Id_Target);

        /// <summary>
        /// These are the only members that use a model type and List instead of DataSet.
        /// SavePriceListServiceType takes no separate OFF_Id, so any such key must come inside the
        /// model.
        /// </summary>
        List<PriceListServiceTypeModel> GetPriceListServiceTypes(int OFF_Id, int PLI_Id);
        bool SavePriceListServiceType(PriceListServiceTypeModel mod);
        #endregion Public Methods
    }
}
