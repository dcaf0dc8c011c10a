/*
 * Declares transaction control and calls on rows keyed by PST_Id or grouped by SEL_Id, plus allow
 * lists that pair a PST_Id with PVT_Id or PAT_Id values. Reads return DataSet; writes return bool,
 * or int for Save and Copy. Times of day use NodaTime LocalTime.
 */
using NodaTime;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IPriceServiceType
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int PST_Id, string PST_Name);
        DataSet GetAllSingle(int OFF_Id, int PST_Id);
        /// <summary>
        /// These two candidate lists are keyed by SEL_Id, while the GetAllowed pair below is keyed
        /// by PST_Id.
        /// </summary>
        DataSet GetAllVehicleTypes(int OFF_Id, int SEL_Id);
        DataSet GetAllAddServiceTypes(int OFF_Id, int SEL_Id);
        DataSet GetAllowedVehicleTypes(int OFF_Id, int PST_Id);
        DataSet GetAllowedAddServiceTypes(int OFF_Id, int PST_Id);
        /// <summary>
        /// Each call sets one pair at a time, with Allow choosing whether the pair is added to or
        /// taken off the list that GetAllowedVehicleTypes or GetAllowedAddServiceTypes reads.
        /// </summary>
        bool SetAllowedVehicleType(int OFF_Id, int PST_Id, int PVT_Id, bool Allow);
        bool SetAllowedAddServiceType(int OFF_Id, int PST_Id, int PAT_Id, bool Allow);
        DataSet GetAll(int OFF_Id, int SEL_Id);
        DataSet GetSingle(int OFF_Id, int PST_Id);
        /// <summary>
        /// Save has 11 leading ints and then strings. PST_Color and PST_BackgroundColor are passed
        /// as int. The SMS window times are LocalTime? and may be null. PST_ValidOrder,
        /// PST_ReadyForInvoicing and PST_NotToBeInvoiced are bool?, so each carries null as a third
        /// state beside true and false.
        /// </summary>
        int Save(int OFF_Id, int PST_Id, int SEL_Id, int DLC_Id, int PTS_Id, int PDS_Id, int WCA_Id, int ROG_Id, int HSE_Id, int PCA_Id_FreightBill, int PCA_Id_PackageId,
            string PST_Code, string PST_Name, string PST_Descr, int PST_Color, int PST_BackgroundColor,
            bool PST_AvailInternet, bool PST_DisallowSaveOrderWithoutPriceOnInternet, LocalTime? PST_EarliestSMSTime,
            LocalTime? PST_LatestSMSTime, bool PST_AutoDispatchEnabled, bool PST_AutoDispatchSingleLeg,
            bool PST_OffTimeIntermediate, bool PST_OffTimePickup,
            bool PST_OffTimeDelivery, bool? PST_ValidOrder, bool? PST_ReadyForInvoicing, bool? PST_NotToBeInvoiced,
            bool PST_ConstructionService, bool PST_UsePriceServiceVehicle, bool PST_SkipApprovalForChanges,
            bool PST_NoAutoConsolidation, bool PST_NoAutoConsignment,
            bool PST_NoLoadInDispatchScanningOnly, bool PST_TollCalculationEnabled, bool PST_TollGroupCosts,
            bool PST_TollLocalCurrency, bool PST_TollConsiderVehicleDimensions, bool PST_TollCalculateRoundTrip,
            bool PST_AllowToRecalculateETAAutomatically, bool PST_AllowToRecalculateRouteAutomatically,
            int? PST_ServiceTimeFirstStopSeconds, int? PST_ServiceTimeAdditionalStopSeconds);

        bool CheckDelete(int OFF_Id, int PST_Id);
        bool Delete(int OFF_Id, int PST_Id);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int PST_Id, bool Up);
        bool SetActive(int OFF_Id, int PST_Id, bool PST_Active);
        bool SetDefault(int OFF_Id, int PST_Id);
        /// <summary>
        /// Copy returns an int for the copied row, while CopyRoot, which works between two SEL_Id
        /// values, returns bool.
        /// </summary>
        int Copy(int OFF_Id, int PST_Id, int SEL_Id_To);
        bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To);
        bool ChangeOrderDrag(int OFF_Id, int PST_Id_Move, int PST_Id_Target);

    }
}
