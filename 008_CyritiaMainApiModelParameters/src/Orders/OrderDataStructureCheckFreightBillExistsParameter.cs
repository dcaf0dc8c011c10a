/*
 * Carries four integer ids, a nullable DEL_FreightBill string and an OnlyCheckOtherDEL_Ids flag,
 * which is false unless a caller sets it.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureCheckFreightBillExistsParameter
    {
        public int OFF_Id { get; set; }
        public int CUS_Id { get; set; }
        public int DEL_Id { get; set; }
        public string? DEL_FreightBill { get; set; }
        public int EDT_DuplicateUpdateDays { get; set; }
        public bool OnlyCheckOtherDEL_Ids { get; set; }
    }
}
