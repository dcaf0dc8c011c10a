/*
 * Forwards order, shipment, package, address, pricing, scan, damage, attachment and lookup
 * operations to the ICallerBase it is given, rather than doing the work itself. Each public method
 * after the constructor builds an OrderDataStructure<Name>Parameter object and sets its properties
 * from the same-named arguments. It pairs that object with the route string
 * "/OrdersOrderDataStructure/<Name>/", hands both to RestCall<T> on the stored caller, and returns
 * the result typed as the method's return type. The only state is that readonly caller reference,
 * set once by the constructor and used by every call. No method checks, defaults or converts its
 * arguments, and none needs another of this class's methods to run first, so the order of saves,
 * updates and deletes is up to the calling code.
 */
using Microsoft.Data.SqlClient;
using NodaTime;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Lock = Cyritia.Main.Model.Order.Lock;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Orders;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Orders
{
    /// <summary>
    /// Implements IOrderDataStructure purely by delegation. No method here catches anything, so an
    /// exception thrown by _callerBase.RestCall reaches the caller unchanged. Behaviour on a bad
    /// id, a null model or a failed call is whatever the injected caller does with it.
    /// </summary>
    public class OrderDataStructure : IOrderDataStructure
    {
        /// <summary>
        /// The single collaborator behind every method. Because it is readonly it cannot be
        /// replaced after construction, so switching to a different caller means building a new
        /// instance of this class.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// Stores the caller without a null check. A null argument still constructs an object, but
        /// the first method call then throws NullReferenceException when it dereferences
        /// _callerBase.
        /// </summary>
        public OrderDataStructure(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Unlike most methods here, it takes no OFF_Id; the whole Delivery goes out as del,
        /// together with the user id, flags, message details and callingSource. The method never
        /// modifies del and returns only the Delivery the call produces, so read results from the
        /// return value rather than from the object passed in.
        /// </summary>
        public Delivery SaveOrder(Delivery del, int USR_Id, bool? validateNewOrder, int externalChangeSource, bool clearValidation, string messageType, int EDT_Id, bool reply, Guid? partnerGuid_EdiImport, bool savePrices, bool failIfNewerChangeExists, string callingSource)
        {
            // validateNewOrder is bool? and partnerGuid_EdiImport is Guid?. A null for either is
            // assigned as null, not turned into false or Guid.Empty, so null stays distinct from
            // an explicit value in what is sent. Example: SaveOrder(d, 5, null, 0, false, "x", 0,
            // false, null, true, false, "ui") sends validateNewOrder = null, USR_Id = 5 and
            // savePrices = true.
            return _callerBase.RestCall<Delivery>("/OrdersOrderDataStructure/SaveOrder/", new OrderDataStructureSaveOrderParameter(){ del = del, USR_Id = USR_Id, validateNewOrder = validateNewOrder, externalChangeSource = externalChangeSource, clearValidation = clearValidation, messageType = messageType, EDT_Id = EDT_Id, reply = reply, partnerGuid_EdiImport = partnerGuid_EdiImport, savePrices = savePrices, failIfNewerChangeExists = failIfNewerChangeExists, callingSource = callingSource });
        }
        /// <summary>
        /// Sends one address as a long run of separate values. Each argument is assigned to the
        /// property spelled the same way, so adding a column takes three matching edits: the
        /// argument here, the assignment, and the property on
        /// OrderDataStructureSaveAddressParameter.
        /// </summary>
        public DataSet SaveAddress(int OFF_Id, int ADR_Id, int ADR_DEL_Id, ADT_AddressType ADR_ADT_Id, int ADR_COU_Id, int ADR_GZO_Id, int ADR_CUS_Id, int ADR_HUB_Id, int ADR_CUS_Id_Lookup, int ADR_CUS_Id_PairLookup, APA_AddressPositionAccuracy? ADR_APA_Id, int ADR_Order, string ADR_AddrLine1, string ADR_AddrLine2, string ADR_AddrLine3, string ADR_Company, string ADR_Street, string ADR_StreetNo, string ADR_ZipCode, string ADR_City, string ADR_State, string ADR_EntreCode, string ADR_Phone, string ADR_Fax, string ADR_EmailAddress, string ADR_Info, decimal? ADR_Longitude, decimal? ADR_Latitude, bool ADR_CustomerVisible, decimal? ADR_TimeMinutes, decimal? ADR_CustomerTimeMinutes, decimal? ADR_CalculatedTimeMinutes, decimal? ADR_CalculatedCustomerTimeMinutes, decimal? ADR_SharingFactor, decimal? ADR_ManualResourcePrice, bool ADR_ManualEdit, int? ADR_ServiceTimeFirstStopSeconds, int? ADR_CalculatedServiceTimeFirstStopSeconds, int? ADR_ServiceTimeAdditionalStopSeconds, int? ADR_CalculatedServiceTimeAdditionalStopSeconds)
        {
            // ADR_APA_Id is a nullable enum, and the coordinates, minute values, sharing factor
            // and manual price are nullable decimals; nulls go out as null. The plain int ids such
            // as ADR_GZO_Id or ADR_HUB_Id cannot be null, so a zero passed for them is sent as
            // zero without interpretation here.
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveAddress/", new OrderDataStructureSaveAddressParameter(){ OFF_Id = OFF_Id, ADR_Id = ADR_Id, ADR_DEL_Id = ADR_DEL_Id, ADR_ADT_Id = ADR_ADT_Id, ADR_COU_Id = ADR_COU_Id, ADR_GZO_Id = ADR_GZO_Id, ADR_CUS_Id = ADR_CUS_Id, ADR_HUB_Id = ADR_HUB_Id, ADR_CUS_Id_Lookup = ADR_CUS_Id_Lookup, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, ADR_APA_Id = ADR_APA_Id, ADR_Order = ADR_Order, ADR_AddrLine1 = ADR_AddrLine1, ADR_AddrLine2 = ADR_AddrLine2, ADR_AddrLine3 = ADR_AddrLine3, ADR_Company = ADR_Company, ADR_Street = ADR_Street, ADR_StreetNo = ADR_StreetNo, ADR_ZipCode = ADR_ZipCode, ADR_City = ADR_City, ADR_State = ADR_State, ADR_EntreCode = ADR_EntreCode, ADR_Phone = ADR_Phone, ADR_Fax = ADR_Fax, ADR_EmailAddress = ADR_EmailAddress, ADR_Info = ADR_Info, ADR_Longitude = ADR_Longitude, ADR_Latitude = ADR_Latitude, ADR_CustomerVisible = ADR_CustomerVisible, ADR_TimeMinutes = ADR_TimeMinutes, ADR_CustomerTimeMinutes = ADR_CustomerTimeMinutes, ADR_CalculatedTimeMinutes = ADR_CalculatedTimeMinutes, ADR_CalculatedCustomerTimeMinutes = ADR_CalculatedCustomerTimeMinutes, ADR_SharingFactor = ADR_SharingFactor, ADR_ManualResourcePrice = ADR_ManualResourcePrice, ADR_ManualEdit = ADR_ManualEdit, ADR_ServiceTimeFirstStopSeconds = ADR_ServiceTimeFirstStopSeconds, ADR_CalculatedServiceTimeFirstStopSeconds = ADR_CalculatedServiceTimeFirstStopSeconds, ADR_ServiceTimeAdditionalStopSeconds = ADR_ServiceTimeAdditionalStopSeconds, ADR_CalculatedServiceTimeAdditionalStopSeconds = ADR_CalculatedServiceTimeAdditionalStopSeconds });
        }
        /// <summary>
        /// Returns the int the call yields, unchanged and without any meaning attached here.
        /// PEX_Expense and PEX_ExpenseTax are not range-checked, so a zero or negative amount is
        /// sent exactly as given.
        /// </summary>
        public int SaveExpense(int OFF_Id, int PEX_Id, int PEX_PET_Id, int PEX_DEL_Id, int PEX_USR_Id, int PEX_CUR_Id, int PEX_DIS_Id, string PEX_Descr, decimal PEX_Expense, decimal PEX_ExpenseTax, bool PEX_ChargeCustomer)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/SaveExpense/", new OrderDataStructureSaveExpenseParameter(){ OFF_Id = OFF_Id, PEX_Id = PEX_Id, PEX_PET_Id = PEX_PET_Id, PEX_DEL_Id = PEX_DEL_Id, PEX_USR_Id = PEX_USR_Id, PEX_CUR_Id = PEX_CUR_Id, PEX_DIS_Id = PEX_DIS_Id, PEX_Descr = PEX_Descr, PEX_Expense = PEX_Expense, PEX_ExpenseTax = PEX_ExpenseTax, PEX_ChargeCustomer = PEX_ChargeCustomer });
        }
        /// <summary>
        /// Follows the same pattern as SaveExpense, but carries a single DEX_Amount and no tax or
        /// charge-customer flag. The matching deletes are split the same way: DeleteDeliveryExpense
        /// takes a PEX_Id and DeleteDeliveryDirectExpense takes a DEX_Id.
        /// </summary>
        public int SaveDirectExpense(int OFF_Id, int DEX_Id, int DEX_DEL_Id, int DEX_USR_Id, int DEX_CUR_Id, int DEX_DIS_Id, string DEX_Descr, decimal DEX_Amount)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/SaveDirectExpense/", new OrderDataStructureSaveDirectExpenseParameter(){ OFF_Id = OFF_Id, DEX_Id = DEX_Id, DEX_DEL_Id = DEX_DEL_Id, DEX_USR_Id = DEX_USR_Id, DEX_CUR_Id = DEX_CUR_Id, DEX_DIS_Id = DEX_DIS_Id, DEX_Descr = DEX_Descr, DEX_Amount = DEX_Amount });
        }
        /// <summary>
        /// Carries a full price item, including PIT_PIT_Id and PIT_PIT_Id_Combination and a long
        /// run of ManualEdit booleans. The booleans are non-nullable, so each one is sent as true
        /// or false. This method does not derive any of them from a comparison of values, so they
        /// reflect only what the caller sets.
        /// </summary>
        public int SavePriceItem(int OFF_Id, int PIT_Id, int PIT_PIT_Id, int PIT_PIT_Id_Combination, int PIT_DEL_Id, int PIT_SHI_Id, int PIT_PCC_Id, int PIT_PCC_Id_MainItem, int PIT_PIY_Id, int PIT_PRG_Id, int PIT_TAX_Id, int PIT_RPC_Id, int PIT_ACR_Id, int PIT_USR_Id, int PIT_RPS_Id, int PIT_MAS_Id, int PIT_PCU_Id_Unit1, int PIT_PCU_Id_Unit2, int PIT_RCU_Id, int PIT_DIS_Id, int PIT_DEO_Id, int PIT_DCO_Id, int PIT_TCG_Id, int PIT_CUR_Id, int PIT_PRO_Id, string PIT_Descr, string PIT_ExtraId1, string PIT_ExtraId2, string PIT_ExtraId3, string PIT_ExtraId4, string PIT_ExtraId5, string PIT_ExtraId6, string PIT_ExtraId7, string PIT_ExtraId8, string PIT_ContractorInvoiceNo, string PIT_ExternalId, string PIT_ExternalGuid, decimal? PIT_Quantity, decimal? PIT_Unit1Quantity, decimal? PIT_Unit2Quantity, decimal? PIT_UnitPrice, decimal? PIT_UnitPriceResource, decimal? PIT_FixedPrice, decimal? PIT_FixedPriceResource, decimal? PIT_DiscountFactor, decimal? PIT_DiscountAmount, decimal? PIT_KickBackFactor, decimal? PIT_KickBackAmount, decimal? PIT_ContractorExpectedCost, LocalDate? PIT_ContractorInvoiceDate, bool PIT_NoFuelExtra, bool PIT_NoFuelExtraResource, bool PIT_NoCurrencyExtra, bool PIT_ConstructionService, bool PIT_NotResourceConstructionService, bool PIT_Invoice, bool PIT_Credit, bool PIT_ManualEditUnitPrice, bool PIT_ManualEditUnitPriceResource, bool PIT_ManualEditFixedPrice, bool PIT_ManualEditFixedPriceResource, bool PIT_ManualEditQuantity, bool PIT_ManualEditUnit1Quantity, bool PIT_ManualEditDiscountFactor, bool PIT_ManualEditDiscountAmount, bool PIT_ManualEditKickBackFactor, bool PIT_ManualEditKickBackAmount, bool PIT_ManualEditUnit2Quantity, bool PIT_ManualEditContractorExpectedCost, bool PIT_ManualEditCurrency, bool PIT_ManualEdit, bool PIT_ContractorInvoiceDone, bool PIT_Automatic, int EDT_Id)
        {
            // EDT_Id is the one argument without the PIT_ prefix and is sent beside the item's
            // values. PIT_ContractorInvoiceDate is a NodaTime LocalDate?, so it travels as a
            // calendar date with no time of day or zone, and null is sent as null.
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/SavePriceItem/", new OrderDataStructureSavePriceItemParameter(){ OFF_Id = OFF_Id, PIT_Id = PIT_Id, PIT_PIT_Id = PIT_PIT_Id, PIT_PIT_Id_Combination = PIT_PIT_Id_Combination, PIT_DEL_Id = PIT_DEL_Id, PIT_SHI_Id = PIT_SHI_Id, PIT_PCC_Id = PIT_PCC_Id, PIT_PCC_Id_MainItem = PIT_PCC_Id_MainItem, PIT_PIY_Id = PIT_PIY_Id, PIT_PRG_Id = PIT_PRG_Id, PIT_TAX_Id = PIT_TAX_Id, PIT_RPC_Id = PIT_RPC_Id, PIT_ACR_Id = PIT_ACR_Id, PIT_USR_Id = PIT_USR_Id, PIT_RPS_Id = PIT_RPS_Id, PIT_MAS_Id = PIT_MAS_Id, PIT_PCU_Id_Unit1 = PIT_PCU_Id_Unit1, PIT_PCU_Id_Unit2 = PIT_PCU_Id_Unit2, PIT_RCU_Id = PIT_RCU_Id, PIT_DIS_Id = PIT_DIS_Id, PIT_DEO_Id = PIT_DEO_Id, PIT_DCO_Id = PIT_DCO_Id, PIT_TCG_Id = PIT_TCG_Id, PIT_CUR_Id = PIT_CUR_Id, PIT_PRO_Id = PIT_PRO_Id, PIT_Descr = PIT_Descr, PIT_ExtraId1 = PIT_ExtraId1, PIT_ExtraId2 = PIT_ExtraId2, PIT_ExtraId3 = PIT_ExtraId3, PIT_ExtraId4 = PIT_ExtraId4, PIT_ExtraId5 = PIT_ExtraId5, PIT_ExtraId6 = PIT_ExtraId6, PIT_ExtraId7 = PIT_ExtraId7, PIT_ExtraId8 = PIT_ExtraId8, PIT_ContractorInvoiceNo = PIT_ContractorInvoiceNo, PIT_ExternalId = PIT_ExternalId, PIT_ExternalGuid = PIT_ExternalGuid, PIT_Quantity = PIT_Quantity, PIT_Unit1Quantity = PIT_Unit1Quantity, PIT_Unit2Quantity = PIT_Unit2Quantity, PIT_UnitPrice = PIT_UnitPrice, PIT_UnitPriceResource = PIT_UnitPriceResource, PIT_FixedPrice = PIT_FixedPrice, PIT_FixedPriceResource = PIT_FixedPriceResource, PIT_DiscountFactor = PIT_DiscountFactor, PIT_DiscountAmount = PIT_DiscountAmount, PIT_KickBackFactor = PIT_KickBackFactor, PIT_KickBackAmount = PIT_KickBackAmount, PIT_ContractorExpectedCost = PIT_ContractorExpectedCost, PIT_ContractorInvoiceDate = PIT_ContractorInvoiceDate, PIT_NoFuelExtra = PIT_NoFuelExtra, PIT_NoFuelExtraResource = PIT_NoFuelExtraResource, PIT_NoCurrencyExtra = PIT_NoCurrencyExtra, PIT_ConstructionService = PIT_ConstructionService, PIT_NotResourceConstructionService = PIT_NotResourceConstructionService, PIT_Invoice = PIT_Invoice, PIT_Credit = PIT_Credit, PIT_ManualEditUnitPrice = PIT_ManualEditUnitPrice, PIT_ManualEditUnitPriceResource = PIT_ManualEditUnitPriceResource, PIT_ManualEditFixedPrice = PIT_ManualEditFixedPrice, PIT_ManualEditFixedPriceResource = PIT_ManualEditFixedPriceResource, PIT_ManualEditQuantity = PIT_ManualEditQuantity, PIT_ManualEditUnit1Quantity = PIT_ManualEditUnit1Quantity, PIT_ManualEditDiscountFactor = PIT_ManualEditDiscountFactor, PIT_ManualEditDiscountAmount = PIT_ManualEditDiscountAmount, PIT_ManualEditKickBackFactor = PIT_ManualEditKickBackFactor, PIT_ManualEditKickBackAmount = PIT_ManualEditKickBackAmount, PIT_ManualEditUnit2Quantity = PIT_ManualEditUnit2Quantity, PIT_ManualEditContractorExpectedCost = PIT_ManualEditContractorExpectedCost, PIT_ManualEditCurrency = PIT_ManualEditCurrency, PIT_ManualEdit = PIT_ManualEdit, PIT_ContractorInvoiceDone = PIT_ContractorInvoiceDone, PIT_Automatic = PIT_Automatic, EDT_Id = EDT_Id });
        }
        /// <summary>
        /// Narrow counterpart to SavePriceItem. Only PIT_RPC_Id and PIT_RPS_Id go into the
        /// parameter object for the item PIT_Id; no other column of the item is sent by this route.
        /// </summary>
        public int UpdatePriceItem(int OFF_Id, int PIT_Id, int PIT_RPC_Id, int PIT_RPS_Id)
        {
            // Example: UpdatePriceItem(1, 20, 3, 4) calls RestCall<int> on
            // "/OrdersOrderDataStructure/UpdatePriceItem/" with OFF_Id = 1, PIT_Id = 20,
            // PIT_RPC_Id = 3 and PIT_RPS_Id = 4. It returns the int that call yields.
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/UpdatePriceItem/", new OrderDataStructureUpdatePriceItemParameter(){ OFF_Id = OFF_Id, PIT_Id = PIT_Id, PIT_RPC_Id = PIT_RPC_Id, PIT_RPS_Id = PIT_RPS_Id });
        }
        /// <summary>
        /// Returns bool where SaveAddService returns int. It sends only the ids and PAS_Descr,
        /// without the quantity, price or PAS_PAT_Id values that SaveAddService carries.
        /// </summary>
        public bool UpdateAddService(int OFF_Id, int PAS_Id, int PAS_DEL_Id, int PAS_SHI_Id, int PAS_USR_Id, string PAS_Descr)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateAddService/", new OrderDataStructureUpdateAddServiceParameter(){ OFF_Id = OFF_Id, PAS_Id = PAS_Id, PAS_DEL_Id = PAS_DEL_Id, PAS_SHI_Id = PAS_SHI_Id, PAS_USR_Id = PAS_USR_Id, PAS_Descr = PAS_Descr });
        }
        /// <summary>
        /// PAS_NoFuelExtra, PAS_NoCurrencyExtra and PAS_ExemptFromDiscount are bool? here, while
        /// the similarly named flags on SavePriceItem and SaveShipment are plain bool, so this
        /// route can receive null for them. PAS_ManualPrice and PAS_ManualPriceResource also accept
        /// null. PAS_Quantity and PAS_PFactorOffTime are plain decimals and are always sent as
        /// numbers.
        /// </summary>
        public int SaveAddService(int OFF_Id, int PAS_Id, int PAS_PAS_Id_Combination, int PAS_DEL_Id, int PAS_SHI_Id, int PAS_PAT_Id, int PAS_USR_Id, int PAS_DIS_Id, string PAS_Descr, decimal PAS_Quantity, decimal PAS_PFactorOffTime, decimal? PAS_ManualPrice, decimal? PAS_ManualPriceResource, bool? PAS_NoFuelExtra, bool? PAS_NoCurrencyExtra, bool? PAS_ExemptFromDiscount)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/SaveAddService/", new OrderDataStructureSaveAddServiceParameter(){ OFF_Id = OFF_Id, PAS_Id = PAS_Id, PAS_PAS_Id_Combination = PAS_PAS_Id_Combination, PAS_DEL_Id = PAS_DEL_Id, PAS_SHI_Id = PAS_SHI_Id, PAS_PAT_Id = PAS_PAT_Id, PAS_USR_Id = PAS_USR_Id, PAS_DIS_Id = PAS_DIS_Id, PAS_Descr = PAS_Descr, PAS_Quantity = PAS_Quantity, PAS_PFactorOffTime = PAS_PFactorOffTime, PAS_ManualPrice = PAS_ManualPrice, PAS_ManualPriceResource = PAS_ManualPriceResource, PAS_NoFuelExtra = PAS_NoFuelExtra, PAS_NoCurrencyExtra = PAS_NoCurrencyExtra, PAS_ExemptFromDiscount = PAS_ExemptFromDiscount });
        }
        /// <summary>
        /// Sends the order DEL_Id with DEL_DEL_Id_Combination and several order flags.
        /// DEL_ValidOrder and DEL_ReadyForInvoicing are bool? and go out as null when not given,
        /// whereas UpdateDelivery takes the same two names as plain bool.
        /// </summary>
        public int AddSubOrderConsolidation(int OFF_Id, int DEL_Id, int DEL_DEL_Id_Combination, int DEL_TRA_Id, int DEL_OCT_Id, int DEL_DIS_Id, bool? DEL_ValidOrder, bool? DEL_ReadyForInvoicing, bool DEL_NotToBeInvoiced, bool DEL_NotToBeCredited)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/AddSubOrderConsolidation/", new OrderDataStructureAddSubOrderConsolidationParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, DEL_DEL_Id_Combination = DEL_DEL_Id_Combination, DEL_TRA_Id = DEL_TRA_Id, DEL_OCT_Id = DEL_OCT_Id, DEL_DIS_Id = DEL_DIS_Id, DEL_ValidOrder = DEL_ValidOrder, DEL_ReadyForInvoicing = DEL_ReadyForInvoicing, DEL_NotToBeInvoiced = DEL_NotToBeInvoiced, DEL_NotToBeCredited = DEL_NotToBeCredited });
        }
        /// <summary>
        /// The removal side of AddSubOrderConsolidation needs only OFF_Id and DEL_Id; no
        /// combination id is part of its parameter object.
        /// </summary>
        public int RemoveSubOrderConsolidation(int OFF_Id, int DEL_Id)
        {
            // Example: RemoveSubOrderConsolidation(2, 41) calls RestCall<int> on
            // "/OrdersOrderDataStructure/RemoveSubOrderConsolidation/" with OFF_Id = 2 and DEL_Id
            // = 41. The int it yields is returned unchanged.
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/RemoveSubOrderConsolidation/", new OrderDataStructureRemoveSubOrderConsolidationParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Takes the whole DeliveryCorrection model and no separate OFF_Id; dco is the only value
        /// placed in the parameter object. The DeliveryCorrection returned is the one produced by
        /// the call, and dco itself is not modified here.
        /// </summary>
        public DeliveryCorrection SaveDeliveryCorrection(DeliveryCorrection dco)
        {
            return _callerBase.RestCall<DeliveryCorrection>("/OrdersOrderDataStructure/SaveDeliveryCorrection/", new OrderDataStructureSaveDeliveryCorrectionParameter(){ dco = dco });
        }
        /// <summary>
        /// Sends two sets of resource ids: DAM_OFF_Id_Resource, DAM_EMP_Id and DAM_VHC_Id, and a
        /// second set suffixed _Created. It also sends USR_Id without the DAM_ prefix. DAM_Latitude
        /// and DAM_Longitude are non-nullable decimals, so a damage with no position still sends
        /// whatever number the caller supplies.
        /// </summary>
        public DataSet SaveDamage(int OFF_Id, int DAM_Id, int DAM_DEL_Id, int DAM_SHI_Id, int DAM_DAT_Id, int DAM_DAE_Id, int DAM_DAR_Id, int USR_Id, int DAM_OFF_Id_Resource, int DAM_EMP_Id, int DAM_VHC_Id, int DAM_SCO_Id, int DAM_HUB_Id, int DAM_OFF_Id_Resource_Created, int DAM_EMP_Id_Created, int DAM_VHC_Id_Created, string DAM_Comment, string DAM_Measure, string DAM_EvaluationEffect, decimal DAM_Value, decimal DAM_PayedAmount, bool DAM_Completed, decimal DAM_Latitude, decimal DAM_Longitude)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDamage/", new OrderDataStructureSaveDamageParameter(){ OFF_Id = OFF_Id, DAM_Id = DAM_Id, DAM_DEL_Id = DAM_DEL_Id, DAM_SHI_Id = DAM_SHI_Id, DAM_DAT_Id = DAM_DAT_Id, DAM_DAE_Id = DAM_DAE_Id, DAM_DAR_Id = DAM_DAR_Id, USR_Id = USR_Id, DAM_OFF_Id_Resource = DAM_OFF_Id_Resource, DAM_EMP_Id = DAM_EMP_Id, DAM_VHC_Id = DAM_VHC_Id, DAM_SCO_Id = DAM_SCO_Id, DAM_HUB_Id = DAM_HUB_Id, DAM_OFF_Id_Resource_Created = DAM_OFF_Id_Resource_Created, DAM_EMP_Id_Created = DAM_EMP_Id_Created, DAM_VHC_Id_Created = DAM_VHC_Id_Created, DAM_Comment = DAM_Comment, DAM_Measure = DAM_Measure, DAM_EvaluationEffect = DAM_EvaluationEffect, DAM_Value = DAM_Value, DAM_PayedAmount = DAM_PayedAmount, DAM_Completed = DAM_Completed, DAM_Latitude = DAM_Latitude, DAM_Longitude = DAM_Longitude });
        }
        /// <summary>
        /// GOI_Quantity is an int, while the weights and GOI_Amount are decimals, and GOI_Currency
        /// and GOI_CountryOfOrigin are free strings. No format, range or consistency between net
        /// and gross weight is enforced before sending.
        /// </summary>
        public DataSet SaveGoodsItem(int OFF_Id, int GOI_Id, int GOI_DEL_Id, int GOI_PAC_Id, string GOI_CommodityCode, string GOI_Description, decimal GOI_NetWeight, decimal GOI_GrossWeight, string GOI_Marking, decimal GOI_Amount, string GOI_Currency, string GOI_CountryOfOrigin, int GOI_Quantity)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveGoodsItem/", new OrderDataStructureSaveGoodsItemParameter(){ OFF_Id = OFF_Id, GOI_Id = GOI_Id, GOI_DEL_Id = GOI_DEL_Id, GOI_PAC_Id = GOI_PAC_Id, GOI_CommodityCode = GOI_CommodityCode, GOI_Description = GOI_Description, GOI_NetWeight = GOI_NetWeight, GOI_GrossWeight = GOI_GrossWeight, GOI_Marking = GOI_Marking, GOI_Amount = GOI_Amount, GOI_Currency = GOI_Currency, GOI_CountryOfOrigin = GOI_CountryOfOrigin, GOI_Quantity = GOI_Quantity });
        }
        /// <summary>
        /// The method name, the route text and the parameter class all share the SaveShipmen
        /// spelling. The route is a separate string literal, so renaming the method alone would
        /// leave the route and the parameter type unchanged.
        /// </summary>
        public DataSet SaveShipmenExtraResource(int OFF_Id, int SER_Id, int SER_SHI_Id, int SER_OFF_Id_Resource, int SER_EMP_Id, int SER_VHC_Id, int SER_WSE_Id, int SER_SCO_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveShipmenExtraResource/", new OrderDataStructureSaveShipmenExtraResourceParameter(){ OFF_Id = OFF_Id, SER_Id = SER_Id, SER_SHI_Id = SER_SHI_Id, SER_OFF_Id_Resource = SER_OFF_Id_Resource, SER_EMP_Id = SER_EMP_Id, SER_VHC_Id = SER_VHC_Id, SER_WSE_Id = SER_WSE_Id, SER_SCO_Id = SER_SCO_Id });
        }
        /// <summary>
        /// DCA_DEL_ID is spelled with a capital ID, both as an argument and as the parameter
        /// property it is assigned to. Renaming it means changing both places, or the object
        /// initializer stops compiling.
        /// </summary>
        public DataSet SaveDeliveryCapacity(int OFF_Id, int DCA_Id, int DCA_DEL_ID, int DCA_CAT_Id, int DCA_Quantity)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDeliveryCapacity/", new OrderDataStructureSaveDeliveryCapacityParameter(){ OFF_Id = OFF_Id, DCA_Id = DCA_Id, DCA_DEL_ID = DCA_DEL_ID, DCA_CAT_Id = DCA_CAT_Id, DCA_Quantity = DCA_Quantity });
        }
        /// <summary>
        /// Sends DEI_ExternalId and DEI_ExternalSubId as a pair for DEI_DEL_Id. Either string may
        /// be null and is forwarded as null.
        /// </summary>
        public DataSet SaveDeliveryMergedExternalId(int OFF_Id, int DEI_Id, int DEI_DEL_Id, string DEI_ExternalId, string DEI_ExternalSubId)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDeliveryMergedExternalId/", new OrderDataStructureSaveDeliveryMergedExternalIdParameter(){ OFF_Id = OFF_Id, DEI_Id = DEI_Id, DEI_DEL_Id = DEI_DEL_Id, DEI_ExternalId = DEI_ExternalId, DEI_ExternalSubId = DEI_ExternalSubId });
        }
        /// <summary>
        /// DEF_DEL_Id, DEF_SHI_Id and DEF_PAC_Id are all sent together; this method does not decide
        /// which one applies. UpdateExternalField, further down, changes only DEF_Value for an
        /// existing DEF_Id.
        /// </summary>
        public DataSet SaveDeliveryExternalField(int OFF_Id, int DEF_Id, int DEF_DEL_Id, int DEF_SHI_Id, int DEF_PAC_Id, int DEF_EDT_Id, string DEF_Name, string DEF_Value)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDeliveryExternalField/", new OrderDataStructureSaveDeliveryExternalFieldParameter(){ OFF_Id = OFF_Id, DEF_Id = DEF_Id, DEF_DEL_Id = DEF_DEL_Id, DEF_SHI_Id = DEF_SHI_Id, DEF_PAC_Id = DEF_PAC_Id, DEF_EDT_Id = DEF_EDT_Id, DEF_Name = DEF_Name, DEF_Value = DEF_Value });
        }
        /// <summary>
        /// DPR_QuantityManualEdit is sent beside DPR_Quantity as given. It is not derived here from
        /// any change in the quantity.
        /// </summary>
        public DataSet SaveDeliveryProduct(int OFF_Id, int DPR_Id, int DPR_DEL_Id, int DPR_PRO_Id, int DPR_Quantity, bool DPR_QuantityManualEdit)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDeliveryProduct/", new OrderDataStructureSaveDeliveryProductParameter(){ OFF_Id = OFF_Id, DPR_Id = DPR_Id, DPR_DEL_Id = DPR_DEL_Id, DPR_PRO_Id = DPR_PRO_Id, DPR_Quantity = DPR_Quantity, DPR_QuantityManualEdit = DPR_QuantityManualEdit });
        }
        /// <summary>
        /// DLB_StartingQuantity and DLB_EndingQuantity are both int?, so either may be null when
        /// sent. GetDeliveryLooseItemBalance reads a row back by DLB_Id.
        /// </summary>
        public DataSet SaveDeliveryLooseItemBalance(int OFF_Id, int DLB_Id, int DLB_DEL_Id, int DLB_LIT_Id, int? DLB_StartingQuantity, int? DLB_EndingQuantity)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDeliveryLooseItemBalance/", new OrderDataStructureSaveDeliveryLooseItemBalanceParameter(){ OFF_Id = OFF_Id, DLB_Id = DLB_Id, DLB_DEL_Id = DLB_DEL_Id, DLB_LIT_Id = DLB_LIT_Id, DLB_StartingQuantity = DLB_StartingQuantity, DLB_EndingQuantity = DLB_EndingQuantity });
        }
        /// <summary>
        /// Declared void. The call passes NoResult as the type argument and discards whatever comes
        /// back, so a failure can reach the caller only as an exception from _callerBase.
        /// UpdateResourceCreditingUnit, by contrast, sends separate fields and returns a bool.
        /// </summary>
        public void SaveResourceCreditingUnit(int OFF_Id, ResourceCreditingUnit resourceCreditingUnit)
        {
            _callerBase.RestCall<NoResult>("/OrdersOrderDataStructure/SaveResourceCreditingUnit/", new OrderDataStructureSaveResourceCreditingUnitParameter(){ OFF_Id = OFF_Id, resourceCreditingUnit = resourceCreditingUnit });
        }
        /// <summary>
        /// FBS_ScanTime is a required DateTime and FBS_UndoScanTime is nullable. UFS_Id and PSY_Id
        /// are sent without the FBS_ prefix. DateTime values keep whatever Kind the caller gave
        /// them, because no zone conversion happens here.
        /// </summary>
        public DataSet SaveFreightBillScan(int OFF_Id, int FBS_Id, int FBS_HUB_Id, int FBS_USR_Id, int FBS_OFF_Id_Resource, int FBS_EMP_Id, int FBS_VHC_Id, int FBS_SCO_Id, DateTime FBS_ScanTime, DateTime? FBS_UndoScanTime, int UFS_Id, int PSY_Id, decimal? FBS_Latitude, decimal? FBS_Longitude, string FBS_Comment)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveFreightBillScan/", new OrderDataStructureSaveFreightBillScanParameter(){ OFF_Id = OFF_Id, FBS_Id = FBS_Id, FBS_HUB_Id = FBS_HUB_Id, FBS_USR_Id = FBS_USR_Id, FBS_OFF_Id_Resource = FBS_OFF_Id_Resource, FBS_EMP_Id = FBS_EMP_Id, FBS_VHC_Id = FBS_VHC_Id, FBS_SCO_Id = FBS_SCO_Id, FBS_ScanTime = FBS_ScanTime, FBS_UndoScanTime = FBS_UndoScanTime, UFS_Id = UFS_Id, PSY_Id = PSY_Id, FBS_Latitude = FBS_Latitude, FBS_Longitude = FBS_Longitude, FBS_Comment = FBS_Comment });
        }
        /// <summary>
        /// Takes a PackageWeightCorrection model named mod and returns the int from the call. The
        /// matching delete, DeletePackageWeightCorrection, takes a PWC_Id instead of the model.
        /// </summary>
        public int SavePackageWeightCorrection(int OFF_Id, PackageWeightCorrection mod)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/SavePackageWeightCorrection/", new OrderDataStructureSavePackageWeightCorrectionParameter(){ OFF_Id = OFF_Id, mod = mod });
        }
        /// <summary>
        /// PSC_PSY_Id and PSY_Id are separate arguments and both are sent. Latitude and Longitude
        /// have no PSC_ prefix and are nullable. PSC_BatchId is a plain int, so a scan with no
        /// batch still sends whatever number the caller picks.
        /// </summary>
        public DataSet SavePackageScan(int OFF_Id, int PSC_Id, int PSC_PAC_Id, int PSC_HUB_Id, int PSC_USR_Id, int PSC_OFF_Id_Resource, int PSC_EMP_Id, int PSC_VHC_Id, int PSC_SCO_Id, int PSC_PSY_Id, DateTime PSC_ScanTime, DateTime? PSC_UndoScanTime, string PSC_Comment, int PSC_BatchId, int UPS_Id, int PSY_Id, decimal? Latitude, decimal? Longitude)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SavePackageScan/", new OrderDataStructureSavePackageScanParameter(){ OFF_Id = OFF_Id, PSC_Id = PSC_Id, PSC_PAC_Id = PSC_PAC_Id, PSC_HUB_Id = PSC_HUB_Id, PSC_USR_Id = PSC_USR_Id, PSC_OFF_Id_Resource = PSC_OFF_Id_Resource, PSC_EMP_Id = PSC_EMP_Id, PSC_VHC_Id = PSC_VHC_Id, PSC_SCO_Id = PSC_SCO_Id, PSC_PSY_Id = PSC_PSY_Id, PSC_ScanTime = PSC_ScanTime, PSC_UndoScanTime = PSC_UndoScanTime, PSC_Comment = PSC_Comment, PSC_BatchId = PSC_BatchId, UPS_Id = UPS_Id, PSY_Id = PSY_Id, Latitude = Latitude, Longitude = Longitude });
        }
        /// <summary>
        /// POD_PackageCount is int? and is null when no count is given, while POD_Latitude and
        /// POD_Longitude are plain decimals. Links to packages and attachments go through
        /// SavePackagePOD and SaveProofOfDeliveryAttachment, which carry this record's id as
        /// PPD_POD_Id or PDA_POD_Id.
        /// </summary>
        public DataSet SaveProofOfDelivery(int OFF_Id, int POD_Id, int POD_POD_Id_Combination, int POD_POT_Id, int POD_POT_Id_Sub, int POD_DEL_Id, int POD_SHI_Id, int POD_SCO_OFF_Id, int POD_SCO_Id, int POD_EMP_OFF_Id, int POD_EMP_Id, int POD_ADR_Id_Lookup, int POD_POO_Id, int POD_USR_Id, DateTime POD_DateTime, int? POD_PackageCount, string POD_Name, string POD_Descr, string POD_Comment, string POD_Signature, decimal POD_Latitude, decimal POD_Longitude)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveProofOfDelivery/", new OrderDataStructureSaveProofOfDeliveryParameter(){ OFF_Id = OFF_Id, POD_Id = POD_Id, POD_POD_Id_Combination = POD_POD_Id_Combination, POD_POT_Id = POD_POT_Id, POD_POT_Id_Sub = POD_POT_Id_Sub, POD_DEL_Id = POD_DEL_Id, POD_SHI_Id = POD_SHI_Id, POD_SCO_OFF_Id = POD_SCO_OFF_Id, POD_SCO_Id = POD_SCO_Id, POD_EMP_OFF_Id = POD_EMP_OFF_Id, POD_EMP_Id = POD_EMP_Id, POD_ADR_Id_Lookup = POD_ADR_Id_Lookup, POD_POO_Id = POD_POO_Id, POD_USR_Id = POD_USR_Id, POD_DateTime = POD_DateTime, POD_PackageCount = POD_PackageCount, POD_Name = POD_Name, POD_Descr = POD_Descr, POD_Comment = POD_Comment, POD_Signature = POD_Signature, POD_Latitude = POD_Latitude, POD_Longitude = POD_Longitude });
        }
        /// <summary>
        /// Each measured value has a matching ManualChange boolean, and all of them are sent
        /// together. This method does not compare old and new values, so the flags say only what
        /// the caller sets. For example, a new PAC_Weight sent with PAC_WeightManualChange = false
        /// goes out with the flag false.
        /// </summary>
        public DataSet SavePackage(int OFF_Id, int PAC_Id, int PAC_DEL_Id, int PAC_LCA_Id, int PAC_PAC_Id_Spawn, int PAC_PAC_Id_Combination, int PAC_PRO_Id, int PAC_Quantity, decimal PAC_Weight, decimal PAC_Volume, decimal PAC_LoadMeter, decimal PAC_Area, decimal PAC_Width, decimal PAC_Height, decimal PAC_Depth, decimal PAC_ExtraDimension1, decimal PAC_ExtraDimension2, decimal PAC_ExtraDimension3, decimal PAC_ExtraDimension4, decimal PAC_ExtraDimension5, string PAC_Text, string PAC_PackageType, string PAC_GoodsType, string PAC_PackageId, string PAC_AlertMessage, string PAC_ExternalId, string PAC_ExtraId1, string PAC_ExtraId2, string PAC_ExtraId3, string PAC_ExtraId4, string PAC_ExtraId5, bool PAC_Stackable, bool PAC_Abandoned, bool PAC_VolumeManualChange, bool PAC_LoadMeterManualChange, bool PAC_AreaManualChange, bool PAC_QuantityManualChange, bool PAC_WeightManualChange, bool PAC_WidthManualChange, bool PAC_HeightManualChange, bool PAC_DepthManualChange, bool PAC_ExtraDimension1ManualChange, bool PAC_ExtraDimension2ManualChange, bool PAC_ExtraDimension3ManualChange, bool PAC_ExtraDimension4ManualChange, bool PAC_ExtraDimension5ManualChange, bool PAC_TextManualChange, bool PAC_GoodsTypeManualChange, bool PAC_StackableManualChange, DateTime? PAC_MissingSince, LocalDate? PAC_DeliveryDate, int EDT_Id)
        {
            // PAC_MissingSince is a nullable DateTime and PAC_DeliveryDate is a nullable
            // LocalDate, and both go out as null when absent. EDT_Id is sent beside the PAC_
            // values, as it is for SavePriceItem and DeletePackage.
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SavePackage/", new OrderDataStructureSavePackageParameter(){ OFF_Id = OFF_Id, PAC_Id = PAC_Id, PAC_DEL_Id = PAC_DEL_Id, PAC_LCA_Id = PAC_LCA_Id, PAC_PAC_Id_Spawn = PAC_PAC_Id_Spawn, PAC_PAC_Id_Combination = PAC_PAC_Id_Combination, PAC_PRO_Id = PAC_PRO_Id, PAC_Quantity = PAC_Quantity, PAC_Weight = PAC_Weight, PAC_Volume = PAC_Volume, PAC_LoadMeter = PAC_LoadMeter, PAC_Area = PAC_Area, PAC_Width = PAC_Width, PAC_Height = PAC_Height, PAC_Depth = PAC_Depth, PAC_ExtraDimension1 = PAC_ExtraDimension1, PAC_ExtraDimension2 = PAC_ExtraDimension2, PAC_ExtraDimension3 = PAC_ExtraDimension3, PAC_ExtraDimension4 = PAC_ExtraDimension4, PAC_ExtraDimension5 = PAC_ExtraDimension5, PAC_Text = PAC_Text, PAC_PackageType = PAC_PackageType, PAC_GoodsType = PAC_GoodsType, PAC_PackageId = PAC_PackageId, PAC_AlertMessage = PAC_AlertMessage, PAC_ExternalId = PAC_ExternalId, PAC_ExtraId1 = PAC_ExtraId1, PAC_ExtraId2 = PAC_ExtraId2, PAC_ExtraId3 = PAC_ExtraId3, PAC_ExtraId4 = PAC_ExtraId4, PAC_ExtraId5 = PAC_ExtraId5, PAC_Stackable = PAC_Stackable, PAC_Abandoned = PAC_Abandoned, PAC_VolumeManualChange = PAC_VolumeManualChange, PAC_LoadMeterManualChange = PAC_LoadMeterManualChange, PAC_AreaManualChange = PAC_AreaManualChange, PAC_QuantityManualChange = PAC_QuantityManualChange, PAC_WeightManualChange = PAC_WeightManualChange, PAC_WidthManualChange = PAC_WidthManualChange, PAC_HeightManualChange = PAC_HeightManualChange, PAC_DepthManualChange = PAC_DepthManualChange, PAC_ExtraDimension1ManualChange = PAC_ExtraDimension1ManualChange, PAC_ExtraDimension2ManualChange = PAC_ExtraDimension2ManualChange, PAC_ExtraDimension3ManualChange = PAC_ExtraDimension3ManualChange, PAC_ExtraDimension4ManualChange = PAC_ExtraDimension4ManualChange, PAC_ExtraDimension5ManualChange = PAC_ExtraDimension5ManualChange, PAC_TextManualChange = PAC_TextManualChange, PAC_GoodsTypeManualChange = PAC_GoodsTypeManualChange, PAC_StackableManualChange = PAC_StackableManualChange, PAC_MissingSince = PAC_MissingSince, PAC_DeliveryDate = PAC_DeliveryDate, EDT_Id = EDT_Id });
        }
        /// <summary>
        /// Keys the correction by the UPC_PackageId string, not by a PAC_Id. Weight, volume, load
        /// meter, area, width, height and depth are all decimal?, so only the known dimensions need
        /// a value. UpdateUnknownPackageWeightCorrection later pairs a UPC_Id with a PAC_Id.
        /// </summary>
        public DataSet SaveUnknownPackageWeightCorrection(int OFF_Id, int UPC_Id, int UPC_USR_Id, string UPC_PackageId, decimal? UPC_Weight, decimal? UPC_Volume, decimal? UPC_LoadMeter, decimal? UPC_Area, decimal? UPC_Width, decimal? UPC_Height, decimal? UPC_Depth)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveUnknownPackageWeightCorrection/", new OrderDataStructureSaveUnknownPackageWeightCorrectionParameter(){ OFF_Id = OFF_Id, UPC_Id = UPC_Id, UPC_USR_Id = UPC_USR_Id, UPC_PackageId = UPC_PackageId, UPC_Weight = UPC_Weight, UPC_Volume = UPC_Volume, UPC_LoadMeter = UPC_LoadMeter, UPC_Area = UPC_Area, UPC_Width = UPC_Width, UPC_Height = UPC_Height, UPC_Depth = UPC_Depth });
        }
        /// <summary>
        /// Sends the QueryReply model as mod next to OFF_Id and returns the DataSet from the call.
        /// This class never opens the DataSet, so its tables and columns are whatever the caller
        /// returns.
        /// </summary>
        public DataSet SaveQueryReply(int OFF_Id, QueryReply mod)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveQueryReply/", new OrderDataStructureSaveQueryReplyParameter(){ OFF_Id = OFF_Id, mod = mod });
        }
        /// <summary>
        /// Same shape as SaveQueryReply, but with a DeliveryQuery model. Neither method links a
        /// reply to a query on its own.
        /// </summary>
        public DataSet SaveDeliveryQuery(int OFF_Id, DeliveryQuery mod)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDeliveryQuery/", new OrderDataStructureSaveDeliveryQueryParameter(){ OFF_Id = OFF_Id, mod = mod });
        }
        /// <summary>
        /// Lock here is the alias declared among the usings, so mod binds to
        /// Cyritia.Main.Model.Order.Lock whatever else the imported namespaces provide. DeleteLock
        /// removes a lock by LOC_Id.
        /// </summary>
        public DataSet SaveLock(int OFF_Id, Lock mod)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveLock/", new OrderDataStructureSaveLockParameter(){ OFF_Id = OFF_Id, mod = mod });
        }
        /// <summary>
        /// Void like SaveResourceCreditingUnit: the NoResult result is discarded. Only
        /// SHI_CalculatedEmissionEstimate is sent for SHI_Id, and a null is forwarded as null.
        /// UpdateShipmentEmissions handles several shipments in one call.
        /// </summary>
        public void SaveConsolidatedShipmentEmissionValue(int OFF_Id, int SHI_Id, decimal? SHI_CalculatedEmissionEstimate)
        {
            _callerBase.RestCall<NoResult>("/OrdersOrderDataStructure/SaveConsolidatedShipmentEmissionValue/", new OrderDataStructureSaveConsolidatedShipmentEmissionValueParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SHI_CalculatedEmissionEstimate = SHI_CalculatedEmissionEstimate });
        }
        /// <summary>
        /// priceChanged, resourceChanged, routeChanged and lockedChanged are sent alongside the
        /// shipment values. This method does not derive them from the other arguments, so they must
        /// be set by the caller to match what actually differs.
        /// </summary>
        public DataSet SaveShipment(int OFF_Id, int SHI_Id, int SHI_DEL_Id, int SHI_DEL_Id_Consignment, int SHI_DEL_Id_StatisticsConsignment, int SHI_STS_Id, int SHI_STY_Id, int SHI_ADR_Id_From, int SHI_ADR_Id_To, int SHI_OFF_Id_Resource, int SHI_EMP_Id, int SHI_VHC_Id, int SHI_VHC_Id_Trailer, int SHI_WSE_Id, int SHI_SCO_Id, int SHI_ROU_OFF_Id, int SHI_ROU_Id, int SHI_PST_Id_ResourcePricing, int SHI_REG_Id, int SHI_TAX_Id, int SHI_CUR_Id, int SHI_TRA_Id, int SHI_FBO_Id, bool SHI_Locked, bool SHI_Trashed, bool SHI_Problem, bool SHI_ValidOrder, bool SHI_NotToBeCredited, bool SHI_ShipmentChecked, bool SHI_NoFuelExtra, bool SHI_NoCurrencyExtra, bool SHI_DoNotAutoConsign, int SHI_Order, int SHI_ShipmentTypeIndex, decimal? SHI_ManualPrice, decimal? SHI_SharingFactor, bool SHI_SharingFactorManualEdit, decimal? SHI_CustomerManualPrice, decimal? SHI_CancellationReduction, LocalDate? SHI_ShipmentDate, DateTime? SHI_EarliestPickupDateTime, DateTime? SHI_LatestPickupDateTime, DateTime? SHI_EarliestDeliveryDateTime, DateTime? SHI_LatestDeliveryDateTime, DateTime? SHI_LogPickupTime, DateTime? SHI_LogDeliveryTime, TTY_TimeType SHI_TTY_Id_EarliestPickupDate, TTY_TimeType SHI_TTY_Id_LatestPickupDate, TTY_TimeType SHI_TTY_Id_EarliestDeliveryDate, TTY_TimeType SHI_TTY_Id_LatestDeliveryDate, TTY_TimeType SHI_TTY_Id_EarliestPickupTime, TTY_TimeType SHI_TTY_Id_LatestPickupTime, TTY_TimeType SHI_TTY_Id_EarliestDeliveryTime, TTY_TimeType SHI_TTY_Id_LatestDeliveryTime, decimal? SHI_TimeMinutes, decimal? SHI_CustomerTimeMinutes, decimal? SHI_CalculatedTimeMinutes, decimal? SHI_CalculatedCustomerTimeMinutes, decimal? SHI_DrivingTimeMinutes, decimal? SHI_CalculatedDrivingTimeMinutes, decimal? SHI_DistanceKm, decimal? SHI_CalculatedDistanceKm, decimal? SHI_CustomerDistanceKM, decimal? SHI_CalculatedCustomerDistanceKM, decimal? SHI_OdometerStart, decimal? SHI_OdometerEnd, decimal? SHI_FuelUsageStart, decimal? SHI_FuelUsageEnd, decimal? SHI_AreaWeight, decimal? SHI_VolumeWeight, decimal? SHI_LoadMeterWeight, decimal? SHI_EmissionEstimate, decimal? SHI_CalculatedEmissionEstimate, decimal? SHI_ExtraDimension1Weight, decimal? SHI_ExtraDimension2Weight, decimal? SHI_ExtraDimension3Weight, decimal? SHI_ExtraDimension4Weight, decimal? SHI_ExtraDimension5Weight, decimal? SHI_TripCost, decimal SHI_Income, decimal SHI_IndirectIncome, decimal SHI_InternalIndirectIncome, decimal SHI_Cost, decimal SHI_IndirectCost, decimal SHI_InternalIndirectCost, decimal SHI_ResourceValue, decimal SHI_InternalIndirectResourceValue, bool SHI_MainShipment, decimal? SHI_MainShipmentDeductionShare, string SHI_SubcontractorResource, bool priceChanged, bool resourceChanged, bool routeChanged, bool lockedChanged, int EDT_Id, string SHI_Info)
        {
            // The eight TTY_TimeType arguments (Date and Time variants for earliest and latest
            // pickup and delivery) are non-nullable and sent as given. The four matching DateTime?
            // limits may be null. SHI_Income, the cost values and the resource values are plain
            // decimals, while SHI_TripCost and the estimates are nullable. EDT_Id and SHI_Info
            // come last in the argument list.
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveShipment/", new OrderDataStructureSaveShipmentParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SHI_DEL_Id = SHI_DEL_Id, SHI_DEL_Id_Consignment = SHI_DEL_Id_Consignment, SHI_DEL_Id_StatisticsConsignment = SHI_DEL_Id_StatisticsConsignment, SHI_STS_Id = SHI_STS_Id, SHI_STY_Id = SHI_STY_Id, SHI_ADR_Id_From = SHI_ADR_Id_From, SHI_ADR_Id_To = SHI_ADR_Id_To, SHI_OFF_Id_Resource = SHI_OFF_Id_Resource, SHI_EMP_Id = SHI_EMP_Id, SHI_VHC_Id = SHI_VHC_Id, SHI_VHC_Id_Trailer = SHI_VHC_Id_Trailer, SHI_WSE_Id = SHI_WSE_Id, SHI_SCO_Id = SHI_SCO_Id, SHI_ROU_OFF_Id = SHI_ROU_OFF_Id, SHI_ROU_Id = SHI_ROU_Id, SHI_PST_Id_ResourcePricing = SHI_PST_Id_ResourcePricing, SHI_REG_Id = SHI_REG_Id, SHI_TAX_Id = SHI_TAX_Id, SHI_CUR_Id = SHI_CUR_Id, SHI_TRA_Id = SHI_TRA_Id, SHI_FBO_Id = SHI_FBO_Id, SHI_Locked = SHI_Locked, SHI_Trashed = SHI_Trashed, SHI_Problem = SHI_Problem, SHI_ValidOrder = SHI_ValidOrder, SHI_NotToBeCredited = SHI_NotToBeCredited, SHI_ShipmentChecked = SHI_ShipmentChecked, SHI_NoFuelExtra = SHI_NoFuelExtra, SHI_NoCurrencyExtra = SHI_NoCurrencyExtra, SHI_DoNotAutoConsign = SHI_DoNotAutoConsign, SHI_Order = SHI_Order, SHI_ShipmentTypeIndex = SHI_ShipmentTypeIndex, SHI_ManualPrice = SHI_ManualPrice, SHI_SharingFactor = SHI_SharingFactor, SHI_SharingFactorManualEdit = SHI_SharingFactorManualEdit, SHI_CustomerManualPrice = SHI_CustomerManualPrice, SHI_CancellationReduction = SHI_CancellationReduction, SHI_ShipmentDate = SHI_ShipmentDate, SHI_EarliestPickupDateTime = SHI_EarliestPickupDateTime, SHI_LatestPickupDateTime = SHI_LatestPickupDateTime, SHI_EarliestDeliveryDateTime = SHI_EarliestDeliveryDateTime, SHI_LatestDeliveryDateTime = SHI_LatestDeliveryDateTime, SHI_LogPickupTime = SHI_LogPickupTime, SHI_LogDeliveryTime = SHI_LogDeliveryTime, SHI_TTY_Id_EarliestPickupDate = SHI_TTY_Id_EarliestPickupDate, SHI_TTY_Id_LatestPickupDate = SHI_TTY_Id_LatestPickupDate, SHI_TTY_Id_EarliestDeliveryDate = SHI_TTY_Id_EarliestDeliveryDate, SHI_TTY_Id_LatestDeliveryDate = SHI_TTY_Id_LatestDeliveryDate, SHI_TTY_Id_EarliestPickupTime = SHI_TTY_Id_EarliestPickupTime, SHI_TTY_Id_LatestPickupTime = SHI_TTY_Id_LatestPickupTime, SHI_TTY_Id_EarliestDeliveryTime = SHI_TTY_Id_EarliestDeliveryTime, SHI_TTY_Id_LatestDeliveryTime = SHI_TTY_Id_LatestDeliveryTime, SHI_TimeMinutes = SHI_TimeMinutes, SHI_CustomerTimeMinutes = SHI_CustomerTimeMinutes, SHI_CalculatedTimeMinutes = SHI_CalculatedTimeMinutes, SHI_CalculatedCustomerTimeMinutes = SHI_CalculatedCustomerTimeMinutes, SHI_DrivingTimeMinutes = SHI_DrivingTimeMinutes, SHI_CalculatedDrivingTimeMinutes = SHI_CalculatedDrivingTimeMinutes, SHI_DistanceKm = SHI_DistanceKm, SHI_CalculatedDistanceKm = SHI_CalculatedDistanceKm, SHI_CustomerDistanceKM = SHI_CustomerDistanceKM, SHI_CalculatedCustomerDistanceKM = SHI_CalculatedCustomerDistanceKM, SHI_OdometerStart = SHI_OdometerStart, SHI_OdometerEnd = SHI_OdometerEnd, SHI_FuelUsageStart = SHI_FuelUsageStart, SHI_FuelUsageEnd = SHI_FuelUsageEnd, SHI_AreaWeight = SHI_AreaWeight, SHI_VolumeWeight = SHI_VolumeWeight, SHI_LoadMeterWeight = SHI_LoadMeterWeight, SHI_EmissionEstimate = SHI_EmissionEstimate, SHI_CalculatedEmissionEstimate = SHI_CalculatedEmissionEstimate, SHI_ExtraDimension1Weight = SHI_ExtraDimension1Weight, SHI_ExtraDimension2Weight = SHI_ExtraDimension2Weight, SHI_ExtraDimension3Weight = SHI_ExtraDimension3Weight, SHI_ExtraDimension4Weight = SHI_ExtraDimension4Weight, SHI_ExtraDimension5Weight = SHI_ExtraDimension5Weight, SHI_TripCost = SHI_TripCost, SHI_Income = SHI_Income, SHI_IndirectIncome = SHI_IndirectIncome, SHI_InternalIndirectIncome = SHI_InternalIndirectIncome, SHI_Cost = SHI_Cost, SHI_IndirectCost = SHI_IndirectCost, SHI_InternalIndirectCost = SHI_InternalIndirectCost, SHI_ResourceValue = SHI_ResourceValue, SHI_InternalIndirectResourceValue = SHI_InternalIndirectResourceValue, SHI_MainShipment = SHI_MainShipment, SHI_MainShipmentDeductionShare = SHI_MainShipmentDeductionShare, SHI_SubcontractorResource = SHI_SubcontractorResource, priceChanged = priceChanged, resourceChanged = resourceChanged, routeChanged = routeChanged, lockedChanged = lockedChanged, EDT_Id = EDT_Id, SHI_Info = SHI_Info });
        }
        /// <summary>
        /// Sends six ids for one NRS_Id row and returns the DataSet from the call. No id is checked
        /// for zero here.
        /// </summary>
        public DataSet SaveNotificationRequestSelection(int OFF_Id, int NRS_Id, int NRS_NOR_Id, int NRS_DAT_Id, int NRS_POT_Id, int NRS_STS_Id, int NRS_QUS_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveNotificationRequestSelection/", new OrderDataStructureSaveNotificationRequestSelectionParameter(){ OFF_Id = OFF_Id, NRS_Id = NRS_Id, NRS_NOR_Id = NRS_NOR_Id, NRS_DAT_Id = NRS_DAT_Id, NRS_POT_Id = NRS_POT_Id, NRS_STS_Id = NRS_STS_Id, NRS_QUS_Id = NRS_QUS_Id });
        }
        /// <summary>
        /// FSF_OriginalFileName is the only value without the DEA_ prefix. DEA_ShowOnWeb and
        /// DEA_IncludeWithInvoice are bool? and can be sent as null, while DEA_NoExport is a plain
        /// bool. The int result is returned unchanged.
        /// </summary>
        public int SaveAttachment(int OFF_Id, int DEA_Id, int DEA_DEL_Id, int DEA_FSF_Id, int DEA_FFT_Id, string DEA_Comment, string DEA_TextData, bool DEA_NoExport, bool? DEA_ShowOnWeb, bool? DEA_IncludeWithInvoice, string DEA_OrderId, string DEA_FreightBill, string DEA_ExternalId, string DEA_PackageId, string FSF_OriginalFileName)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/SaveAttachment/", new OrderDataStructureSaveAttachmentParameter(){ OFF_Id = OFF_Id, DEA_Id = DEA_Id, DEA_DEL_Id = DEA_DEL_Id, DEA_FSF_Id = DEA_FSF_Id, DEA_FFT_Id = DEA_FFT_Id, DEA_Comment = DEA_Comment, DEA_TextData = DEA_TextData, DEA_NoExport = DEA_NoExport, DEA_ShowOnWeb = DEA_ShowOnWeb, DEA_IncludeWithInvoice = DEA_IncludeWithInvoice, DEA_OrderId = DEA_OrderId, DEA_FreightBill = DEA_FreightBill, DEA_ExternalId = DEA_ExternalId, DEA_PackageId = DEA_PackageId, FSF_OriginalFileName = FSF_OriginalFileName });
        }
        /// <summary>
        /// Carries a DAM_Id and a DEA_Id under the DAA_Id row, tying records from SaveDamage and
        /// SaveAttachment together. DeleteDamageAttachment removes the row by DAA_Id.
        /// </summary>
        public DataSet SaveDamageAttachment(int OFF_Id, int DAA_Id, int DAA_DAM_Id, int DAA_DEA_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDamageAttachment/", new OrderDataStructureSaveDamageAttachmentParameter(){ OFF_Id = OFF_Id, DAA_Id = DAA_Id, DAA_DAM_Id = DAA_DAM_Id, DAA_DEA_Id = DAA_DEA_Id });
        }
        /// <summary>
        /// Same shape as SaveDamageAttachment, but pairs DAP_DAM_Id with a package id.
        /// DeleteDamagePackage removes the row by DAP_Id.
        /// </summary>
        public DataSet SaveDamagePackage(int OFF_Id, int DAP_Id, int DAP_DAM_Id, int DAP_PAC_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDamagePackage/", new OrderDataStructureSaveDamagePackageParameter(){ OFF_Id = OFF_Id, DAP_Id = DAP_Id, DAP_DAM_Id = DAP_DAM_Id, DAP_PAC_Id = DAP_PAC_Id });
        }
        /// <summary>
        /// Besides the package and the proof-of-delivery id, it sends PPD_PSC_Id, so a scan id
        /// travels with the pairing. DeletePackagePOD takes only PPD_Id.
        /// </summary>
        public DataSet SavePackagePOD(int OFF_Id, int PPD_Id, int PPD_PAC_Id, int PPD_POD_Id, int PPD_PSC_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SavePackagePOD/", new OrderDataStructureSavePackagePODParameter(){ OFF_Id = OFF_Id, PPD_Id = PPD_Id, PPD_PAC_Id = PPD_PAC_Id, PPD_POD_Id = PPD_POD_Id, PPD_PSC_Id = PPD_PSC_Id });
        }
        /// <summary>
        /// Takes no package or delivery id; the POD_ values and coordinates are sent under UPP_Id.
        /// POO_Id, POT_Id and POT_Id_Sub appear here without the POD_ prefix that
        /// SaveProofOfDelivery uses for the same values.
        /// </summary>
        public DataSet SaveUnknownPackagePOD(int OFF_Id, int UPP_Id, int POO_Id, int POT_Id, int POT_Id_Sub, DateTime POD_DateTime, string POD_Name, string POD_Descr, string POD_Comment, string POD_Signature, decimal Latitude, decimal Longitude)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveUnknownPackagePOD/", new OrderDataStructureSaveUnknownPackagePODParameter(){ OFF_Id = OFF_Id, UPP_Id = UPP_Id, POO_Id = POO_Id, POT_Id = POT_Id, POT_Id_Sub = POT_Id_Sub, POD_DateTime = POD_DateTime, POD_Name = POD_Name, POD_Descr = POD_Descr, POD_Comment = POD_Comment, POD_Signature = POD_Signature, Latitude = Latitude, Longitude = Longitude });
        }
        /// <summary>
        /// Sends PDA_POD_Id and PDA_DEA_Id under PDA_Id. DeleteProofOfDeliveryAttachment reverses
        /// it by PDA_Id.
        /// </summary>
        public DataSet SaveProofOfDeliveryAttachment(int OFF_Id, int PDA_Id, int PDA_POD_Id, int PDA_DEA_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveProofOfDeliveryAttachment/", new OrderDataStructureSaveProofOfDeliveryAttachmentParameter(){ OFF_Id = OFF_Id, PDA_Id = PDA_Id, PDA_POD_Id = PDA_POD_Id, PDA_DEA_Id = PDA_DEA_Id });
        }
        /// <summary>
        /// Sends DGP_DGO_Id and DGP_PAC_Id under DGP_Id. No matching delete method exists in this
        /// class.
        /// </summary>
        public DataSet SaveDangerousGoodsPackage(int OFF_Id, int DGP_Id, int DGP_DGO_Id, int DGP_PAC_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveDangerousGoodsPackage/", new OrderDataStructureSaveDangerousGoodsPackageParameter(){ OFF_Id = OFF_Id, DGP_Id = DGP_Id, DGP_DGO_Id = DGP_DGO_Id, DGP_PAC_Id = DGP_PAC_Id });
        }
        /// <summary>
        /// Returns bool and sends text fields, references, extra ids and flags for one DEL_Id.
        /// DEL_IncludeInStatistics is the only nullable flag; DEL_ValidOrder and
        /// DEL_ReadyForInvoicing are plain bool here, unlike in AddSubOrderConsolidation.
        /// </summary>
        public bool UpdateDelivery(int OFF_Id, int DEL_Id, int USR_Id, int DEL_TRA_Id, int DEL_TFR_Id, string DEL_ProjectNumber, string DEL_GoodsType, string DEL_Text, string DEL_ExtraText, string DEL_SenderInstruction, string DEL_ExternalMessage, string DEL_FreightBill, string DEL_SenderReference, string DEL_ReceiverReference, string DEL_ExtraId1, string DEL_ExtraId2, string DEL_ExtraId3, string DEL_ExtraId4, string DEL_ExtraId5, bool DEL_ValidOrder, bool DEL_ReadyForInvoicing, bool DEL_NotToBeCredited, bool DEL_ExcludeFromTimeFailure, bool DEL_HideUntilScanned, string DEL_TimeFailureComment, bool? DEL_IncludeInStatistics)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateDelivery/", new OrderDataStructureUpdateDeliveryParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, USR_Id = USR_Id, DEL_TRA_Id = DEL_TRA_Id, DEL_TFR_Id = DEL_TFR_Id, DEL_ProjectNumber = DEL_ProjectNumber, DEL_GoodsType = DEL_GoodsType, DEL_Text = DEL_Text, DEL_ExtraText = DEL_ExtraText, DEL_SenderInstruction = DEL_SenderInstruction, DEL_ExternalMessage = DEL_ExternalMessage, DEL_FreightBill = DEL_FreightBill, DEL_SenderReference = DEL_SenderReference, DEL_ReceiverReference = DEL_ReceiverReference, DEL_ExtraId1 = DEL_ExtraId1, DEL_ExtraId2 = DEL_ExtraId2, DEL_ExtraId3 = DEL_ExtraId3, DEL_ExtraId4 = DEL_ExtraId4, DEL_ExtraId5 = DEL_ExtraId5, DEL_ValidOrder = DEL_ValidOrder, DEL_ReadyForInvoicing = DEL_ReadyForInvoicing, DEL_NotToBeCredited = DEL_NotToBeCredited, DEL_ExcludeFromTimeFailure = DEL_ExcludeFromTimeFailure, DEL_HideUntilScanned = DEL_HideUntilScanned, DEL_TimeFailureComment = DEL_TimeFailureComment, DEL_IncludeInStatistics = DEL_IncludeInStatistics });
        }
        /// <summary>
        /// SHI_SharingFactor is a plain decimal here but decimal? in SaveShipment, so a caller
        /// reusing a SaveShipment value must replace null with a number. SHI_ManualPrice,
        /// SHI_MainShipmentDeductionShare and SHI_ShipmentDate stay nullable.
        /// </summary>
        public bool UpdateShipment(int OFF_Id, int SHI_Id, int USR_Id, int SHI_DEL_Id_Consignment, int SHI_DEL_Id_StatisticsConsignment, int SHI_OFF_Id_Resource, int SHI_EMP_Id, int SHI_VHC_Id, int SHI_WSE_Id, int SHI_SCO_Id, int SHI_PST_Id_ResourcePricing, decimal? SHI_ManualPrice, decimal SHI_SharingFactor, bool SHI_SharingFactorManualEdit, bool SHI_ValidOrder, bool SHI_NotToBeCredited, bool SHI_NoFuelExtra, bool SHI_NoCurrencyExtra, bool SHI_DoNotAutoConsign, bool SHI_MainShipment, decimal? SHI_MainShipmentDeductionShare, LocalDate? SHI_ShipmentDate)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateShipment/", new OrderDataStructureUpdateShipmentParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id, USR_Id = USR_Id, SHI_DEL_Id_Consignment = SHI_DEL_Id_Consignment, SHI_DEL_Id_StatisticsConsignment = SHI_DEL_Id_StatisticsConsignment, SHI_OFF_Id_Resource = SHI_OFF_Id_Resource, SHI_EMP_Id = SHI_EMP_Id, SHI_VHC_Id = SHI_VHC_Id, SHI_WSE_Id = SHI_WSE_Id, SHI_SCO_Id = SHI_SCO_Id, SHI_PST_Id_ResourcePricing = SHI_PST_Id_ResourcePricing, SHI_ManualPrice = SHI_ManualPrice, SHI_SharingFactor = SHI_SharingFactor, SHI_SharingFactorManualEdit = SHI_SharingFactorManualEdit, SHI_ValidOrder = SHI_ValidOrder, SHI_NotToBeCredited = SHI_NotToBeCredited, SHI_NoFuelExtra = SHI_NoFuelExtra, SHI_NoCurrencyExtra = SHI_NoCurrencyExtra, SHI_DoNotAutoConsign = SHI_DoNotAutoConsign, SHI_MainShipment = SHI_MainShipment, SHI_MainShipmentDeductionShare = SHI_MainShipmentDeductionShare, SHI_ShipmentDate = SHI_ShipmentDate });
        }
        /// <summary>
        /// Sends only ADR_Info, ADR_SharingFactor, ADR_ManualResourcePrice and ADR_ManualEdit for
        /// an existing ADR_Id; none of the address lines or coordinates that SaveAddress carries
        /// are part of this call.
        /// </summary>
        public bool UpdateAddress(int OFF_Id, int ADR_Id, string ADR_Info, decimal? ADR_SharingFactor, decimal? ADR_ManualResourcePrice, bool ADR_ManualEdit)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateAddress/", new OrderDataStructureUpdateAddressParameter(){ OFF_Id = OFF_Id, ADR_Id = ADR_Id, ADR_Info = ADR_Info, ADR_SharingFactor = ADR_SharingFactor, ADR_ManualResourcePrice = ADR_ManualResourcePrice, ADR_ManualEdit = ADR_ManualEdit });
        }
        /// <summary>
        /// RCU_CreditPart is a plain decimal, and the two ManualEdit flags are sent as given.
        /// Unlike SaveResourceCreditingUnit, this method takes separate fields instead of the model
        /// and returns the bool from the call.
        /// </summary>
        public bool UpdateResourceCreditingUnit(int OFF_Id, int RCU_Id, int RCU_RCS_Id, int RCU_OFF_Id_Resource, int RCU_EMP_Id, int RCU_SCO_Id, int RCU_VHC_Id, int RCU_WSE_Id, decimal RCU_CreditPart, bool RCU_ManualEditResource, bool RCU_ManualEditCreditPart)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateResourceCreditingUnit/", new OrderDataStructureUpdateResourceCreditingUnitParameter(){ OFF_Id = OFF_Id, RCU_Id = RCU_Id, RCU_RCS_Id = RCU_RCS_Id, RCU_OFF_Id_Resource = RCU_OFF_Id_Resource, RCU_EMP_Id = RCU_EMP_Id, RCU_SCO_Id = RCU_SCO_Id, RCU_VHC_Id = RCU_VHC_Id, RCU_WSE_Id = RCU_WSE_Id, RCU_CreditPart = RCU_CreditPart, RCU_ManualEditResource = RCU_ManualEditResource, RCU_ManualEditCreditPart = RCU_ManualEditCreditPart });
        }
        /// <summary>
        /// Sends a single string for SHI_Id; a null SHI_ExternalId is forwarded as null.
        /// GetOrderByShipmentExternalId looks an order up by the same value.
        /// </summary>
        public bool UpdateExternalId(int OFF_Id, int SHI_Id, string SHI_ExternalId)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateExternalId/", new OrderDataStructureUpdateExternalIdParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SHI_ExternalId = SHI_ExternalId });
        }
        /// <summary>
        /// Sends only DEL_ExtraText for DEL_Id, whereas UpdateDelivery sends DEL_ExtraText together
        /// with many other fields.
        /// </summary>
        public bool UpdateInternalExtraMessage(int OFF_Id, int DEL_Id, string DEL_ExtraText)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateInternalExtraMessage/", new OrderDataStructureUpdateInternalExtraMessageParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, DEL_ExtraText = DEL_ExtraText });
        }
        /// <summary>
        /// Sends only SHI_SubcontractorResource, the same field that SaveShipment carries among its
        /// many arguments.
        /// </summary>
        public bool UpdateSubcontractorResource(int OFF_Id, int SHI_Id, string SHI_SubcontractorResource)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateSubcontractorResource/", new OrderDataStructureUpdateSubcontractorResourceParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SHI_SubcontractorResource = SHI_SubcontractorResource });
        }
        /// <summary>
        /// Sends both SCO_Id_Previous and SCO_Id_Current without comparing them. Equal ids are
        /// therefore still sent, and deciding whether anything changed is left to whatever handles
        /// the call.
        /// </summary>
        public bool UpdateShipmentResourceSync(int OFF_Id, int SHI_Id, int SCO_Id_Previous, int SCO_Id_Current, int USR_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateShipmentResourceSync/", new OrderDataStructureUpdateShipmentResourceSyncParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id, SCO_Id_Previous = SCO_Id_Previous, SCO_Id_Current = SCO_Id_Current, USR_Id = USR_Id });
        }
        /// <summary>
        /// The batch form of UpdateShipmentResourceSync. It takes no separate OFF_Id and returns
        /// one bool for the whole list. An empty or null list is forwarded as is.
        /// </summary>
        public bool UpdateShipmentsResourceSync(List<UpdateShipmentsResourceSyncParameters> parameters)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateShipmentsResourceSync/", new OrderDataStructureUpdateShipmentsResourceSyncParameter(){ parameters = parameters });
        }
        /// <summary>
        /// The Delete methods from here to DeleteLock share one shape. Each sends OFF_Id and the
        /// row id under its own prefix and returns the bool from the call; DeletePackage also sends
        /// EDT_Id.
        /// </summary>
        public bool DeleteShipmentExtraResource(int OFF_Id, int SER_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteShipmentExtraResource/", new OrderDataStructureDeleteShipmentExtraResourceParameter(){ OFF_Id = OFF_Id, SER_Id = SER_Id });
        }
        public bool DeleteDeliveryCorrection(int OFF_Id, int DCO_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDeliveryCorrection/", new OrderDataStructureDeleteDeliveryCorrectionParameter(){ OFF_Id = OFF_Id, DCO_Id = DCO_Id });
        }
        public bool DeleteDamage(int OFF_Id, int DAM_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDamage/", new OrderDataStructureDeleteDamageParameter(){ OFF_Id = OFF_Id, DAM_Id = DAM_Id });
        }
        public bool DeleteGoodsItem(int OFF_Id, int GOI_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteGoodsItem/", new OrderDataStructureDeleteGoodsItemParameter(){ OFF_Id = OFF_Id, GOI_Id = GOI_Id });
        }
        public bool DeleteAttachment(int OFF_Id, int DEA_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteAttachment/", new OrderDataStructureDeleteAttachmentParameter(){ OFF_Id = OFF_Id, DEA_Id = DEA_Id });
        }
        /// <summary>
        /// The only delete that also sends EDT_Id, matching the EDT_Id that SavePackage carries.
        /// </summary>
        public bool DeletePackage(int OFF_Id, int PAC_Id, int EDT_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeletePackage/", new OrderDataStructureDeletePackageParameter(){ OFF_Id = OFF_Id, PAC_Id = PAC_Id, EDT_Id = EDT_Id });
        }
        /// <summary>
        /// Takes DEL_Id instead of a single PAC_Id, so one call covers a delivery's packages,
        /// whereas DeletePackage targets one PAC_Id.
        /// </summary>
        public bool DeleteDeliveryPackages(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDeliveryPackages/", new OrderDataStructureDeleteDeliveryPackagesParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Removes a proof-of-delivery record by POD_Id. The package pairing and attachment rows
        /// have their own deletes, DeletePackagePOD and DeleteProofOfDeliveryAttachment, and this
        /// method does not call them.
        /// </summary>
        public bool DeletePod(int OFF_Id, int POD_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeletePod/", new OrderDataStructureDeletePodParameter(){ OFF_Id = OFF_Id, POD_Id = POD_Id });
        }
        public bool DeletePackagePOD(int OFF_Id, int PPD_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeletePackagePOD/", new OrderDataStructureDeletePackagePODParameter(){ OFF_Id = OFF_Id, PPD_Id = PPD_Id });
        }
        public bool DeleteProofOfDeliveryAttachment(int OFF_Id, int PDA_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteProofOfDeliveryAttachment/", new OrderDataStructureDeleteProofOfDeliveryAttachmentParameter(){ OFF_Id = OFF_Id, PDA_Id = PDA_Id });
        }
        public bool DeleteDamageAttachment(int OFF_Id, int DAA_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDamageAttachment/", new OrderDataStructureDeleteDamageAttachmentParameter(){ OFF_Id = OFF_Id, DAA_Id = DAA_Id });
        }
        public bool DeleteDamagePackage(int OFF_Id, int DAP_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDamagePackage/", new OrderDataStructureDeleteDamagePackageParameter(){ OFF_Id = OFF_Id, DAP_Id = DAP_Id });
        }
        /// <summary>
        /// Takes PWC_Id, while SavePackageWeightCorrection takes a model; this id is the one to
        /// pass when removing such a correction here.
        /// </summary>
        public bool DeletePackageWeightCorrection(int OFF_Id, int PWC_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeletePackageWeightCorrection/", new OrderDataStructureDeletePackageWeightCorrectionParameter(){ OFF_Id = OFF_Id, PWC_Id = PWC_Id });
        }
        public bool DeletePackageScan(int OFF_Id, int PSC_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeletePackageScan/", new OrderDataStructureDeletePackageScanParameter(){ OFF_Id = OFF_Id, PSC_Id = PSC_Id });
        }
        public bool DeleteFreightBillScan(int OFF_Id, int FBS_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteFreightBillScan/", new OrderDataStructureDeleteFreightBillScanParameter(){ OFF_Id = OFF_Id, FBS_Id = FBS_Id });
        }
        public bool DeleteDeliveryAddService(int OFF_Id, int PAS_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDeliveryAddService/", new OrderDataStructureDeleteDeliveryAddServiceParameter(){ OFF_Id = OFF_Id, PAS_Id = PAS_Id });
        }
        /// <summary>
        /// Removes by RCU_Id. SaveResourceCreditingUnit and UpdateResourceCreditingUnit are the
        /// create and update sides.
        /// </summary>
        public bool DeleteResourceCreditingUnit(int OFF_Id, int RCU_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteResourceCreditingUnit/", new OrderDataStructureDeleteResourceCreditingUnitParameter(){ OFF_Id = OFF_Id, RCU_Id = RCU_Id });
        }
        public bool DeleteDeliveryExpense(int OFF_Id, int PEX_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDeliveryExpense/", new OrderDataStructureDeleteDeliveryExpenseParameter(){ OFF_Id = OFF_Id, PEX_Id = PEX_Id });
        }
        public bool DeleteDeliveryDirectExpense(int OFF_Id, int DEX_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDeliveryDirectExpense/", new OrderDataStructureDeleteDeliveryDirectExpenseParameter(){ OFF_Id = OFF_Id, DEX_Id = DEX_Id });
        }
        public bool DeleteDeliveryPriceItem(int OFF_Id, int PIT_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteDeliveryPriceItem/", new OrderDataStructureDeleteDeliveryPriceItemParameter(){ OFF_Id = OFF_Id, PIT_Id = PIT_Id });
        }
        /// <summary>
        /// Example: DeleteLock(3, 17) calls RestCall&lt;bool&gt; on
        /// "/OrdersOrderDataStructure/DeleteLock/" with OFF_Id = 3 and LOC_Id = 17. It returns the
        /// bool that call produces.
        /// </summary>
        public bool DeleteLock(int OFF_Id, int LOC_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteLock/", new OrderDataStructureDeleteLockParameter(){ OFF_Id = OFF_Id, LOC_Id = LOC_Id });
        }
        /// <summary>
        /// Returns the Delivery produced by the call for SHI_Id. This method does not check the
        /// result, so a caller must handle whatever RestCall returns when nothing matches.
        /// </summary>
        public Delivery GetOrderByShipmentId(int OFF_Id, int SHI_Id)
        {
            return _callerBase.RestCall<Delivery>("/OrdersOrderDataStructure/GetOrderByShipmentId/", new OrderDataStructureGetOrderByShipmentIdParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id });
        }
        /// <summary>
        /// FromOrderDate, EDT_DuplicateUpdateDays and EDT_AllowUpdateOfTrashedOrderSec are nullable
        /// and are sent as null when not given. CheckExternalIdExists takes a similar set of ids
        /// but requires EDT_DuplicateUpdateDays as a plain int.
        /// </summary>
        public Delivery GetOrderByExternalId(int OFF_Id, int EDT_Id, string DEL_ExternalId, string DEL_ExternalSubId, string CUS_Guid, DateTime? FromOrderDate, int? EDT_DuplicateUpdateDays, int? EDT_AllowUpdateOfTrashedOrderSec)
        {
            return _callerBase.RestCall<Delivery>("/OrdersOrderDataStructure/GetOrderByExternalId/", new OrderDataStructureGetOrderByExternalIdParameter(){ OFF_Id = OFF_Id, EDT_Id = EDT_Id, DEL_ExternalId = DEL_ExternalId, DEL_ExternalSubId = DEL_ExternalSubId, CUS_Guid = CUS_Guid, FromOrderDate = FromOrderDate, EDT_DuplicateUpdateDays = EDT_DuplicateUpdateDays, EDT_AllowUpdateOfTrashedOrderSec = EDT_AllowUpdateOfTrashedOrderSec });
        }
        /// <summary>
        /// Returns an int rather than a Delivery, taking the attachment by its DEA_Guid string
        /// instead of a DEA_Id.
        /// </summary>
        public int GetOrderByAttachmentGuid(int OFF_Id, string DEA_Guid)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/GetOrderByAttachmentGuid/", new OrderDataStructureGetOrderByAttachmentGuidParameter(){ OFF_Id = OFF_Id, DEA_Guid = DEA_Guid });
        }
        /// <summary>
        /// Looks an order up by SHI_ExternalId, the same value UpdateExternalId writes.
        /// </summary>
        public Delivery GetOrderByShipmentExternalId(int OFF_Id, string SHI_ExternalId)
        {
            return _callerBase.RestCall<Delivery>("/OrdersOrderDataStructure/GetOrderByShipmentExternalId/", new OrderDataStructureGetOrderByShipmentExternalIdParameter(){ OFF_Id = OFF_Id, SHI_ExternalId = SHI_ExternalId });
        }
        /// <summary>
        /// EDT_DuplicateUpdateDays is int? here, but a plain int in CheckFreightBillExists. A
        /// caller moving a value between the two must choose a number for the null case.
        /// </summary>
        public Delivery GetOrderByFreightBill(int OFF_Id, int CUS_Id, string DEL_FreightBill, int? EDT_DuplicateUpdateDays)
        {
            return _callerBase.RestCall<Delivery>("/OrdersOrderDataStructure/GetOrderByFreightBill/", new OrderDataStructureGetOrderByFreightBillParameter(){ OFF_Id = OFF_Id, CUS_Id = CUS_Id, DEL_FreightBill = DEL_FreightBill, EDT_DuplicateUpdateDays = EDT_DuplicateUpdateDays });
        }
        /// <summary>
        /// Looks an order up by the PAC_PackageId string, sending EDT_DuplicateUpdateDays as int?.
        /// </summary>
        public Delivery GetOrderByPackageId(int OFF_Id, string PAC_PackageId, int? EDT_DuplicateUpdateDays)
        {
            return _callerBase.RestCall<Delivery>("/OrdersOrderDataStructure/GetOrderByPackageId/", new OrderDataStructureGetOrderByPackageIdParameter(){ OFF_Id = OFF_Id, PAC_PackageId = PAC_PackageId, EDT_DuplicateUpdateDays = EDT_DuplicateUpdateDays });
        }
        /// <summary>
        /// Sends OFF_Id together with a list of OfficeIdAndId values and the includeExtraData flag.
        /// The list is passed as given, so an empty list goes out empty and no filtering or
        /// deduplication happens here.
        /// </summary>
        public List<Delivery> GetOrders(int OFF_Id, List<OfficeIdAndId> ids, bool includeExtraData)
        {
            return _callerBase.RestCall<List<Delivery>>("/OrdersOrderDataStructure/GetOrders/", new OrderDataStructureGetOrdersParameter(){ OFF_Id = OFF_Id, ids = ids, includeExtraData = includeExtraData });
        }
        /// <summary>
        /// Takes an INH_Id and returns the list of Delivery produced by the call.
        /// </summary>
        public List<Delivery> GetInvoiceDeliveries(int OFF_Id, int INH_Id)
        {
            return _callerBase.RestCall<List<Delivery>>("/OrdersOrderDataStructure/GetInvoiceDeliveries/", new OrderDataStructureGetInvoiceDeliveriesParameter(){ OFF_Id = OFF_Id, INH_Id = INH_Id });
        }
        /// <summary>
        /// Reads the orders tied to DEL_Id by consolidation, the same relation that
        /// AddSubOrderConsolidation and RemoveSubOrderConsolidation change.
        /// </summary>
        public List<Delivery> GetSubOrdersConsolidation(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<List<Delivery>>("/OrdersOrderDataStructure/GetSubOrdersConsolidation/", new OrderDataStructureGetSubOrdersConsolidationParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Same shape as GetSubOrdersConsolidation, but on the consignment route, returning a
        /// List&lt;Delivery&gt; for DEL_Id.
        /// </summary>
        public List<Delivery> GetConsignmentChildOrders(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<List<Delivery>>("/OrdersOrderDataStructure/GetConsignmentChildOrders/", new OrderDataStructureGetConsignmentChildOrdersParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Sends two parallel address sets, suffixed _From and _To, with CNT_Id, CUS_Id, SHI_STY_Id
        /// and a non-nullable LocalDate. The address strings are not trimmed or normalised here, so
        /// they are compared as whatever the caller passes. The int result is returned as is.
        /// </summary>
        public int GetMatchingConsignment(int OFF_Id, int CNT_Id, int CUS_Id, int SHI_STY_Id, LocalDate DEL_OrderDate, string ADR_AddrLine1_From, string ADR_Street_From, string ADR_StreetNo_From, string ADR_ZipCode_From, string ADR_City_From, string ADR_AddrLine1_To, string ADR_Street_To, string ADR_StreetNo_To, string ADR_ZipCode_To, string ADR_City_To)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/GetMatchingConsignment/", new OrderDataStructureGetMatchingConsignmentParameter(){ OFF_Id = OFF_Id, CNT_Id = CNT_Id, CUS_Id = CUS_Id, SHI_STY_Id = SHI_STY_Id, DEL_OrderDate = DEL_OrderDate, ADR_AddrLine1_From = ADR_AddrLine1_From, ADR_Street_From = ADR_Street_From, ADR_StreetNo_From = ADR_StreetNo_From, ADR_ZipCode_From = ADR_ZipCode_From, ADR_City_From = ADR_City_From, ADR_AddrLine1_To = ADR_AddrLine1_To, ADR_Street_To = ADR_Street_To, ADR_StreetNo_To = ADR_StreetNo_To, ADR_ZipCode_To = ADR_ZipCode_To, ADR_City_To = ADR_City_To });
        }
        /// <summary>
        /// Returns an Address model, whereas SaveAddress returns a DataSet.
        /// </summary>
        public Address GetAddress(int OFF_Id, int ADR_Id)
        {
            return _callerBase.RestCall<Address>("/OrdersOrderDataStructure/GetAddress/", new OrderDataStructureGetAddressParameter(){ OFF_Id = OFF_Id, ADR_Id = ADR_Id });
        }
        /// <summary>
        /// Returns the int from the call for DEL_Id; this method does no depth arithmetic.
        /// </summary>
        public int GetSpawnDepth(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/GetSpawnDepth/", new OrderDataStructureGetSpawnDepthParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Reads a record by DEA_Id as a DataSet. GetOrderByAttachmentGuid works from a guid string
        /// instead.
        /// </summary>
        public DataSet GetAttachment(int OFF_Id, int DEA_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetAttachment/", new OrderDataStructureGetAttachmentParameter(){ OFF_Id = OFF_Id, DEA_Id = DEA_Id });
        }
        public DataSet GetDamage(int OFF_Id, int DAM_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetDamage/", new OrderDataStructureGetDamageParameter(){ OFF_Id = OFF_Id, DAM_Id = DAM_Id });
        }
        public DataSet GetGoodsItem(int OFF_Id, int GOI_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetGoodsItem/", new OrderDataStructureGetGoodsItemParameter(){ OFF_Id = OFF_Id, GOI_Id = GOI_Id });
        }
        public DataSet GetDeliveryLooseItemBalance(int OFF_Id, int DLB_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetDeliveryLooseItemBalance/", new OrderDataStructureGetDeliveryLooseItemBalanceParameter(){ OFF_Id = OFF_Id, DLB_Id = DLB_Id });
        }
        /// <summary>
        /// The one method whose parameter object holds only DEL_Id with no OFF_Id, so it can be
        /// called before an OFF_Id for the order is known.
        /// </summary>
        public int GetOffice(int DEL_Id)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/GetOffice/", new OrderDataStructureGetOfficeParameter(){ DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Returns one PriceItem model for PIT_Id. SavePriceItem and UpdatePriceItem are the write
        /// side.
        /// </summary>
        public PriceItem GetPriceItem(int OFF_Id, int PIT_Id)
        {
            return _callerBase.RestCall<PriceItem>("/OrdersOrderDataStructure/GetPriceItem/", new OrderDataStructureGetPriceItemParameter(){ OFF_Id = OFF_Id, PIT_Id = PIT_Id });
        }
        /// <summary>
        /// Takes PIT_PIT_Id, the same name SavePriceItem sends, and returns the matching items as a
        /// List&lt;PriceItem&gt;.
        /// </summary>
        public List<PriceItem> GetSubPriceItems(int OFF_Id, int PIT_PIT_Id)
        {
            return _callerBase.RestCall<List<PriceItem>>("/OrdersOrderDataStructure/GetSubPriceItems/", new OrderDataStructureGetSubPriceItemsParameter(){ OFF_Id = OFF_Id, PIT_PIT_Id = PIT_PIT_Id });
        }
        /// <summary>
        /// Returns a Package model, while SavePackage returns a DataSet.
        /// </summary>
        public Package GetPackage(int OFF_Id, int PAC_Id)
        {
            return _callerBase.RestCall<Package>("/OrdersOrderDataStructure/GetPackage/", new OrderDataStructureGetPackageParameter(){ OFF_Id = OFF_Id, PAC_Id = PAC_Id });
        }
        /// <summary>
        /// Sends four ids and returns the DataSet unopened.
        /// </summary>
        public DataSet GetReports(int OFF_Id, int CUS_Id, int CRE_Id, int PST_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetReports/", new OrderDataStructureGetReportsParameter(){ OFF_Id = OFF_Id, CUS_Id = CUS_Id, CRE_Id = CRE_Id, PST_Id = PST_Id });
        }
        /// <summary>
        /// Sends DLO_OrderChanged and DLO_OrderViewed as separate flags, with DDL_Id and
        /// callingSource. GetDeliveryLogs reads the DeliveryLog entries back.
        /// </summary>
        public bool LogDelivery(int OFF_Id, int DEL_Id, int DDL_Id, int USR_Id, bool DLO_OrderChanged, bool DLO_OrderViewed, string callingSource)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/LogDelivery/", new OrderDataStructureLogDeliveryParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, DDL_Id = DDL_Id, USR_Id = USR_Id, DLO_OrderChanged = DLO_OrderChanged, DLO_OrderViewed = DLO_OrderViewed, callingSource = callingSource });
        }
        /// <summary>
        /// The shipment form of LogDelivery. It has no viewed flag and no DDL_Id, only
        /// DLO_OrderChanged and callingSource.
        /// </summary>
        public bool LogShipment(int OFF_Id, int SHI_Id, int USR_Id, bool DLO_OrderChanged, string callingSource)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/LogShipment/", new OrderDataStructureLogShipmentParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id, USR_Id = USR_Id, DLO_OrderChanged = DLO_OrderChanged, callingSource = callingSource });
        }
        /// <summary>
        /// ExcludeDEL_Id is sent beside DEL_Id. This method performs no weight calculation itself;
        /// the figures come back in the DataSet.
        /// </summary>
        public DataSet CalcCollectionFreightWeights(int OFF_Id, int DEL_Id, int ExcludeDEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/CalcCollectionFreightWeights/", new OrderDataStructureCalcCollectionFreightWeightsParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, ExcludeDEL_Id = ExcludeDEL_Id });
        }
        /// <summary>
        /// Returns a DataSet for DEL_Id; GetConsignmentAddressData uses the same two ids on a
        /// separate route.
        /// </summary>
        public DataSet GetConsignmentData(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetConsignmentData/", new OrderDataStructureGetConsignmentDataParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        public DataSet GetConsignmentAddressData(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetConsignmentAddressData/", new OrderDataStructureGetConsignmentAddressDataParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Adds CNT_Id to OFF_Id and DEL_Id, and returns the DataSet from the call.
        /// </summary>
        public DataSet GetConsignmentPODs(int OFF_Id, int DEL_Id, int CNT_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetConsignmentPODs/", new OrderDataStructureGetConsignmentPODsParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, CNT_Id = CNT_Id });
        }
        /// <summary>
        /// Sends DEL_Id and PIT_Id together and returns the bool from the call.
        /// </summary>
        public bool UpdateInvoiceValidity(int OFF_Id, int DEL_Id, int PIT_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateInvoiceValidity/", new OrderDataStructureUpdateInvoiceValidityParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, PIT_Id = PIT_Id });
        }
        /// <summary>
        /// Takes a PST_Id and returns a DataSet of candidates. Nothing is saved by this call from
        /// this side.
        /// </summary>
        public DataSet GetResourceCreditingCandidates(int OFF_Id, int PST_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetResourceCreditingCandidates/", new OrderDataStructureGetResourceCreditingCandidatesParameter(){ OFF_Id = OFF_Id, PST_Id = PST_Id });
        }
        /// <summary>
        /// Sends six row ids (DEL, PAS, PEX, DEX, PIT and DCO) together with the prices list. No id
        /// is chosen or zeroed here, so the caller decides which are set. An empty list is
        /// forwarded as empty.
        /// </summary>
        public bool ArchiveOldAndSaveNewPrices(int OFF_Id, int DEL_Id, int PAS_Id, int PEX_Id, int DEX_Id, int PIT_Id, int DCO_Id, List<Price> prices)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/ArchiveOldAndSaveNewPrices/", new OrderDataStructureArchiveOldAndSaveNewPricesParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, PAS_Id = PAS_Id, PEX_Id = PEX_Id, DEX_Id = DEX_Id, PIT_Id = PIT_Id, DCO_Id = DCO_Id, prices = prices });
        }
        /// <summary>
        /// Sends PRI_RPC_Id for PRI_Id and returns the int from the call.
        /// </summary>
        public int UpdatePrice(int OFF_Id, int PRI_Id, int PRI_RPC_Id)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/UpdatePrice/", new OrderDataStructureUpdatePriceParameter(){ OFF_Id = OFF_Id, PRI_Id = PRI_Id, PRI_RPC_Id = PRI_RPC_Id });
        }
        /// <summary>
        /// Sends a prices list for RCU_Id, as ArchiveOldAndSaveNewPrices does for other rows.
        /// </summary>
        public bool SaveCreditingUnitPrices(int OFF_Id, int RCU_Id, List<Price> prices)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/SaveCreditingUnitPrices/", new OrderDataStructureSaveCreditingUnitPricesParameter(){ OFF_Id = OFF_Id, RCU_Id = RCU_Id, prices = prices });
        }
        /// <summary>
        /// Sends one RPU_RPT_Id with the same six kinds of row ids as ArchiveOldAndSaveNewPrices,
        /// prefixed RPU_. The DataSet result is returned unopened.
        /// </summary>
        public DataSet GetOrCreateReferencePricingUnit(int OFF_Id, int RPU_RPT_Id, int RPU_DEL_Id, int RPU_PAS_Id, int RPU_PEX_Id, int RPU_PIT_Id, int RPU_DCO_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetOrCreateReferencePricingUnit/", new OrderDataStructureGetOrCreateReferencePricingUnitParameter(){ OFF_Id = OFF_Id, RPU_RPT_Id = RPU_RPT_Id, RPU_DEL_Id = RPU_DEL_Id, RPU_PAS_Id = RPU_PAS_Id, RPU_PEX_Id = RPU_PEX_Id, RPU_PIT_Id = RPU_PIT_Id, RPU_DCO_Id = RPU_DCO_Id });
        }
        /// <summary>
        /// Sends a name for CRE_CUS_Id; no trimming or uniqueness check happens here.
        /// </summary>
        public DataSet SaveCustomerReference(int OFF_Id, int CRE_CUS_Id, string CRE_Name)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveCustomerReference/", new OrderDataStructureSaveCustomerReferenceParameter(){ OFF_Id = OFF_Id, CRE_CUS_Id = CRE_CUS_Id, CRE_Name = CRE_Name });
        }
        /// <summary>
        /// Sends a customer project's name and address fields. Unlike SaveAddress, there are no
        /// coordinates or time values.
        /// </summary>
        public DataSet SaveCustomerProject(int OFF_Id, int CPR_CUS_Id, string CPR_Name, int CPR_COU_Id, string CPR_Company, string CPR_AddrLine1, string CPR_AddrLine2, string CPR_AddrLine3, string CPR_Street, string CPR_StreetNo, string CPR_ZipCode, string CPR_City, string CPR_State, string CPR_EntreCode, string CPR_Phone1, string CPR_FaxNo)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveCustomerProject/", new OrderDataStructureSaveCustomerProjectParameter(){ OFF_Id = OFF_Id, CPR_CUS_Id = CPR_CUS_Id, CPR_Name = CPR_Name, CPR_COU_Id = CPR_COU_Id, CPR_Company = CPR_Company, CPR_AddrLine1 = CPR_AddrLine1, CPR_AddrLine2 = CPR_AddrLine2, CPR_AddrLine3 = CPR_AddrLine3, CPR_Street = CPR_Street, CPR_StreetNo = CPR_StreetNo, CPR_ZipCode = CPR_ZipCode, CPR_City = CPR_City, CPR_State = CPR_State, CPR_EntreCode = CPR_EntreCode, CPR_Phone1 = CPR_Phone1, CPR_FaxNo = CPR_FaxNo });
        }
        /// <summary>
        /// Sends CPN_Name with both CPN_CUS_Id and CPN_CPR_Id.
        /// </summary>
        public DataSet SaveCustomerProjectNumber(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id, string CPN_Name)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/SaveCustomerProjectNumber/", new OrderDataStructureSaveCustomerProjectNumberParameter(){ OFF_Id = OFF_Id, CPN_CUS_Id = CPN_CUS_Id, CPN_CPR_Id = CPN_CPR_Id, CPN_Name = CPN_Name });
        }
        /// <summary>
        /// The only method here returning a string. Whatever the call yields, including null, is
        /// returned unchanged.
        /// </summary>
        public string GetFreightBillNumber(int OFF_Id, int CUS_Id, int PST_Id, int PCA_Id)
        {
            return _callerBase.RestCall<string>("/OrdersOrderDataStructure/GetFreightBillNumber/", new OrderDataStructureGetFreightBillNumberParameter(){ OFF_Id = OFF_Id, CUS_Id = CUS_Id, PST_Id = PST_Id, PCA_Id = PCA_Id });
        }
        /// <summary>
        /// Returns the bool from the call for SHI_Id; CheckShipmentAtPickupStatus is the pickup
        /// counterpart on a separate route.
        /// </summary>
        public bool CheckShipmentAtDeliveryStatus(int OFF_Id, int SHI_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/CheckShipmentAtDeliveryStatus/", new OrderDataStructureCheckShipmentAtDeliveryStatusParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id });
        }
        public bool CheckShipmentAtPickupStatus(int OFF_Id, int SHI_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/CheckShipmentAtPickupStatus/", new OrderDataStructureCheckShipmentAtPickupStatusParameter(){ OFF_Id = OFF_Id, SHI_Id = SHI_Id });
        }
        /// <summary>
        /// PSC_ScanTime is nullable and PSC_Undo is a plain bool. All five other values are sent as
        /// given.
        /// </summary>
        public bool CheckPackageScanExists(int OFF_Id, int PSC_PAC_Id, int PSC_HUB_Id, int PSC_PSY_Id, bool PSC_Undo, DateTime? PSC_ScanTime)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/CheckPackageScanExists/", new OrderDataStructureCheckPackageScanExistsParameter(){ OFF_Id = OFF_Id, PSC_PAC_Id = PSC_PAC_Id, PSC_HUB_Id = PSC_HUB_Id, PSC_PSY_Id = PSC_PSY_Id, PSC_Undo = PSC_Undo, PSC_ScanTime = PSC_ScanTime });
        }
        /// <summary>
        /// Mirrors CheckPackageScanExists for freight bill scans, keyed by FBS_DEL_Id instead of a
        /// package id.
        /// </summary>
        public bool CheckFreightBillScanExists(int OFF_Id, int FBS_DEL_Id, int FBS_HUB_Id, int FBS_PSY_Id, bool FBS_Undo, DateTime? FBS_ScanTime)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/CheckFreightBillScanExists/", new OrderDataStructureCheckFreightBillScanExistsParameter(){ OFF_Id = OFF_Id, FBS_DEL_Id = FBS_DEL_Id, FBS_HUB_Id = FBS_HUB_Id, FBS_PSY_Id = FBS_PSY_Id, FBS_Undo = FBS_Undo, FBS_ScanTime = FBS_ScanTime });
        }
        /// <summary>
        /// EDT_DuplicateUpdateDays is a plain int here, although GetOrderByExternalId accepts it as
        /// int?.
        /// </summary>
        public bool CheckExternalIdExists(int OFF_Id, int EDT_Id, string DEL_ExternalId, string DEL_ExternalSubId, string CUS_Guid, int EDT_DuplicateUpdateDays)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/CheckExternalIdExists/", new OrderDataStructureCheckExternalIdExistsParameter(){ OFF_Id = OFF_Id, EDT_Id = EDT_Id, DEL_ExternalId = DEL_ExternalId, DEL_ExternalSubId = DEL_ExternalSubId, CUS_Guid = CUS_Guid, EDT_DuplicateUpdateDays = EDT_DuplicateUpdateDays });
        }
        /// <summary>
        /// OnlyCheckOtherDEL_Ids is sent with DEL_Id. This method does not apply the exclusion
        /// itself.
        /// </summary>
        public bool CheckFreightBillExists(int OFF_Id, int CUS_Id, int DEL_Id, string DEL_FreightBill, int EDT_DuplicateUpdateDays, bool OnlyCheckOtherDEL_Ids)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/CheckFreightBillExists/", new OrderDataStructureCheckFreightBillExistsParameter(){ OFF_Id = OFF_Id, CUS_Id = CUS_Id, DEL_Id = DEL_Id, DEL_FreightBill = DEL_FreightBill, EDT_DuplicateUpdateDays = EDT_DuplicateUpdateDays, OnlyCheckOtherDEL_Ids = OnlyCheckOtherDEL_Ids });
        }
        /// <summary>
        /// Sends only OFF_Id and DEL_Id and returns the bool from the call.
        /// </summary>
        public bool ConnectUnknownAttachments(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/ConnectUnknownAttachments/", new OrderDataStructureConnectUnknownAttachmentsParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Reads rows for PAC_Id as a DataSet. UpdateUnknownPackageScan pairs a UPS_Id with a
        /// PSC_Id.
        /// </summary>
        public DataSet GetUnknownPackageScans(int OFF_Id, int PAC_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetUnknownPackageScans/", new OrderDataStructureGetUnknownPackageScansParameter(){ OFF_Id = OFF_Id, PAC_Id = PAC_Id });
        }
        /// <summary>
        /// Counterpart of GetUnknownPackageScans for weight corrections, also keyed by PAC_Id.
        /// </summary>
        public DataSet GetUnknownPackageWeightCorrections(int OFF_Id, int PAC_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetUnknownPackageWeightCorrections/", new OrderDataStructureGetUnknownPackageWeightCorrectionsParameter(){ OFF_Id = OFF_Id, PAC_Id = PAC_Id });
        }
        /// <summary>
        /// Sends UPS_Id and PSC_Id and returns the int from the call.
        /// </summary>
        public int UpdateUnknownPackageScan(int OFF_Id, int UPS_Id, int PSC_Id)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/UpdateUnknownPackageScan/", new OrderDataStructureUpdateUnknownPackageScanParameter(){ OFF_Id = OFF_Id, UPS_Id = UPS_Id, PSC_Id = PSC_Id });
        }
        /// <summary>
        /// Pairs the UPC_Id from SaveUnknownPackageWeightCorrection with a PAC_Id.
        /// </summary>
        public int UpdateUnknownPackageWeightCorrection(int OFF_Id, int UPC_Id, int PAC_Id)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/UpdateUnknownPackageWeightCorrection/", new OrderDataStructureUpdateUnknownPackageWeightCorrectionParameter(){ OFF_Id = OFF_Id, UPC_Id = UPC_Id, PAC_Id = PAC_Id });
        }
        /// <summary>
        /// Reads by POL_Id and returns the DataSet unopened.
        /// </summary>
        public DataSet GetPosition(int OFF_Id, int POL_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetPosition/", new OrderDataStructureGetPositionParameter(){ OFF_Id = OFF_Id, POL_Id = POL_Id });
        }
        /// <summary>
        /// Returns the DataSet for DEL_Id; GetPriceItem and GetSubPriceItems return typed PriceItem
        /// models instead.
        /// </summary>
        public DataSet GetOrderPriceItems(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetOrderPriceItems/", new OrderDataStructureGetOrderPriceItemsParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Returns a Delivery for OFF_Id and DEL_Id. GetOrders fetches several at once and adds the
        /// includeExtraData flag.
        /// </summary>
        public Delivery Load(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<Delivery>("/OrdersOrderDataStructure/Load/", new OrderDataStructureLoadParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Takes the ExternalCreditData model as its only value, with no separate OFF_Id, and
        /// returns the int from the call.
        /// </summary>
        public int SaveExternalCreditData(ExternalCreditData model)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/SaveExternalCreditData/", new OrderDataStructureSaveExternalCreditDataParameter(){ model = model });
        }
        /// <summary>
        /// Removes by ECD_Id and returns the bool from the call.
        /// </summary>
        public bool DeleteExternalCreditData(int OFF_Id, int ECD_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/DeleteExternalCreditData/", new OrderDataStructureDeleteExternalCreditDataParameter(){ OFF_Id = OFF_Id, ECD_Id = ECD_Id });
        }
        /// <summary>
        /// Returns an OfficeIdAndId rather than a Delivery, so a caller gets both ids and can pass
        /// them to Load. Any of the string keys may be null and is sent as null.
        /// </summary>
        public OfficeIdAndId FindOrderForExternalCredit(int OFF_Id, int CUS_Id, string ExternalId, string ExternalSubId, int ExternalResourceCreditingUnitId, string ExternalOrderNumber, string FreightBill)
        {
            return _callerBase.RestCall<OfficeIdAndId>("/OrdersOrderDataStructure/FindOrderForExternalCredit/", new OrderDataStructureFindOrderForExternalCreditParameter(){ OFF_Id = OFF_Id, CUS_Id = CUS_Id, ExternalId = ExternalId, ExternalSubId = ExternalSubId, ExternalResourceCreditingUnitId = ExternalResourceCreditingUnitId, ExternalOrderNumber = ExternalOrderNumber, FreightBill = FreightBill });
        }
        /// <summary>
        /// originalChangedDate is nullable, but the result is a non-nullable DateTime. A caller
        /// therefore always gets a value back when the call does not throw.
        /// </summary>
        public DateTime GetChangeDate(int OFF_Id, int DEL_Id, DateTime? originalChangedDate)
        {
            return _callerBase.RestCall<DateTime>("/OrdersOrderDataStructure/GetChangeDate/", new OrderDataStructureGetChangeDateParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, originalChangedDate = originalChangedDate });
        }
        /// <summary>
        /// The return type is fully qualified so it binds to the model in Cyritia.Main.Model.Order.
        /// Several of the imported namespaces could otherwise supply a type with the same short
        /// name.
        /// </summary>
        public Cyritia.Main.Model.Order.ConsignmentEmission GetConsignmentEmissionData(int OFF_Id, int SHI_DEL_Id_Consignment)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.Order.ConsignmentEmission>("/OrdersOrderDataStructure/GetConsignmentEmissionData/", new OrderDataStructureGetConsignmentEmissionDataParameter(){ OFF_Id = OFF_Id, SHI_DEL_Id_Consignment = SHI_DEL_Id_Consignment });
        }
        /// <summary>
        /// Like the method above, the element type is written fully qualified, both in the return
        /// type and in the RestCall type argument, so the two match.
        /// </summary>
        public List<Cyritia.Main.Model.Order.ConsignmentSibling> GetConsignmentSiblingsData(int OFF_Id, int SHI_DEL_Id_Consignment, int SHI_DEL_Id)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.Order.ConsignmentSibling>>("/OrdersOrderDataStructure/GetConsignmentSiblingsData/", new OrderDataStructureGetConsignmentSiblingsDataParameter(){ OFF_Id = OFF_Id, SHI_DEL_Id_Consignment = SHI_DEL_Id_Consignment, SHI_DEL_Id = SHI_DEL_Id });
        }
        /// <summary>
        /// Sends EDT_Id with a list of DEL_Ids; the list is passed through without deduplication.
        /// </summary>
        public DataSet GetEditedOldTask(int OFF_Id, int EDT_Id, List<int> DEL_Ids)
        {
            return _callerBase.RestCall<DataSet>("/OrdersOrderDataStructure/GetEditedOldTask/", new OrderDataStructureGetEditedOldTaskParameter(){ OFF_Id = OFF_Id, EDT_Id = EDT_Id, DEL_Ids = DEL_Ids });
        }
        /// <summary>
        /// Sends the DEL_TISState string as given; no allowed set of values is checked here.
        /// </summary>
        public bool SetTISState(int OFF_Id, int DEL_Id, string DEL_TISState)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/SetTISState/", new OrderDataStructureSetTISStateParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id, DEL_TISState = DEL_TISState });
        }
        /// <summary>
        /// Changes only DEF_Value for DEF_Id. SaveDeliveryExternalField writes the full field,
        /// including its name and links.
        /// </summary>
        public bool UpdateExternalField(int OFF_Id, int DEF_Id, string DEF_Value)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateExternalField/", new OrderDataStructureUpdateExternalFieldParameter(){ OFF_Id = OFF_Id, DEF_Id = DEF_Id, DEF_Value = DEF_Value });
        }
        /// <summary>
        /// Takes VHC_Id_Trailer and returns the typed list from the call. Its length is not limited
        /// here.
        /// </summary>
        public List<TrailerLastShipmentsShipment> GetTrailerLastShipments(int OFF_Id, int VHC_Id_Trailer)
        {
            return _callerBase.RestCall<List<TrailerLastShipmentsShipment>>("/OrdersOrderDataStructure/GetTrailerLastShipments/", new OrderDataStructureGetTrailerLastShipmentsParameter(){ OFF_Id = OFF_Id, VHC_Id_Trailer = VHC_Id_Trailer });
        }
        /// <summary>
        /// Sends only OFF_Id and DEL_Id. This method computes no lock state of its own.
        /// </summary>
        public bool RefreshShipmentLocked(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/RefreshShipmentLocked/", new OrderDataStructureRefreshShipmentLockedParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Returns the int from the call for DEL_Id, with no mapping to an enum here.
        /// </summary>
        public int GetVehicleCommunicationType(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<int>("/OrdersOrderDataStructure/GetVehicleCommunicationType/", new OrderDataStructureGetVehicleCommunicationTypeParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Returns a Delivery for DEL_Id on its own route, separate from Load.
        /// </summary>
        public Delivery GetDeliveryInvoiceClosed(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<Delivery>("/OrdersOrderDataStructure/GetDeliveryInvoiceClosed/", new OrderDataStructureGetDeliveryInvoiceClosedParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// Reads the entries written by LogDelivery and LogShipment as DeliveryLog values.
        /// </summary>
        public List<DeliveryLog> GetDeliveryLogs(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<List<DeliveryLog>>("/OrdersOrderDataStructure/GetDeliveryLogs/", new OrderDataStructureGetDeliveryLogsParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
        /// <summary>
        /// The multi-shipment form of SaveConsolidatedShipmentEmissionValue. It sends OFF_Id with
        /// the parameters list and returns one bool for the whole batch.
        /// </summary>
        public bool UpdateShipmentEmissions(int OFF_Id, List<UpdateShipmentEmissionEstimateParameters> parameters)
        {
            return _callerBase.RestCall<bool>("/OrdersOrderDataStructure/UpdateShipmentEmissions/", new OrderDataStructureUpdateShipmentEmissionsParameter(){ OFF_Id = OFF_Id, parameters = parameters });
        }
        /// <summary>
        /// Void: the NoResult reply is discarded, so a failure shows only as an exception from
        /// _callerBase.
        /// </summary>
        public void SetDeliveryLookupPriceRefreshNeeded(int OFF_Id, int DEL_Id)
        {
            _callerBase.RestCall<NoResult>("/OrdersOrderDataStructure/SetDeliveryLookupPriceRefreshNeeded/", new OrderDataStructureSetDeliveryLookupPriceRefreshNeededParameter(){ OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
    }
}
