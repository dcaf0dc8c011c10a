/*
 * Holds OFF_Id and a dateFrom and dateTo DateTime pair, with no other filters.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ConsignmentPickerGetDispatchingConsignmentsForPeriodParameter
    {
        public int OFF_Id { get; set; }

        public DateTime dateFrom { get; set; }

        public DateTime dateTo { get; set; }
    }
}
