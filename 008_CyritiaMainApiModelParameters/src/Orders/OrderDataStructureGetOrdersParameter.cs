/*
 * Carries OFF_Id, a list of OfficeIdAndId entries that is null until assigned, and an
 * includeExtraData flag that is false by default.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetOrdersParameter
    {
        public int OFF_Id { get; set; }

        public List<OfficeIdAndId> ids { get; set; }

        public bool includeExtraData { get; set; }
    }
}
