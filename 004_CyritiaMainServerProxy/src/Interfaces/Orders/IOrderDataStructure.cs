/*
 * Declares the contract for order storage: transaction control, followed by save, update, delete,
 * lookup, check and calculation operations on Delivery records and the rows tied to them. Most
 * members take OFF_Id first and then flat column values in a fixed order, while a few take model
 * objects instead, such as SaveOrder, SaveDeliveryCorrection, SaveQueryReply, SaveLock and
 * SaveExternalCreditData. Results come back as a model or list of models, an int, a bool, a string
 * or a DataSet, and the caller must read a DataSet's tables and columns by name. No member passes
 * a transaction or connection to another, so a transaction opened through BeginTransaction can
 * only live in the implementing object's own state.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Delivery = Cyritia.Main.Model.Order.Delivery;
using Lock = Cyritia.Main.Model.Order.Lock;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    /// <summary>
    /// Every member is a method, with no properties or events. Changing any signature forces
    /// matching changes in every implementer and every caller.
    /// </summary>
    public interface IOrderDataStructure
    {
        /// <summary>
        /// Returns bool, so a caller can see that starting failed without catching an exception. It
        /// takes no arguments and returns no handle, so later calls cannot name the transaction
        /// they belong to.
        /// </summary>
        bool BeginTransaction();
        /// <summary>
        /// Failure is reported as false. A caller that ignores the result cannot tell whether the
        /// work done since BeginTransaction was kept.
        /// </summary>
        bool CommitTransaction();
        /// <summary>
        /// Unlike the two members above, this returns nothing, so its outcome cannot be checked
        /// from a return value.
        /// </summary>
        void RollbackTransaction();

        /// <summary>
        /// Takes and returns a whole Delivery and has no OFF_Id argument, so the returned object is
        /// the only result the signature offers. Because validateNewOrder is bool?, null is a third
        /// value alongside true and false. partnerGuid_EdiImport may also be null.
        /// </summary>
        Delivery SaveOrder(Delivery del, int USR_Id, bool? validateNewOrder, int externalChangeSource, bool clearValidation, string messageType, int EDT_Id, bool reply, Guid? partnerGuid_EdiImport, bool savePrices, string callingSource);
        /// <summary>
        /// Forty positional values, including fourteen strings in a row from ADR_AddrLine1 to
        /// ADR_Info. Swapped arguments therefore still compile, and named arguments at the call
        /// site guard against that. ADR_ADT_Id is a plain enum while ADR_APA_Id is a nullable one.
        /// The result is a DataSet, not a new id.
        /// </summary>
        DataSet SaveAddress(int OFF_Id, int ADR_Id, int ADR_DEL_Id, ADT_AddressType ADR_ADT_Id, int ADR_COU_Id, int ADR_GZO_Id, int ADR_CUS_Id, int ADR_HUB_Id, int? ADR_CUS_Id_Lookup, int? ADR_CUS_Id_PairLookup, APA_AddressPositionAccuracy? ADR_APA_Id, int ADR_Order, string ADR_AddrLine1, string ADR_AddrLine2, string ADR_AddrLine3, string ADR_Company, string ADR_Street, string ADR_StreetNo, string ADR_ZipCode, string ADR_City, string ADR_State, string ADR_EntreCode, string ADR_Phone, string ADR_Fax, string ADR_EmailAddress, string ADR_Info, decimal? ADR_Longitude, decimal? ADR_Latitude, bool ADR_CustomerVisible, decimal? ADR_TimeMinutes, decimal? ADR_CustomerTimeMinutes, decimal? ADR_CalculatedTimeMinutes, decimal? ADR_CalculatedCustomerTimeMinutes, decimal? ADR_SharingFactor, decimal? ADR_ManualResourcePrice, bool ADR_ManualEdit, int? ADR_ServiceTimeFirstStopSeconds, int? ADR_CalculatedServiceTimeFirstStopSeconds, int? ADR_ServiceTimeAdditionalStopSeconds, int? ADR_CalculatedServiceTimeAdditionalStopSeconds);
        /// <summary>
        /// Returns int rather than a DataSet. PEX_Expense and PEX_ExpenseTax are non-nullable
        /// decimals, so both must be supplied, because no null can mark a value as absent.
        /// </summary>
        int SaveExpense(int OFF_Id, int PEX_Id, int PEX_PET_Id, int PEX_DEL_Id, int PEX_USR_Id, int PEX_CUR_Id, int PEX_DIS_Id, string PEX_Descr, decimal PEX_Expense, decimal PEX_ExpenseTax, bool PEX_ChargeCustomer);
        int SaveDirectExpense(int OFF_Id, int DEX_Id, int DEX_DEL_Id, int DEX_USR_Id, int DEX_CUR_Id, int DEX_DIS_Id, string DEX_Descr, decimal DEX_Amount);
        /// <summary>
        /// Each of the twelve nullable decimals, from PIT_Quantity to PIT_ContractorExpectedCost,
        /// has a matching PIT_ManualEdit flag much later in the list, so changing one half means
        /// checking the other. PIT_ContractorInvoiceDate is a NodaTime LocalDate?, a calendar date
        /// with no time of day.
        /// </summary>
        int SavePriceItem(int OFF_Id, int PIT_Id, int PIT_PIT_Id, int PIT_PIT_Id_Combination, int PIT_DEL_Id, int PIT_SHI_Id, int PIT_PCC_Id, int PIT_PCC_Id_MainItem, int PIT_PIY_Id, int PIT_PRG_Id, int? PIT_TAX_Id, int? PIT_RPC_Id, int? PIT_ACR_Id, int PIT_USR_Id, int PIT_RPS_Id, int PIT_MAS_Id, int PIT_PCU_Id_Unit1, int PIT_PCU_Id_Unit2, int PIT_RCU_Id, int PIT_DIS_Id, int PIT_DEO_Id, int PIT_DCO_Id, int PIT_TCG_Id, int PIT_CUR_Id, int PIT_PRO_Id, string PIT_Descr, string PIT_ExtraId1, string PIT_ExtraId2, string PIT_ExtraId3, string PIT_ExtraId4, string PIT_ExtraId5, string PIT_ExtraId6, string PIT_ExtraId7, string PIT_ExtraId8, string PIT_ContractorInvoiceNo, string PIT_ExternalId, string PIT_ExternalGuid, decimal? PIT_Quantity, decimal? PIT_Unit1Quantity, decimal? PIT_Unit2Quantity, decimal? PIT_UnitPrice, decimal? PIT_UnitPriceResource, decimal? PIT_FixedPrice, decimal? PIT_FixedPriceResource, decimal? PIT_DiscountFactor, decimal? PIT_DiscountAmount, decimal? PIT_KickBackFactor, decimal? PIT_KickBackAmount, decimal? PIT_ContractorExpectedCost, LocalDate? PIT_ContractorInvoiceDate, bool PIT_NoFuelExtra, bool PIT_NoFuelExtraResource, bool PIT_NoCurrencyExtra, bool PIT_ConstructionService, bool PIT_NotResourceConstructionService, bool PIT_Invoice, bool PIT_Credit, bool PIT_ManualEditUnitPrice, bool PIT_ManualEditUnitPriceResource, bool PIT_ManualEditFixedPrice, bool PIT_ManualEditFixedPriceResource, bool PIT_ManualEditQuantity, bool PIT_ManualEditUnit1Quantity, bool PIT_ManualEditDiscountFactor, bool PIT_ManualEditDiscountAmount, bool PIT_ManualEditKickBackFactor, bool PIT_ManualEditKickBackAmount, bool PIT_ManualEditUnit2Quantity, bool PIT_ManualEditContractorExpectedCost, bool PIT_ManualEdit, bool PIT_ContractorInvoiceDone, bool PIT_Automatic, int EDT_Id);
        /// <summary>
        /// Besides the keys it takes only PIT_RPC_Id, which may be null, and PIT_RPS_Id. It cannot
        /// carry any of the other columns SavePriceItem accepts.
        /// </summary>
        int UpdatePriceItem(int OFF_Id, int PIT_Id, int? PIT_RPC_Id, int PIT_RPS_Id);
        /// <summary>
        /// Returns bool, while SaveAddService below returns int, so replacing one call with the
        /// other changes how the result must be read.
        /// </summary>
        bool UpdateAddService(int OFF_Id, int PAS_Id, int PAS_DEL_Id, int PAS_SHI_Id, int PAS_USR_Id, string PAS_Descr);
        /// <summary>
        /// PAS_NoFuelExtra, PAS_NoCurrencyExtra and PAS_ExemptFromDiscount are bool?, so null is a
        /// distinct third value. PAS_Quantity and PAS_PFactorOffTime are required decimals.
        /// </summary>
        int SaveAddService(int OFF_Id, int PAS_Id, int PAS_PAS_Id_Combination, int PAS_DEL_Id, int PAS_SHI_Id, int PAS_PAT_Id, int PAS_USR_Id, int PAS_DIS_Id, string PAS_Descr, decimal PAS_Quantity, decimal PAS_PFactorOffTime, decimal? PAS_ManualPrice, decimal? PAS_ManualPriceResource, bool? PAS_NoFuelExtra, bool? PAS_NoCurrencyExtra, bool? PAS_ExemptFromDiscount);
        /// <summary>
        /// DEL_ValidOrder and DEL_ReadyForInvoicing may be null, but the two Not flags may not.
        /// Both this method and RemoveSubOrderConsolidation return int, and removal needs only
        /// OFF_Id and DEL_Id.
        /// </summary>
        int AddSubOrderConsolidation(int OFF_Id, int DEL_Id, int DEL_DEL_Id_Combination, int DEL_TRA_Id, int DEL_OCT_Id, int DEL_DIS_Id, bool? DEL_ValidOrder, bool? DEL_ReadyForInvoicing, bool DEL_NotToBeInvoiced, bool DEL_NotToBeCredited);
        int RemoveSubOrderConsolidation(int OFF_Id, int DEL_Id);
        /// <summary>
        /// Takes no OFF_Id, and its only result is the returned DeliveryCorrection.
        /// </summary>
        DeliveryCorrection SaveDeliveryCorrection(DeliveryCorrection dco);
        /// <summary>
        /// DAM_Latitude and DAM_Longitude are plain decimals, unlike the nullable coordinates of
        /// SaveFreightBillScan and SavePackageScan. A value must therefore be given even when no
        /// position is known. The resource ids come in two sets, the second suffixed _Created.
        /// </summary>
        DataSet SaveDamage(int OFF_Id, int DAM_Id, int DAM_DEL_Id, int DAM_SHI_Id, int DAM_DAT_Id, int DAM_DAE_Id, int DAM_DAR_Id, int USR_Id, int DAM_OFF_Id_Resource, int DAM_EMP_Id, int DAM_VHC_Id, int DAM_SCO_Id, int DAM_HUB_Id, int DAM_OFF_Id_Resource_Created, int DAM_EMP_Id_Created, int DAM_VHC_Id_Created, string DAM_Comment, string DAM_Measure, string DAM_EvaluationEffect, decimal DAM_Value, decimal DAM_PayedAmount, bool DAM_Completed, decimal DAM_Latitude, decimal DAM_Longitude);
        DataSet SaveDeliveryOption(int OFF_Id, int DDO_Id, int DDO_DDO_Id_Combination, int DDO_DEL_Id, int DDO_DEO_Id, bool DDO_Completed);
        DataSet SaveShipmenExtraResource(int OFF_Id, int SER_Id, int SER_SHI_Id, int SER_OFF_Id_Resource, int SER_EMP_Id, int SER_VHC_Id, int SER_WSE_Id, int SER_SCO_Id);
        DataSet SaveDeliveryCapacity(int OFF_Id, int DCA_Id, int DCA_DEL_ID, int DCA_CAT_Id, int DCA_Quantity);
        DataSet SaveDeliveryMergedExternalId(int OFF_Id, int DEI_Id, int DEI_DEL_Id, string DEI_ExternalId, string DEI_ExternalSubId);
        DataSet SaveDeliveryProduct(int OFF_Id, int DPR_Id, int DPR_DEL_Id, int DPR_PRO_Id, int DPR_Quantity, bool DPR_QuantityManualEdit);
        /// <summary>
        /// DLB_DEL_Id is nullable, so the signature allows a balance row with no DEL link. Both
        /// quantities are nullable ints.
        /// </summary>
        DataSet SaveDeliveryLooseItemBalance(int OFF_Id, int DLB_Id, int? DLB_DEL_Id, int DLB_LIT_Id, int? DLB_StartingQuantity, int? DLB_EndingQuantity);
        /// <summary>
        /// Every id here is a non-nullable int, so a link that does not apply still has to be
        /// passed as some int.
        /// </summary>
        DataSet SaveResourceCreditingUnit(int OFF_Id, int RCU_Id, int RCU_RCT_Id, int RCU_RCS_Id, int RCU_RCU_Id_MainShipmentDeductionOriginal, int RCU_STS_Id, int RCU_DEL_Id, int RCU_SHI_Id, int RCU_PAS_Id, int RCU_PIT_Id, int RCU_ADR_Id, int RCU_OFF_Id_Resource, int RCU_EMP_Id, int RCU_VHC_Id, int RCU_SCO_Id, int RCU_WSE_Id, decimal RCU_CreditPart, bool RCU_ManualEditResource, bool RCU_ManualEditCreditPart, bool RCU_HasValidPrice, bool RCU_Active);
        /// <summary>
        /// FBS_ScanTime is required while FBS_UndoScanTime may be null. UFS_Id and PSY_Id carry no
        /// FBS_ prefix and are separate arguments from the FBS_ columns.
        /// </summary>
        DataSet SaveFreightBillScan(int OFF_Id, int FBS_Id, int FBS_HUB_Id, int FBS_USR_Id, int FBS_OFF_Id_Resource, int FBS_EMP_Id, int FBS_VHC_Id, int FBS_SCO_Id, DateTime FBS_ScanTime, DateTime? FBS_UndoScanTime, int UFS_Id, int PSY_Id, decimal? FBS_Latitude, decimal? FBS_Longitude, string FBS_Comment);
        /// <summary>
        /// Takes a PackageWeightCorrection model and returns int.
        /// SaveUnknownPackageWeightCorrection, by contrast, takes flat nullable measures and
        /// returns a DataSet.
        /// </summary>
        int SavePackageWeightCorrection(int OFF_Id, PackageWeightCorrection mod);
        /// <summary>
        /// PSC_PSY_Id and PSY_Id are both separate ints, as are PSC_ScanTime, which is required,
        /// and PSC_UndoScanTime, which is nullable. Latitude and Longitude may be null here.
        /// </summary>
        DataSet SavePackageScan(int OFF_Id, int PSC_Id, int PSC_PAC_Id, int PSC_HUB_Id, int PSC_USR_Id, int PSC_OFF_Id_Resource, int PSC_EMP_Id, int PSC_VHC_Id, int PSC_SCO_Id, int PSC_PSY_Id, DateTime PSC_ScanTime, DateTime? PSC_UndoScanTime, string PSC_Comment, int PSC_BatchId, int UPS_Id, int PSY_Id, decimal? Latitude, decimal? Longitude);
        /// <summary>
        /// The SCO and EMP ids each come with their own OFF value (POD_SCO_OFF_Id, POD_EMP_OFF_Id),
        /// apart from the leading OFF_Id. POD_POO_Id and POD_PackageCount may be null, and the
        /// coordinates may not.
        /// </summary>
        DataSet SaveProofOfDelivery(int OFF_Id, int POD_Id, int POD_POD_Id_Combination, int POD_POT_Id, int POD_POT_Id_Sub, int POD_DEL_Id, int POD_SHI_Id, int POD_SCO_OFF_Id, int POD_SCO_Id, int POD_EMP_OFF_Id, int POD_EMP_Id, int POD_ADR_Id_Lookup, int? POD_POO_Id, int POD_USR_Id, int POD_DEA_Id, DateTime POD_DateTime, int? POD_PackageCount, string POD_Name, string POD_Descr, string POD_Comment, string POD_Signature, decimal POD_Latitude, decimal POD_Longitude);
        /// <summary>
        /// Ten strings run in sequence from DGO_UnNumber to DGO_BqUnit, so their order matters.
        /// DGO_PackageCount is the only nullable value.
        /// </summary>
        DataSet SaveDangerousGoods(int OFF_Id, int DGO_Id, int DGO_DEL_Id, string DGO_UnNumber, string DGO_ProperShippingName, string DGO_AlternativeProperShippingName, string DGO_Class, string DGO_SubRiskClass, string DGO_PackingGroup, string DGO_RadionuclideSymbol, string DGO_TransportIndex, string DGO_RadioactiveClass, string DGO_Unit, string DGO_BqUnit, decimal DGO_Amount, decimal DGO_BqAmount, bool DGO_LQ, bool DGO_EQ, bool DGO_EnvironmentalHazardous, bool DGO_Radioactive, int? DGO_PackageCount);
        /// <summary>
        /// Each of the twelve decimal measures, together with quantity, text, goods type and
        /// stackable, has a ManualChange flag. PAC_MissingSince is a DateTime? while
        /// PAC_DeliveryDate is a NodaTime LocalDate?, so the two date values need different types
        /// at the call site.
        /// </summary>
        DataSet SavePackage(int OFF_Id, int PAC_Id, int PAC_DEL_Id, int PAC_PAC_Id_Spawn, int PAC_PAC_Id_Combination, int PAC_PRO_Id, int PAC_Quantity, decimal PAC_Weight, decimal PAC_Volume, decimal PAC_LoadMeter, decimal PAC_Area, decimal PAC_Width, decimal PAC_Height, decimal PAC_Depth, decimal PAC_ExtraDimension1, decimal PAC_ExtraDimension2, decimal PAC_ExtraDimension3, decimal PAC_ExtraDimension4, decimal PAC_ExtraDimension5, string PAC_Text, string PAC_PackageType, string PAC_GoodsType, string PAC_PackageId, string PAC_AlertMessage, bool PAC_Stackable, bool PAC_Abandoned, bool PAC_VolumeManualChange, bool PAC_LoadMeterManualChange, bool PAC_AreaManualChange, bool PAC_QuantityManualChange, bool PAC_WeightManualChange, bool PAC_WidthManualChange, bool PAC_HeightManualChange, bool PAC_DepthManualChange, bool PAC_ExtraDimension1ManualChange, bool PAC_ExtraDimension2ManualChange, bool PAC_ExtraDimension3ManualChange, bool PAC_ExtraDimension4ManualChange, bool PAC_ExtraDimension5ManualChange, bool PAC_TextManualChange, bool PAC_GoodsTypeManualChange, bool PAC_StackableManualChange, DateTime? PAC_MissingSince, LocalDate? PAC_DeliveryDate);
        /// <summary>
        /// Keyed by the UPC_PackageId string rather than a PAC_Id, and every measure may be null.
        /// </summary>
        DataSet SaveUnknownPackageWeightCorrection(int OFF_Id, int UPC_Id, int UPC_USR_Id, string UPC_PackageId, decimal? UPC_Weight, decimal? UPC_Volume, decimal? UPC_LoadMeter, decimal? UPC_Area, decimal? UPC_Width, decimal? UPC_Height, decimal? UPC_Depth);
        DataSet SaveQueryReply(int OFF_Id, QueryReply mod);
        /// <summary>
        /// Lock here is Cyritia.Main.Model.Order.Lock, fixed by the using alias at the top of the
        /// file.
        /// </summary>
        DataSet SaveLock(int OFF_Id, Lock mod);
        /// <summary>
        /// The widest member. It takes eight TTY_TimeType values in a row, and after the SHI_
        /// columns come priceChanged, resourceChanged, routeChanged and lockedChanged without the
        /// SHI_ prefix, then EDT_Id, with SHI_Info placed last rather than beside the other SHI_
        /// strings.
        /// </summary>
        DataSet SaveShipment(int OFF_Id, int SHI_Id, int SHI_DEL_Id, int SHI_DEL_Id_Consignment, int SHI_DEL_Id_StatisticsConsignment, int SHI_STS_Id, int SHI_STY_Id, int SHI_ADR_Id_From, int SHI_ADR_Id_To, int SHI_OFF_Id_Resource, int SHI_EMP_Id, int SHI_VHC_Id, int SHI_VHC_Id_Trailer, int SHI_WSE_Id, int SHI_SCO_Id, int SHI_ROU_OFF_Id, int SHI_ROU_Id, int SHI_PST_Id_ResourcePricing, int? SHI_REG_Id, int? SHI_WCA_Id, int? SHI_TAX_Id, int? SHI_CUR_Id, int? SHI_TRA_Id, int? SHI_FBO_Id, bool SHI_Locked, bool SHI_Trashed, bool SHI_Problem, bool SHI_ValidOrder, bool SHI_NotToBeCredited, bool SHI_ShipmentChecked, bool SHI_NoFuelExtra, bool SHI_NoCurrencyExtra, bool SHI_DoNotAutoConsign, int SHI_Order, int SHI_ShipmentTypeIndex, decimal? SHI_ManualPrice, decimal? SHI_SharingFactor, bool SHI_SharingFactorManualEdit, decimal? SHI_CustomerManualPrice, decimal? SHI_CancellationReduction, LocalDate? SHI_ShipmentDate, DateTime? SHI_EarliestPickupDateTime, DateTime? SHI_LatestPickupDateTime, DateTime? SHI_EarliestDeliveryDateTime, DateTime? SHI_LatestDeliveryDateTime, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, TTY_TimeType SHI_TTY_Id_EarliestPickupDate, TTY_TimeType SHI_TTY_Id_LatestPickupDate, TTY_TimeType SHI_TTY_Id_EarliestDeliveryDate, TTY_TimeType SHI_TTY_Id_LatestDeliveryDate, TTY_TimeType SHI_TTY_Id_EarliestPickupTime, TTY_TimeType SHI_TTY_Id_LatestPickupTime, TTY_TimeType SHI_TTY_Id_EarliestDeliveryTime, TTY_TimeType SHI_TTY_Id_LatestDeliveryTime, decimal? SHI_TimeMinutes, decimal? SHI_CustomerTimeMinutes, decimal? SHI_CalculatedTimeMinutes, decimal? SHI_CalculatedCustomerTimeMinutes, decimal? SHI_DrivingTimeMinutes, decimal? SHI_CalculatedDrivingTimeMinutes, decimal? SHI_DistanceKm, decimal? SHI_CalculatedDistanceKm, decimal? SHI_CustomerDistanceKM, decimal? SHI_CalculatedCustomerDistanceKM, decimal? SHI_OdometerStart, decimal? SHI_OdometerEnd, decimal? SHI_FuelUsageStart, decimal? SHI_FuelUsageEnd, decimal? SHI_AreaWeight, decimal? SHI_VolumeWeight, decimal? SHI_LoadMeterWeight, decimal? SHI_ExtraDimension1Weight, decimal? SHI_ExtraDimension2Weight, decimal? SHI_ExtraDimension3Weight, decimal? SHI_ExtraDimension4Weight, decimal? SHI_ExtraDimension5Weight, decimal? SHI_PricingWeight, decimal? SHI_TripCost, bool SHI_MainShipment, decimal? SHI_MainShipmentDeductionShare, string SHI_SubcontractorResource, bool priceChanged, bool resourceChanged, bool routeChanged, bool lockedChanged, int EDT_Id, string SHI_Info);
        /// <summary>
        /// Returns void and takes no OFF_Id, so a caller gets no id or status back from this call.
        /// </summary>
        void InnerSaveNotificationRequest(NotificationRequest notificationRequest);
        DataSet SaveNotificationRequestSelection(int OFF_Id, int NRS_Id, int NRS_NOR_Id, int NRS_DAT_Id, int NRS_POT_Id, int NRS_STS_Id, int NRS_QUS_Id);
        /// <summary>
        /// Returns int. DEA_ShowOnWeb and DEA_IncludeWithInvoice may be null, and
        /// FSF_OriginalFileName is the last argument, outside the DEA_ group.
        /// </summary>
        int SaveAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int DEA_FFT_Id, string DEA_Comment, string DEA_TextData, bool DEA_NoExport, bool? DEA_ShowOnWeb, bool? DEA_IncludeWithInvoice, string DEA_OrderId, string DEA_FreightBill, string DEA_ExternalId, string DEA_PackageId, string FSF_OriginalFileName);
        /// <summary>
        /// SaveDamageAttachment, SaveDamagePackage and SaveDangerousGoodsPackage each take OFF_Id,
        /// their own id and two linked ids. SavePackagePOD takes three linked ids.
        /// </summary>
        DataSet SaveDamageAttachment(int OFF_Id, int DAA_Id, int DAA_DAM_Id, int DAA_DEA_Id);
        DataSet SaveDamagePackage(int OFF_Id, int DAP_Id, int DAP_DAM_Id, int DAP_PAC_Id);
        DataSet SavePackagePOD(int OFF_Id, int PPD_Id, int PPD_PAC_Id, int PPD_POD_Id, int PPD_PSC_Id);
        /// <summary>
        /// Only UPP_Id carries the UPP_ prefix, and the rest are POO, POT and POD values. The
        /// coordinates are plain decimals.
        /// </summary>
        DataSet SaveUnknownPackagePOD(int OFF_Id, int UPP_Id, int POO_Id, int POT_Id, int POT_Id_Sub, DateTime POD_DateTime, string POD_Name, string POD_Descr, string POD_Comment, string POD_Signature, decimal Latitude, decimal Longitude);
        DataSet SaveDangerousGoodsPackage(int OFF_Id, int DGP_Id, int DGP_DGO_Id, int DGP_PAC_Id);

        /// <summary>
        /// Returns bool. DEL_IncludeInStatistics is the only nullable flag and comes last, after
        /// DEL_TimeFailureComment.
        /// </summary>
        bool UpdateDelivery(int OFF_Id, int DEL_Id, int USR_Id, int DEL_TRA_Id, int DEL_TFR_Id, string DEL_ProjectNumber, string DEL_GoodsType, string DEL_Text, string DEL_ExtraText, string DEL_SenderInstruction, string DEL_ExternalMessage, string DEL_FreightBill, string DEL_SenderReference, string DEL_ReceiverReference, string DEL_ExtraId1, string DEL_ExtraId2, string DEL_ExtraId3, string DEL_ExtraId4, string DEL_ExtraId5, bool DEL_ValidOrder, bool DEL_ReadyForInvoicing, bool DEL_NotToBeCredited, bool DEL_ExcludeFromTimeFailure, bool DEL_HideUntilScanned, string DEL_TimeFailureComment, bool? DEL_IncludeInStatistics);
        /// <summary>
        /// SHI_SharingFactor is a plain decimal here, though SaveShipment takes it as decimal?. A
        /// caller moving a value from one call to the other must therefore supply a value in place
        /// of null.
        /// </summary>
        bool UpdateShipment(int OFF_Id, int SHI_Id, int USR_Id, int SHI_DEL_Id_Consignment, int SHI_DEL_Id_StatisticsConsignment, int SHI_OFF_Id_Resource, int SHI_EMP_Id, int SHI_VHC_Id, int SHI_WSE_Id, int SHI_SCO_Id, int SHI_PST_Id_ResourcePricing, decimal? SHI_ManualPrice, decimal SHI_SharingFactor, bool SHI_SharingFactorManualEdit, bool SHI_ValidOrder, bool SHI_NotToBeCredited, bool SHI_NoFuelExtra, bool SHI_NoCurrencyExtra, bool SHI_DoNotAutoConsign, bool SHI_MainShipment, decimal? SHI_MainShipmentDeductionShare, LocalDate? SHI_ShipmentDate);
        bool UpdateAddress(int OFF_Id, int ADR_Id, string ADR_Info, decimal? ADR_SharingFactor, decimal? ADR_ManualResourcePrice, bool ADR_ManualEdit);
        /// <summary>
        /// RCU_SCO_Id comes before RCU_VHC_Id here, while SaveResourceCreditingUnit takes
        /// RCU_VHC_Id before RCU_SCO_Id. Both are ints, so passing them in the other method's order
        /// still compiles.
        /// </summary>
        bool UpdateResourceCreditingUnit(int OFF_Id, int RCU_Id, int RCU_RCS_Id, int RCU_OFF_Id_Resource, int RCU_EMP_Id, int RCU_SCO_Id, int RCU_VHC_Id, int RCU_WSE_Id, decimal RCU_CreditPart, bool RCU_ManualEditResource, bool RCU_ManualEditCreditPart);
        bool UpdateExternalId(int OFF_Id, int SHI_Id, string SHI_ExternalId);
        bool UpdateInternalExtraMessage(int OFF_Id, int DEL_Id, string DEL_ExtraText);
        bool UpdateSubcontractorResource(int OFF_Id, int SHI_Id, string SHI_SubcontractorResource);
        /// <summary>
        /// Takes both the previous and the current SCO id for SHI_Id, plus USR_Id.
        /// </summary>
        bool UpdateShipmentResourceSync(int OFF_Id, int SHI_Id, int SCO_Id_Previous, int SCO_Id_Current, int USR_Id);
        /// <summary>
        /// Each Delete member from here to DeleteLock takes OFF_Id first and returns bool. Most
        /// take one row id, DeleteDeliveryOptions and DeleteDeliveryPackages take a DEL_Id instead,
        /// and DeleteContainerItem takes two ids.
        /// </summary>
        bool DeleteDeliveryOption(int OFF_Id, int DDO_Id);
        bool DeleteDeliveryOptions(int OFF_Id, int DEL_Id);
        bool DeleteShipmentExtraResource(int OFF_Id, int SER_Id);
        bool DeleteDeliveryCorrection(int OFF_Id, int DCO_Id);
        bool DeleteDamage(int OFF_Id, int DAM_Id);
        bool DeleteAttachment(int OFF_Id, int DEA_Id);
        bool DeleteDeliveryCapacity(int OFF_Id, int DCA_Id);
        bool DeleteDeliveryProduct(int OFF_Id, int DPR_Id);
        bool DeleteDeliveryLooseItemBalance(int OFF_Id, int DLB_Id);
        bool DeletePackage(int OFF_Id, int PAC_Id);
        bool DeleteDeliveryPackages(int OFF_Id, int DEL_Id);
        bool DeletePod(int OFF_Id, int POD_Id);
        bool DeletePackagePOD(int OFF_Id, int PPD_Id);
        bool DeleteDamageAttachment(int OFF_Id, int DAA_Id);
        bool DeleteDamagePackage(int OFF_Id, int DAP_Id);
        bool DeleteDangerousGoods(int OFF_Id, int DGO_Id);
        bool DeleteDangerousGoodsPackage(int OFF_Id, int DGP_Id);
        bool DeletePackageWeightCorrection(int OFF_Id, int PWC_Id);
        bool DeletePackageScan(int OFF_Id, int PSC_Id);
        bool DeleteFreightBillScan(int OFF_Id, int FBS_Id);
        bool DeleteDeliveryAddService(int OFF_Id, int PAS_Id);
        bool DeleteResourceCreditingUnit(int OFF_Id, int RCU_Id);
        bool DeleteDeliveryExpense(int OFF_Id, int PEX_Id);
        bool DeleteDeliveryDirectExpense(int OFF_Id, int DEX_Id);
        bool DeleteDeliveryPriceItem(int OFF_Id, int PIT_Id);
        bool DeleteNotificationRequest(int OFF_Id, int NOR_Id);
        bool DeleteNotificationRequestSelection(int OFF_Id, int NRS_Id);
        bool DeleteContainerItem(int OFF_Id, int COI_Id, int COI_DEL_Id);
        bool DeleteQueryReply(int OFF_Id, int QUR_Id);
        bool DeleteLock(int OFF_Id, int LOC_Id);

        DataSet GetShipmentCreditNotes(int OFF_Id, int SHI_Id);
        Delivery GetOrderByShipmentId(int OFF_Id, int SHI_Id);
        /// <summary>
        /// CUS_Guid is a string, not a Guid. FromOrderDate, EDT_DuplicateUpdateDays and
        /// EDT_AllowUpdateOfTrashedOrderSec may each be null.
        /// </summary>
        Delivery GetOrderByExternalId(int OFF_Id, int EDT_Id, string DEL_ExternalId, string DEL_ExternalSubId, string CUS_Guid, DateTime? FromOrderDate, int? EDT_DuplicateUpdateDays, int? EDT_AllowUpdateOfTrashedOrderSec);
        /// <summary>
        /// Returns an int, not a Delivery, unlike the other GetOrderBy members.
        /// </summary>
        int GetOrderByAttachmentGuid(int OFF_Id, string DEA_Guid);
        Delivery GetOrderByShipmentExternalId(int OFF_Id, string SHI_ExternalId);
        /// <summary>
        /// EDT_DuplicateUpdateDays is nullable here and in GetOrderByPackageId, but is a plain int
        /// in CheckExternalIdExists and CheckFreightBillExists.
        /// </summary>
        Delivery GetOrderByFreightBill(int OFF_Id, int CUS_Id, string DEL_FreightBill, int? EDT_DuplicateUpdateDays);
        Delivery GetOrderByPackageId(int OFF_Id, string PAC_PackageId, int? EDT_DuplicateUpdateDays);
        /// <summary>
        /// Besides OFF_Id, each entry in ids is an OfficeIdAndId, so every requested id carries its
        /// own OFF value. includeExtraData is required.
        /// </summary>
        System.Collections.Generic.List<Delivery> GetOrders(int OFF_Id, System.Collections.Generic.List<OfficeIdAndId> ids, bool includeExtraData);
        System.Collections.Generic.List<Delivery> GetInvoiceDeliveries(int OFF_Id, int INH_Id);
        System.Collections.Generic.List<Delivery> GetSubOrdersConsolidation(int OFF_Id, int DEL_Id);
        System.Collections.Generic.List<Delivery> GetConsignmentChildOrders(int OFF_Id, int DEL_Id);
        /// <summary>
        /// Returns int and takes five address strings for the From side and the same five for the
        /// To side, in matching order. DEL_OrderDate is a required LocalDate.
        /// </summary>
        int GetMatchingConsignment(int OFF_Id, int CNT_Id, int CUS_Id, int SHI_STY_Id, LocalDate DEL_OrderDate, string ADR_AddrLine1_From, string ADR_Street_From, string ADR_StreetNo_From, string ADR_ZipCode_From, string ADR_City_From, string ADR_AddrLine1_To, string ADR_Street_To, string ADR_StreetNo_To, string ADR_ZipCode_To, string ADR_City_To);
        Address GetAddress(int OFF_Id, int ADR_Id);
        int GetSpawnDepth(int OFF_Id, int DEL_Id);
        DataSet GetAttachment(int OFF_Id, int DEA_Id);
        DataSet GetDamage(int OFF_Id, int DAM_Id);
        DataSet GetDeliveryLooseItemBalance(int OFF_Id, int DLB_Id);
        PriceItem GetPriceItem(int OFF_Id, int PIT_Id);
        /// <summary>
        /// Keyed by PIT_PIT_Id rather than by the item's own PIT_Id.
        /// </summary>
        System.Collections.Generic.List<PriceItem> GetSubPriceItems(int OFF_Id, int PIT_PIT_Id);
        Package GetPackage(int OFF_Id, int PAC_Id);
        /// <summary>
        /// CRE_Id may be null, and CUS_Id and PST_Id may not.
        /// </summary>
        DataSet GetReports(int OFF_Id, int CUS_Id, int? CRE_Id, int PST_Id);
        /// <summary>
        /// DDL_Id may be null. callingSource is the same kind of string that SaveOrder takes as its
        /// last argument.
        /// </summary>
        bool LogDelivery(int OFF_Id, int DEL_Id, int? DDL_Id, int USR_Id, bool DLO_OrderChanged, bool DLO_OrderViewed, string callingSource);
        /// <summary>
        /// Has only the changed flag, with no viewed flag as LogDelivery has, and no DDL_Id.
        /// </summary>
        bool LogShipment(int OFF_Id, int SHI_Id, int USR_Id, bool DLO_OrderChanged, string callingSource);
        /// <summary>
        /// ExcludeDEL_Id is a separate DEL id passed alongside DEL_Id.
        /// </summary>
        DataSet CalcCollectionFreightWeights(int OFF_Id, int DEL_Id, int ExcludeDEL_Id);
        DataSet GetConsignmentData(int OFF_Id, int DEL_Id, int CNT_Id);
        DataSet GetConsignmentPODs(int OFF_Id, int DEL_Id, int CNT_Id);
        /// <summary>
        /// This member and UpdateResourceCreditingUnitPriceValidity take the same OFF_Id, DEL_Id
        /// and PIT_Id triple and return bool.
        /// </summary>
        bool UpdateInvoiceValidity(int OFF_Id, int DEL_Id, int PIT_Id);
        bool UpdateResourceCreditingUnitPriceValidity(int OFF_Id, int DEL_Id, int PIT_Id);
        System.Data.DataSet GetResourceCreditingCandidates(int OFF_Id, int PST_Id);
        System.Data.DataSet GetPriceCollectionCalculationUnitIds(int OFF_Id, int PCC_Id);
        /// <summary>
        /// Three blocks, Pricelist, Standard and Customer, each take UnitPrice?, Price, Tax,
        /// Charity, KickBack, Discount, UnitPriceResource? and ResourceValue in that order,
        /// matching the three PRI_CUR_Id values. Shifting any block misassigns values without a
        /// compile error.
        /// </summary>
        int SavePrice(int OFF_Id, int PRI_Id, PTY_PriceType PRI_PTY_Id, int PRI_PLI_Id, int PRI_DEL_Id, int PRI_ADR_Id, int PRI_HUB_Id, int PRI_SHI_Id, int PRI_PAS_Id, int PRI_PEX_Id, int PRI_DEX_Id, int PRI_PIT_Id, int PRI_DPR_Id, int PRI_DCO_Id, int PRI_RPU_Id, int PRI_RCU_Id, int PRI_PCC_Id, PMO_PriceMode PRI_PMO_Id, PPT_PricePriceType PRI_PPT_Id, int PRI_USR_Id, int PRI_CUR_Id_Pricelist, int PRI_CUR_Id_Standard, int PRI_CUR_Id_Customer, int PRI_TAX_Id, RPC_ResourcePriceCopyMode PRI_RPC_Id, string PRI_UnitName, decimal? PRI_UnitQuantity, decimal PRI_PFactorOffTime, decimal PRI_FuelExtraRate, decimal PRI_CurrencyExtraRate, decimal PRI_TaxRate, decimal? PRI_UnitPrice_Pricelist, decimal PRI_Price_Pricelist, decimal PRI_Tax_Pricelist, decimal PRI_Charity_Pricelist, decimal PRI_KickBack_Pricelist, decimal PRI_Discount_Pricelist, decimal? PRI_UnitPriceResource_Pricelist, decimal PRI_ResourceValue_Pricelist, decimal? PRI_UnitPrice_Standard, decimal PRI_Price_Standard, decimal PRI_Tax_Standard, decimal PRI_Charity_Standard, decimal PRI_KickBack_Standard, decimal PRI_Discount_Standard, decimal? PRI_UnitPriceResource_Standard, decimal PRI_ResourceValue_Standard, decimal? PRI_UnitPrice_Customer, decimal PRI_Price_Customer, decimal PRI_Tax_Customer, decimal PRI_Charity_Customer, decimal PRI_KickBack_Customer, decimal PRI_Discount_Customer, decimal? PRI_UnitPriceResource_Customer, decimal PRI_ResourceValue_Customer, LocalDate PRI_CurrencyDate, bool PRI_NoFuelExtra, bool PRI_NoCurrencyExtra);
        /// <summary>
        /// PRI_RPC_Id is an int here, whereas SavePrice takes it as RPC_ResourcePriceCopyMode.
        /// </summary>
        int UpdatePrice(int OFF_Id, int PRI_Id, int PRI_RPC_Id);
        /// <summary>
        /// Takes six ids: DEL, PAS, PEX, DEX, PIT and DCO.
        /// </summary>
        bool ArchivePrices(int OFF_Id, int DEL_Id, int PAS_Id, int PEX_Id, int DEX_Id, int PIT_Id, int DCO_Id);
        bool DeleteCreditingUnitPrices(int OFF_Id, int RCU_Id);
        /// <summary>
        /// Takes the same DEL, PAS, PEX, PIT and DCO id kinds as ArchivePrices, without DEX, plus
        /// RPU_RPT_Id, and returns a DataSet.
        /// </summary>
        System.Data.DataSet GetOrCreateReferencePricingUnit(int OFF_Id, int RPU_RPT_Id, int RPU_DEL_Id, int RPU_PAS_Id, int RPU_PEX_Id, int RPU_PIT_Id, int RPU_DCO_Id);
        /// <summary>
        /// This member and the two after it return DataSet rather than an id.
        /// </summary>
        System.Data.DataSet SaveCustomerReference(int OFF_Id, int CRE_CUS_Id, string CRE_Name);
        System.Data.DataSet SaveCustomerProject(int OFF_Id, int CPR_CUS_Id, string CPR_Name, int CPR_COU_Id, string CPR_Company, string CPR_AddrLine1, string CPR_AddrLine2, string CPR_AddrLine3, string CPR_Street, string CPR_StreetNo, string CPR_ZipCode, string CPR_City, string CPR_State, string CPR_EntreCode, string CPR_Phone1, string CPR_FaxNo);
        System.Data.DataSet SaveCustomerProjectNumber(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id, string CPN_Name);
        /// <summary>
        /// The only member here that returns a string.
        /// </summary>
        string GetFreightBillNumber(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id);
        bool CheckShipmentAtDeliveryStatus(int OFF_Id, int SHI_Id);
        bool CheckShipmentAtPickupStatus(int OFF_Id, int SHI_Id);
        /// <summary>
        /// PSC_Undo is required while PSC_ScanTime may be null. CheckFreightBillScanExists follows
        /// the same pattern with FBS_ values.
        /// </summary>
        bool CheckPackageScanExists(int OFF_Id, int PSC_PAC_Id, int PSC_HUB_Id, int PSC_PSY_Id, bool PSC_Undo, DateTime? PSC_ScanTime);
        bool CheckFreightBillScanExists(int OFF_Id, int FBS_DEL_Id, int FBS_HUB_Id, int FBS_PSY_Id, bool FBS_Undo, DateTime? FBS_ScanTime);
        /// <summary>
        /// EDT_DuplicateUpdateDays is a required int here and in CheckFreightBillExists.
        /// </summary>
        bool CheckExternalIdExists(int OFF_Id, int EDT_Id, string DEL_ExternalId, string DEL_ExternalSubId, string CUS_Guid, int EDT_DuplicateUpdateDays);
        /// <summary>
        /// OnlyCheckOtherDEL_Ids is passed together with DEL_Id.
        /// </summary>
        bool CheckFreightBillExists(int OFF_Id, int CUS_Id, int DEL_Id, string DEL_FreightBill, int EDT_DuplicateUpdateDays, bool OnlyCheckOtherDEL_Ids);
        bool ConnectUnknownAttachments(int OFF_Id, int DEL_Id);
        DataSet GetUnknownPackageScans(int OFF_Id, int PAC_Id);
        DataSet GetUnknownPackageWeightCorrections(int OFF_Id, int PAC_Id);
        /// <summary>
        /// This member and UpdateUnknownPackageWeightCorrection return int and link an unknown row
        /// (UPS_Id or UPC_Id) to a PSC_Id or PAC_Id.
        /// </summary>
        int UpdateUnknownPackageScan(int OFF_Id, int UPS_Id, int PSC_Id);
        int UpdateUnknownPackageWeightCorrection(int OFF_Id, int UPC_Id, int PAC_Id);
        /// <summary>
        /// The five Calculate members return bool. Each takes OFF_Id and one id: DEL, SHI, PAS, PIT
        /// or DEL.
        /// </summary>
        bool CalculateShipmentAndPriceAddServiceIncome(int OFF_Id, int DEL_Id);
        bool CalculateShipmentCost(int OFF_Id, int SHI_Id);
        bool CalculatePriceAddServiceCost(int OFF_Id, int PAS_Id);
        bool CalculatePriceItemCost(int OFF_Id, int PIT_Id);
        bool CalculateDeliveryPriceLookupValues(int OFF_Id, int DEL_Id);
        DataSet GetPosition(int OFF_Id, int POL_Id);
        DataSet GetOrderPriceItems(int OFF_Id, int DEL_Id);
        /// <summary>
        /// Takes OFF_Id and DEL_Id and returns a Delivery, like the GetOrderBy lookups.
        /// </summary>
        Delivery Load(int OFF_Id, int DEL_Id);

        /// <summary>
        /// Takes only the model and returns int, with no separate OFF_Id.
        /// </summary>
        int SaveExternalCreditData(ExternalCreditData model);
        bool DeleteExternalCreditData(int OFF_Id, int ECD_Id);
        /// <summary>
        /// Returns an OfficeIdAndId, so the result names the OFF value as well as the id.
        /// </summary>
        OfficeIdAndId FindOrderForExternalCredit(int OFF_Id, int CUS_Id, string ExternalId, string ExternalSubId, int ExternalResourceCreditingUnitId, string ExternalOrderNumber, string FreightBill);
        bool GetResetOrderDateOnFirstScan(int OFF_Id, int DEL_Id);
        /// <summary>
        /// originalChangedDate may be null, but the result is a non-nullable DateTime.
        /// </summary>
        DateTime GetChangeDate(int OFF_Id, int DEL_Id, DateTime? originalChangedDate);
        /// <summary>
        /// Takes SHI_DEL_Id_Consignment and SHI_DEL_Id and returns a list of ConsignmentSibling.
        /// </summary>
        System.Collections.Generic.List<ConsignmentSibling> GetConsignmentSiblingsData(int OFF_Id, int SHI_DEL_Id_Consignment, int SHI_DEL_Id);
        DataSet GetEditedOldTask(int OFF_Id, int CUS_Id);
        /// <summary>
        /// DEL_TISState is passed as a string.
        /// </summary>
        bool SetTISState(int OFF_Id, int DEL_Id, string DEL_TISState);
        System.Collections.Generic.List<TrailerLastShipmentsShipment> GetTrailerLastShipments(int OFF_Id, int VHC_Id_Trailer);
        bool RefreshShipmentLocked(int OFF_Id, int DEL_Id);
        /// <summary>
        /// Returns an int and takes OFF_Id and DEL_Id.
        /// </summary>
        int GetVehicleCommunicationType(int OFF_Id, int DEL_Id);
    }
}
