/*
 * Carries OFF_Id, two CPN integer ids and an optional CPN_Name string that may be null.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveCustomerProjectNumberParameter
    {
        public int OFF_Id { get; set; }
        public int CPN_CUS_Id { get; set; }
        public int CPN_CPR_Id { get; set; }
        public string? CPN_Name { get; set; }
    }
}
