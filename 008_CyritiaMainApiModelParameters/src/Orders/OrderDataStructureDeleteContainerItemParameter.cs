/*
 * Identifies a container item by COI_Id together with COI_DEL_Id and OFF_Id, all ints defaulting
 * to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteContainerItemParameter
    {
        public int OFF_Id { get; set; }
        public int COI_Id { get; set; }
        public int COI_DEL_Id { get; set; }
    }
}
