/*
 * Gives the billing side read-only lookups of reference and type tables. Each method runs a named
 * stored procedure through _databaseAccess.ExecuteDataSet, passing a flat object array of
 * parameter-name and value pairs. OFF_Id is always sent as given. Single optional ids go through
 * NullIfZeroOrEmpty first, and id lists are turned into tables by GetIdDataTable. Most methods
 * return the DataSet as received; GetAccounts and GetAccountingProjects pass it to ParseResults
 * along with OFF_Id. The methods share only _databaseAccess and need no call order.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Server;

public partial class Cache : ICache, IDatabaseAccesssProperty
{
	/// <summary>
	/// Builds a six-element array of three name and value pairs. RPS_Id and ORP_Id are wrapped by
	/// NullIfZeroOrEmpty, while OFF_Id is not. A new parameter therefore needs both its name string
	/// and its value, added together and in that order.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetOfficeResourcePricings(int OFF_Id, int RPS_Id, int ORP_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_office_resource_pricings", new object[]
		{
			"OFF_Id", OFF_Id,
			"RPS_Id", _databaseAccess.NullIfZeroOrEmpty(RPS_Id),
			"ORP_Id", _databaseAccess.NullIfZeroOrEmpty(ORP_Id),
		});

	/// <summary>
	/// Same shape as GetOfficeResourcePricings, with RPF_Id in place of ORP_Id as the second
	/// optional key after RPS_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetResourcePriceServiceTypeFactors(int OFF_Id, int RPS_Id, int RPF_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_resource_price_service_type_factors", new object[]
		{
			"OFF_Id", OFF_Id,
			"RPS_Id", _databaseAccess.NullIfZeroOrEmpty(RPS_Id),
			"RPF_Id", _databaseAccess.NullIfZeroOrEmpty(RPF_Id),
		});

	/// <summary>
	/// SCO_Id and SDO_Id both pass through NullIfZeroOrEmpty; the office id goes through untouched.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetSubcontractorDeliveryOptions(int OFF_Id, int SCO_Id, int SDO_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_subcontractor_delivery_options", new object[]
		{
			"OFF_Id", OFF_Id,
			"SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
			"SDO_Id", _databaseAccess.NullIfZeroOrEmpty(SDO_Id),
		});

	/// <summary>
	/// Two-pair form used by most single-key lookups in this class: the office id plus one optional
	/// key, here SCE_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetShipmentChangeElements(int OFF_Id, int SCE_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_shipment_change_elements", new object[]
		{
			"OFF_Id", OFF_Id,
			"SCE_Id", _databaseAccess.NullIfZeroOrEmpty(SCE_Id),
		});

	/// <summary>
	/// For example, GetConsignmentTypes(5, 0) sends OFF_Id as 5 and CNT_Id as whatever
	/// NullIfZeroOrEmpty returns for 0.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetConsignmentTypes(int OFF_Id, int CNT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_consignment_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"CNT_Id", _databaseAccess.NullIfZeroOrEmpty(CNT_Id),
		});

	/// <summary>
	/// CNT_Id is sent here in the same way as in GetConsignmentTypes, with CTC_Id as the second
	/// optional key.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetConsignmentTypeAutoConsignmentColumnControlSettings(int OFF_Id, int CNT_Id, int CTC_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_consignment_type_auto_consignment_column_control_settings", new object[]
		{
			"OFF_Id", OFF_Id,
			"CNT_Id", _databaseAccess.NullIfZeroOrEmpty(CNT_Id),
			"CTC_Id", _databaseAccess.NullIfZeroOrEmpty(CTC_Id),
		});

	/// <summary>
	/// Office id plus an optional CTY_Id, converted by NullIfZeroOrEmpty.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetCorrectionTypes(int OFF_Id, int CTY_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_correction_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"CTY_Id", _databaseAccess.NullIfZeroOrEmpty(CTY_Id),
		});

	/// <summary>
	/// Office id plus an optional PSY_Id; the DataSet is returned without further processing.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetPackageScanTypes(int OFF_Id, int PSY_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_package_scan_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"PSY_Id", _databaseAccess.NullIfZeroOrEmpty(PSY_Id),
		});

	/// <summary>
	/// Office id plus an optional ADT_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetAddressTypes(int OFF_Id, int ADT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_address_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"ADT_Id", _databaseAccess.NullIfZeroOrEmpty(ADT_Id),
		});

	/// <summary>
	/// Office id plus an optional PIY_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetPriceItemTypes(int OFF_Id, int PIY_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_price_item_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"PIY_Id", _databaseAccess.NullIfZeroOrEmpty(PIY_Id),
		});

	/// <summary>
	/// Office id plus an optional RPC_Id, sent to the resource price copy modes procedure.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetResourcePriceCopyModes(int OFF_Id, int RPC_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_resource_price_copy_modes", new object[]
		{
			"OFF_Id", OFF_Id,
			"RPC_Id", _databaseAccess.NullIfZeroOrEmpty(RPC_Id),
		});

	/// <summary>
	/// Office id plus an optional PAG_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetPriceAccountingGroups(int OFF_Id, int PAG_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_price_accounting_groups", new object[]
		{
			"OFF_Id", OFF_Id,
			"PAG_Id", _databaseAccess.NullIfZeroOrEmpty(PAG_Id),
		});

	/// <summary>
	/// PAG_Id is sent here as the first optional key, converted the same way as in
	/// GetPriceAccountingGroups, ahead of PAA_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetPriceAccountingAccounts(int OFF_Id, int PAG_Id, int PAA_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_price_accounting_accounts", new object[]
		{
			"OFF_Id", OFF_Id,
			"PAG_Id", _databaseAccess.NullIfZeroOrEmpty(PAG_Id),
			"PAA_Id", _databaseAccess.NullIfZeroOrEmpty(PAA_Id),
		});

	/// <summary>
	/// Office id plus an optional PRG_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetProductGroups(int OFF_Id, int PRG_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_product_groups", new object[]
		{
			"OFF_Id", OFF_Id,
			"PRG_Id", _databaseAccess.NullIfZeroOrEmpty(PRG_Id),
		});

	/// <summary>
	/// Office id plus an optional MET_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetMessageTypes(int OFF_Id, int MET_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_message_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"MET_Id", _databaseAccess.NullIfZeroOrEmpty(MET_Id),
		});

	/// <summary>
	/// Unlike the DataSet-returning lookups, this method hands the DataSet to ParseResults with
	/// OFF_Id and returns that method's List&lt;ResultContainer&gt;. ACC_Ids is sent as a table
	/// built by GetIdDataTable, under a name string ending in =tabletype:Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public List<ResultContainer> GetAccounts(int OFF_Id, List<int> ACC_Ids) =>
		ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_accounts", new object[]
		{
			"OFF_Id", OFF_Id,
			"ACC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ACC_Ids),
		}));

	/// <summary>
	/// Office id plus an optional WOT_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetWorkTypes(int OFF_Id, int WOT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_work_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"WOT_Id", _databaseAccess.NullIfZeroOrEmpty(WOT_Id),
		});

	/// <summary>
	/// Office id plus an optional EMT_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalDataMessageTypes(int OFF_Id, int EMT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_data_message_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"EMT_Id", _databaseAccess.NullIfZeroOrEmpty(EMT_Id),
		});

	/// <summary>
	/// Office id plus an optional ERT_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalDataResponseTypes(int OFF_Id, int ERT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_data_response_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"ERT_Id", _databaseAccess.NullIfZeroOrEmpty(ERT_Id),
		});

	/// <summary>
	/// Office id plus an optional IPT_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetInvoicePeriodTypes(int OFF_Id, int IPT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_invoice_period_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"IPT_Id", _databaseAccess.NullIfZeroOrEmpty(IPT_Id),
		});

	/// <summary>
	/// Office id plus an optional PAE_Id. Despite the similar method name, this differs from the
	/// PAG_Id and PAA_Id keys used by the price accounting group and account lookups.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetPriceAccountingTypes(int OFF_Id, int PAE_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_price_accounting_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"PAE_Id", _databaseAccess.NullIfZeroOrEmpty(PAE_Id),
		});

	/// <summary>
	/// Follows the same path as GetAccounts: the id list becomes a table from GetIdDataTable, and
	/// the result goes through ParseResults with the same OFF_Id that was sent to the procedure.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public List<ResultContainer> GetAccountingProjects(int OFF_Id, List<int> APR_Ids) =>
		ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_accounting_projects", new object[]
		{
			"OFF_Id", OFF_Id,
			"APR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(APR_Ids),
		}));

	/// <summary>
	/// Takes an id list like GetAccountingProjects, but returns the DataSet directly without
	/// ParseResults, so callers read its tables themselves.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetAccountingSchemes(int OFF_Id, List<int> ASC_Ids) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_accounting_schemes", new object[]
		{
			"OFF_Id", OFF_Id,
			"ASC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ASC_Ids),
		});

	/// <summary>
	/// Office id plus an optional MSK_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetMobileDataSettingKeys(int OFF_Id, int MSK_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_mobile_data_setting_keys", new object[]
		{
			"OFF_Id", OFF_Id,
			"MSK_Id", _databaseAccess.NullIfZeroOrEmpty(MSK_Id),
		});

	/// <summary>
	/// VHT_Id and VTC_Id are both optional keys. The procedure name string is sent exactly as
	/// written here.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetVehicleTypeCapacities(int OFF_Id, int VHT_Id, int VTC_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_vehicle_type_capacitys", new object[]
		{
			"OFF_Id", OFF_Id,
			"VHT_Id", _databaseAccess.NullIfZeroOrEmpty(VHT_Id),
			"VTC_Id", _databaseAccess.NullIfZeroOrEmpty(VTC_Id),
		});

	/// <summary>
	/// Pairs VHT_Id with VTD_Id. VHT_Id is converted the same way as in GetVehicleTypeCapacities.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetVehicleTypeDeliveryOptions(int OFF_Id, int VHT_Id, int VTD_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_vehicle_type_delivery_options", new object[]
		{
			"OFF_Id", OFF_Id,
			"VHT_Id", _databaseAccess.NullIfZeroOrEmpty(VHT_Id),
			"VTD_Id", _databaseAccess.NullIfZeroOrEmpty(VTD_Id),
		});

	/// <summary>
	/// VHC_Id and VDO_Id are the two optional keys here; VHC_Id is also sent by
	/// GetVehicleCapacities.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetVehicleDeliveryOptions(int OFF_Id, int VHC_Id, int VDO_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_vehicle_delivery_options", new object[]
		{
			"OFF_Id", OFF_Id,
			"VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
			"VDO_Id", _databaseAccess.NullIfZeroOrEmpty(VDO_Id),
		});

	/// <summary>
	/// VHC_Id and VCA_Id both pass through NullIfZeroOrEmpty before the capacities procedure runs.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetVehicleCapacities(int OFF_Id, int VHC_Id, int VCA_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_vehicle_capacitys", new object[]
		{
			"OFF_Id", OFF_Id,
			"VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
			"VCA_Id", _databaseAccess.NullIfZeroOrEmpty(VCA_Id),
		});

	/// <summary>
	/// Office id plus an optional EDF_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalDataFormats(int OFF_Id, int EDF_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_data_formats", new object[]
		{
			"OFF_Id", OFF_Id,
			"EDF_Id", _databaseAccess.NullIfZeroOrEmpty(EDF_Id),
		});

	/// <summary>
	/// Office id plus an optional EFI_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalDataFixedFormats(int OFF_Id, int EFI_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_data_fixed_formats", new object[]
		{
			"OFF_Id", OFF_Id,
			"EFI_Id", _databaseAccess.NullIfZeroOrEmpty(EFI_Id),
		});

	/// <summary>
	/// Office id plus an optional EIT_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalDataFixedFormatTypes(int OFF_Id, int EIT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_data_fixed_format_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"EIT_Id", _databaseAccess.NullIfZeroOrEmpty(EIT_Id),
		});

	/// <summary>
	/// The method name is singular, but the procedure it runs is the plural service points one,
	/// filtered by an optional EDS_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalDataServicePoint(int OFF_Id, int EDS_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_data_service_points", new object[]
		{
			"OFF_Id", OFF_Id,
			"EDS_Id", _databaseAccess.NullIfZeroOrEmpty(EDS_Id),
		});

	/// <summary>
	/// Office id plus an optional EFT_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalFileExtensionTypes(int OFF_Id, int EFT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_file_extension_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"EFT_Id", _databaseAccess.NullIfZeroOrEmpty(EFT_Id),
		});

	/// <summary>
	/// Office id plus an optional ETP_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalDataTransports(int OFF_Id, int ETP_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_data_transports", new object[]
		{
			"OFF_Id", OFF_Id,
			"ETP_Id", _databaseAccess.NullIfZeroOrEmpty(ETP_Id),
		});

	/// <summary>
	/// Office id plus an optional VIN_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetVehicleInsulations(int OFF_Id, int VIN_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_vehicle_insulations", new object[]
		{
			"OFF_Id", OFF_Id,
			"VIN_Id", _databaseAccess.NullIfZeroOrEmpty(VIN_Id),
		});

	/// <summary>
	/// Office id plus an optional VTM_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetVehicleTempMonitorings(int OFF_Id, int VTM_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_vehicle_temp_monitorings", new object[]
		{
			"OFF_Id", OFF_Id,
			"VTM_Id", _databaseAccess.NullIfZeroOrEmpty(VTM_Id),
		});

	/// <summary>
	/// Office id plus an optional COT_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetCostTypes(int OFF_Id, int COT_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_cost_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"COT_Id", _databaseAccess.NullIfZeroOrEmpty(COT_Id),
		});

	/// <summary>
	/// Office id plus an optional ETF_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetExternalDataTextFields(int OFF_Id, int ETF_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_external_data_text_fields", new object[]
		{
			"OFF_Id", OFF_Id,
			"ETF_Id", _databaseAccess.NullIfZeroOrEmpty(ETF_Id),
		});

	/// <summary>
	/// Office id plus an optional IOA_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetInternetOrderElementActives(int OFF_Id, int IOA_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_internet_order_element_actives", new object[]
		{
			"OFF_Id", OFF_Id,
			"IOA_Id", _databaseAccess.NullIfZeroOrEmpty(IOA_Id),
		});

	/// <summary>
	/// Office id plus an optional ISS_Id. Compare GetInternetOrderSearchColumnControls, which uses
	/// ISC_Id instead.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetInternetOrderSearchColumnControlSettings(int OFF_Id, int ISS_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_internet_order_search_column_control_settings", new object[]
		{
			"OFF_Id", OFF_Id,
			"ISS_Id", _databaseAccess.NullIfZeroOrEmpty(ISS_Id),
		});

	/// <summary>
	/// Office id plus an optional IOE_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetInternetOrderElements(int OFF_Id, int IOE_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_internet_order_elements", new object[]
		{
			"OFF_Id", OFF_Id,
			"IOE_Id", _databaseAccess.NullIfZeroOrEmpty(IOE_Id),
		});

	/// <summary>
	/// Office id plus an optional ISC_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetInternetOrderSearchColumnControls(int OFF_Id, int ISC_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_internet_order_search_column_controls", new object[]
		{
			"OFF_Id", OFF_Id,
			"ISC_Id", _databaseAccess.NullIfZeroOrEmpty(ISC_Id),
		});

	/// <summary>
	/// Office id plus an optional RET_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetReportTypes(int OFF_Id, int RET_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_report_types", new object[]
		{
			"OFF_Id", OFF_Id,
			"RET_Id", _databaseAccess.NullIfZeroOrEmpty(RET_Id),
		});

	/// <summary>
	/// Office id plus an optional REV_Id. There is no RET_Id parameter, so versions are not
	/// narrowed by report type here.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetReportVersions(int OFF_Id, int REV_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_report_versions", new object[]
		{
			"OFF_Id", OFF_Id,
			"REV_Id", _databaseAccess.NullIfZeroOrEmpty(REV_Id),
		});

	/// <summary>
	/// Sends two separate id tables, each built by its own GetIdDataTable call. The argument order
	/// matters: passing ARE ids first would send them under the ARG_Ids name.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetAccountsReceivables(int OFF_Id, List<int> ARG_Ids, List<int> ARE_Ids) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_accounts_receivables", new object[]
		{
			"OFF_Id", OFF_Id,
			"ARG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ARG_Ids),
			"ARE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ARE_Ids),
		});

	/// <summary>
	/// Office id plus an optional CDC_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetCheckDigitCalculations(int OFF_Id, int CDC_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_check_digit_calculations", new object[]
		{
			"OFF_Id", OFF_Id,
			"CDC_Id", _databaseAccess.NullIfZeroOrEmpty(CDC_Id),
		});
		
	/// <summary>
	/// Office id plus an optional SAA_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetSalaryAgreements(int OFF_Id, int SAA_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_salary_agreements", new object[]
		{
			"OFF_Id", OFF_Id,
			"SAA_Id", _databaseAccess.NullIfZeroOrEmpty(SAA_Id),
		});

	/// <summary>
	/// ACR_Ids is sent as an id table and the DataSet comes back without ParseResults.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetAccountingRules(int OFF_Id, List<int> ACR_Ids) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_accounting_rules", new object[]
		{
			"OFF_Id", OFF_Id,
			"ACR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ACR_Ids),
		});

	/// <summary>
	/// Same list-based form as GetAccountingRules, keyed by ART_Ids.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetAccountingRuleTargets(int OFF_Id, List<int> ART_Ids) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_accounting_rule_targets", new object[]
		{
			"OFF_Id", OFF_Id,
			"ART_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ART_Ids),
		});

	/// <summary>
	/// Office id plus an optional FMG_Id.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetFreeTextMessageGroups(int OFF_Id, int FMG_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_free_text_message_groups", new object[]
		{
			"OFF_Id", OFF_Id,
			"FMG_Id", _databaseAccess.NullIfZeroOrEmpty(FMG_Id),
		});

	/// <summary>
	/// Takes only FMR_Id beside the office id, with no FMG_Id parameter, so rows are not narrowed
	/// by group here.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetFreeTextMessageGroupResources(int OFF_Id, int FMR_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_free_text_message_group_resources", new object[]
		{
			"OFF_Id", OFF_Id,
			"FMR_Id", _databaseAccess.NullIfZeroOrEmpty(FMR_Id),
		});

	/// <summary>
	/// The only method in this class with three MethodAccess attributes: price item column control
	/// settings, customers and bill, each at View. PIS_Id and PIO_Id are both optional keys.
	/// </summary>
	[MethodAccess(AOB_AccessObject.priceItemColumnControlSettings, ACL_AccessLevel.View)]
	[MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.View)]
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetPriceItemColumnControlSettings(int OFF_Id, int PIS_Id, int PIO_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_price_item_column_control_settings", new object[]
		{
			"OFF_Id", OFF_Id,
			"PIS_Id", _databaseAccess.NullIfZeroOrEmpty(PIS_Id),
			"PIO_Id", _databaseAccess.NullIfZeroOrEmpty(PIO_Id),
		});

	/// <summary>
	/// OCY_Id and OCC_Id both pass through NullIfZeroOrEmpty before the order check column controls
	/// procedure runs.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetOrderCheckColumnControls(int OFF_Id, int OCY_Id, int OCC_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_order_check_column_controls", new object[]
		{
			"OFF_Id", OFF_Id,
			"OCY_Id", _databaseAccess.NullIfZeroOrEmpty(OCY_Id),
			"OCC_Id", _databaseAccess.NullIfZeroOrEmpty(OCC_Id),
		});

	#region Currency Extra Rates

	/// <summary>
	/// CEG_Id is the first optional key and CER_Id the second. CER_Id appears again as the first
	/// key in GetCurrencyExtraRateRules.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetCurrencyExtraRates(int OFF_Id, int CEG_Id, int CER_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_currency_extra_rates", new object[]
		{
			"OFF_Id", OFF_Id,
			"CEG_Id", _databaseAccess.NullIfZeroOrEmpty(CEG_Id),
			"CER_Id", _databaseAccess.NullIfZeroOrEmpty(CER_Id),
		});

	/// <summary>
	/// CER_Id leads here ahead of CRR_Id and is converted in the same way as in
	/// GetCurrencyExtraRates.
	/// </summary>
	[MethodAccess(AOB_AccessObject.bill, ACL_AccessLevel.View)]
	public DataSet GetCurrencyExtraRateRules(int OFF_Id, int CER_Id, int CRR_Id) =>
		_databaseAccess.ExecuteDataSet("k2_cache_get_currency_extra_rate_rules", new object[]
		{
			"OFF_Id", OFF_Id,
			"CER_Id", _databaseAccess.NullIfZeroOrEmpty(CER_Id),
			"CRR_Id", _databaseAccess.NullIfZeroOrEmpty(CRR_Id),
		});

	#endregion
}
