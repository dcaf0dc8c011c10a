/*
 * Holds OFF_Id, a dateFrom and dateTo DateTime pair, SUP_Id, SCO_Id and an excludeNotToBeCredited
 * flag that defaults to false.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ConsignmentPickerGetCandidatesForAutoConsignmentParameter
    {
        public int OFF_Id { get; set; }

        public DateTime dateFrom { get; set; }

        public DateTime dateTo { get; set; }

        public int SUP_Id { get; set; }

        public int SCO_Id { get; set; }

        public bool excludeNotToBeCredited { get; set; }
    }
}
