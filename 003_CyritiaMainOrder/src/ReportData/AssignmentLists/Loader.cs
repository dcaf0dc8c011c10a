/*
 * Loads an assignment-list record and, when the record is grouped by hub, splits its shipments
 * into one list per sender/receiver hub pair. The results build up in AssignmentLists across
 * calls. The factory builds the full list first, then makes each group with the template overload,
 * which shares the full list's model.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Server.Interfaces.Dispatching.ShipmentLists;

namespace Cyritia.Main.Order.ReportData.AssignmentLists;

public class Loader
{
    private readonly List<AssignmentList> _assignmentLists = [];
    protected readonly IAssignmentListFactory _assignmentListFactory;
    protected readonly IAccess _accessDataSource;

    public List<AssignmentList> AssignmentLists => _assignmentLists;

    /// <summary>
    /// Returns false only when no record is found. A non-null groupKey keeps just that hub pair. If
    /// no shipment matches, or the list has no shipments, the unsplit list is added instead.
    /// </summary>
    public bool LoadList(int OFF_Id, int ALI_Id, int REP_Id, string groupKey = null)
    {
        var model = _accessDataSource.GetAssignmentList(OFF_Id, ALI_Id, REP_Id, groupKey);
        if (model == null)
            return false;

        var aList = _assignmentListFactory.Create(model);

        if (aList.GroupByHub)
        {
            var dict = new Dictionary<string, AssignmentList>();
            foreach (var shi in aList.Shipments)
            {
                string hubKey = GetGroupKey(shi);

                if (groupKey != null && hubKey != groupKey)
                    continue;

                AssignmentList subList;

                if (!dict.TryGetValue(hubKey, out subList))
                {
                    subList = _assignmentListFactory.Create(aList);
                    dict.Add(hubKey, subList);
                    dict[hubKey].SenderHubId = shi.AddressFrom.ADR_HUB_Id;
                    dict[hubKey].ReceiverHubId = shi.AddressTo.ADR_HUB_Id;
                    dict[hubKey].GroupKey = hubKey;
                }

                subList.Shipments.Add(shi);
            }

            if (dict.Values.Count == 0)
                _assignmentLists.Add(aList);
            else
            {
                var values = new AssignmentList[dict.Values.Count];
                dict.Values.CopyTo(values, 0);
                // Every group after the first has page-number restarting switched off.
                for (var i = 1; i < values.Length; i++) values[i].RestartPageNumbers = false;
                _assignmentLists.AddRange(values);
            }
        }
        else
            _assignmentLists.Add(aList);
        
        return true;
    }

    /// <summary>
    /// Joins the two hub ids, each zero-padded to at least four digits, so from hub 12 to hub 7
    /// gives "00120007".
    /// </summary>
    private static string GetGroupKey(Shipment shi) => $"{shi.AddressFrom.ADR_HUB_Id:D4}{shi.AddressTo.ADR_HUB_Id:D4}";

    public Loader(IAssignmentListFactory assignmentListFactory, IAccess accessDataSource)
    {
        _assignmentListFactory = assignmentListFactory;
        _accessDataSource = accessDataSource;
    }
}
