/*
 * Lists the consignment search modes. Each Description text matches its member name, and the
 * implicit values run from 0 to 6 in declaration order, so reordering the members changes their
 * numbers.
 */
using System.ComponentModel;

namespace Cyritia.Main.Order.DispatchV2.ConsignmentsView
{
    public enum ConsignmentSearchModes
    {
        [Description("All")]
        All,
        [Description("Vehicles")]
        Vehicles,
        [Description("Subcontractors")]
        Subcontractors,
        [Description("Employees")]
        Employees,
        [Description("Hubs")]
        Hubs,
        [Description("Routes")]
        Routes,
        [Description("Trailers")]
        Trailers
    }
}
