/*
 * Pairs the integer keys OFF_Id and DEA_Id; unset, both remain 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class AttachmentsGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int DEA_Id { get; set; }
    }
}
