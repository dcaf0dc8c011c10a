/*
 * Wraps an assignment-list record for reporting. It resolves the record's office, resource, hubs
 * and user from the cache on each read, and filters its shipments by type. A list is built in one
 * of three ways: from an office id alone, from a loaded model, or as a copy of another list.
 * Building from a model also loads deliveries, picks out the listed shipments, marks packages
 * outside the scanning batch or hub, and fetches working sessions. A copy shares its source's
 * model and working sessions but starts with no shipments or deliveries. The STS flags decide
 * which shipment types the typed shipment views return.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using Route = Cyritia.Main.Common.CacheItems.SelectableItems.Route;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

#endregion

namespace Cyritia.Main.Order.ReportData.AssignmentLists;

public class AssignmentList
{
    /// <summary>
    /// Holds the underlying record. The model and template constructors replace it, so lists built
    /// from the same template share one instance, and a write through OFF_Id reaches all of them.
    /// </summary>
    private Model.AssignmentList _model = new();

    protected readonly ICache _cache;
    protected readonly IDeliveryHelper _deliveryHelper;
    protected readonly IGlobalData _globalData;
    protected readonly IOrder _orderDataSource;
    protected readonly ICyritiaLogger _cyritiaLogger;

    /// <summary>
    /// Captured once when the instance is created, unlike CreateDate's fallback, which reads the
    /// clock on every access.
    /// </summary>
    public DateTime Today = Time.Today;

    public DateTime Now = Time.Now;

    /// <summary>
    /// Each flag defaults to true. Turning one off empties the matching typed shipment property and
    /// removes that type from ShipmentsAny.
    /// </summary>
    public bool STS_Pickup = true;
    public bool STS_Delivery = true;
    public bool STS_LineHaul = true;
    public bool STS_PointToPoint = true;

    public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }

    public int ALI_Id => _model.ALI_Id;

    public int? ALI_ScanningBatchId => _model.ALI_ScanningBatchId;

    public string ALI_ScanningBatchComment => _model.ALI_ScanningBatchComment;

    public LocalDate? ActiveDate => _model.ALI_OrderDate;

    /// <summary>
    /// Code and name are joined by a space and trimmed, so a resource with an empty code yields
    /// just its name. Each read of Resource repeats the cache lookups.
    /// </summary>
    public string Name => Resource != null ? $"{Resource.Code} {Resource.Name}".Trim() : "";

    public string SimpleName => Resource != null ? Resource.Name : "";

    public string Number => Resource != null ? Resource.Code : "";

    /// <summary>
    /// An unset (default) creation date falls back to the current time, read fresh on every access.
    /// </summary>
    public DateTime CreateDate => _model.ALI_CreateDate != default
        ? _model.ALI_CreateDate
        : Time.Now;

    public bool GroupByHub => _model.ALI_GroupByHub;

    public string GroupKey { get; set; }

    /// <summary>
    /// Office id 0 means no office and yields null without a cache lookup.
    /// </summary>
    public Office Office => OFF_Id != 0 ? _cache.Offices.GetSingle(OFF_Id) : null;

    /// <summary>
    /// Both the resource office id and the employee id must be nonzero, and the lookup is keyed by
    /// the resource office rather than OFF_Id. Vehicle, Subcontractor, Route and Hub below follow
    /// the same pattern.
    /// </summary>
    public Employee Employee => _model.ALI_OFF_Id_Resource != 0 && _model.ALI_EMP_Id != 0
        ? _cache.Employees.GetSingle(_model.ALI_OFF_Id_Resource, _model.ALI_EMP_Id)
        : null;

    public Vehicle Vehicle => _model.ALI_OFF_Id_Resource != 0 && _model.ALI_VHC_Id != 0
        ? _cache.Vehicles.GetSingle(_model.ALI_OFF_Id_Resource, _model.ALI_VHC_Id)
        : null;

    public Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor Subcontractor => _model.ALI_OFF_Id_Resource != 0 && _model.ALI_SCO_Id != 0
        ? _cache.Subcontractors.GetSingle(_model.ALI_OFF_Id_Resource, _model.ALI_SCO_Id)
        : null;

    public Route Route => _model.ALI_OFF_Id_Resource != 0 && _model.ALI_ROU_Id != 0
        ? _cache.Routes.GetSingle(_model.ALI_OFF_Id_Resource, _model.ALI_ROU_Id)
        : null;

    public ISelectableHub Hub => _model.ALI_OFF_Id_Resource != 0 && _model.ALI_HUB_Id != 0
        ? _cache.Hubs.GetSingle(_model.ALI_OFF_Id_Resource, _model.ALI_HUB_Id)
        : null;

    public ApplicationUser User => _cache.ApplicationUsers.GetSingle(OFF_Id, _globalData.USR_Id);

    /// <summary>
    /// Returns the first assigned resource in the order employee, vehicle, subcontractor, route; a
    /// hub is never returned. Each check evaluates its property again.
    /// </summary>
    public ICacheItemInterface Resource
    {
        get
        {
            if (Employee != null)
                return Employee;
            if (Vehicle != null)
                return Vehicle;
            if (Subcontractor != null)
                return Subcontractor;
            if (Route != null)
                return Route;
            return null;
        }
    }

    /// <summary>
    /// Returns null when either the office id or the current user id is 0.
    /// </summary>
    public ApplicationUser CurrentUser => OFF_Id != 0 && _globalData.USR_Id != 0
        ? _cache.ApplicationUsers.GetSingle(OFF_Id, _globalData.USR_Id)
        : null;

    /// <summary>
    /// Loader sets this when it splits a hub-grouped list; otherwise it stays 0. Hub lookups use
    /// this list's OFF_Id.
    /// </summary>
    internal int SenderHubId { get; set; }
    public ISelectableHub SenderHub => _cache.Hubs.GetSingle(OFF_Id, SenderHubId);

    internal int ReceiverHubId { get; set; }
    public ISelectableHub ReceiverHub => _cache.Hubs.GetSingle(OFF_Id, ReceiverHubId);

    public bool RestartPageNumbers { get; set; }

    /// <summary>
    /// Reads the office from the cache on every access.
    /// </summary>
    public string OFF_ExtraDimension1Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension1Name;

    public string OFF_ExtraDimension2Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension2Name;

    public string OFF_ExtraDimension3Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension3Name;

    public string OFF_ExtraDimension4Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension4Name;

    public string OFF_ExtraDimension5Name => _cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension5Name;

    /// <summary>
    /// Filled by the model constructor or, for hub-grouped copies, by Loader. The typed shipment
    /// properties filter this list.
    /// </summary>
    public List<Shipment> Shipments = [];
    public List<Delivery> Deliveries = [];
    public List<Model.WorkingSession> WorkingSessions = [];

    /// <summary>
    /// Rebuilds WorkingSessions from the shipments' session ids. Each shipment with a nonzero id
    /// triggers one query, the first returned row is loaded, and sessions already present by WSE_Id
    /// are skipped. So two shipments in session 5 give one entry after two queries. An exception is
    /// logged and ends the loop, leaving the sessions gathered so far.
    /// </summary>
    public void GetWorkingSessions()
    {
        try
        {
            // Cleared first so that repeated calls do not pile up entries from earlier runs.
            WorkingSessions.Clear();

            foreach (var shi in Shipments)
                if (shi.SHI_WSE_Id != 0)
                {
                    var dataset = _orderDataSource.GetWorkingSessionById(shi.OFF_Id, shi.SHI_WSE_Id);

                    if (!Util.DataSetEmpty(dataset))
                    {
                        var workingSession = new Model.WorkingSession();
                        workingSession.Load(dataset.Tables[0].Rows[0]);

                        if (!WorkingSessions.Any(added => added.WSE_Id == workingSession.WSE_Id))
                            WorkingSessions.Add(workingSession);
                    }
                }
        }
        catch (Exception e)
        {
            _cyritiaLogger.LogError(e, "");
        }
    }

    /// <summary>
    /// Unlike the typed properties, this applies only the type and flag checks, with no hub
    /// conditions.
    /// </summary>
    public List<Shipment> ShipmentsAny => GetShipmentsList(STY_ShipmentType.Any);

    public List<Shipment> ShipmentsPickup => STS_Pickup
        ? GetShipmentsList(STY_ShipmentType.Pickup)
        : [];

    public List<Shipment> ShipmentsDelivery => STS_Delivery
        ? GetShipmentsList(STY_ShipmentType.Delivery)
        : [];

    public List<Shipment> ShipmentsLineHaul => STS_LineHaul
        ? GetShipmentsList(STY_ShipmentType.LineHaul)
        : [];

    public List<Shipment> ShipmentsPointToPoint => STS_PointToPoint
        ? GetShipmentsList(STY_ShipmentType.PointToPoint)
        : [];

    /// <summary>
    /// Returns a new list on each call. The typed cases also require a hub pattern on the two
    /// addresses, where ADR_HUB_Id 0 means the address is not at a hub.
    /// </summary>
    private List<Shipment> GetShipmentsList(STY_ShipmentType STY_Id)
    {
        var resList = new List<Shipment>();

        switch (STY_Id)
        {
            // Pickup goes from a non-hub address to a hub, e.g. from hub id 0 to hub id 12.
            case STY_ShipmentType.Pickup:
                resList = Shipments
                    .Where(s => s.SHI_STY_Id == STY_ShipmentType.Pickup && s.AddressFrom.ADR_HUB_Id == 0 && s.AddressTo.ADR_HUB_Id != 0)
                    .ToList();
                break;
            // Delivery goes from a hub to a non-hub address.
            case STY_ShipmentType.Delivery:
                resList = Shipments
                    .Where(s => s.SHI_STY_Id == STY_ShipmentType.Delivery && s.AddressFrom.ADR_HUB_Id != 0 && s.AddressTo.ADR_HUB_Id == 0)
                    .ToList();
                break;
            // Line haul goes hub to hub, so both ids are nonzero.
            case STY_ShipmentType.LineHaul:
                resList = Shipments
                    .Where(s => s.SHI_STY_Id == STY_ShipmentType.LineHaul && s.AddressFrom.ADR_HUB_Id != 0 && s.AddressTo.ADR_HUB_Id != 0)
                    .ToList();
                break;
            // Point to point has neither address at a hub.
            case STY_ShipmentType.PointToPoint:
                resList = Shipments
                    .Where(s => s.SHI_STY_Id == STY_ShipmentType.PointToPoint && s.AddressFrom.ADR_HUB_Id == 0 && s.AddressTo.ADR_HUB_Id == 0)
                    .ToList();
                break;
            // Takes any of the four types whose STS flag is on, whatever the hub ids.
            case STY_ShipmentType.Any:
                resList = Shipments
                    .Where(s =>
                        (s.SHI_STY_Id == STY_ShipmentType.Pickup && STS_Pickup) ||
                        (s.SHI_STY_Id == STY_ShipmentType.Delivery && STS_Delivery) ||
                        (s.SHI_STY_Id == STY_ShipmentType.LineHaul && STS_LineHaul) ||
                        (s.SHI_STY_Id == STY_ShipmentType.PointToPoint && STS_PointToPoint))
                    .ToList();
                break;
        }

        return resList;
    }

    /// <summary>
    /// The From and To properties below give 0 or an empty string when the hub lookup returns null.
    /// </summary>
    public int HUB_Id_From => SenderHub == null ? 0 : SenderHub.HUB_Id;

    public string HUB_Code_From => SenderHub == null ? string.Empty : SenderHub.HUB_Code;

    public string HUB_Name_From => SenderHub == null ? string.Empty : SenderHub.HUB_Name;

    public string HUB_Owner_From => SenderHub == null ? string.Empty : SenderHub.HUB_Owner;

    public string HUB_OwnerCode_From => SenderHub == null ? string.Empty : SenderHub.HUB_OwnerCode;

    public string HUB_ContactPerson_From => SenderHub == null ? string.Empty : SenderHub.HUB_ContactPerson;

    public string HUB_Phone_From => SenderHub == null ? string.Empty : SenderHub.HUB_Phone;

    public string HUB_Fax_From => SenderHub == null ? string.Empty : SenderHub.HUB_Fax;

    public string HUB_EmailAddress_From => SenderHub == null ? string.Empty : SenderHub.HUB_EmailAddress;

    public string HUB_ContactPerson2_From => SenderHub == null ? string.Empty : SenderHub.HUB_ContactPerson2;

    public string HUB_Phone2_From => SenderHub == null ? string.Empty : SenderHub.HUB_Phone2;

    public string HUB_Fax2_From => SenderHub == null ? string.Empty : SenderHub.HUB_Fax2;

    public string HUB_EmailAddress2_From => SenderHub == null ? string.Empty : SenderHub.HUB_EmailAddress2;

    public string HUB_AddrLine1_From => SenderHub == null ? string.Empty : SenderHub.HUB_AddrLine1;

    public string HUB_Info_From => SenderHub == null ? string.Empty : SenderHub.HUB_Info;

    public string HUB_Company_From => SenderHub == null ? string.Empty : SenderHub.HUB_Company;

    public string HUB_Street_From => SenderHub == null ? string.Empty : SenderHub.HUB_Street;

    public string HUB_StreetNo_From => SenderHub == null ? string.Empty : SenderHub.HUB_StreetNo;

    public string HUB_ZipCode_From => SenderHub == null ? string.Empty : SenderHub.HUB_ZipCode;

    public string HUB_City_From => SenderHub == null ? string.Empty : SenderHub.HUB_City;

    public string HUB_State_From => SenderHub == null ? string.Empty : SenderHub.HUB_State;

    public int HUB_Id_To => ReceiverHub == null ? 0 : ReceiverHub.HUB_Id;

    public string HUB_Code_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Code;

    public string HUB_Name_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Name;

    public string HUB_Owner_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Owner;

    public string HUB_OwnerCode_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_OwnerCode;

    public string HUB_ContactPerson_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_ContactPerson;

    public string HUB_Phone_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Phone;

    public string HUB_Fax_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Fax;

    public string HUB_EmailAddress_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_EmailAddress;

    public string HUB_ContactPerson2_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_ContactPerson2;

    public string HUB_Phone2_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Phone2;

    public string HUB_Fax2_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Fax2;

    public string HUB_EmailAddress2_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_EmailAddress2;

    public string HUB_AddrLine1_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_AddrLine1;

    public string HUB_Info_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Info;

    public string HUB_Company_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Company;

    public string HUB_Street_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_Street;

    public string HUB_StreetNo_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_StreetNo;

    public string HUB_ZipCode_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_ZipCode;

    public string HUB_City_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_City;

    public string HUB_State_To => ReceiverHub == null ? string.Empty : ReceiverHub.HUB_State;

    /// <summary>
    /// Sums the standard price of every active crediting unit, across all deliveries, whose
    /// resource matches this list's Resource. A null price counts as 0, so units priced 40, null
    /// and 15 give 55. A copy made from a template starts with no deliveries and totals 0 unless
    /// deliveries are added.
    /// </summary>
    public decimal TotalResourcePrice
    {
        get
        {
            decimal resPrice = default;
            foreach (var del in Deliveries)
                // en het toevoegen van de prijs van alleen prijsberekening die bij de AssignmentList horen
                foreach (var cu in del.ActiveResourceCreditingUnits)
                    if (SameResource(cu.Resource, Resource))
                        resPrice += cu.PRI_PriceStandard ?? default;
            return resPrice;
        }
    }

    /// <summary>
    /// Two resources match only when both are non-null, have the same runtime type and have equal
    /// Id. So an employee and a vehicle that share Id 7 do not match.
    /// </summary>
    private static bool SameResource(ICacheItemInterface r1, ICacheItemInterface r2)
    {
        if (r1 == null || r2 == null)
            return false;

        if (r1.GetType() != r2.GetType())
            return false;

        return r1.Id == r2.Id;
    }

    /// <summary>
    /// Starts from an empty model with only the office set. RestartPageNumbers is true here, while
    /// the other constructors leave it false.
    /// </summary>
    public AssignmentList(IOrder orderDataSource, ICyritiaLogger cyritiaLogger, IDeliveryHelper deliveryHelper, ICache cache, IGlobalData globalData, int OFF_Id)
    {
        _orderDataSource = orderDataSource;
        _cyritiaLogger = cyritiaLogger;
        _deliveryHelper = deliveryHelper;
        _cache = cache;
        _globalData = globalData;
        this.OFF_Id = OFF_Id;
        RestartPageNumbers = true;
    }

    /// <summary>
    /// Adopts the model, loads its deliveries, keeps only the model's listed shipments, and marks
    /// packages that do not belong to this list. Working sessions are fetched last because they
    /// come from the gathered shipments.
    /// </summary>
    internal AssignmentList(
        IOrder orderDataSource, ICyritiaLogger cyritiaLogger, IDeliveryHelper deliveryHelper,
        ICache cache, IGlobalData globalData, Model.AssignmentList model)
    {
        _orderDataSource = orderDataSource;
        _cyritiaLogger = cyritiaLogger;
        _deliveryHelper = deliveryHelper;
        _cache = cache;
        _globalData = globalData;

        LoadData(model);

        Deliveries = _deliveryHelper.LoadMultiple(model.Deliveries);
        Shipments = [];

        // For each listed shipment, only the first delivery with the same DEL_Id and OFF_Id is
        // used, because the loop breaks after it. A shipment id not found in that delivery adds
        // nothing.
        foreach (var modelAlShi in model.Shipments)
            foreach (var del in Deliveries)
                if (del.DEL_Id == modelAlShi.DEL_Id && del.OFF_Id == modelAlShi.OFF_Id)
                {
                    var shi = del.Shipments[modelAlShi.OFF_Id, modelAlShi.SHI_Id];
                    if (shi != null) Shipments.Add(shi);

                    // When a scanning batch id is set, it alone decides. The hub check applies
                    // only when there is no batch and the hub id is nonzero. Packages are only
                    // ever switched off here, never back on.
                    foreach (var pac in del.Packages)
                        // package is included only when matching batch or hub
                        if (model.ALI_ScanningBatchId != null)
                        {
                            if (!pac.PackageScans.Any(x => x.PSC_BatchId == model.ALI_ScanningBatchId.Value))
                                pac.IsIncludedInCurrentBatch = false;
                        }
                        else if (model.ALI_HUB_Id != 0)
                        {
                            // The package stays in only if it was scanned at the list's hub, and
                            // that hub is either the shipment's origin with a Loaded or Scanned
                            // scan, or its destination with an Assigned or Endscan scan.
                            if (!pac.PackageScans.Any(x => x.PSC_HUB_Id == model.ALI_HUB_Id && shi != null &&
                                                           ((shi.AddressFrom.ADR_HUB_Id == x.PSC_HUB_Id && (x.PSC_PSY_Id == PSY_PackageScanType.Loaded || x.PSC_PSY_Id == PSY_PackageScanType.Scanned)) ||
                                                                (shi.AddressTo.ADR_HUB_Id == x.PSC_HUB_Id && (x.PSC_PSY_Id == PSY_PackageScanType.Assigned || x.PSC_PSY_Id == PSY_PackageScanType.Endscan)))))
                                pac.IsIncludedInCurrentBatch = false;
                        }

                    break;
                }

        GetWorkingSessions();
    }

    /// <summary>
    /// Shares the template's model and WorkingSessions list by reference. Shipments and Deliveries
    /// start empty, and the hub ids start at 0.
    /// </summary>
    internal AssignmentList(IOrder orderDataSource, ICyritiaLogger cyritiaLogger, IDeliveryHelper deliveryHelper, ICache cache, IGlobalData globalData, AssignmentList template)
    {
        _orderDataSource = orderDataSource;
        _cyritiaLogger = cyritiaLogger;
        _deliveryHelper = deliveryHelper;
        _cache = cache;
        _globalData = globalData;

        LoadData(template);
        WorkingSessions = template.WorkingSessions;
    }

    private void LoadData(Model.AssignmentList model)
    {
        _model = model;
    }

    private void LoadData(AssignmentList template)
    {
        LoadData(template._model);
    }
}
