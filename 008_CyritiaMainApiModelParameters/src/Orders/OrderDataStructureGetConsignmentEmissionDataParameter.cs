/*
 * Carries OFF_Id and SHI_DEL_Id_Consignment as two integers that default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetConsignmentEmissionDataParameter
    {
        public int OFF_Id { get; set; }

        public int SHI_DEL_Id_Consignment { get; set; }
    }
}
