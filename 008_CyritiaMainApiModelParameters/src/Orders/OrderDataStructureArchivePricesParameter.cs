/*
 * Carries OFF_Id and DEL_Id with five more int ids, PAS_Id, PEX_Id, DEX_Id, PIT_Id and DCO_Id,
 * each zero when the caller leaves it unset.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureArchivePricesParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
        public int PAS_Id { get; set; }
        public int PEX_Id { get; set; }
        public int DEX_Id { get; set; }
        public int PIT_Id { get; set; }
        public int DCO_Id { get; set; }
    }
}
