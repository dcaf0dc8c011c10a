/*
 * Carries OFF_Id and ECD_Id as integers that are 0 unless assigned.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteExternalCreditDataParameter
    {
        public int OFF_Id { get; set; }

        public int ECD_Id { get; set; }
    }
}
