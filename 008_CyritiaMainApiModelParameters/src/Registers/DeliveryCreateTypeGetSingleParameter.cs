/*
 * Holds the OFF_Id and DCT_Id pair; either stays 0 if unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class DeliveryCreateTypeGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int DCT_Id { get; set; }
    }
}
