/*
 * Holds OFF_Id and CRE_CUS_Id, plus a CRE_Name string that stays null until assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveCustomerReferenceParameter
    {
        public int OFF_Id { get; set; }

        public int CRE_CUS_Id { get; set; }

        public string CRE_Name { get; set; }
    }
}
