/*
 * Request object with two integer ids, three nullable strings and three optional values:
 * FromOrderDate and two nullable integers.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOrderByExternalIdParameter
    {
        public int OFF_Id { get; set; }

        public int EDT_Id { get; set; }

        public string? DEL_ExternalId { get; set; }

        public string? DEL_ExternalSubId { get; set; }

        public string? CUS_Guid { get; set; }

        public DateTime? FromOrderDate { get; set; }

        /// <summary>
        /// These two integers are nullable, so null can mark a missing value and stay distinct from
        /// an explicit 0.
        /// </summary>
        public int? EDT_DuplicateUpdateDays { get; set; }
        public int? EDT_AllowUpdateOfTrashedOrderSec { get; set; }
    }
}
