/*
 * Serves read-only lookups on the partial Cache class, each forwarding its arguments to one named
 * stored procedure through the shared _databaseAccess member and returning what comes back.
 * Parameters travel as a flat object array of alternating name and value entries, and OFF_Id is
 * passed unchanged by every method except GetDispatchInputActions, which takes no OFF_Id.
 * Single-id filters go through _databaseAccess.NullIfZeroOrEmpty first, while id-list filters are
 * turned into tables by _databaseAccess.GetIdDataTable under names ending in "=tabletype:Id". Some
 * methods return the raw DataSet; others hand it, with OFF_Id, to ParseResults and return a list
 * of ResultContainer. No method here keeps state between calls, but each needs _databaseAccess set
 * before it runs.
 */
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Server
{
  public partial class Cache : ICache, IDatabaseAccesssProperty
  {
    /// <summary>
    /// The MethodAccess attribute pairs AccessBridgeCache with ACL_AccessLevel.Read, and every
    /// method in this part carries that same pair.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetTripCostGroups(int OFF_Id, int TCG_Id)
    {
      // The array is laid out as name, value, name, value: "OFF_Id" then OFF_Id, "TCG_Id" then the
      // NullIfZeroOrEmpty result, so each value must sit directly after its name when a parameter
      // is added or removed.
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_trip_cost_groups",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "TCG_Id", _databaseAccess.NullIfZeroOrEmpty(TCG_Id),
        }
      );
    }

    /// <summary>
    /// Looks up trip statuses for one OFF_Id, optionally narrowed by TST_Id, and returns the
    /// procedure's DataSet untouched.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetTripStatuses(int OFF_Id, int TST_Id)
    {
      // The procedure name is a literal string passed as written, so renaming this method leaves
      // the database call unchanged, and the string must match the stored procedure exactly.
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_trip_statuss",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "TST_Id", _databaseAccess.NullIfZeroOrEmpty(TST_Id),
        }
      );
    }

    /// <summary>
    /// Returns the DataSet as the procedure produced it, so any change to the procedure's result
    /// columns reaches callers directly.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetTimeFailureReasons(int OFF_Id, int TFR_Id)
    {
      // Any exception thrown by ExecuteDataSet propagates to the caller, because nothing here
      // catches it.
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_time_failure_reasons",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "TFR_Id", _databaseAccess.NullIfZeroOrEmpty(TFR_Id),
        }
      );
    }

    /// <summary>
    /// Filters on a single TCO_Id, whereas GetTariffs sends TCO_Ids as a list, so the same id name
    /// appears in two different shapes across these methods.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetTariffCollections(int OFF_Id, int TCO_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_tariff_collections",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "TCO_Id", _databaseAccess.NullIfZeroOrEmpty(TCO_Id),
        }
      );
    }

    /// <summary>
    /// Takes two independent filters besides OFF_Id. Each passes through NullIfZeroOrEmpty on its
    /// own, so one can be set without the other.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetTerminalPrintingPlaces(int OFF_Id, int HUB_Id, int TPP_Id)
    {
      // For example, HUB_Id 3 with TPP_Id 0 sends 3 under "HUB_Id" and the NullIfZeroOrEmpty(0)
      // result under "TPP_Id".
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_terminal_printing_places",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "HUB_Id", _databaseAccess.NullIfZeroOrEmpty(HUB_Id),
          "TPP_Id", _databaseAccess.NullIfZeroOrEmpty(TPP_Id),
        }
      );
    }

    /// <summary>
    /// Returns parsed containers instead of a DataSet. The procedure's DataSet goes straight into
    /// ParseResults together with the same OFF_Id the procedure received.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetRuralDistricts(int OFF_Id, List<int> RDI_Ids)
    {
      // The "=tabletype:Id" suffix is part of the name string given to ExecuteDataSet and must be
      // kept when this pattern is copied. Whatever GetIdDataTable builds for an empty or null
      // RDI_Ids list is what the procedure gets, since this method adds no check of its own.
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_rural_districts",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "RDI_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RDI_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Narrows on one RDZ_Id, unlike GetRuralDistricts, which takes a list and parses its result.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetRuralDistrictZipCodes(int OFF_Id, int RDZ_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_rural_district_zip_codes",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "RDZ_Id", _databaseAccess.NullIfZeroOrEmpty(RDZ_Id),
        }
      );
    }

    /// <summary>
    /// Same single-id shape as the rural district zip code lookup, differing only in procedure name
    /// and the PZZ_Id parameter.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetPriceZoneZipCodes(int OFF_Id, int PZZ_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_zone_zip_codes",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PZZ_Id", _databaseAccess.NullIfZeroOrEmpty(PZZ_Id),
        }
      );
    }

    /// <summary>
    /// Geo zone counterpart of the price zone zip code lookup, keyed by GZZ_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetGeoZoneZipCodes(int OFF_Id, int GZZ_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_geo_zone_zip_codes",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "GZZ_Id", _databaseAccess.NullIfZeroOrEmpty(GZZ_Id),
        }
      );
    }

    /// <summary>
    /// Combines two list filters and returns ParseResults output built from the procedure's
    /// DataSet.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetTariffs(int OFF_Id, List<int> TCO_Ids, List<int> TAR_Ids)
    {
      // Each list is converted by its own GetIdDataTable call, and each table stays bound to the
      // name just before it in the array: TCO_Ids first, then TAR_Ids.
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_tariffs",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "TCO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(TCO_Ids),
            "TAR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(TAR_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Single-id lookup on TZC_Id, scoped by OFF_Id like its neighbours.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetTariffZoneCombinations(int OFF_Id, int TZC_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_tariff_zone_combinations",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "TZC_Id", _databaseAccess.NullIfZeroOrEmpty(TZC_Id),
        }
      );
    }

    /// <summary>
    /// Fetches order check settings for OFF_Id. The OCS_Id filter here is the same name that
    /// GetOrderCheckColumnControlSettings takes.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetOrderCheckSettings(int OFF_Id, int OCS_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_order_check_settings",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "OCS_Id", _databaseAccess.NullIfZeroOrEmpty(OCS_Id),
        }
      );
    }

    /// <summary>
    /// Shares OCS_Id with GetOrderCheckSettings and adds OCO_Id. Both go through NullIfZeroOrEmpty
    /// separately before the call.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetOrderCheckColumnControlSettings(int OFF_Id, int OCS_Id, int OCO_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_order_check_column_control_settings",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "OCS_Id", _databaseAccess.NullIfZeroOrEmpty(OCS_Id),
          "OCO_Id", _databaseAccess.NullIfZeroOrEmpty(OCO_Id),
        }
      );
    }

    /// <summary>
    /// Distance-based price summarising rows, filtered by PDS_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetPriceDistanceSummarisings(int OFF_Id, int PDS_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_distance_summarisings",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PDS_Id", _databaseAccess.NullIfZeroOrEmpty(PDS_Id),
        }
      );
    }

    /// <summary>
    /// Time-based counterpart of GetPriceDistanceSummarisings, filtered by PTS_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetPriceTimeSummarisings(int OFF_Id, int PTS_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_time_summarisings",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PTS_Id", _databaseAccess.NullIfZeroOrEmpty(PTS_Id),
        }
      );
    }

    /// <summary>
    /// Sends OCT_Id and OCA_Id, each through NullIfZeroOrEmpty, so either filter can be given
    /// alone.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetOrderCheckAutoConsolidationColumnControlSettings(int OFF_Id, int OCT_Id, int OCA_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_order_check_auto_consolidation_column_control_settings",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "OCT_Id", _databaseAccess.NullIfZeroOrEmpty(OCT_Id),
          "OCA_Id", _databaseAccess.NullIfZeroOrEmpty(OCA_Id),
        }
      );
    }

    /// <summary>
    /// Takes the same WSE_Id that GetWorkingSessions uses, plus WSB_Id, both passed through
    /// NullIfZeroOrEmpty.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetWorkingSessionBreaks(int OFF_Id, int WSE_Id, int WSB_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_working_session_breaks",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
          "WSB_Id", _databaseAccess.NullIfZeroOrEmpty(WSB_Id),
        }
      );
    }

    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetWorkingSessions(int OFF_Id, int WSE_Id)
    {
      // The procedure string here is "k2_cache_get_working_session", used as written regardless of
      // the plural method name.
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_working_session",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "WSE_Id", _databaseAccess.NullIfZeroOrEmpty(WSE_Id),
        }
      );
    }

    /// <summary>
    /// Converts IES_Ids to a table and returns ParseResults output rather than the raw DataSet.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetInvoiceExports(int OFF_Id, List<int> IES_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_invoice_exports",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "IES_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(IES_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Single-id lookup on IAM_Id returning the procedure's DataSet.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetInvoiceAttachmentMethods(int OFF_Id, int IAM_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_attachment_methods",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "IAM_Id", _databaseAccess.NullIfZeroOrEmpty(IAM_Id),
        }
      );
    }

    /// <summary>
    /// Schedule settings keyed by SHS_Id. GetScheduleColumnControlSettings takes the same SHS_Id
    /// name.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetScheduleSettings(int OFF_Id, int SHS_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_schedule_settings",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "SHS_Id", _databaseAccess.NullIfZeroOrEmpty(SHS_Id),
        }
      );
    }

    /// <summary>
    /// Schedule column controls filtered by SHC_Id alone.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetScheduleColumnControls(int OFF_Id, int SHC_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_schedule_column_controls",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "SHC_Id", _databaseAccess.NullIfZeroOrEmpty(SHC_Id),
        }
      );
    }

    /// <summary>
    /// Pairs SHS_Id with SHO_Id. Each is converted through NullIfZeroOrEmpty before being placed in
    /// the array.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetScheduleColumnControlSettings(int OFF_Id, int SHS_Id, int SHO_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_schedule_column_control_settings",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "SHS_Id", _databaseAccess.NullIfZeroOrEmpty(SHS_Id),
          "SHO_Id", _databaseAccess.NullIfZeroOrEmpty(SHO_Id),
        }
      );
    }

    /// <summary>
    /// Carries two MethodAccess attributes, AccessBridgeCustomer and AccessBridgeCache, both at
    /// Read level. It is the only method in this part that names AccessBridgeCustomer.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCustomer, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetZonesForAddress(int OFF_Id, int COU_Id, string ZipCode, string City)
    {
      // None of these arguments pass through NullIfZeroOrEmpty: COU_Id, ZipCode and City go as
      // given, so a COU_Id of 0 or a null ZipCode reaches the procedure exactly as passed.
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_zones_for_address",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "COU_Id", COU_Id,
          "ZipCode", ZipCode,
          "City", City,
        }
      );
    }

    /// <summary>
    /// Sends PST_Id and STP_Id as two separate filters, each through NullIfZeroOrEmpty.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetServiceTimeServiceTypes(int OFF_Id, int PST_Id, int STP_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_service_time_service_types",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PST_Id", _databaseAccess.NullIfZeroOrEmpty(PST_Id),
          "STP_Id", _databaseAccess.NullIfZeroOrEmpty(STP_Id),
        }
      );
    }

    /// <summary>
    /// Invoice reminder types for OFF_Id, narrowed by IRT_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetInvoiceReminderTypes(int OFF_Id, int IRT_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_reminder_types",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "IRT_Id", _databaseAccess.NullIfZeroOrEmpty(IRT_Id),
        }
      );
    }

    /// <summary>
    /// Filters by customer ids and delivery option ids as two tables, then passes the DataSet with
    /// OFF_Id into ParseResults.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetCustomerDeliveryOptions(int OFF_Id, List<int> CUS_Ids, List<int> CDO_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_customer_delivery_options",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids),
            "CDO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CDO_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Takes id lists like the parsed methods, yet returns the raw DataSet without calling
    /// ParseResults, so callers get tables instead of ResultContainer objects.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetPriceCollectionMemberCalculations(int OFF_Id, List<int> PCO_Ids, List<int> PCM_Ids)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_collection_member_calculations",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PCO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PCO_Ids),
          "PCM_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PCM_Ids),
        }
      );
    }

    /// <summary>
    /// Single-id lookup on DOP_Id. Its array ends without a trailing comma, which C# accepts either
    /// way.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetDeliveryOptionPrices(int OFF_Id, int DOP_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_delivery_option_prices",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "DOP_Id", _databaseAccess.NullIfZeroOrEmpty(DOP_Id)
        }
      );
    }

    /// <summary>
    /// Additional service prices filtered by PAP_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetPriceAddServicePrices(int OFF_Id, int PAP_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_add_service_prices",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PAP_Id", _databaseAccess.NullIfZeroOrEmpty(PAP_Id),
        }
      );
    }

    /// <summary>
    /// Filters by PLP_Id and returns the procedure's DataSet directly.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetPriceListServiceTypeProducts(int OFF_Id, int PLP_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_list_service_type_products",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PLP_Id", _databaseAccess.NullIfZeroOrEmpty(PLP_Id),
        }
      );
    }

    /// <summary>
    /// Weight and dimension price rows filtered by PWD_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetPriceWeightDimensions(int OFF_Id, int PWD_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_weight_dimensions",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PWD_Id", _databaseAccess.NullIfZeroOrEmpty(PWD_Id),
        }
      );
    }

    /// <summary>
    /// Single-id lookup on PCP_Id, scoped by OFF_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetPriceCalculationPossibilities(int OFF_Id, int PCP_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_calculation_possibilities",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "PCP_Id", _databaseAccess.NullIfZeroOrEmpty(PCP_Id),
        }
      );
    }

    /// <summary>
    /// Chat groups filtered by one CHG_Id. GetChatGroupMembers instead sends CHG_Ids as a list.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetChatGroups(int OFF_Id, int CHG_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_chat_groups",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "CHG_Id", _databaseAccess.NullIfZeroOrEmpty(CHG_Id),
        }
      );
    }

    /// <summary>
    /// Sends CHG_Ids and CGM_Ids as tables but returns the raw DataSet, the same shape as
    /// GetPriceCollectionMemberCalculations.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetChatGroupMembers(int OFF_Id, List<int> CHG_Ids, List<int> CGM_Ids)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_chat_group_members",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "CHG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CHG_Ids),
          "CGM_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CGM_Ids),
        }
      );
    }

    /// <summary>
    /// Mobile device types narrowed by MOT_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetMobileDeviceTypes(int OFF_Id, int MOT_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_mobile_device_types",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "MOT_Id", _databaseAccess.NullIfZeroOrEmpty(MOT_Id),
        }
      );
    }

    /// <summary>
    /// Mobile data settings narrowed by MSE_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetMobileDataSettings(int OFF_Id, int MSE_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_mobile_data_settings",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "MSE_Id", _databaseAccess.NullIfZeroOrEmpty(MSE_Id),
        }
      );
    }

    /// <summary>
    /// Resource loans filtered by RLO_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetResourceLoans(int OFF_Id, int RLO_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_resource_loans",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "RLO_Id", _databaseAccess.NullIfZeroOrEmpty(RLO_Id),
        }
      );
    }

    /// <summary>
    /// Invoice periods filtered by INP_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetInvoicePeriods(int OFF_Id, int INP_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_periods",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "INP_Id", _databaseAccess.NullIfZeroOrEmpty(INP_Id),
        }
      );
    }

    /// <summary>
    /// Converts SBP_Ids to a table and returns parsed containers built with the same OFF_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetSupplierBillPeriods(int OFF_Id, List<int> SBP_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_supplier_bill_periods",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "SBP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SBP_Ids),
          }
        )
      );
    }

    /// <summary>
    /// External data converter file types filtered by ECF_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetExternalDataConverterFileTypes(int OFF_Id, int ECF_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_external_data_converter_file_types",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "ECF_Id", _databaseAccess.NullIfZeroOrEmpty(ECF_Id),
        }
      );
    }

    /// <summary>
    /// Damage event reasons filtered by DER_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetDamageEventReasons(int OFF_Id, int DER_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_damage_event_reasons",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "DER_Id", _databaseAccess.NullIfZeroOrEmpty(DER_Id),
        }
      );
    }

    /// <summary>
    /// Supplier bill summary exports filtered by SSU_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetSupplierBillSummaryExports(int OFF_Id, int SSU_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_supplier_bill_summary_exports",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "SSU_Id", _databaseAccess.NullIfZeroOrEmpty(SSU_Id),
        }
      );
    }

    /// <summary>
    /// Auto dispatch cost calculation methods filtered by ACM_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetAutoDispatchCostCalculationMethods(int OFF_Id, int ACM_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_auto_dispatch_cost_calculation_methods",
        new object[]
        {
          "OFF_Id", OFF_Id,
          "ACM_Id", _databaseAccess.NullIfZeroOrEmpty(ACM_Id),
        }
      );
    }

    /// <summary>
    /// The only method here without an OFF_Id parameter. Its array holds just the DIA_Id pair, so
    /// results are not scoped by OFF_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public DataSet GetDispatchInputActions(int DIA_Id)
    {
      return _databaseAccess.ExecuteDataSet(
        "k2_cache_get_dispatch_input_actions",
        new object[]
        {
          "DIA_Id", _databaseAccess.NullIfZeroOrEmpty(DIA_Id),
        }
      );
    }

    /// <summary>
    /// Customer rows for the given CUS_Ids, parsed through ParseResults with OFF_Id.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetCustomers(int OFF_Id, List<int> CUS_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_customers",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Uses CUS_Ids and COH_Ids as two table filters. The procedure name is
    /// "k2_cache_get_customer_opening_hours", independent of the method's spelling.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetCustomerOpeningHourss(int OFF_Id, List<int> CUS_Ids, List<int> COH_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_customer_opening_hours",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids),
            "COH_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(COH_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Sends the same CUS_Ids table shape as GetCustomers, alongside CPA_Ids, and parses the
    /// result.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetCustomerPriceListAccess(int OFF_Id, List<int> CUS_Ids, List<int> CPA_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_customer_price_list_accesses",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids),
            "CPA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CPA_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Customer projects filtered by CUS_Ids and CPR_Ids, each converted by its own GetIdDataTable
    /// call.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetCustomerProjects(int OFF_Id, List<int> CUS_Ids, List<int> CPR_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_customer_projects",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids),
            "CPR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CPR_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Customer references filtered by CUS_Ids and CRE_Ids before ParseResults.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetCustomerReferences(int OFF_Id, List<int> CUS_Ids, List<int> CRE_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_customer_references",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids),
            "CRE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CRE_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Customer project numbers, keyed the same way as GetCustomerProjects but with CPN_Ids as the
    /// second list.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetCustomerProjectNumbers(int OFF_Id, List<int> CUS_Ids, List<int> CPN_Ids)
    {
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_customer_project_numbers",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids),
            "CPN_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CPN_Ids),
          }
        )
      );
    }

    /// <summary>
    /// Notification preferences also take CUS_Ids as their first list, so the customer filters here
    /// share one parameter name and table type.
    /// </summary>
    [MethodAccess(AOB_AccessObject.AccessBridgeCache, ACL_AccessLevel.Read)]
    public List<Cyritia.Main.Model.Cache.ResultContainer> GetNotificationPreferences(int OFF_Id, List<int> CUS_Ids, List<int> NOP_Ids)
    {
      // Like every parsed lookup here, ParseResults receives the same OFF_Id that was sent to the
      // procedure.
      return ParseResults(
        OFF_Id,
        _databaseAccess.ExecuteDataSet(
          "k2_cache_get_notification_preferences",
          new object[]
          {
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids),
            "NOP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(NOP_Ids),
          }
        )
      );
    }
  }
}
