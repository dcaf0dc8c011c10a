/*
 * Derives read-only values for a delivery and reacts to edits of its key fields. The derived
 * values are from/to address parts, customer prices, package scan times, a route summary and query
 * set status. Each `*_Action(bool load)` handler runs when its field changes. `load` true means
 * the value is being loaded, so most side effects are skipped. When `load` is false, work is
 * usually also gated by `Settings.ApplyActions`. A customer change spreads furthest: it resets
 * reports and credit data, then re-derives region, query set, sender, flags, price list, delivery
 * options and the default reference. A query set change rebuilds `DeliveryQueries` and
 * `QueryReplies` to match. Lookups go through `_cache`, keyed by `OFF_Id`.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using CustomerReference = Cyritia.Main.Common.CacheItems.SelectableItems.CustomerReference;
using Query = Cyritia.Main.Common.CacheItems.SelectableItems.Query;
using QuerySet = Cyritia.Main.Common.CacheItems.SelectableItems.QuerySet;
using Customer = Cyritia.Main.Common.CacheItems.DataItems.Customer;
using QuerySetQuery = Cyritia.Main.Common.CacheItems.DataItems.QuerySetQuery;

namespace Cyritia.Main.Order.Data;

public partial class Delivery // DEL
{
    /// <summary>
    /// Clamps the estimate into the delivery or pickup window when that setting is on, then rounds
    /// its time of day to the rounding step. A null time, or a null or zero step, returns the input
    /// unchanged, and the zero check also keeps the division below from running with zero.
    /// </summary>
    private DateTime? RoundEstimatedTime(DateTime? time, bool pickup)
    {
        if (time == null)
        {
            return time;
        }
        var rounding = HomeDeliverySetting?.HSE_EstimatedTimesRoundingMinutes;
        if (rounding is null or 0)
        {
            return time;
        }

        int roundingMinutes = rounding.Value;
        if (HomeDeliverySetting!.HSE_AdjustRoundedEstimatedTimesWithinEarliestLatest)
        {
            DateTime? earliestAdjustedTime;
            DateTime? latestAdjustedTime;
            if (pickup)
            {
                // The window is narrowed inward from both ends. Example: an earliest time of 14:00
                // with 15 minutes before gives a lower bound of 14:15.
                earliestAdjustedTime = EarliestPickupDateTime?.AddMinutes(HomeDeliverySetting!.HSE_EstimatedTimesMinutesBefore ?? 0);
                // Unary minus binds before `??`, so a null setting becomes null and then 0.
                // Example: a latest time of 16:00 with 30 minutes after gives an upper bound of
                // 15:30.
                latestAdjustedTime = LatestPickupDateTime?.AddMinutes(-HomeDeliverySetting!.HSE_EstimatedTimesMinutesAfter ?? 0);
            }
            else
            {
                earliestAdjustedTime = EarliestDeliveryDateTime?.AddMinutes(HomeDeliverySetting!.HSE_EstimatedTimesMinutesBefore ?? 0);
                latestAdjustedTime = LatestDeliveryDateTime?.AddMinutes(-HomeDeliverySetting!.HSE_EstimatedTimesMinutesAfter ?? 0);
            }
            // A missing window end leaves that side unbounded. Clamping happens before rounding,
            // so rounding works on the clamped value.
            if (earliestAdjustedTime is not null && time < earliestAdjustedTime)
            {
                time = earliestAdjustedTime;
            }
            if (latestAdjustedTime is not null && time > latestAdjustedTime)
            {
                time = latestAdjustedTime;
            }
        }
        // Only the time of day is rounded and the date is kept. Example: 14:38 with 15-minute
        // rounding is 878 minutes, 878/15 is about 58.53, which rounds to 59, giving 885 minutes
        // or 14:45.
        double timeOfDayMinutes = time!.Value.TimeOfDay.TotalMinutes;
        // `Math.Round` defaults to banker's rounding, so exact halves go to the even multiple.
        // Example: 14:07:30 with a 15-minute step is 847.5 minutes, 847.5/15 = 56.5, which rounds
        // to 56, giving 840 minutes or 14:00.
        timeOfDayMinutes = roundingMinutes * Math.Round(timeOfDayMinutes / roundingMinutes);
        // A round-up near midnight carries into the next day. Example: 23:55 with a 15-minute step
        // rounds to 1440 minutes, which is 00:00 of the following date.
        return time.Value.Date.AddMinutes(timeOfDayMinutes);
    }

    /// <summary>
    /// Counts only active shipments.
    /// </summary>
    public int ShipmentCount { get { return _shipments.ActiveItems.Count; } }
    /// <summary>
    /// Counts active addresses that have a nonzero hub id.
    /// </summary>
    public int TerminalCount { get { int i = 0; foreach (Address address in _addresses.ActiveItems) { if (address.ADR_HUB_Id != 0) { i++; } } return i; } }
    public string ADR_AddrLine1From { get { return StartAddress.ADR_AddrLine1; } }
    public string ADR_AddrLine2From { get { return StartAddress.ADR_AddrLine2; } }
    public string ADR_AddrLine3From { get { return StartAddress.ADR_AddrLine3; } }
    public string ADR_InfoFrom { get { return StartAddress.ADR_Info; } }
    public string ADR_CompanyFrom { get { return StartAddress.ADR_Company; } }
    /// <summary>
    /// Street and number are joined with a single space, so an empty number leaves a trailing
    /// space.
    /// </summary>
    public string ADR_StreetAddressFrom { get { return $"{StartAddress.ADR_Street} {StartAddress.ADR_StreetNo}"; } }
    public string ADR_ZipCodeFrom { get { return StartAddress.ADR_ZipCode; } }
    public string ADR_CityFrom { get { return StartAddress.ADR_City; } }
    public string ADR_AddrLine1To { get { return EndAddress.ADR_AddrLine1; } }
    public string ADR_AddrLine2To { get { return EndAddress.ADR_AddrLine2; } }
    public string ADR_AddrLine3To { get { return EndAddress.ADR_AddrLine3; } }
    public string ADR_InfoTo { get { return EndAddress.ADR_Info; } }
    public string ADR_CompanyTo { get { return EndAddress.ADR_Company; } }
    public string ADR_StreetAddressTo { get { return $"{EndAddress.ADR_Street} {EndAddress.ADR_StreetNo}"; } }
    public string ADR_ZipCodeTo { get { return EndAddress.ADR_ZipCode; } }
    public string ADR_CityTo { get { return EndAddress.ADR_City; } }

    public int PRI_CUR_Id_Customer { get { return CUR_Id_Customer; } }
    public decimal PRI_Price_Customer { get { return _deliveryPrice.DeliveryPrice_Customer; } }
    public decimal TotalPrice_Customer { get { return _deliveryPrice.Price_Customer; } }

    public int ADS_Id_From { get { return Settings.ADS_Id_From; } }
    public int ADS_Id_To { get { return Settings.ADS_Id_To; } }
    public int ADS_Id_Consignor { get { return Settings.ADS_Id_Consignor; } }
    public int ADS_Id_Consignee { get { return Settings.ADS_Id_Consignee; } }

    /// <summary>
    /// Smallest scan time over the active scans of all active packages, or null when there are
    /// none.
    /// </summary>
    public DateTime? EarliestPackageScan
    {
        get
        {
            DateTime? earliestScan = null;
            foreach (Package package in Packages.ActiveItems)
            {
                foreach (PackageScan scan in package.PackageScans.ActiveItems)
                {
                    if (!earliestScan.HasValue || earliestScan.Value > scan.PSC_ScanTime)
                    {
                        earliestScan = scan.PSC_ScanTime;
                    }
                }
            }
            return earliestScan;
        }
    }

    /// <summary>
    /// Largest scan time over the same scans as `EarliestPackageScan`, or null when there are none.
    /// </summary>
    public DateTime? LatestPackageScan
    {
        get
        {
            DateTime? latestScan = null;
            foreach (Package package in Packages.ActiveItems)
            {
                foreach (PackageScan scan in package.PackageScans.ActiveItems)
                {
                    if (!latestScan.HasValue || latestScan.Value < scan.PSC_ScanTime)
                    {
                        latestScan = scan.PSC_ScanTime;
                    }
                }
            }
            return latestScan;
        }
    }

    public string RouteDescription
    {
        get { return GetRouteDescription(false); }
    }

    public string RouteDescriptionDeliveryOnly
    {
        get { return GetRouteDescription(true); }
    }

    /// <summary>
    /// Builds a comma-joined summary. If any uncompleted option expects completion, the summary
    /// holds only those option codes. Otherwise it lists shipment route names, then the codes of
    /// options that do not expect completion. Example: option A expects completion and is not done,
    /// option B does not expect completion, giving "A". Once A is completed, it gives
    /// "RouteName,B".
    /// </summary>
    private string GetRouteDescription(bool deliveryOnly)
    {
        // Sorts a copy, so the order of `DeliveryOptions` itself is untouched.
        List<DeliveryDeliveryOption> sortedDeliveryOptions = [.. DeliveryOptions.ActiveItems];
        sortedDeliveryOptions.Sort(delegate (DeliveryDeliveryOption? a, DeliveryDeliveryOption? b)
        {
            // Null entries sort first.
            if (a == null)
            {
                if (b == null)
                {
                    return 0;
                }
                return -1;
            }
            else
            {
                if (b == null)
                {
                    return 1;
                }
                // Comparing b to a reverses the order, so options expecting completion (true) come
                // before the others. Ties are then ordered by ascending `DEO_Order`.
                int compareResult = b.DEO_ExpectsCompletion.CompareTo(a.DEO_ExpectsCompletion);
                if (compareResult == 0)
                {
                    return a.DeliveryOptionType.DEO_Order.CompareTo(b.DeliveryOptionType.DEO_Order);
                }
                else
                {
                    return compareResult;
                }
            }
        });
        List<string> operations = [];
        bool completion = false;
        foreach (DeliveryDeliveryOption deliveryDeliveryOption in sortedDeliveryOptions)
        {
            if (!deliveryDeliveryOption.DDO_Completed && deliveryDeliveryOption.DEO_ExpectsCompletion)
            {
                operations.Add(deliveryDeliveryOption.DEO_Code);
                completion = true;
            }
        }
        if (!completion)
        {
            foreach (Shipment shipment in Shipments.ActiveItems)
            {
                // Shipments with an empty route name and transfer-address shipments are skipped.
                // With `deliveryOnly`, only delivery-type shipments remain.
                if (shipment.ROU_Name.Length > 0 && shipment.SHI_STY_Id != Main.Model.Tables.STY_ShipmentType.TransferAddress)
                {
                    if (!deliveryOnly || shipment.SHI_STY_Id == Main.Model.Tables.STY_ShipmentType.Delivery)
                    {
                        operations.Add(shipment.ROU_Name);
                    }
                }
            }
        }
        // Uses the same flag as the route block, so both are skipped together when a pending
        // completion option exists.
        if (!completion)
        {
            foreach (DeliveryDeliveryOption deliveryDeliveryOption in sortedDeliveryOptions)
            {
                if (!deliveryDeliveryOption.DEO_ExpectsCompletion)
                {
                    operations.Add(deliveryDeliveryOption.DEO_Code);
                }
            }
        }
        return string.Join(",", operations);
    }

    /// <summary>
    /// Resolved from the cache on every access using the office and `DEL_QUS_Id`.
    /// </summary>
    public QuerySet? QuerySet => _cache.QuerySets.GetSingle(OFF_Id, DEL_QUS_Id, true);
    /// <summary>
    /// True only when each query of the set has a reply that is the current set's latest answer and
    /// has an answer. With no query set it is false. A set with no queries gives true, because the
    /// loop never runs.
    /// </summary>
    public bool QuerySetComplete
    {
        get
        {
            if (QuerySet == null)
            {
                return false;
            }

            foreach (Query query in _cache.GetQueriesForQuerySet(QuerySet.OFF_Id, QuerySet.Id))
            {
                bool found = false;
                // The reply list is copied once for each query checked.
                List<QueryReply> queryReplies = QueryReplies.ToList();
                foreach (QueryReply queryReply in queryReplies)
                {
                    if (queryReply.QUR_QUE_Id == query.QUE_Id && queryReply.IsCurrentQuerySetLatestAnswer && queryReply.HasAnswer)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// True when a qualifying reply is negative. A boolean query counts as negative when answered
    /// false. A non-boolean query counts as negative when it has an empty or null string answer,
    /// even though `HasAnswer` is true.
    /// </summary>
    public bool QuerySetHasNegativeAnswers
    {
        get
        {
            if (QuerySet == null)
            {
                return false;
            }

            foreach (Query query in _cache.GetQueriesForQuerySet(QuerySet.OFF_Id, QuerySet.Id))
            {
                foreach (QueryReply queryReply in QueryReplies)
                {
                    if (queryReply.QUR_QUE_Id == query.QUE_Id && queryReply.IsCurrentQuerySetLatestAnswer && queryReply.HasAnswer)
                    {
                        if (query.QUE_BooleanAnswer && queryReply.QUR_BooleanAnswer == false)
                        {
                            return true;
                        }
                        if (!query.QUE_BooleanAnswer && string.IsNullOrEmpty(queryReply.QUR_StringAnswer))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Does nothing on load or when the id is cleared to 0.
    /// </summary>
    private void DEL_PST_Id_Action(bool load)
    {
        if (load)
        {
            return;
        }
        if (DEL_PST_Id == 0)
        {
            return;
        }
        ClearReports();
        try
        {
            // A save error here is only logged, so flag updates and the notification change below
            // still run.
            UpdateResourceCreditingUnits();
        }
        catch (ErrorSavingException e)
        {
            _cyritiaLogger.LogError(e, "");
        }
        if (Settings.ApplyActions)
        {
            UpdateValidOrderAndSimilarFlags(FlagsToCheck.ServiceType);
            NotificationDataChanged = true;
        }
    }

    /// <summary>
    /// `CUS_Id_Previous` is passed on so that delivery options can tell the old customer's defaults
    /// from the new one's.
    /// </summary>
    private void DEL_CUS_Id_Action(bool load, int CUS_Id_Previous = 0) //Customer
    {
        // Captured before anything changes. The reference name is restored later when
        // `KeepCustomerReference` is set, and the reference id is restored on load.
        String previousValue = CustomerReferenceName;
        int previousCustomerReferenceId = DEL_CRE_Id;

        ClearReports();
        ClearCreditStatus();
        // Code, name and phone are cached from the customer, and set to empty strings when no
        // customer resolves.
        if (CompactCustomer != null)
        { //For validation error text
            CustomerCode = CompactCustomer.CUS_CustomerCode;
            CustomerName = CompactCustomer.CUS_Name;
            CustomerPhone1 = CompactCustomer.CUS_Phone1;
        }
        else
        {
            CustomerCode = "";
            CustomerName = "";
            CustomerPhone1 = "";
        }

        OnPropertyChanged("CustomerProjects");
        OnPropertyChanged("CustomerReferences");
        OnPropertyChanged("CUS_Info");
        // The project number is saved and reassigned after the `ProjectNumbers` notification, so
        // the current value survives the list refresh.
        var currentProjectNumber = DEL_ProjectNumber;
        OnPropertyChanged("ProjectNumbers");
        DEL_ProjectNumber = currentProjectNumber;

        if (!load)
        {
            if (Settings.ApplyActions)
            {
                // Region and query set come from the new customer before flags, price list and
                // delivery options are recomputed.
                SetRegionFromCustomer();
                SetQuerySetFromCustomer();
                LoadPayerAsSender();
                UpdateValidOrderAndSimilarFlags(FlagsToCheck.All);
                SetCustomerPriceList(Settings.NoUserQuestions);
                UpdateCustomerDeliveryOptions(CUS_Id_Previous);
                if (Settings.KeepCustomerReference)
                {
                    CustomerReferenceName = previousValue;
                }
                // Copies the customer into the reference customer unless
                // `LoadCustomerFromReferenceCustomer` is set.
                if (Settings.CopyCustomerToReferenceCustomer && !Settings.LoadCustomerFromReferenceCustomer)
                {
                    DEL_CUS_Id_Reference = DEL_CUS_Id;
                }

                // Runs only when no reference is set. The first reference marked default wins, and
                // none is chosen if none is marked.
                if (DEL_CRE_Id == 0 && _cache.CustomerReferences.GetAll(OFF_Id, DEL_CUS_Id) is List<CustomerReference> customerReferences)
                {
                    foreach (CustomerReference customerReference in customerReferences)
                    {
                        if (customerReference.CRE_Default)
                        {
                            DEL_CRE_Id = customerReference.CRE_Id;
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            // On load, the reference id captured at entry is put back.
            DEL_CRE_Id = previousCustomerReferenceId;
        }
    }

    /// <summary>
    /// Nulls the four report ids. The service type, customer and customer reference handlers call
    /// this first.
    /// </summary>
    internal void ClearReports()
    {
        _REP_Id_FreightBill = null;
        _REP_Id_FreightBillInternet = null;
        _REP_Id_FreightBillChecklist = null;
        _REP_Id_PackageLabel = null;
    }

    /// <summary>
    /// Forgets the payer's credit check, which belonged to the previous customer.
    /// </summary>
    private void ClearCreditStatus()
    {
        _creditStatus = null;
        _creditInformation = null;
        _creditBackground = default;
        CreditWorthy = null;
    }

    /// <summary>
    /// Carries the user's option choices over to the new customer. Example: previous defaults
    /// {1,2}, offered {1,2,3}, non-deleted options {2,3}. This gives `visiblePrevious` {1,2},
    /// `removedUserOptions` {3`}` and `restoredDeletedOptions` {1} plus any saved rows marked
    /// deleted.
    /// </summary>
    public void UpdateCustomerDeliveryOptions(int CUS_Id_Previous = 0)
    {
        var currentOptions = PriceListHelper.DeliveryOptions?.Select(d => d.DeliveryOption.DEO_Id).ToHashSet() ?? [];
        var previousDefaults = GetDefaultDeliveryOptions(CUS_Id_Previous);
        var visiblePrevious = previousDefaults.Intersect(currentOptions);

        // Every set that reads `DeliveryOptions` is materialised with `ToHashSet` here, before the
        // collection is cleared below.
        var currentUserOptions = DeliveryOptions.Where(d => !d.Delete).Select(d => d.DDO_DEO_Id).ToHashSet();
        var removedUserOptions = currentUserOptions.Except(visiblePrevious).ToHashSet();
        // Saved rows (`DDO_Id > 0`) marked deleted are included as well as previous defaults that
        // are no longer present.
        var restoredDeletedOptions = visiblePrevious.Except(currentUserOptions)
            .Union(DeliveryOptions.Where(d => d.Delete && d.DDO_Id > 0).Select(d => d.DDO_DEO_Id))
            .ToHashSet();

        // Options are cleared and regenerated from the price list. Only ids returned by
        // `ApplyCustomerChange` are then checked.
        DeliveryOptions.Clear();
        PriceListHelper.GenerateDeliveryOptions();

        var shownOptions = DeliveryOptionsHelper.ApplyCustomerChange(
            removedUserOptions,
            restoredDeletedOptions,
            GetDefaultDeliveryOptions(DEL_CUS_Id));

        foreach (var optionWrapper in PriceListHelper.DeliveryOptions?.ToArray() ?? [])
        {
            if (shownOptions.Contains(optionWrapper.DeliveryOption.DEO_Id))
            {
                optionWrapper.Checked = true;
            }
        }
    }

    /// <summary>
    /// Ids flagged `CDO_SelectedOrHidden` for the customer. Gives an empty set when the cache
    /// returns none.
    /// </summary>
    private HashSet<int> GetDefaultDeliveryOptions(int CUS_Id)
    {
        return _cache.CustomerDeliveryOptions.GetAll(OFF_Id, CUS_Id)?.Where(x => x.CDO_SelectedOrHidden).Select(x => x.CDO_DEO_Id).ToHashSet() ?? [];
    }

    /// <summary>
    /// The complement of `GetDefaultDeliveryOptions`: ids whose flag is false.
    /// </summary>
    private HashSet<int> GetHiddenDeliveryOptions(int CUS_Id)
    {
        return _cache.CustomerDeliveryOptions.GetAll(OFF_Id, CUS_Id)?.Where(x => !x.CDO_SelectedOrHidden).Select(x => x.CDO_DEO_Id).ToHashSet() ?? [];
    }

    /// <summary>
    /// Ids of non-deleted options that are not the current customer's defaults. This is a list, so
    /// duplicate rows stay duplicated.
    /// </summary>
    private List<int> GetUserAddedDeliveryOptions()
    {
        var defaults = GetDefaultDeliveryOptions(_model.DEL_CUS_Id);
        return DeliveryOptions
            .Where(d => !d.Delete)
            .Select(d => d.DDO_DEO_Id)
            .Where(DEO_Id => !defaults.Contains(DEO_Id))
            .ToList();
    }

    /// <summary>
    /// Copies the customer's query set id, 0 included. Nothing changes when the office or customer
    /// is unset, or the customer is not in the cache.
    /// </summary>
    public void SetQuerySetFromCustomer()
    {
        if (OFF_Id == 0 || DEL_CUS_Id == 0)
        {
            return;
        }

        Customer? customer = _cache.Customers.GetSingle(OFF_Id, DEL_CUS_Id, true);
        if (customer != null)
        {
            if (customer.CUS_QUS_Id != 0)
            {
                DEL_QUS_Id = customer.CUS_QUS_Id;
            }
            else
            {
                DEL_QUS_Id = 0;
            }
        }
    }

    /// <summary>
    /// Region priority is the customer's region, then the settings region, then the office's
    /// region. Nothing changes when the office or customer is unset, or the customer is not found.
    /// </summary>
    public void SetRegionFromCustomer()
    {
        if (OFF_Id == 0 || DEL_CUS_Id == 0)
        {
            return;
        }

        Customer? customer = _cache.Customers.GetSingle(OFF_Id, DEL_CUS_Id, true);
        if (customer != null)
        {
            if (customer.CUS_REG_Id != 0)
            {
                DEL_REG_Id = customer.CUS_REG_Id;
            }
            else if (_settings?.REG_Id != 0)
            {
                DEL_REG_Id = _settings!.REG_Id;
            }
            else
            {
                DEL_REG_Id = _cache.Offices.GetSingle(OFF_Id)!.OFF_REG_Id;
            }
        }
    }

    private void DEL_CRE_Id_Action(bool load)
    {
        ClearReports();
        if (DEL_CRE_Id != 0)
        {
            // Writes the backing field and raises the notification directly, so the
            // `CustomerReferenceName` setter does not run. A zero id leaves the name as it was.
            _customerReferenceName = _cache.CustomerReferences.GetName(OFF_Id, DEL_CRE_Id)!;
            OnPropertyChanged("CustomerReferenceName");
        }

        if (!load && Settings.ApplyActions)
        {
            NotificationDataChanged = true;
        }
    }

    private void DEL_CUS_Id_Reference_Action(bool load)
    {
        // When no reference customer resolves, the name and code keep their previous values.
        if (ReferenceCustomer != null)
        {
            ReferenceCustomerName = ReferenceCustomer.CUS_Name;
            ReferenceCustomerCode = ReferenceCustomer.CUS_CustomerCode;
        }
        OnPropertyChanged("ReferenceCustomer");

        if (!load)
        {
            CheckReferenceCustomerOrderRulesAndCustomerUpdate();
        }
    }

    private void DEL_CPR_Id_Action(bool load)
    {
        // The project number is preserved across the `ProjectNumbers` refresh, as in the customer
        // handler.
        var currentProjectNumber = DEL_ProjectNumber;
        if (DEL_CPR_Id != 0)
        {
            _customerProjectName = _cache.CustomerProjects.GetName(OFF_Id, DEL_CPR_Id)!;
            OnPropertyChanged("CustomerProjectName");
        }
        OnPropertyChanged("ProjectNumbers");
        DEL_ProjectNumber = currentProjectNumber;

        if (!load)
        {
            if (Settings.ApplyActions)
            {
                // The sender comes from the project when one is set, and falls back to the payer
                // when the project is cleared.
                if (Settings.LoadCustomerProjectAsSender)
                {
                    if (DEL_CPR_Id != 0)
                    {
                        LoadCustomerProjectAsSender();
                    }
                    else
                    {
                        LoadPayerAsSender();
                    }
                }
                NotificationDataChanged = true;
            }
            // Runs on every user change, even when `ApplyActions` is off.
            CustomerProjectCheckOrderRulesAndSetPriceList();
        }
    }

    private void DEL_QUS_Id_Action(bool load)
    {
        // The flag is saved so that a load can set it temporarily and restore it at the end.
        bool queryRepliesFromConsignmentChildrenLoaded = _isQueryRepliesFromConsignmentChildrenLoaded;
        if (load)
        {
            // De-serialization of QueryReplies calls DEL_QUS_Id_Action, but we want to
            // keep this only when actually changing from GUI
            _isQueryRepliesFromConsignmentChildrenLoaded = true;
        }

        // Remove query replies before removing queries marked as deleted, since
        // the parent relationship is used to determine which query replies
        // should be removed.
        for (var i = QueryReplies.Count - 1; i >= 0; i--)
        {
            QueryReply queryReply = QueryReplies[i];
            if (queryReply.QUR_Id == 0 && queryReply.SaveAction == ModelBase.SaveActions.Save && !queryReply.BelongsToSubOrder)
            {
                // Removes unsaved replies pending save that are not from a sub-order. Walking the
                // list backwards keeps the remaining indices valid after each `RemoveAt`.
                QueryReplies.RemoveAt(i, false);
            }
        }

        // Handles queries from another query set that have no replies. Unsaved ones are removed,
        // ones with an external id are detached by clearing their set id, and the rest are flagged
        // deleted. `ToList` snapshots the set because the loop changes the collection.
        foreach (DeliveryQuery deliveryQuery in DeliveryQueries.ActiveItems.Where(q => q.DQU_QUS_Id != 0 && q.DQU_QUS_Id != DEL_QUS_Id && q.QueryReplies.Count == 0).ToList())
        {
            if (deliveryQuery.DQU_Id == 0)
            {
                DeliveryQueries.Remove(deliveryQuery);
            }
            else if (deliveryQuery.DQU_ExternalId != "")
            {
                deliveryQuery.DQU_QUS_Id = 0;
            }
            else
            {
                deliveryQuery.Delete = true;
            }
        }

        List<QuerySetQuery>? querySetQuery = _cache.QuerySetQueries.GetAll(OFF_Id, DEL_QUS_Id) ?? [];
        foreach (QuerySetQuery qsq in querySetQuery)
        {
            // A matching query is reused, undeleted and moved to the new set, instead of being
            // duplicated.
            DeliveryQuery? deliveryQuery = DeliveryQueries.FirstOrDefault(dq => dq.DQU_QUE_Id == qsq.QSQ_QUE_Id);
            if (deliveryQuery != null)
            {
                deliveryQuery.Delete = false;
                deliveryQuery.DQU_QUS_Id = qsq.QSQ_QUS_Id;
            }
            else
            {
                deliveryQuery = _deliveryQueryFactory.Create(this);
                deliveryQuery.DQU_QUS_Id = qsq.QSQ_QUS_Id;
                deliveryQuery.DQU_QUE_Id = qsq.QSQ_QUE_Id;
                DeliveryQueries.Add(deliveryQuery, false);
            }
        }

        foreach (DeliveryQuery dqu in DeliveryQueries.ActiveItems)
        {
            // Makes sure each active query has exactly one own reply. Replies from a sub-order do
            // not count.
            if (!QueryReplies.Any(qr => qr.QUR_QUE_Id == dqu.DQU_QUE_Id && !qr.BelongsToSubOrder))
            {
                QueryReply queryReply = _queryReplyFactory.Create(this);
                queryReply.QUR_QUE_Id = dqu.DQU_QUE_Id;
                QueryReplies.Add(queryReply, false);
            }
        }
        // After sorting, both collections are announced as changed.
        QueryReplies.Sort();
        OnPropertyChanged("QueryReplies");
        OnPropertyChanged("DeliveryQueries");
        if (load)
        {
            _isQueryRepliesFromConsignmentChildrenLoaded = queryRepliesFromConsignmentChildrenLoaded;
        }
        else
        {
            // Customer query notifications are updated only for user changes.
            UpdateAutoCustomerQueryNotifications();
        }
    }

    /// <summary>
    /// Does nothing for either value of `load`.
    /// </summary>
    private static void DEL_APR_Id_Action(bool load)
    {
    }

    private void DEL_OrderDate_Action(bool load)
    {
        if (!load)
        {
            // Applies only to a new copy that is not yet saved and has an order date. It walks
            // every shipment in `_shipments`, not only active ones.
            if (_model.DEL_OrderDate != default && _newCopy && DEL_Id == 0)
            {
                foreach (Shipment shipment in _shipments)
                {
                    int SHI_OFF_Id_Resource = shipment.SHI_OFF_Id_Resource;
                    if (shipment.SHI_EMP_Id == 0 && shipment.SHI_VHC_Id == 0 && shipment.SHI_SCO_Id == 0)
                    {
                        // A shipment with no employee, vehicle or subcontractor also loses its
                        // resource office.
                        SHI_OFF_Id_Resource = 0;
                    }
                    shipment.SetResource(SHI_OFF_Id_Resource, shipment.SHI_EMP_Id, shipment.SHI_VHC_Id, shipment.SHI_SCO_Id, 0, Shipment.UpdateAddServiceResourceModes.IfNotManuallyChanged);
                }
            }
            if (_previousOrderDate != null && _previousOrderDate != default(LocalDate))
            {
                // Times are shifted relative to the previous order date, and only when that date
                // is known and not the default.
                UpdateServiceTypeAndShipmentAndAddressTime(_previousOrderDate.Value);
            }
            // Order rules date based update request. Note: also changes to other comparable
            // or otherwise relevant properties/objects could use this same type of update.
            if (PriceList != null && (_newCopy || DEL_Id == 0)
                && (PriceList.PLI_EndDate != null && _model.DEL_OrderDate > PriceList.PLI_EndDate
                        || PriceList.PLI_StartDate != null && _model.DEL_OrderDate < PriceList.PLI_StartDate))
            {
                // A price list is chosen again without questions when the new order date falls
                // before the current list's start or after its end. This applies only for new
                // copies or unsaved deliveries.
                SetCustomerPriceList(true);
            }
        }
    }
}
