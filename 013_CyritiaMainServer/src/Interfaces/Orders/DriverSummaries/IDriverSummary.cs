/*
 * Declares driver summary queries that return rows of SummaryRow over a start and end date for one
 * MRT_MasterResourceType, plus one boolean lookup keyed by OFF_Id and PAS_Id.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model.DriverSummary;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Interfaces.Orders.DriverSummaries
{
    public interface IDriverSummary
    {
        List<SummaryRow> GetSummaryForWorkingSession(int OFF_Id, MRT_MasterResourceType MRT_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra);
        /// <summary>
        /// Takes exactly the same parameters as the working-session variant. A caller selects the
        /// basis for the rows only by which of the two it calls.
        /// </summary>
        List<SummaryRow> GetSummaryForOrders(int OFF_Id, MRT_MasterResourceType MRT_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra);
        bool GetAddServiceNoResourcePrice(int OFF_Id, int PAS_Id);
    }
}
