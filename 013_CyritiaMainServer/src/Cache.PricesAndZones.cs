/*
 * Reads reference rows for one OFF_Id from the database. Each public method runs one named command
 * through _databaseAccess.ExecuteDataSet. It passes the command name, then alternating parameter
 * names and values: first the OFF_Id scalar, then each id list, turned into a table by
 * GetIdDataTable and named with an "=tabletype:Id" suffix. The data set that comes back, with the
 * same OFF_Id, goes to ParseResults, whose List<ResultContainer> is returned as is. The methods
 * share only _databaseAccess, need no call order, and every one carries the same MethodAccess
 * attribute with ACL_01_Read.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
namespace Cyritia.Main.Server
{
    public partial class Cache : ICache, IDatabaseAccesssProperty
    {
        #region GetPriceLists

        /// <summary>
        /// Every method here names this same access object and ACL_01_Read level in its own
        /// attribute, so changing the required permission for one reader means editing that
        /// reader's attribute only.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetPriceLists(int OFF_Id, List<int> PLI_Ids)
        {
            // After the command name the arguments alternate parameter name and value, so each
            // "=tabletype:Id" name must sit directly before the GetIdDataTable result it labels;
            // adding only half of a pair would shift every later value onto the wrong name.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_price_lists",
                  "OFF_Id",        OFF_Id,
                  "PLI_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PLI_Ids)));
        }

        #endregion

        #region GetProofOfDeliveryTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetProofOfDeliveryTypes(int OFF_Id, List<int> POT_Ids)
        {
            // POT_Ids travels as one table parameter instead of one call per id, so a list of any
            // length still costs a single ExecuteDataSet call.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_proof_of_delivery_types",
                  "OFF_Id",        OFF_Id,
                  "POT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(POT_Ids)));
        }

        #endregion

        #region GetPriceCollectionCalculations

        /// <summary>
        /// Unlike the single-list readers, this one takes two id lists, PLI_Ids and PCC_Ids, and
        /// hands both to one command.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetPriceCollectionCalculations(int OFF_Id, List<int> PLI_Ids, List<int> PCC_Ids)
        {
            // With OFF_Id 3, PLI_Ids [10] and PCC_Ids [4, 5], the call becomes
            // ExecuteDataSet("k2_cache_get_price_collection_calculations", "OFF_Id", 3,
            // "PLI_Ids=tabletype:Id", table from [10], "PCC_Ids=tabletype:Id", table from [4, 5]),
            // and the data set goes with 3 to ParseResults.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_price_collection_calculations",
                  "OFF_Id",        OFF_Id,
                  "PLI_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PLI_Ids),
                  "PCC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PCC_Ids)));
        }

        #endregion

        #region GetCurrencies

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetCurrencies(int OFF_Id, List<int> CUR_Ids)
        {
            // The command name is the method name in snake case behind a k2_cache_get_ prefix;
            // renaming the method does not touch this string, so the two are kept in step by hand.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_currencies",
                  "OFF_Id",        OFF_Id,
                  "CUR_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(CUR_Ids)));
        }

        #endregion

        #region GetPriceZones

        /// <summary>
        /// PZC_Ids comes before PZO_Ids both in the signature and in the parameter pairs sent
        /// below.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetPriceZones(int OFF_Id, List<int> PZC_Ids, List<int> PZO_Ids)
        {
            // Each list gets its own GetIdDataTable call, so PZC_Ids and PZO_Ids reach the command
            // as two separate tables next to the one OFF_Id scalar.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_price_zones",
                  "OFF_Id",        OFF_Id,
                  "PZC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PZC_Ids),
                  "PZO_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PZO_Ids)));
        }

        #endregion

        #region GetDeliveryInvoiceStatuss

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetDeliveryInvoiceStatuss(int OFF_Id, List<int> DIS_Ids)
        {
            // OFF_Id is used twice, as the command's scalar parameter and as the first argument of
            // ParseResults, so the parse step works with the same OFF_Id the query ran with.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_delivery_invoice_statuss",
                  "OFF_Id",        OFF_Id,
                  "DIS_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(DIS_Ids)));
        }

        #endregion

        #region GetDeliveryCreateTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetDeliveryCreateTypes(int OFF_Id, List<int> DCT_Ids)
        {
            // In "DCT_Ids=tabletype:Id" the part before "=" repeats the C# parameter name, and the
            // "tabletype:Id" part is identical on every list parameter in this file.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_delivery_create_types",
                  "OFF_Id",        OFF_Id,
                  "DCT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(DCT_Ids)));
        }

        #endregion

        #region GetCapacityTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetCapacityTypes(int OFF_Id, List<int> CAT_Ids)
        {
            // The method adds no caching, checks or error handling of its own; anything
            // ExecuteDataSet or ParseResults throws passes straight to the caller.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_capacity_types",
                  "OFF_Id",        OFF_Id,
                  "CAT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(CAT_Ids)));
        }

        #endregion

        #region GetLooseItemTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetLooseItemTypes(int OFF_Id, List<int> LIT_Ids)
        {
            // LIT_Ids is handed to GetIdDataTable as received, with no null, empty or duplicate
            // check here, so those cases are left to GetIdDataTable and the command.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_loose_item_types",
                  "OFF_Id",        OFF_Id,
                  "LIT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(LIT_Ids)));
        }

        #endregion

        #region GetBankAccounts

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetBankAccounts(int OFF_Id, List<int> BAA_Ids)
        {
            // BAA_Ids is the one table parameter; the result list is built entirely by
            // ParseResults from the data set this command returns.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_bank_accounts",
                  "OFF_Id",        OFF_Id,
                  "BAA_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(BAA_Ids)));
        }

        #endregion

        #region GetTaxRates

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetTaxRates(int OFF_Id, List<int> TAX_Ids)
        {
            // Same path as the other single-list readers: TAX_Ids becomes an id table, OFF_Id is
            // sent as a scalar, and the data set plus OFF_Id go into ParseResults.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_tax_rates",
                  "OFF_Id",        OFF_Id,
                  "TAX_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(TAX_Ids)));
        }

        #endregion

        #region GetCorrectionCommentTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetCorrectionCommentTypes(int OFF_Id, List<int> CCT_Ids)
        {
            // CCT_Ids is the only filter list; adding a second one needs both a new signature
            // parameter and a new name-value pair, as the two-list readers here have.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_correction_comment_types",
                  "OFF_Id",        OFF_Id,
                  "CCT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(CCT_Ids)));
        }

        #endregion

        #region GetProducts

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetProducts(int OFF_Id, List<int> PRO_Ids)
        {
            // PRO_Ids is sent under "PRO_Ids=tabletype:Id", keeping the parameter text identical
            // to the C# argument name as every reader here does.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_products",
                  "OFF_Id",        OFF_Id,
                  "PRO_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PRO_Ids)));
        }

        #endregion

        #region GetGeoZones

        /// <summary>
        /// GZC_Ids and GZO_Ids are both taken, in that order, and passed as two table parameters to
        /// one command.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetGeoZones(int OFF_Id, List<int> GZC_Ids, List<int> GZO_Ids)
        {
            // GetGeoZones(1, [8], [20, 21]) sends "OFF_Id", 1, then "GZC_Ids=tabletype:Id" with a
            // table from [8], then "GZO_Ids=tabletype:Id" with a table from [20, 21] to
            // k2_cache_get_geo_zones.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_geo_zones",
                  "OFF_Id",        OFF_Id,
                  "GZC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(GZC_Ids),
                  "GZO_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(GZO_Ids)));
        }

        #endregion

        #region GetPriceCollections

        /// <summary>
        /// PLT_Ids and PCO_Ids are separate lists, each converted on its own before the single
        /// command call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetPriceCollections(int OFF_Id, List<int> PLT_Ids, List<int> PCO_Ids)
        {
            // Three parameters reach the command here, OFF_Id plus two id tables, with the PLT_Ids
            // pair placed before the PCO_Ids pair as in the signature.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_price_collections",
                  "OFF_Id",        OFF_Id,
                  "PLT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PLT_Ids),
                  "PCO_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PCO_Ids)));
        }

        #endregion

        #region GetOrderCombinationTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetOrderCombinationTypes(int OFF_Id, List<int> OCT_Ids)
        {
            // OCT_Ids goes through GetIdDataTable before the call, so the command gets a table
            // rather than the List<int> itself.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_order_combination_types",
                  "OFF_Id",        OFF_Id,
                  "OCT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(OCT_Ids)));
        }

        #endregion

        #region GetPriceZoneGeoZones

        /// <summary>
        /// Here GZO_Ids is the first list and PZG_Ids the second; GetGeoZones also takes GZO_Ids
        /// but as its second list, so argument positions differ between the two methods.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetPriceZoneGeoZones(int OFF_Id, List<int> GZO_Ids, List<int> PZG_Ids)
        {
            // Both tables are built at the call site, and the GZO_Ids pair comes before the
            // PZG_Ids pair, following the signature.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_price_zone_geo_zones",
                  "OFF_Id",        OFF_Id,
                  "GZO_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(GZO_Ids),
                  "PZG_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PZG_Ids)));
        }

        #endregion

        #region GetPriceListServiceTypes

        /// <summary>
        /// PLI_Ids also feeds GetPriceLists and GetPriceCollectionCalculations; here it is paired
        /// with PLT_Ids for a third command.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetPriceListServiceTypes(int OFF_Id, List<int> PLI_Ids, List<int> PLT_Ids)
        {
            // With OFF_Id 2, PLI_Ids [6] and PLT_Ids empty, two id tables are still sent, the
            // second built from the empty list; this method passes it on without special handling.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_price_list_service_types",
                  "OFF_Id",        OFF_Id,
                  "PLI_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PLI_Ids),
                  "PLT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PLT_Ids)));
        }

        #endregion

        #region GetFileStorageFileTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetFileStorageFileTypes(int OFF_Id, List<int> FFT_Ids)
        {
            // FFT_Ids is converted and sent unchanged, and the method adds nothing to what
            // ParseResults returns.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_file_storage_file_types",
                  "OFF_Id",        OFF_Id,
                  "FFT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(FFT_Ids)));
        }

        #endregion

        #region GetReportObjects

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetReportObjects(int OFF_Id, List<int> ROB_Ids)
        {
            // ROB_Ids becomes the table parameter of k2_cache_get_report_objects, and the returned
            // data set is parsed with the same OFF_Id.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_report_objects",
                  "OFF_Id",        OFF_Id,
                  "ROB_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(ROB_Ids)));
        }

        #endregion

        #region GetDriverMessageStatuss

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetDriverMessageStatuss(int OFF_Id, List<int> DMS_Ids)
        {
            // The "statuss" ending of the command name mirrors GetDriverMessageStatuss letter for
            // letter, as with the other Statuss readers in this file.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_driver_message_statuss",
                  "OFF_Id",        OFF_Id,
                  "DMS_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(DMS_Ids)));
        }

        #endregion

        #region GetPriceAddServiceTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetPriceAddServiceTypes(int OFF_Id, List<int> PAT_Ids)
        {
            // PAT_Ids is the sole list; the call has the same shape as GetTaxRates apart from the
            // command and parameter names.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_price_add_service_types",
                  "OFF_Id",        OFF_Id,
                  "PAT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PAT_Ids)));
        }

        #endregion

        #region GetShipmentSyncStatuss

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetShipmentSyncStatuss(int OFF_Id, List<int> SSS_Ids)
        {
            // SSS_Ids goes to k2_cache_get_shipment_sync_statuss as the only table parameter
            // beside OFF_Id.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_shipment_sync_statuss",
                  "OFF_Id",        OFF_Id,
                  "SSS_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(SSS_Ids)));
        }

        #endregion

        #region GetShipmentTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetShipmentTypes(int OFF_Id, List<int> STY_Ids)
        {
            // STY_Ids is converted by GetIdDataTable first; the List<int> itself is never passed
            // to ExecuteDataSet.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_shipment_types",
                  "OFF_Id",        OFF_Id,
                  "STY_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(STY_Ids)));
        }

        #endregion

        #region GetStatuss

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetStatuss(int OFF_Id, List<int> STS_Ids)
        {
            // STS_Ids becomes the id table for k2_cache_get_statuss, and the list from
            // ParseResults is returned without change.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_statuss",
                  "OFF_Id",        OFF_Id,
                  "STS_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(STS_Ids)));
        }

        #endregion

        #region GetVehicleTypes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetVehicleTypes(int OFF_Id, List<int> VHT_Ids)
        {
            // VHT_Ids is sent as one table parameter, so any number of ids costs one
            // ExecuteDataSet call.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_vehicle_types",
                  "OFF_Id",        OFF_Id,
                  "VHT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(VHT_Ids)));
        }

        #endregion

        #region GetZoneDirectionCodes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetZoneDirectionCodes(int OFF_Id, List<int> ZDC_Ids)
        {
            // ZDC_Ids is the only list, and the same OFF_Id goes both to the command and to
            // ParseResults.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_zone_direction_codes",
                  "OFF_Id",        OFF_Id,
                  "ZDC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(ZDC_Ids)));
        }

        #endregion

        #region GetGeoZoneCollections

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetGeoZoneCollections(int OFF_Id, List<int> GZC_Ids)
        {
            // GZC_Ids is the sole list here, whereas GetGeoZones sends GZC_Ids together with
            // GZO_Ids to a different command.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_geo_zone_collections",
                  "OFF_Id",        OFF_Id,
                  "GZC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(GZC_Ids)));
        }

        #endregion

        #region GetPriceZoneCollections

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetPriceZoneCollections(int OFF_Id, List<int> PZC_Ids)
        {
            // PZC_Ids likewise stands alone here, while GetPriceZones pairs it with PZO_Ids.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_price_zone_collections",
                  "OFF_Id",        OFF_Id,
                  "PZC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(PZC_Ids)));
        }

        #endregion

        #region GetStateWindowSettingss

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetStateWindowSettingss(int OFF_Id, List<int> SWG_Ids)
        {
            // The command name ends in "settingss", copying GetStateWindowSettingss, and SWG_Ids
            // is its one table parameter.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_state_window_settingss",
                  "OFF_Id",        OFF_Id,
                  "SWG_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(SWG_Ids)));
        }

        #endregion

        #region GetStateWindowFilters

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetStateWindowFilters(int OFF_Id, List<int> SFI_Ids)
        {
            // SFI_Ids is sent as "SFI_Ids=tabletype:Id", following the same pattern as the other
            // state window readers.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_state_window_filters",
                  "OFF_Id",        OFF_Id,
                  "SFI_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(SFI_Ids)));
        }

        #endregion

        #region GetStateWindowColumns

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetStateWindowColumns(int OFF_Id, List<int> SWC_Ids)
        {
            // SWC_Ids goes through GetIdDataTable and then to k2_cache_get_state_window_columns
            // beside OFF_Id.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_state_window_columns",
                  "OFF_Id",        OFF_Id,
                  "SWC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(SWC_Ids)));
        }

        #endregion

        #region GetAddressPositionAccuracies

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetAddressPositionAccuracies(int OFF_Id, List<int> APA_Ids)
        {
            // APA_Ids is the only list; the command name spells out the method name as
            // address_position_accuracies.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_address_position_accuracies",
                  "OFF_Id",        OFF_Id,
                  "APA_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(APA_Ids)));
        }

        #endregion

        #region GetDeliveryLifeCycles

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetDeliveryLifeCycles(int OFF_Id, List<int> DLC_Ids)
        {
            // DLC_Ids is the only list here; GetDeliveryStatusInformations sends the same DLC_Ids
            // name together with DSI_Ids.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_delivery_life_cycles",
                  "OFF_Id",        OFF_Id,
                  "DLC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(DLC_Ids)));
        }

        #endregion

        #region GetDeliveryStatusInformations

        /// <summary>
        /// DLC_Ids comes before DSI_Ids in the signature and in the parameter pairs.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetDeliveryStatusInformations(int OFF_Id, List<int> DLC_Ids, List<int> DSI_Ids)
        {
            // DLC_Ids [1] and DSI_Ids [2, 3] give two tables, sent as "DLC_Ids=tabletype:Id" and
            // then "DSI_Ids=tabletype:Id" after the OFF_Id pair.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_delivery_status_informations",
                  "OFF_Id",        OFF_Id,
                  "DLC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(DLC_Ids),
                  "DSI_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(DSI_Ids)));
        }

        #endregion

        #region GetExternalDataTransfers

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetExternalDataTransfers(int OFF_Id, List<int> EDT_Ids)
        {
            // EDT_Ids is converted to an id table, and nothing besides OFF_Id and this table is
            // sent.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_external_data_transfers",
                  "OFF_Id",        OFF_Id,
                  "EDT_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(EDT_Ids)));
        }

        #endregion

        #region GetUserOfficeSettings

        /// <summary>
        /// USR_Ids and UOS_Ids are two separate lists sent to one command in signature order.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetUserOfficeSettings(int OFF_Id, List<int> USR_Ids, List<int> UOS_Ids)
        {
            // Both tables are built by GetIdDataTable at the call site, then ParseResults receives
            // the data set and OFF_Id.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_user_office_settings",
                  "OFF_Id",        OFF_Id,
                  "USR_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(USR_Ids),
                  "UOS_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(UOS_Ids)));
        }

        #endregion

        #region GetEconomicUnit1s

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetEconomicUnit1s(int OFF_Id, List<int> EU1_Ids)
        {
            // The five economic unit readers differ only in the digit in the method, parameter and
            // command names; EU1_Ids goes to k2_cache_get_economic_unit_1s.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_economic_unit_1s",
                  "OFF_Id",        OFF_Id,
                  "EU1_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(EU1_Ids)));
        }

        #endregion

        #region GetEconomicUnit2s

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetEconomicUnit2s(int OFF_Id, List<int> EU2_Ids)
        {
            // EU2_Ids goes to k2_cache_get_economic_unit_2s, and the digit in the list name
            // matches the digit in the command name.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_economic_unit_2s",
                  "OFF_Id",        OFF_Id,
                  "EU2_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(EU2_Ids)));
        }

        #endregion

        #region GetEconomicUnit3s

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetEconomicUnit3s(int OFF_Id, List<int> EU3_Ids)
        {
            // EU3_Ids is the one table parameter for k2_cache_get_economic_unit_3s, with the usual
            // OFF_Id pair first.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_economic_unit_3s",
                  "OFF_Id",        OFF_Id,
                  "EU3_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(EU3_Ids)));
        }

        #endregion

        #region GetEconomicUnit4s

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetEconomicUnit4s(int OFF_Id, List<int> EU4_Ids)
        {
            // EU4_Ids follows the same pattern, converted by GetIdDataTable and sent after OFF_Id.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_economic_unit_4s",
                  "OFF_Id",        OFF_Id,
                  "EU4_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(EU4_Ids)));
        }

        #endregion

        #region GetEconomicUnit5s

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetEconomicUnit5s(int OFF_Id, List<int> EU5_Ids)
        {
            // EU5_Ids closes the economic unit set and is passed exactly like the four readers
            // above.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_economic_unit_5s",
                  "OFF_Id",        OFF_Id,
                  "EU5_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(EU5_Ids)));
        }

        #endregion

        #region GetForms

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetForms(int OFF_Id, List<int> FOR_Ids)
        {
            // FOR_Ids is the only list; the data set from k2_cache_get_forms is parsed with the
            // same OFF_Id.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_forms",
                  "OFF_Id",        OFF_Id,
                  "FOR_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(FOR_Ids)));
        }

        #endregion

        #region GetBanks

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetBanks(int OFF_Id, List<int> BAN_Ids)
        {
            // BAN_Ids goes to k2_cache_get_banks, a separate command from the one GetBankAccounts
            // runs with BAA_Ids.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_banks",
                  "OFF_Id",        OFF_Id,
                  "BAN_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(BAN_Ids)));
        }

        #endregion

        #region GetCustomerCategories

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetCustomerCategories(int OFF_Id, List<int> CUC_Ids)
        {
            // CUC_Ids becomes the single id table, and the method returns whatever ParseResults
            // builds from the result.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_customer_categories",
                  "OFF_Id",        OFF_Id,
                  "CUC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(CUC_Ids)));
        }

        #endregion

        #region GetInterCompanyCodes

        [MethodAccess(AOB_AccessObject.AOB_08_MA_T_ProofOfDelivery, ACL_AccessLevel.ACL_01_Read)]
        public List<ResultContainer> GetInterCompanyCodes(int OFF_Id, List<int> ICC_Ids)
        {
            // ICC_Ids is sent as the one table parameter beside OFF_Id, in the same shape as every
            // other single-list reader in this file.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_inter_company_codes",
                  "OFF_Id",        OFF_Id,
                  "ICC_Ids=tabletype:Id",        _databaseAccess.GetIdDataTable(ICC_Ids)));
        }

        #endregion
    }
}
