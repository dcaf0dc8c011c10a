/*
 * Holds OFF_Id plus two separate integers, SHI_DEL_Id_Consignment and SHI_DEL_Id, and all three
 * default to 0.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetConsignmentSiblingsDataParameter
    {

        public int OFF_Id { get; set; }

        public int SHI_DEL_Id_Consignment { get; set; }

        public int SHI_DEL_Id { get; set; }
    }
}
